/*
 * Hosts an index-search tab and a reference-file tab, records the active one as
 * SelectedSearchMethod, and runs the matching search when Search is pressed. PerformSearch awaits
 * the child control for that tab and turns its response into SearchComplete or SearchFailed. The
 * On* raisers also flip the Search and Cancel buttons, so the UI starts one search at a time. The
 * group-by index is kept in step between both children and bubbled out as SortIndexChanged.
 * InitializeData must run once after construction to load index fields into both tabs.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObraTo.NormalizedClasses;

namespace ObraTo.UserControls
{
    public partial class SearchMethodsTabPanel : UserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);
        /// <summary>
        /// Recreated for each search, and only the reference-file path receives its token. A
        /// search whose source was cancelled raises no event when its awaited work ends.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        public SearchMethodsTabPanel()
        {
            InitializeComponent();
        }

        public void InitializeData()
        {
            // The designer already selects the first tab, and reselecting the current tab may not
            // raise Selected, so the method and button text are set explicitly.
            tabControl.SelectedTab = tabIndexSearch;
            SetSearchButtonText(tabControl.TabPages[0].Name);

            // When the indexes cannot be loaded, the reference file tab gets no index fields; the
            // failure is only logged.
            if (!indexSearchControl.LoadIndexes())
            {
                Log.Error("Unable to generate the available index fields");
                return;
            }

            referenceFileControl.SetIndexes(indexSearchControl.IndexFields);
        }

        /// <summary>
        /// Updated only by the child controls' SortIndexChanged handlers and copied into every
        /// SearchCompleteEventArgs.
        /// </summary>
        public IndexField SortIndex { get; private set; }

        public IndexSearchControl IndexSearchControl => indexSearchControl;

        public ReferenceFileControl ReferenceFileControl => referenceFileControl;

        /// <summary>
        /// Set from the selected tab's name in SetSearchButtonText; the attributes only shape the
        /// designer's property grid.
        /// </summary>
        [Description("Which search method is selected?")]
        [Category("Data")]
        [DefaultValue(SelectedSearchMethod.IndexSearch)]
        public SelectedSearchMethod SelectedSearchMethod { get; set; }

        #region Events

        public event EventHandler<EventArgs> SearchInitiated;

        protected virtual void OnSearchInitiated(EventArgs e)
        {
            // The buttons are toggled before subscribers run, so Search stays disabled while a
            // search is awaited.
            btnSearch.Enabled = false;
            btnCancel.Enabled = true;
            SearchInitiated?.Invoke(this, e);
        }

        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        protected virtual void OnSearchComplete(SearchCompleteEventArgs e)
        {
            btnSearch.Enabled = true;
            btnCancel.Enabled = false;
            SearchComplete?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> SearchCancelled;

        protected virtual void OnSearchCancelled(EventArgs e)
        {
            btnSearch.Enabled = true;
            btnCancel.Enabled = false;
            // Signals the token given to ProcessReferenceFileAsync; Search is re-enabled at once
            // rather than when the awaited work ends.
            _cancellationTokenSource?.Cancel();
            SearchCancelled?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> SearchFailed;

        protected virtual void OnSearchFailed(EventArgs e)
        {
            btnSearch.Enabled = true;
            btnCancel.Enabled = false;
            SearchFailed?.Invoke(this, e);
        }

        public event EventHandler<SortIndexChangedEventArgs> SortIndexChanged;

        protected virtual void OnSortIndexChanged(SortIndexChangedEventArgs e)
        {
            SortIndexChanged?.Invoke(this, e);
        }

        #endregion Events

        private async Task PerformSearch()
        {
            OnSearchInitiated(EventArgs.Empty);

            // Each search gets a fresh source that replaces the previous one; the search keeps
            // its own, so a cancelled one is told apart from the next.
            var cancellationTokenSource = _cancellationTokenSource = new CancellationTokenSource();
            switch (SelectedSearchMethod)
            {
                case SelectedSearchMethod.IndexSearch:

                    var successResponse = await indexSearchControl.PerformIndexSearchAsync();
                    if (cancellationTokenSource.IsCancellationRequested) break;

                    // A failure raises SearchFailed with no details; only a success carries the
                    // table, the index search's parameters and the current sort index.
                    if (!successResponse.IsSuccessful)
                    {
                        OnSearchFailed(EventArgs.Empty);
                    }
                    else
                    {
                        var eventArgs = new SearchCompleteEventArgs
                        {
                            SelectedSearchMethod = SelectedSearchMethod,
                            SearchParameters = indexSearchControl.GetSearchParameters(),
                            DataTable = successResponse.Result,
                            SortIndex = SortIndex
                        };

                        OnSearchComplete(eventArgs);
                    }

                    break;

                case SelectedSearchMethod.ReferenceFile:

                    var successReferenceFileResponse = await referenceFileControl.ProcessReferenceFileAsync(cancellationTokenSource.Token);
                    if (cancellationTokenSource.IsCancellationRequested) break;

                    if (!successReferenceFileResponse.IsSuccessful)
                    {
                        OnSearchFailed(EventArgs.Empty);
                    }
                    else
                    {
                        var eventArgs = new SearchCompleteEventArgs
                        {
                            SelectedSearchMethod = SelectedSearchMethod, 
                            SearchParameters = new List<SearchParameter>(),
                            DataTable = successReferenceFileResponse.Result,
                            SortIndex = SortIndex
                        };

                        OnSearchComplete(eventArgs);
                    }

                    break;

                default:
                    // An unknown method raises neither the completion nor the failure event; it is
                    // only logged.
                    Log.Error($"The selected search method of '{SelectedSearchMethod}' is not supported");
                    break;
            }
        }

        private void SetSearchButtonText(string tabName)
        {
            // Tab names must match the designer names exactly, and any other name throws.
            switch (tabName)
            {
                case "tabIndexSearch":
                    SelectedSearchMethod = SelectedSearchMethod.IndexSearch;
                    btnSearch.Text = @"Search For Documents Based On Indexes Provided";
                    break;
                case "tabReferenceFile":
                    SelectedSearchMethod = SelectedSearchMethod.ReferenceFile;
                    btnSearch.Text = @"Load Document List From Reference File";
                    break;
                default:
                    throw new ArgumentException("Selected tab name is not valid");
            }
        }

        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            SetSearchButtonText(e.TabPage.Name);
        }

        private async void btnSearch_Click(object sender, EventArgs e)
        {
            // In an async void handler, exceptions from PerformSearch surface on the UI thread's
            // synchronization context instead of returning to a caller.
            await PerformSearch();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnSearchCancelled(EventArgs.Empty);
        }

        private void indexSearchControl_SortIndexChanged(object sender, SortIndexChangedEventArgs e)
        {           
            // Mirrors the choice into the reference file tab, whose setter stores the value before
            // selecting it, so that tab's handler returns early instead of echoing back here.
            SortIndex = e.SortIndex;
            referenceFileControl.SortIndex = e.SortIndex;
            OnSortIndexChanged(new SortIndexChangedEventArgs(SortIndex));
        }

        private void referenceFileControl_SortIndexChanged(object sender, SortIndexChangedEventArgs e)
        {
            // The same mirroring runs in the other direction, so both tabs show the same group-by
            // index before the host is told.
            SortIndex = e.SortIndex;
            indexSearchControl.SortIndex = e.SortIndex;
            OnSortIndexChanged(new SortIndexChangedEventArgs(SortIndex));
        }
    }

    /// <summary>
    /// Carries a search result to the host, and the constructor gives every property an empty
    /// default, so properties left out of an initializer arrive empty rather than null.
    /// </summary>
    public class SearchCompleteEventArgs : EventArgs
    {
        public SelectedSearchMethod SelectedSearchMethod { get; set; }

        public SearchCompleteEventArgs()
        {
            SearchParameters = new List<SearchParameter>();
            DataTable = new DataTable();
            SortIndex = new IndexField();
        }

        public List<SearchParameter> SearchParameters { get; set; }
        public DataTable DataTable { get; set; }
        public IndexField SortIndex { get; set; }
    }
    
    /// <summary>
    /// Carries the group-by field chosen in either tab up to the panel and on to the host.
    /// </summary>
    public class SortIndexChangedEventArgs : EventArgs
    {
        public SortIndexChangedEventArgs(IndexField sortIndex)
        {
            SortIndex = sortIndex;
        }
        public IndexField SortIndex { get; set; }
    }

    public enum SelectedSearchMethod
    {
        IndexSearch,
        ReferenceFile
    }
}
