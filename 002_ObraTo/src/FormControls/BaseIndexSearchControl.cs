/*
 * Lays out one search row: a fixed-width field label in column 0 and a sort radio button in column
 * 3. Column 1 is autosized and column 2 stretches, and subclasses fill both from their own Load
 * handlers through LayoutPanel. The IndexField setter drives the label text, and the sort button
 * is reported upward through CheckedChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObraTo.NormalizedClasses;

namespace ObraTo.FormControls
{
    public partial class BaseIndexSearchControl : UserControl
    {
        private IndexField _indexField;

        public BaseIndexSearchControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fixing every label at LabelWidth, rather than sizing it to its text, keeps the input
        /// columns of stacked rows aligned.
        /// </summary>
        private void BaseIndexSearchControl_Load(object sender, EventArgs e)
        {
            lblIndexName.AutoSize = false;
            lblIndexName.Width = RenderingDefaults.LabelWidth;
        }

        /// <summary>
        /// Occurs when the radio button next to the Index control becomes checked.
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// Fires CheckedChanged only when the button becomes checked, not when it clears. Radio
        /// buttons only clear siblings in the same parent, and each row's button sits in its own
        /// panel, so a container needs this event to clear the other rows.
        /// </summary>
        private void rdoSort_CheckedChanged(object sender, EventArgs e)
        {
            if(!rdoSort.Checked)
                return;

            CheckedChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Get or Set the Index field for the control
        /// </summary>
        public IndexField IndexField
        {
            get { return _indexField; }
            set
            {
                _indexField = value;
                lblIndexName.Text = _indexField.DisplayName + ":";
            }
        }

        /// <summary>
        /// This name property used to be available. Provided it in case other code is utilizing it after the change.
        /// </summary>
        public string Name
        {
            get { return IndexField.SystemName; }
        }

        /// <summary>
        /// Gets or sets whether the radio button next to the Index control is checked.
        /// </summary>
        [DefaultValue(false), Description("Is the Index Control Radio Button checked?"), Category("Data")]
        public bool Checked
        {
            get { return rdoSort.Checked; }
            set { rdoSort.Checked = value; }
        }

        /// <summary>
        /// The base control uses a table layout panel to contain the controls. Exposed to allow sub-class controls to add themselves
        /// to the panel at will.
        /// </summary>
        public TableLayoutPanel LayoutPanel
        {
            get { return tlpIndexColumns; }
            set { tlpIndexColumns = value; }
        }
    }
}
