/*
 * Adds a qualifier drop-down in column 1 and a value text box in column 2 of the base row, both
 * created during Load, and exposes their text through SelectedQualifier and ValueText. The
 * qualifier list starts empty. Subclasses fill it from their own Load handlers, which run after
 * this one because this constructor subscribes before a subclass constructor does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObraTo.NormalizedClasses;

namespace ObraTo.FormControls
{
    public partial class QualifiedIndexSearchControl : BaseIndexSearchControl
    {
        /// <summary>
        /// Specifies whether the specified value should be the same, different, contained, begin with or end with the column's value.
        /// </summary>
        protected ComboBox SearchQualifier;

        /// <summary>
        /// The specified value in the query.
        /// </summary>
        protected TextBox SearchValue;

        public QualifiedIndexSearchControl()
        {
            InitializeComponent();
        }

        private void QualifiedIndexSearchControl_Load(object sender, EventArgs e)
        {
            // Add searchQualifier.
            SearchQualifier = new BorderedFlatComboBox();
            // DropDownList keeps the qualifier to the listed items, so Text is either one of them
            // or empty.
            SearchQualifier.DropDownStyle = ComboBoxStyle.DropDownList;
            SearchQualifier.FlatStyle = FlatStyle.Flat;
            SearchQualifier.BackColor = Color.FromArgb(245, 245, 245);
            SearchQualifier.FormattingEnabled = true;
            SearchQualifier.Margin = Padding.Empty;
            SearchQualifier.Size = new Size(RenderingDefaults.TextualQualifierWidth, RenderingDefaults.ControlHeight);
            SearchQualifier.MinimumSize = new Size(0, RenderingDefaults.ControlHeight);
            SearchQualifier.TabIndex = 0;
            this.LayoutPanel.Controls.Add(SearchQualifier, 1, 0);

            // Add searchValue.
            SearchValue = new TextBox();
            // Docking fills the stretching column, so the text box takes the width left after the
            // label, the qualifier and the sort button.
            SearchValue.Dock = DockStyle.Fill;
            SearchValue.BorderStyle = BorderStyle.FixedSingle;
            SearchValue.Margin = Padding.Empty;
            SearchValue.Height = RenderingDefaults.ControlHeight;
            SearchValue.MinimumSize = new Size(0, RenderingDefaults.ControlHeight);
            SearchValue.TabIndex = 1;
            this.LayoutPanel.Controls.Add(SearchValue, 2, 0);
        }

        [Category("Data"), DefaultValue("")]
        public string SelectedQualifier
        {
            get { return SearchQualifier.Text; }
            set
            {
                // With no items yet, for example before a subclass has filled the list, the
                // assignment is silently ignored.
                if (SearchQualifier.Items.Count <= 0) return;
                // A value outside the list throws, so the text is only ever set to a listed item.
                if (!SearchQualifier.Items.Contains(value))
                    throw new Exception("The selected value does not exist in the qualifier items.");
                SearchQualifier.Text = value;
            }
        }

        [Category("Data"), DefaultValue("")]
        public string ValueText
        {
            get { return SearchValue.Text; }
            set { SearchValue.Text = value; }
        }
    }
}
