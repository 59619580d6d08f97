/*
 * Offers a date range for one index field. On Load it builds a five-column inner table holding a
 * Start label and picker, an End label and picker, and a stretching last column, then puts it in
 * the base row's stretching column. Both pickers start unchecked, and the Selected properties read
 * through the pickers' check boxes, returning a fixed bound when a side is unchecked. The pickers
 * are created only in Load, so every property below needs the control to have loaded first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTo.FormControls
{
    public class DateIndexSearchControl : BaseIndexSearchControl
    {
        private DateTimePicker _datepickerStart;
        private DateTimePicker _datepickerEnd;

        public DateIndexSearchControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Load += new EventHandler(DateIndexSearchControl_Load);
        }

        private void DateIndexSearchControl_Load(object sender, EventArgs e)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = 5;
            table.RowCount = 1;
            table.Margin = Padding.Empty;
            table.Size = new Size(0, RenderingDefaults.ControlHeight);
            table.Dock = DockStyle.Fill;
            // The first four columns size to their contents and the fifth takes the rest, so the
            // labels and pickers stay packed at the left.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            Label lblStart = new Label();
            lblStart.AutoSize = true;
            lblStart.MinimumSize = new Size(0, RenderingDefaults.ControlHeight);
            lblStart.TextAlign = ContentAlignment.MiddleRight;
            lblStart.Margin = Padding.Empty;
            lblStart.Text = "Start:";

            _datepickerStart = new DateTimePicker();
            _datepickerStart.Margin = Padding.Empty;
            _datepickerStart.Checked = false;
            // The custom format shows the date as month/day/year whatever the current culture is.
            _datepickerStart.CustomFormat = "MM/dd/yyyy";
            _datepickerStart.Format = DateTimePickerFormat.Custom;
            // ShowCheckBox with Checked false leaves this side of the range off until the user
            // ticks it.
            _datepickerStart.ShowCheckBox = true;
            _datepickerStart.Size = new Size(RenderingDefaults.DatePickerWidth, RenderingDefaults.ControlHeight);
            _datepickerStart.MinimumSize = new Size(0, RenderingDefaults.ControlHeight);
            _datepickerStart.TabIndex = 1;

            Label lblEnd = new Label();
            lblEnd.AutoSize = true;
            lblEnd.MinimumSize = new Size(0, RenderingDefaults.ControlHeight);
            lblEnd.TextAlign = ContentAlignment.MiddleRight;
            // The left margin sets the End label 7 pixels apart from the start picker.
            lblEnd.Margin = new Padding(7, 0, 0, 0);
            lblEnd.Text = "End:";

            _datepickerEnd = new DateTimePicker();
            _datepickerEnd.Margin = Padding.Empty;
            _datepickerEnd.Checked = false;
            _datepickerEnd.CustomFormat = "MM/dd/yyyy";
            _datepickerEnd.Format = DateTimePickerFormat.Custom;
            _datepickerEnd.ShowCheckBox = true;
            _datepickerEnd.Size = new Size(RenderingDefaults.DatePickerWidth, RenderingDefaults.ControlHeight);
            _datepickerEnd.MinimumSize = new Size(0, RenderingDefaults.ControlHeight);
            _datepickerEnd.TabIndex = 2;

            // Add controls to the table panel.
            table.Controls.Add(lblStart, 0, 1);
            table.Controls.Add(_datepickerStart, 1, 1);
            table.Controls.Add(lblEnd, 2, 1);
            table.Controls.Add(_datepickerEnd, 3, 1);

            // Add the table panel to the layout panel.
            LayoutPanel.Controls.Add(table, 2, 0);
        }

        /// <summary>
        /// Is the start of a given range selected?
        /// </summary>
        [Category("Data"), Description("Is the start date selected?")]
        public bool StartDateSelected
        {
            get { return _datepickerStart.Checked; }
            set { _datepickerStart.Checked = value; }
        }

        /// <summary>
        /// Find the selected date, or 1/1/1753 if no date is selected.
        /// </summary>
        [Category("Data"), Description("The selected start date")]
        public DateTime SelectedStartDate
        {
            get { return (_datepickerStart.Checked) ? _datepickerStart.Value : DateTime.Parse("1/1/1753"); }
            // The setter does nothing while the picker is unchecked, so set StartDateSelected to
            // true before assigning a date.
            set { if (_datepickerStart.Checked) _datepickerStart.Value = value; }
        }

        [Category("Data"), Description("Is the end date selected?")]
        public bool EndDateSelected
        {
            get { return _datepickerEnd.Checked; }
            set { _datepickerEnd.Checked = value; }
        }

        [Category("Data"), Description("The selected end date")]
        public DateTime SelectedEndDate
        {
            // An unchecked end picker yields DateTime.MaxValue, the latest value DateTime can
            // hold, in place of its displayed date.
            get { return (_datepickerEnd.Checked) ? _datepickerEnd.Value : DateTime.MaxValue; }
            // As with the start date, the value is dropped unless EndDateSelected is true.
            set { if (_datepickerEnd.Checked) _datepickerEnd.Value = value; }
        }
    }
}
