/*
 * Shows a DataTable of document records in a virtual-mode grid and keeps the record count and
 * total file size for that table. Setting the DataTable property rebuilds the grid's columns and
 * row count. The grid then asks for each visible cell's text through the CellValueNeeded handler,
 * so the values are not held in the grid. SelectRow can afterwards highlight one row and scroll it
 * towards the middle of the visible area.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObraTo.GenericClasses;
using log4net;

namespace ObraTo.UserControls
{
    public partial class SearchResultsControl : UserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType?.Name);
        private DataTable _dataTable;
        private readonly DataGridView _dataGridView;

        public SearchResultsControl()
        {
            InitializeComponent();

            _dataTable = new DataTable();

            _dataGridView = new DataGridView();
            _dataGridView.CellValueNeeded += dataGridView_CellValueNeeded;

            // Customize the DataGridView
            _dataGridView.Dock = DockStyle.Fill;
            _dataGridView.RowHeadersVisible = false;
            // In virtual mode, cells hold no data: the grid raises CellValueNeeded for each cell
            // it paints, so RowCount must match the table's row count.
            _dataGridView.VirtualMode = true;
            _dataGridView.AllowUserToAddRows = false;
            _dataGridView.AllowUserToDeleteRows = false;
            _dataGridView.AllowUserToResizeRows = false;
            _dataGridView.AllowUserToResizeColumns = true;
            _dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            var headerCellStyle = new DataGridViewCellStyle {Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0)};
            _dataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;

            _dataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(192, 255, 192);
            _dataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;

            Controls.Add(_dataGridView);
        }

        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Grid indexes map one-to-one onto the table because InitializeData adds one column
            // per table column, in order; the row-count guard avoids indexing into an empty table.
            if (_dataTable.Rows.Count > 0) {e.Value = _dataTable.Rows[e.RowIndex][e.ColumnIndex].ToString();}
        }


        public DataTable DataTable
        {
            get => _dataTable;
            set
            {
                // A null assignment is replaced by an empty table, so later reads of DataTable and
                // the cell handler never see null; InitializeData then clears the grid and sets the
                // totals to zero, as for any empty table.
                _dataTable = value ?? new DataTable();
                InitializeData();
            }
        }

        private void ClearDataGridView()
        {
            _dataGridView.Rows.Clear();
            _dataGridView.Columns.Clear();
        }

        private void InitializeData()
        {
            // Old rows and columns are removed first so a table with different columns does not
            // inherit the previous layout.
            ClearDataGridView();

            TotalDocumentCount = _dataTable.Rows.Count;
            // With no rows, no columns are added, so an empty result leaves a blank grid.
            if (TotalDocumentCount == 0)
            {
                TotalFileSizeInMb = 0;
            }
            else
            {
                TotalFileSizeInMb = _dataTable.GetColumnSumAsDecimalInMb("FileSize");
                // A zero sum is logged as "size unknown" rather than "0.00 MB"; a sum of 3.456,
                // for example, is logged as "3.46 MB".
                var totalFileSizeFormatted = TotalFileSizeInMb > 0 ? $"{TotalFileSizeInMb:0.00} MB" : "size unknown";
                Log.Info($"A total of {TotalDocumentCount} document records were retrieved ({totalFileSizeFormatted})");

                foreach (DataColumn column in _dataTable.Columns)
                {
                    _dataGridView.Columns.Add(column.ColumnName, column.ColumnName);
                }

                _dataGridView.RowCount = _dataTable.Rows.Count;
                _dataGridView.CurrentCell = null; // Remove the "current cell" selection visuals
            }
        }

        public int TotalDocumentCount { get; private set; }

        public decimal TotalFileSizeInMb { get; private set; }

        public void SelectRow(int rowNumber)
        {
            try
            {
                _dataGridView.ClearSelection();
                _dataGridView.Rows[rowNumber].Selected = true;

                var firstRowNumberToDisplay = 0;
                // Integer division gives half the rows that fit: a 400-pixel grid with 22-pixel
                // rows gives 400 / 22 = 18, then 9.
                var numberOfRowsBeforeRowNumberToDisplay = _dataGridView.Height / _dataGridView.RowTemplate.Height / 2; // determine the amount of rows that are visible divided by 2
                // Rows near the top scroll to index 0; continuing the example, row 30 makes row 21
                // the first one shown, so row 30 sits mid-grid.
                if (rowNumber > numberOfRowsBeforeRowNumberToDisplay)
                    firstRowNumberToDisplay = rowNumber - numberOfRowsBeforeRowNumberToDisplay; // this way, the selected row is in the middle of the rows that are visible

                _dataGridView.FirstDisplayedScrollingRowIndex = firstRowNumberToDisplay;
            }
            catch (Exception)
            {
                // An out-of-range row number ends here and is only logged at debug level, by which
                // point the old selection is already cleared.
                Log.Debug($"Unable to scroll grid to row {rowNumber}.  Grid contains {_dataGridView.Rows.Count} rows.");
            }
        }
    }
}
