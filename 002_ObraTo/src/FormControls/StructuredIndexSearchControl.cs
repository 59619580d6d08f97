/*
 * Offers a pick-list condition. On Load it binds a drop-down to the AvailableListValues array,
 * showing each item's Name and using its Id as the value, and places it in the base row's
 * stretching column. SelectedIndexValue builds a value from the current selection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObraTo.NormalizedClasses;

namespace ObraTo.FormControls
{
    public class StructuredIndexSearchControl : BaseIndexSearchControl
    {
        private BorderedFlatComboBox _indexValuesComboBox;
        private StructuredIndexValue[] _structuredIndexValues;

        public StructuredIndexSearchControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Load += new EventHandler(StructuredIndexSearchControl_Load);
        }

        private void StructuredIndexSearchControl_Load(object sender, EventArgs e)
        {
            // Prepare combo box for control.
            _indexValuesComboBox = new BorderedFlatComboBox();
            _indexValuesComboBox.FlatStyle = FlatStyle.Flat;
            _indexValuesComboBox.Dock = DockStyle.Fill;
            _indexValuesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _indexValuesComboBox.MinimumSize = new System.Drawing.Size(0, RenderingDefaults.ControlHeight);
            _indexValuesComboBox.Margin = Padding.Empty;
            _indexValuesComboBox.TabIndex = 1;
            // Binding happens only here, so AvailableListValues must be assigned before Load; its
            // setter just stores the array and leaves an already bound list unchanged.
            _indexValuesComboBox.DataSource = _structuredIndexValues;
            // The array's element type must expose members named Id and Name, since binding looks
            // them up by these names.
            _indexValuesComboBox.ValueMember = "Id";
            _indexValuesComboBox.DisplayMember = "Name";

            // Add controls to the layout panel.
            this.LayoutPanel.Controls.Add(_indexValuesComboBox, 2, 0);
        }

        /// <summary>
        /// An array of StructuredIndexValues which will be displayed in the drop-down list.
        /// </summary>
        [Category("Data"), Description("StructuredIndexValue array of values to display in the drop-down list")]
        public StructuredIndexValue[] AvailableListValues
        {
            get { return _structuredIndexValues; }
            set { _structuredIndexValues = value; }
        }

        /// <summary>
        /// Gets the index value of the selected structured index.
        /// </summary>
        [Category("Data"), Description("Structured Index value of what is selected")]
        public StructuredIndexValue SelectedIndexValue
        {
            get
            {
                // Returns a new object built from the selected Id and the displayed text, not the
                // array element itself. It needs a selected item, since SelectedValue is unboxed
                // to int.
                return new StructuredIndexValue((int) _indexValuesComboBox.SelectedValue,_indexValuesComboBox.Text);
            }
        }
    }
}
