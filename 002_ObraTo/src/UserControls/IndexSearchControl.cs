/*
 * The Index Based Search form: one stacked row per index field, of the kind its type calls for (a
 * pick list for a structured field, else a text, number or date row). The rows' Sort buttons act
 * as one group, and the checked row's field is SortIndex. GetSearchParameters turns every filled
 * row into a search parameter named by the field's system name, and PerformIndexSearchAsync runs
 * the search through IIndexSearchServices, ordered by SortIndex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using ObraTo.FormControls;
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using ObraTo.Services;

namespace ObraTo.UserControls
{
    public class IndexSearchControl : UserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType?.Name);

        private static readonly Dictionary<string, SearchOperator> TextualOperators = new Dictionary<string, SearchOperator>
        {
            {"Equals", SearchOperator.EqualTo},
            {"Begins With", SearchOperator.BeginsWith},
            {"Ends With", SearchOperator.EndsWith},
            {"Contains", SearchOperator.Contains}
        };

        private static readonly Dictionary<string, SearchOperator> NumericOperators = new Dictionary<string, SearchOperator>
        {
            {"=", SearchOperator.EqualTo},
            {"<", SearchOperator.LessThan},
            {">", SearchOperator.GreaterThan},
            {"<>", SearchOperator.NotEqualTo},
            {"<=", SearchOperator.LessThanEqualTo},
            {">=", SearchOperator.GreaterThanEqualTo}
        };

        private readonly List<BaseIndexSearchControl> _rows = new List<BaseIndexSearchControl>();
        private IIndexSearchServices _indexSearchServices;
        private IndexField _sortIndex;
        /// <summary>
        /// Set while SortIndex checks a row, so the row's CheckedChanged does not raise
        /// SortIndexChanged back to whoever set it.
        /// </summary>
        private bool _settingSortIndex;

        public void InitializeInterfaces(IIndexSearchServices indexSearchServices)
        {
            _indexSearchServices = indexSearchServices;
        }

        public List<IndexField> IndexFields { get; private set; } = new List<IndexField>();

        public IndexField SortIndex
        {
            get => _sortIndex;
            set
            {
                if (value == null) return;
                _sortIndex = value;
                CheckSortRow();
            }
        }

        #region Events

        public event EventHandler<SortIndexChangedEventArgs> SortIndexChanged;

        protected virtual void OnSortIndexChanged(SortIndexChangedEventArgs e)
        {
            SortIndexChanged?.Invoke(this, e);
        }

        #endregion Events

        /// <summary>
        /// Gets the index fields from the service and replaces the rows with one row per field.
        /// </summary>
        public bool LoadIndexes()
        {
            // Under Mono, a WCF call made with the UI thread's synchronization context can wait on
            // work it posts back to that same blocked thread, so the fields are fetched without it.
            var uiContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            SuccessResponse<List<IndexField>> response;
            try
            {
                response = _indexSearchServices.GetIndexFields();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(uiContext);
            }
            if (!response.IsSuccessful) return false;

            IndexFields = response.Result;

            SuspendLayout();
            foreach (var row in _rows)
            {
                Controls.Remove(row);
                row.Dispose();
            }
            _rows.Clear();

            foreach (var indexField in IndexFields)
            {
                var row = CreateRow(indexField);
                if (row == null) continue;

                row.IndexField = indexField;
                row.Dock = DockStyle.Top;
                row.CheckedChanged += row_CheckedChanged;
                _rows.Add(row);
                Controls.Add(row);
                // Docking stacks the control at the back of the order on top, so each new row is
                // brought to the front to sit below the rows before it.
                row.BringToFront();
            }
            ResumeLayout(true);

            CheckSortRow();
            return true;
        }

        private static BaseIndexSearchControl CreateRow(IndexField indexField)
        {
            if (indexField.IsStructuredIndex)
            {
                // The blank first entry means "no filter"; SelectedIndexValue needs a selection.
                return new StructuredIndexSearchControl
                {
                    AvailableListValues = new[] {new StructuredIndexValue(0, string.Empty)}
                        .Concat(indexField.StructuredIndexValues).ToArray()
                };
            }

            switch (indexField.DataType)
            {
                case GenericDataType.Textual:
                    return new TextualIndexSearchControl();
                case GenericDataType.Numeric:
                    return new NumericIndexSearchControl();
                case GenericDataType.DateTime:
                    return new DateIndexSearchControl();
                default:
                    Log.Debug($"No search row for '{indexField.SystemName}' of type '{indexField.SqlDataType}'");
                    return null;
            }
        }

        private void CheckSortRow()
        {
            _settingSortIndex = true;
            foreach (var row in _rows)
            {
                row.Checked = _sortIndex != null && row.IndexField.SystemName == _sortIndex.SystemName;
            }
            _settingSortIndex = false;
        }

        private void row_CheckedChanged(object sender, EventArgs e)
        {
            var checkedRow = (BaseIndexSearchControl)sender;
            // Each row's button sits in its own panel, so the others are cleared here.
            foreach (var row in _rows.Where(row => row != checkedRow))
            {
                row.Checked = false;
            }

            if (_settingSortIndex) return;

            _sortIndex = checkedRow.IndexField;
            OnSortIndexChanged(new SortIndexChangedEventArgs(_sortIndex));
        }

        /// <summary>
        /// One parameter for each filled row. Rows are filled in once they have loaded, so rows not
        /// yet shown hold no criteria.
        /// </summary>
        public List<SearchParameter> GetSearchParameters()
        {
            var searchParameters = new List<SearchParameter>();

            foreach (var row in _rows.Where(row => row.Created))
            {
                var name = row.IndexField.SystemName;
                switch (row)
                {
                    case TextualIndexSearchControl textual when !string.IsNullOrEmpty(textual.ValueText):
                        searchParameters.Add(new OperatorSearchParameter
                            {Name = name, Operator = TextualOperators[textual.SelectedQualifier], Value = textual.ValueText});
                        break;
                    case NumericIndexSearchControl numeric when decimal.TryParse(numeric.ValueText, out _):
                        searchParameters.Add(new OperatorSearchParameter
                            {Name = name, Operator = NumericOperators[numeric.SelectedQualifier], Value = numeric.DecimalValue});
                        break;
                    case DateIndexSearchControl date when date.StartDateSelected || date.EndDateSelected:
                        searchParameters.Add(new BetweenSearchParameter
                            {Name = name, StartValue = date.SelectedStartDate, EndValue = date.SelectedEndDate});
                        break;
                    case StructuredIndexSearchControl structured when !string.IsNullOrEmpty(structured.SelectedIndexValue.Name):
                        searchParameters.Add(new StructuredIndexSearchParameter
                            {Name = name, Value = structured.SelectedIndexValue.Id});
                        break;
                }
            }

            return searchParameters;
        }

        public async Task<SuccessResponse<DataTable>> PerformIndexSearchAsync()
        {
            return await _indexSearchServices.PerformIndexSearchAsync(GetSearchParameters(), SortIndex);
        }

        /// <summary>
        /// Empties every row: text and number rows lose their value, date rows both ends and pick
        /// lists their choice.
        /// </summary>
        public void ClearIndexSearchFields()
        {
            foreach (var row in _rows.Where(row => row.Created))
            {
                switch (row)
                {
                    case QualifiedIndexSearchControl qualified:
                        qualified.ValueText = string.Empty;
                        break;
                    case DateIndexSearchControl date:
                        date.StartDateSelected = false;
                        date.EndDateSelected = false;
                        break;
                    case StructuredIndexSearchControl structured:
                        structured.LayoutPanel.Controls.OfType<ComboBox>().First().SelectedIndex = 0;
                        break;
                }
            }
        }
    }
}
