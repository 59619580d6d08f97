/*
 * Loads a CSV index into a DataSet and exposes its rows to the grid as a DataTable, filtered by
 * the search string. Setting FilePath or FilterString raises a change notice for
 * FilteredDataTable, and the binding rebuilds the table on each read. Double-clicking grid rows
 * opens the file named in each row's first column, resolved against the index file's folder.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ArchiveViewer
{
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        private string _filterString;
        private string _filePath;
        private string _errorMessage;
        /// <summary>
        /// Holds at most one table, from the last index loaded, and is replaced rather than cleared
        /// on each load.
        /// </summary>
        private DataSet _dataSet;

        public MainWindow()
        {
            // The index is loaded before InitializeComponent, so the bindings find data on their
            // first read.
            var currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            LoadIndexFile(Path.Combine(currentDirectory, @"index.csv"));
            this.InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        public void LoadIndexFile(string filePath)
        {
            _dataSet = new DataSet();   // start by nulling the contents of the dataset
            ErrorMessage = string.Empty;

            // If the file does not exist, the set stays empty, the grid shows nothing and no error
            // text appears.
            FileInfo fi = new FileInfo(filePath);
            if (fi.Exists)
            {
                _filePath = fi.FullName;
                // Any exception while reading leaves the set without a table and shows the format
                // message instead.
                try
                {
                    using (var reader = new StreamReader(_filePath))
                    using (var csv = new CsvHelper.CsvReader(reader, CultureInfo.InvariantCulture, leaveOpen: false))
                    using (var dataReader = new CsvDataReader(csv))
                    {
                        DataTable dt = new DataTable();
                        dt.Load(dataReader);
                        _dataSet.Tables.Add(dt);
                    }
                }
                catch (Exception)
                {
                    ErrorMessage = "Invalid Index File Format";
                }
            }
            // Clears the filter, and tells the search box and the grid, so the next read of
            // FilteredDataTable returns every row of the new table.
            FilterString = null;
        }

        public DataTable FilteredDataTable
        {
            get
            {
                // CopyToDataTable throws on an empty sequence, so zero matches return a
                // schema-only clone that keeps the grid's columns. Null means no table is loaded.
                var result = FilteredList?.ToList();
                if (result == null)
                    return null;
                else if (result.Any())
                    return result.CopyToDataTable();
                else
                    return _dataSet.Tables[0].Clone();
            }
        }

        public IEnumerable<DataRow> FilteredList
        {
            get
            {
                if (_dataSet == null || _dataSet.Tables.Count == 0)
                    return null;
                else
                {
                    // A row matches when the text of any cell contains the filter, ignoring case.
                    // For example, "inv" keeps a row with "Invoice" in any column.
                    if (!string.IsNullOrEmpty(FilterString))
                        return _dataSet.Tables[0]
                                        .Rows.Cast<DataRow>()
                                        .Where(dr => dr.ItemArray.Count(c => c.ToString().IndexOf(FilterString, StringComparison.InvariantCultureIgnoreCase) >= 0) > 0);
                    else
                        return _dataSet.Tables[0].Rows.Cast<DataRow>().Select(dr => dr);
                }
            }
        }

        public string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value;
                // Loads the file at once, then notifies both the path box and the grid.
                LoadIndexFile(_filePath);
                NotifyPropertyChanged("FilePath");
                NotifyPropertyChanged("FilteredDataTable");
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
                NotifyPropertyChanged("ErrorMessage");
            }
        }

        public string FilterString
        {
            get
            {
                return _filterString;
            }
            set
            {
                // The search box updates on every keystroke, so each key press rebuilds the
                // filtered table.
                _filterString = value;
                NotifyPropertyChanged("FilterString");
                NotifyPropertyChanged("FilteredDataTable");
            }
        }

        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            foreach (DataRowView drv in DocumentListGrid.SelectedItems)
            {
                // The first column holds a path relative to the index file's folder. GetFullPath
                // resolves any ".." parts before the containment check.
                string baseDirectory = Path.GetFullPath(Path.GetDirectoryName(this.FilePath));
                string filename = Path.GetFullPath(Path.Combine(baseDirectory, drv.Row.ItemArray[0].ToString()));
                if (!IsInsideDirectory(filename, baseDirectory))
                    continue;
                FileInfo fi = new FileInfo(filename);
                if (fi.Exists)
                    Process.Start(filename);
            }
        }

        /// <summary>
        /// Appends a separator before the prefix test, so a sibling such as C:\Docs2\a.pdf is not
        /// taken to be inside C:\Docs. The comparison ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string path, string directory)
        {
            string root = directory.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? directory
                : directory + Path.DirectorySeparatorChar;
            return path.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Handles both the browse button and a double-click on the path box. Cancelling the dialog
        /// leaves the current index loaded.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = "Index Files|*.csv";
            if (ofd.ShowDialog() == true)
            {
                this.FilePath = ofd.FileName;
                this.LoadIndexFile(FilePath);
            }
        }
    }
}
