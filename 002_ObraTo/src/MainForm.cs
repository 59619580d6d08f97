/*
 * Runs the archive workflow. The constructor builds the services around one shared JaldaLin API
 * object and gives them to the connection, search and archive controls, and the form then reacts
 * to those controls' events. A connection enables searching. A finished search fills the results
 * grid and enables archiving when it has rows. An archive run locks connection and search until it
 * is cancelled or completed. Window size and position are read from user settings when the form is
 * built, applied on Load and written back on Closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ObraTo.GenericClasses;
using ObraTo.Logging;
using ObraTo.Services;
using ObraTo.UserControls;

namespace ObraTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The logger is named by the declaring type's short name, not its full name.
        /// </summary>
        private static readonly log4net.ILog Log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);

        private readonly IUserSettingsServices _userSettingsServices;
        private readonly Rectangle _windowPosition;
        private readonly bool _windowIsMaximized;

        public MainForm()
        {
            InitializeComponent();

            _userSettingsServices = new UserSettingsServices();
            ICredentialRepository credentialRepository = new UserLocalAppDataCredentialRepository(_userSettingsServices);
            // The connection, index search, reference file and archive services all share this
            // single API instance.
            IJaldaLinApi jaldaLinApi = new JaldaLinWcfApi();
            IApiConnectionServices apiConnectionServices =
                new JaldaLinApiConnectionServices(jaldaLinApi);
            IIndexSearchServices indexSearchServices = new IndexSearchServices(jaldaLinApi);
            IReferenceFileServices referenceFileServices = new ReferenceFileServices(jaldaLinApi);
            IDocumentSaveServices documentSaveServices = new DocumentSaveServices();
            IIndexFileSaveServices indexFileSaveServices = new CsvIndexFileSaveServices();
            IArchiveServices archiveServices = new ArchiveServices(jaldaLinApi, documentSaveServices, indexFileSaveServices);

            // When the configuration is not valid the relative path is used, so the log is placed
            // under the process's working directory.
            var logFilePath = _userSettingsServices.ConfigurationIsValid
                ? Path.Combine(_userSettingsServices.ConfigFolder, @"logs\log.txt")
                : @"logs\log.txt";

            // Only the message box's name is passed, not the control itself.
            Log4NetLogger.Setup(logFilePath, nameof(rtbMessages));

            // Window state is captured here but applied later, in MainForm_Load.
            _windowIsMaximized = _userSettingsServices.UserSettings.WindowIsMaximized;
            _windowPosition = _userSettingsServices.UserSettings.WindowPosition.ToRectangle();
            // Each control gets its services here, before any of its events can fire; the archive
            // control also gets the settings services.
            connectionControl.InitializeInterfaces(credentialRepository, apiConnectionServices);
            searchMethodsTabPanel.IndexSearchControl.InitializeInterfaces(indexSearchServices);
            searchMethodsTabPanel.ReferenceFileControl.InitializeInterfaces(referenceFileServices);
            archiveControl.InitializeInterfaces(archiveServices, _userSettingsServices);

            archiveServices.ThrottleTimeInMs = Properties.Settings.Default.ThrottleTimeInMs;

            // Hook up my events
            searchMethodsTabPanel.SortIndexChanged += searchMethodsTabPanel_SortIndexChanged;
        }

        /// <summary>
        /// The search initiated, cancelled and failed handlers all call this. It removes stale
        /// results, and archiving stays off until a search completes with rows.
        /// </summary>
        private void ClearResultsAndDisableArchiveControl()
        {
            searchResultsControl.DataTable = null;
            archiveControl.Enabled = false;
            tabControl.SelectedTab = tabMessages;
        }

        /// <summary>
        /// Writes the whole message box text, in UTF-16, to a file named like
        /// ArchiveResults_yyyyMMdd_HHmmss.log. A missing folder skips the save. A write failure is
        /// logged as a warning, with the exception at debug level, and is not thrown.
        /// </summary>
        private void SaveArchiveResultsToFile(string downloadFolder)
        {
            if (!Directory.Exists(downloadFolder)) return;

            var fileName = $@"ArchiveResults_{DateTime.Now:yyyyMMdd_HHmmss}.log";
            var filePath = Path.Combine(downloadFolder, fileName);

            try
            {
                Log.Info($"Saving archive results to '{filePath}'");
                // DoEvents lets pending UI messages run before the message box text is read.
                Application.DoEvents();

                File.WriteAllText(filePath, rtbMessages.Text, Encoding.Unicode);
            }
            catch (Exception e)
            {
                Log.Warn($"Unable to save archive results to '{filePath}'");
                Log.Debug(e);
            }
        }

        /// <summary>
        /// A maximized window takes priority. Otherwise the saved bounds are restored only if they
        /// overlap some screen's working area. For example, bounds at x 3000 on a single
        /// 1920-pixel-wide screen overlap nothing, so they are ignored and the default start
        /// position stays.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (_windowIsMaximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else if (Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(_windowPosition)))
            {
                StartPosition = FormStartPosition.Manual;
                DesktopBounds = _windowPosition;
                WindowState = FormWindowState.Normal;
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Layout is suspended for the whole drag and resumed with a full layout pass when it
            // ends, so controls are laid out once per resize, not on every step.
            ResizeBegin += (_, _) => SuspendLayout();
            ResizeEnd += (_, _) =>
            {
                ResumeLayout(true);
                Application.DoEvents();
            };

            Log.Info($@"Program started on {DateTime.Now.ToShortDateString()}");
            Log.Debug($@"Program version: {typeof(Program).Assembly.GetName().Version}");
            Log.Info($@"Provide connection credentials and click 'Connect to JaldaLin'");
        }

        private void MainForm_Closing(object sender, EventArgs e)
        {
            // These are the values the constructor reads back on the next start.
            _userSettingsServices.UserSettings.WindowIsMaximized = (WindowState == FormWindowState.Maximized);
            _userSettingsServices.UserSettings.WindowPosition = DesktopBounds.ToIntArray();
            _userSettingsServices.Save();

            Log.Debug($@"Application is exiting");
        }

        private void rtbMessages_TextChanged(object sender, EventArgs e)
        {
            // Moving the caret to the end and scrolling keeps the newest message in view after
            // each change.
            rtbMessages.SelectionStart = rtbMessages.Text.Length;
            rtbMessages.ScrollToCaret();
        }

        private void connectionControl_ConnectionEstablished(object sender, EventArgs e)
        {
            // A new connection starts a fresh message log before the search panel is enabled and
            // loads its data.
            rtbMessages.Text = string.Empty;

            Log.Info($@"Messages cleared on {DateTime.Now.ToShortDateString()}");

            searchMethodsTabPanel.Enabled = true;
            searchMethodsTabPanel.InitializeData();
        }

        private void connectionControl_CredentialsReset(object sender, EventArgs e)
        {
            // Changed credentials make all loaded data stale. Search fields and results are
            // cleared, and search and archiving are disabled until a new connection is made.
            searchMethodsTabPanel.IndexSearchControl.ClearIndexSearchFields();
            searchMethodsTabPanel.Enabled = false;
            archiveControl.Enabled = false;
            searchResultsControl.DataTable = null;

            tabControl.SelectedTab = tabMessages;
            rtbMessages.Text = string.Empty;

            Log.Info($@"Web service credentials have been changed. " +
                     @"Clearing out index and document data.");
        }

        private void searchMethodsTabPanel_SearchInitiated(object sender, EventArgs e)
        {
            ClearResultsAndDisableArchiveControl();
        }

        private void searchMethodsTabPanel_SearchCancelled(object sender, EventArgs e)
        {
            ClearResultsAndDisableArchiveControl();
        }

        private void searchMethodsTabPanel_SearchFailed(object sender, EventArgs e)
        {
            ClearResultsAndDisableArchiveControl();
        }

        private void searchMethodsTabPanel_SearchComplete(object sender, SearchCompleteEventArgs e)
        {
            // Results are shown even when empty, but archiving is enabled only when at least one
            // row came back.
            searchResultsControl.DataTable = e.DataTable;
            archiveControl.SortIndex = searchMethodsTabPanel.SortIndex;

            if (e.DataTable.Rows.Count <= 0) return;

            archiveControl.Enabled = true;
            Log.Info(@"Document records are displayed in the 'Search Results' tab");
            Log.Info(@"Choose an Archive Option to initiate the archive process");
        }

        private void searchMethodsTabPanel_SortIndexChanged(object sender, SortIndexChangedEventArgs e)
        {
            // Keeps the archive control's sort index in step with the search panel between
            // searches.
            archiveControl.SortIndex = e.SortIndex;
        }

        private void archiveControl_ArchiveStartRequested(object sender, ArchiveStartRequestedEventArgs e)
        {
            // Blocks an archive when there are no rows; the request is logged as an error and
            // ignored.
            if (searchResultsControl.DataTable == null || searchResultsControl.DataTable.Rows.Count == 0)
            {
                Log.Error(@"No document search results are available to process");
                return;
            }

            archiveControl.BeginArchiveProcessing(e.SelectedArchiveOption, searchResultsControl.DataTable);
        }

        private void archiveControl_ArchiveInitiated(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabSearchResults;
            // Connection and search are locked while an archive runs, so the results being
            // processed cannot be replaced.
            connectionControl.Enabled = false;
            searchMethodsTabPanel.Enabled = false;
        }

        /// <summary>
        /// Download records are counted from 1 and grid rows from 0, so record 1 selects row 0.
        /// </summary>
        private void archiveControl_DownloadRecordChanged(object sender, DownloadRecordChangedEventArgs e)
        {
            // Highlight the line for user
            searchResultsControl.SelectRow(e.DownloadRecord - 1);
        }

        private void archiveControl_ArchiveCancelled(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabMessages;
            connectionControl.Enabled = true;
            searchMethodsTabPanel.Enabled = true;
        }

        private void archiveControl_ArchiveCompleted(object sender, ArchiveCompletedEventArgs e)
        {
            tabControl.SelectedTab = tabMessages;
            connectionControl.Enabled = true;
            searchMethodsTabPanel.Enabled = true;

            // Only a download run saves the message log, into the folder reported by the event.
            if (e.SelectedArchiveOption == SelectedArchiveOption.Download)
            {
                SaveArchiveResultsToFile(e.DownloadFolder);
            }
        }
    }
}
