/*
 * Drives a panel that either downloads or permanently deletes the rows of a DataTable through
 * IArchiveServices. The host supplies the services with InitializeInterfaces and sets SortIndex.
 * Choosing a radio option and pressing Start only raises ArchiveStartRequested; the run itself
 * happens when BeginArchiveProcessing is called with the option and the table. That method checks
 * the folder or asks for deletion confirmation, hands the table and optional subfolder index to
 * the service, then awaits ArchiveDocumentsAsync while a Progress callback updates the bar and
 * labels. A CancellationTokenSource shared with the Cancel button lets the user stop the run, and
 * the outcome is reported through the ArchiveCancelled and ArchiveCompleted events.
 */
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using ObraTo.Services;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace ObraTo.UserControls
{
    public partial class ArchiveControl : UserControl
    {
        /// <summary>
        /// The logger is named after the declaring type's short name, so entries appear under
        /// "ArchiveControl".
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType?.Name);

        /// <summary>
        /// Both services stay null until InitializeInterfaces runs; Load tolerates a null settings
        /// service, but every processing path dereferences _archiveServices.
        /// </summary>
        private IArchiveServices _archiveServices;
        private IUserSettingsServices _userSettingsServices;

        /// <summary>
        /// Backing value for TotalDocumentsToArchive; set it through the property so the progress
        /// bar maximum follows it.
        /// </summary>
        private int _totalDocumentsToArchive;
        /// <summary>
        /// A new source is created for each run in BeginArchiveProcessing; before the first run it
        /// is null, and btnCancel_Click uses ?. so an early cancel does nothing.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private IndexField _sortIndex;

        public ArchiveControl()
        {
            InitializeComponent();
        }

        public void InitializeInterfaces(IArchiveServices archiveServices, IUserSettingsServices userSettingsServices)
        {
            _archiveServices = archiveServices;
            _userSettingsServices = userSettingsServices;
        }

        private void ArchiveControl_Load(object sender, EventArgs e)
        {
            // Reset runs first, so restoring the saved folder below fires
            // txtDownloadFolder_TextChanged and re-enables Start.
            ResetControlToDefaultValues();

            if (_userSettingsServices == null) return;
            if (string.IsNullOrEmpty(_userSettingsServices.UserSettings.PreviouslySelectedDownloadFolder)) return;
            txtDownloadFolder.Text = _userSettingsServices.UserSettings.PreviouslySelectedDownloadFolder;
        }

        public IndexField SortIndex
        {
            get => _sortIndex;
            set
            {
                // A null assignment is ignored, so the previous index and its label text are kept.
                if (value == null) return;
                _sortIndex = value;
                lblSortDisplayValue.Text = _sortIndex.DisplayName;
            }
        }

        public SelectedArchiveOption SelectedArchiveOption { get; set; }

        /// <summary>
        /// Starts nothing itself; it only raises ArchiveStartRequested carrying the option picked
        /// by the radio buttons.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The user is basically saying, "Go ahead with archive the selected dataSet"
            OnArchiveStartRequested(new ArchiveStartRequestedEventArgs {SelectedArchiveOption = SelectedArchiveOption});
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // User wishes to cancel the processing, we cancel the token (which will in turn stop processing)
            // in the archive services class
            _cancellationTokenSource?.Cancel();
            btnStart.Enabled = true;
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// CheckedChanged fires on both the radio being cleared and the one being set, so the early
        /// return ignores the clearing event.
        /// </summary>
        private void rdoDownload_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDownload.Checked) return;
            SelectedArchiveOption = SelectedArchiveOption.Download;
            btnStart.Text = "Start Download Process";
            pnlDownloadOptions.Visible = true;
            pnlOptions.Visible = true;
            pnlButtons.Visible = true;
        }

        private void rdoDelete_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDelete.Checked) return;
            SelectedArchiveOption = SelectedArchiveOption.Delete;
            btnStart.Text = "Start Deletion Process";
            pnlDownloadOptions.Visible = false;
            pnlOptions.Visible = true;
            pnlButtons.Visible = true;
            btnStart.Enabled = true; // delete doesn't need a download location
        }

        /// <summary>
        /// Fires on both disabling and re-enabling, and each time clears the radio choice and hides
        /// every option panel.
        /// </summary>
        private void ArchiveControl_EnabledChanged(object sender, EventArgs e)
        {
            ResetControlToDefaultValues();
        }

        public async void BeginArchiveProcessing(SelectedArchiveOption selectedArchiveOption, DataTable dataTable)
        {
            // Clears the old progress and sets Maximum to 0, so the previous run's figures never
            // show while validation runs.
            ResetProgressControls();

            // Validation comes before PrepareArchiveServices, so a refused folder or a declined
            // deletion leaves the service's table untouched.
            if (!ValidateSelectedArchiveOption(selectedArchiveOption, dataTable.Rows.Count)) return;
            if (!PrepareArchiveServices(dataTable)) return;

            SetControlsToStartDownloading();

            // Example: 12.3 MB is logged as "12.30 MB", while 0 or less is shown as "size
            // unknown".
            var totalFileSizeString = _archiveServices.TotalFileSizeToArchiveInMb > 0
                ? $"{_archiveServices.TotalFileSizeToArchiveInMb:0.00} MB"
                : "size unknown";

            // The option name is upper-cased for the log, so Download appears as "DOWNLOAD".
            Log.Info($"Preparing to {selectedArchiveOption.ToString().ToUpper()} {TotalDocumentsToArchive} documents ({totalFileSizeString})...");
            OnArchiveInitiated(EventArgs.Empty);

            // setup progress reporting
            var progress = new Progress<ProgressData>(UpdateProgress);

            // Create the Cancellation Token that we'll use to control the processing. This will allow user to cancel the process.
            _cancellationTokenSource = new CancellationTokenSource();
            // The Progress<ProgressData> instance is created here on the UI thread, so it posts
            // UpdateProgress back to that thread's synchronization context.
            var archiveResponse = await _archiveServices.ArchiveDocumentsAsync(selectedArchiveOption, chkContinueOnError.Checked, progress, _cancellationTokenSource.Token);

            // Download process is now finished

            var totalDocumentsProcessed = archiveResponse.Result;
            Log.Info($"A total of {totalDocumentsProcessed} out of {TotalDocumentsToArchive} documents were {SelectedArchiveOptionAsPastTense(selectedArchiveOption)}");

            // A cancelled run or a failed response raises ArchiveCancelled. Success is tested
            // separately, so a run that was cancelled but still reports success raises both
            // events.
            if (_cancellationTokenSource.IsCancellationRequested || !archiveResponse.IsSuccessful)
            {
                OnArchiveCancelled(EventArgs.Empty);
            }

            if (archiveResponse.IsSuccessful)
            {
                lblDocumentIdValue.Text = string.Empty;
                lblFileNameValue.Text = string.Empty;
                var args = new ArchiveCompletedEventArgs { SelectedArchiveOption = selectedArchiveOption };
                if (selectedArchiveOption == SelectedArchiveOption.Download)
                {
                    // Only downloads carry a folder in the completion arguments; for deletes
                    // DownloadFolder is left unset.
                    args.DownloadFolder = _archiveServices.DownloadFolder;
                }
                OnArchiveCompleted(args);
            }

            // Runs on every outcome, so the buttons always return to the idle state.
            SetControlsToStopDownloading();
        }

        private bool ValidateSelectedArchiveOption(SelectedArchiveOption selectedArchiveOption, int documentCount)
        {
            switch (selectedArchiveOption)
            {
                case SelectedArchiveOption.Download:
                    // For downloads an invalid folder counts as a cancellation and raises
                    // ArchiveCancelled; a declined deletion returns false without raising any
                    // event.
                    if (!ValidateAndSetDownloadFolder())
                    {
                        OnArchiveCancelled(EventArgs.Empty);
                        return false;
                    }
                    break;
                case SelectedArchiveOption.Delete:
                    // The count in the prompt is that of this run's table, which
                    // PrepareArchiveServices hands to the service only after this check. YesNo
                    // buttons return only Yes or No.
                    var dialogResult = MessageBox.Show($"You are about to permanently delete {documentCount} documents. This action is irreversable! Do you wish to proceed?", "Confirm Deletion", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.No) return false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(selectedArchiveOption), selectedArchiveOption, null);
            }
            return true;
        }

        private bool PrepareArchiveServices(DataTable dataTable)
        {
            _archiveServices.DataTable = dataTable;
            // When the subfolder box is cleared, null is passed so the service gets no index to
            // group files by.
            _archiveServices.SubfolderIndex = chkCreateSubFolder.Checked ? SortIndex : null;
            // The count is read only after DataTable is assigned. The property setter also sizes
            // the progress bar.
            TotalDocumentsToArchive = _archiveServices.TotalDocumentsToArchive;
            // The zero check keeps TotalDocumentsToArchive nonzero during a run, which
            // GetProgressText needs because decimal.Divide throws on a zero divisor.
            if (TotalDocumentsToArchive == 0)
            {
                Log.Error("No documents were provided to download");
                return false;
            }
            return true;
        }

        private bool ValidateAndSetDownloadFolder()
        {
            // The service decides whether the typed text is usable; on failure Start is disabled
            // until the text changes again.
            if (!_archiveServices.SetDownloadFolder(txtDownloadFolder.Text))
            {
                btnStart.Enabled = false;
                return false;
            }

            btnStart.Enabled = true;
            Log.Debug($"The download folder has been set to '{_archiveServices.DownloadFolder}'");

            // Save the download folder so we can restore the next time we start the program
            _userSettingsServices.UserSettings.PreviouslySelectedDownloadFolder = _archiveServices.DownloadFolder;
            _userSettingsServices.Save();
            return true;
        }

        private void SetControlsToStartDownloading()
        {
            // Set the progress bar display
            pbarDownloadingProgress.Value = 0;
            pnlProgress.Visible = true;
            // The bar is switched to Continuous so Value updates from UpdateProgress show as a
            // filling bar.
            pbarDownloadingProgress.Style = ProgressBarStyle.Continuous;
            pbarDownloadingProgress.MarqueeAnimationSpeed = 30;
            btnStart.Enabled = false;
            btnCancel.Enabled = true;
        }

        private void SetControlsToStopDownloading()
        {
            // Marquee style with speed 0 leaves the bar idle until the next run switches it back
            // to Continuous.
            pbarDownloadingProgress.Style = ProgressBarStyle.Marquee;
            pbarDownloadingProgress.MarqueeAnimationSpeed = 0;
            btnStart.Enabled = true;
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// Callback method used to update the UI components while the archive service is running.
        /// Since the archive service is an async process running on a separate thread, we need
        /// to make sure the controls are refreshed on the correct thread using the .Invoke() method
        /// on the container control.
        /// </summary>
        /// <param name="value"></param>
        private void UpdateProgress(ProgressData value)
        {
            // If any label or the bar is reached off the UI thread, each update is marshalled
            // separately with Invoke; otherwise the controls are set directly.
            if (pbarDownloadingProgress.InvokeRequired || lblProgressValue.InvokeRequired || lblDocumentIdValue.InvokeRequired || lblFileNameValue.InvokeRequired)
            {
                // ProgressBar.Value throws if DocumentCounter falls outside 0..Maximum, and
                // Maximum equals TotalDocumentsToArchive.
                pbarDownloadingProgress.Invoke(new MethodInvoker(() => { pbarDownloadingProgress.Value = value.DocumentCounter; }));
                lblProgressValue.Invoke(new MethodInvoker(() => { lblProgressValue.Text = GetProgressText(value.DocumentCounter); }));
                lblDocumentIdValue.Invoke(new MethodInvoker(() => { lblDocumentIdValue.Text = value.DocumentId.ToString(); }));
                lblFileNameValue.Invoke(new MethodInvoker(() => { lblFileNameValue.Text = value.FileName; }));
            }
            else
            {
                pbarDownloadingProgress.Value = value.DocumentCounter;
                lblProgressValue.Text = GetProgressText(value.DocumentCounter);
                lblDocumentIdValue.Text = value.DocumentId.ToString();
                lblFileNameValue.Text = value.FileName;
            }
            // The event is raised after the controls are updated, on whichever thread called this
            // method.
            OnDownloadRecordChanged(new DownloadRecordChangedEventArgs
                {DownloadRecord = value.DocumentCounter});
        }

        public int TotalDocumentsToArchive
        {
            get => _totalDocumentsToArchive;
            set
            {
                _totalDocumentsToArchive = value;
                // Setting Maximum here keeps the bar's range equal to the document count before
                // any progress is reported.
                pbarDownloadingProgress.Maximum = value;
            }
        }

        /// <summary>
        /// Used only in the completion log line; any value other than Download or Delete throws.
        /// </summary>
        private string SelectedArchiveOptionAsPastTense(SelectedArchiveOption selectedArchiveOption)
        {
            switch (selectedArchiveOption)
            {
                case SelectedArchiveOption.Download:
                    return "downloaded";
                case SelectedArchiveOption.Delete:
                    return "deleted";
                default:
                    throw new ArgumentOutOfRangeException(nameof(selectedArchiveOption), selectedArchiveOption, null);
            }
        }

        private string GetProgressText(int documentCounter)
        {
            // Example: counter 25 of 200 gives "25 / 200 (12.5%)"; decimal division avoids the
            // integer truncation that would give 0.
            return $"{documentCounter} / {TotalDocumentsToArchive} ({decimal.Divide(documentCounter, TotalDocumentsToArchive) * 100:0.0}%)";
        }

        private void btnBrowseForDownloadFolder_Click(object sender, EventArgs e)
        {
            // The dialog opens at the typed path only if that directory exists; otherwise it keeps
            // its own default.
            if (Directory.Exists(txtDownloadFolder.Text))
            {
                folderBrowserDialog.SelectedPath = txtDownloadFolder.Text;
            }
            var dialogResult = folderBrowserDialog.ShowDialog();
            // Cancelling the dialog leaves the text box unchanged.
            if (dialogResult == DialogResult.OK)
            {
                txtDownloadFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        #region Controller Events

        public event EventHandler<ArchiveStartRequestedEventArgs> ArchiveStartRequested;
        protected virtual void OnArchiveStartRequested(ArchiveStartRequestedEventArgs e)
        {
            ArchiveStartRequested?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> ArchiveInitiated;
        protected virtual void OnArchiveInitiated(EventArgs e)
        {
            ArchiveInitiated?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> ArchiveCancelled;
        /// <summary>
        /// Start is re-enabled and Cancel disabled before handlers run, so they see the idle state.
        /// </summary>
        protected virtual void OnArchiveCancelled(EventArgs e)
        {
            btnStart.Enabled = true;
            btnCancel.Enabled = false;
            ArchiveCancelled?.Invoke(this, e);
        }

        public event EventHandler<ArchiveCompletedEventArgs> ArchiveCompleted;
        protected virtual void OnArchiveCompleted(ArchiveCompletedEventArgs e)
        {
            ArchiveCompleted?.Invoke(this, e);
        }

        public event EventHandler<DownloadRecordChangedEventArgs> DownloadRecordChanged;
        protected virtual void OnDownloadRecordChanged(DownloadRecordChangedEventArgs e)
        {
            DownloadRecordChanged?.Invoke(this, e);
        }

        #endregion

        private void ResetControlToDefaultValues()
        {
            rdoDownload.Checked = false;
            rdoDelete.Checked = false;
            pnlDownloadOptions.Visible = false;
            pnlOptions.Visible = false;
            // The label is refilled from SortIndex because a reset must not lose the sort value
            // already set by the host.
            lblSortDisplayValue.Text = SortIndex != null ? SortIndex.DisplayName : string.Empty;
            pnlButtons.Visible = false;
            // The Start caption stays blank until a radio handler writes the download or deletion
            // caption.
            btnStart.Text = string.Empty;
            // Start is enabled only if some folder text exists; whether it is valid is decided
            // when a download is started.
            btnStart.Enabled = !string.IsNullOrEmpty(txtDownloadFolder.Text);
            btnCancel.Enabled = false;
            pnlProgress.Visible = false;
            ResetProgressControls();
        }

        private void ResetProgressControls()
        {
            lblProgressValue.Text = string.Empty;
            lblDocumentIdValue.Text = string.Empty;
            lblFileNameValue.Text = string.Empty;
            // Value is set to 0 before Maximum drops to 0, so Value never lies outside the bar's
            // range.
            pbarDownloadingProgress.Value = 0;
            pbarDownloadingProgress.Maximum = 0;
        }

        private void txtDownloadFolder_TextChanged(object sender, EventArgs e)
        {
            // Any edit, even one that clears the box, re-enables Start; the folder is checked only
            // in ValidateAndSetDownloadFolder.
            btnStart.Enabled = true;
        }
    }

    public enum SelectedArchiveOption
    {
        Download,
        Delete
    }

    public class ArchiveStartRequestedEventArgs : EventArgs
    {
        public SelectedArchiveOption SelectedArchiveOption { get; set; }
    }

    public class ArchiveCompletedEventArgs : EventArgs
    {
        public SelectedArchiveOption SelectedArchiveOption { get; set; }
        public string DownloadFolder { get; set; }
    }

    public class DownloadRecordChangedEventArgs : EventArgs
    {
        public int DownloadRecord { get; set; }
    }
}
