/*
 * Runs a download or delete pass over every document record in the current DataTable, calling the
 * document service once per record with a fixed delay between calls. ArchiveDocumentsAsync first
 * sends a HEAD request to the service and reads the document ids. It then runs the per-record loop
 * on a worker thread. Each downloaded document is saved into the download folder, optionally under
 * a subfolder derived from the SubfolderIndex column, and then gets index records in the root and
 * subfolder index files. The loop reports progress per record, stops at the first failure unless
 * continueOnError is set, and returns the number of records that succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using ObraTo.UserControls;
using log4net;

namespace ObraTo.Services
{
    public class ArchiveServices : IArchiveServices
    {
        private readonly IJaldaLinApi _jaldaLinApi;
        private readonly IDocumentSaveServices _documentSaveServices;
        private readonly IIndexFileSaveServices _indexFileSaveServices;

        /// <summary>
        /// Row i of this table describes the i-th document id processed, so file names, subfolder
        /// values and index records are all read by the loop's row number.
        /// </summary>
        private DataTable _dataTable;

        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType?.Name);

        private const string ArchiveFileNameFormat = "0000000000"; 

        private const string SubfolderNameForEmptyTextualIndexValue = "~EMPTY VALUE~";
        private const string SubfolderNameForInvalidDateIndexValue = "~INVALID DATE~";

        private const string ArchiveViewerExeFileName = "ArchiveViewer.exe";

        public ArchiveServices(IJaldaLinApi jaldaLinApi, IDocumentSaveServices documentSaveServices, IIndexFileSaveServices indexFileSaveServices)
        {
            _jaldaLinApi = jaldaLinApi;
            _documentSaveServices = documentSaveServices;
            _indexFileSaveServices = indexFileSaveServices;

            _dataTable = new DataTable();
        }

        public DataTable DataTable
        {
            get => _dataTable;

            set
            {
                _dataTable = value;

                // Totals are recalculated on every assignment so they always describe the table
                // that will be processed.
                TotalDocumentsToArchive = _dataTable.Rows.Count;
                TotalFileSizeToArchiveInMb = TotalDocumentsToArchive > 0 ? _dataTable.GetColumnSumAsDecimalInMb("FileSize") : 0;
            }
        }

        public IndexField SubfolderIndex { get; set; }

        public string DownloadFolder => _documentSaveServices.DownloadFolder;

        public bool SetDownloadFolder(string downloadFolder)
        {
            return _documentSaveServices.SetDownloadFolder(downloadFolder);
        }

        public int TotalDocumentsToArchive { get; private set; }

        public decimal TotalFileSizeToArchiveInMb { get; private set; }

        public int ThrottleTimeInMs { get; set; }

        public async Task<SuccessResponse<int>> ArchiveDocumentsAsync(SelectedArchiveOption selectedArchiveOption, bool continueOnError, IProgress<ProgressData> progress, CancellationToken cancellationToken)
        {
            PingJaldaLin();

            var documentIds = GetDocumentIdsInDataTable();

            // The loop runs on a thread-pool thread because the service and file calls inside it
            // are synchronous. If the token is already cancelled when Task.Run is called, the
            // returned task is cancelled and awaiting it throws instead of returning a response.
            var archiveResponse = await Task.Run(async () => await ArchiveDocumentsInDocumentIdListAsync(selectedArchiveOption, continueOnError, progress, cancellationToken, documentIds), cancellationToken);

            // The viewer is copied after every download pass, including passes that stopped early
            // or were cancelled.
            if (selectedArchiveOption == SelectedArchiveOption.Download) {CopyArchiveViewer();}

            return archiveResponse;
        }

        private void PingJaldaLin()
        {
            var version = typeof(Program).Assembly.GetName().Version;
            // The path carries this assembly's version and the configured user name. Any
            // WebException, including an HTTP error status, is swallowed, so the run proceeds
            // whatever the outcome.
            var pingUri = new Uri(new Uri(_jaldaLinApi.JaldaLinCredentials.Endpoint), $"ArchiveUtility/{version}/{_jaldaLinApi.JaldaLinCredentials.Username}");
            var request = (HttpWebRequest)WebRequest.Create(pingUri);
            request.AllowAutoRedirect = false;
            request.Method = "HEAD";
            try { request.GetResponse().Dispose(); }
            catch (WebException) { }
        }

        private async Task<SuccessResponse<int>> ArchiveDocumentsInDocumentIdListAsync(SelectedArchiveOption selectedArchiveOption, bool continueOnError, IProgress<ProgressData> progress, CancellationToken cancellationToken, List<int> documentIds)
        {
            var rowNumber = 0;
            var errorCounter = 0;

            foreach (var documentId in documentIds)
            {
                // The row is found by rowNumber, not by the document id, which relies on the id
                // list being built from the same rows in the same order.
                var fileName = GetColumnValueAtRow(rowNumber, "FileName", "<Unknown>");
                var fileSize = GetColumnValueAtRow(rowNumber, "FileSize", "<Unknown>");
                Log.Debug($"Processing Document ID: {documentId} (Original File Name: '{fileName}', File Size: {fileSize})");

                // DocumentCounter is one-based, so the first record reports 1.
                progress?.Report(new ProgressData {DocumentCounter = rowNumber + 1, FileName = fileName, DocumentId = documentId});

                // Cancelling during the delay only cuts the wait short: the current document is
                // still processed, and the cancellation is acted on after it.
                try { await Task.Delay(ThrottleTimeInMs, cancellationToken); }
                catch (TaskCanceledException) { }

                var successfulProcess = selectedArchiveOption switch
                {
                    SelectedArchiveOption.Download => DownloadAndSaveDocument(documentId, rowNumber, fileName),
                    SelectedArchiveOption.Delete => DeleteDocument(documentId),
                    _ => throw new ArgumentOutOfRangeException(nameof(selectedArchiveOption), selectedArchiveOption, null)
                };

                if (!successfulProcess)
                {
                    errorCounter++;

                    if (!continueOnError)
                    {
                        Log.Error("Aborting further processing");
                        Log.Info("Perform a new search to refresh the available documents to process.");

                        // With continueOnError false, no earlier failure can have been counted, so
                        // rowNumber equals the number of successes; a failure on the fourth record
                        // returns 3.
                        return new SuccessResponse<int>(rowNumber) {IsSuccessful = false};
                    }
                }

                rowNumber++;

                if (cancellationToken.IsCancellationRequested)
                {
                    Log.Warn("Download cancelled");

                    // Records that failed but were skipped under continueOnError are subtracted,
                    // so 10 processed with 2 failures returns 8.
                    return new SuccessResponse<int>(rowNumber - errorCounter) {IsSuccessful = false};
                }
            }

            return new SuccessResponse<int>(rowNumber - errorCounter);
        }

        private bool DownloadAndSaveDocument(int documentId, int rowNumber, string originalFileName)
        {
            var downloadDocumentResponse = _jaldaLinApi.DownloadDocument(documentId);
            if (!downloadDocumentResponse.IsSuccessful) return false;

            // The subfolder is worked out per row because each document may belong in a different
            // subfolder.
            var sanitizedSubfolderName = GetSanitizedSubfolderNameIfRequired(rowNumber);

            var saveDocumentResponse = SaveDocument(downloadDocumentResponse.Result, originalFileName, documentId, sanitizedSubfolderName);
            if (!saveDocumentResponse.SaveSuccessful) return false;

            // A document that was saved to disk but whose index record fails still counts as a
            // failed record.
            if (!SaveIndexRecord(rowNumber, saveDocumentResponse)) return false;

            return true;
        }

        private bool DeleteDocument(int documentId)
        {
            var deleteDocumentResponse = _jaldaLinApi.DeleteDocument(documentId);
            if (!deleteDocumentResponse.IsSuccessful) { Log.Error($"Error deleting Document ID: {documentId}"); }
            return deleteDocumentResponse.IsSuccessful;
        }

        private SaveDocumentResponse SaveDocument(byte[] documentBytes, string originalFileName, int documentId, string subfolder)
        {
            var fiOriginalFileName = new FileInfo(originalFileName);
            // Only the extension of the original name is kept: id 42 with "report.pdf" is saved as
            // "0000000042.pdf", the id zero-padded to ten digits.
            var archiveFileName = documentId.ToString(ArchiveFileNameFormat) + fiOriginalFileName.Extension;
            if (!_documentSaveServices.SaveDocument(documentBytes, subfolder, archiveFileName))
            {
                Log.Error("Document download failed");
                Log.Error("Aborting further processing");
                return new SaveDocumentResponse {SaveSuccessful = false};
            }

            return new SaveDocumentResponse {SaveSuccessful = true, DocumentId = documentId, ArchivedFileName = archiveFileName, SubfolderName = subfolder};
        }

        private bool SaveIndexRecord(int recordNumber, SaveDocumentResponse saveDocumentResponse)
        {
            var dataRow = _dataTable.Rows[recordNumber];
            if (dataRow == null)
            {
                Log.Error($"There was no data row at record: {recordNumber - 1} ");
                return false;
            }

            var indexFileName = "index.csv";

            // Create index file at root of DownloadFolder
            var rootIndexFilePath = Path.Combine(DownloadFolder, indexFileName);
            // The root index prefixes the subfolder to the archived name, for example
            // "Invoices\0000000042.pdf", so entries resolve from the download folder root. The
            // subfolder's own index uses the bare name.
            if (!_indexFileSaveServices.SaveIndexFile(rootIndexFilePath, saveDocumentResponse, dataRow, true)) return false;

            // Create index file in subfolder too, (if a subfolder was specified)
            if (!string.IsNullOrEmpty(saveDocumentResponse.SubfolderName))
            {
                var subfolderIndexFilePath = Path.Combine(Path.Combine(DownloadFolder, saveDocumentResponse.SubfolderName), indexFileName);
                if (!_indexFileSaveServices.SaveIndexFile(subfolderIndexFilePath, saveDocumentResponse, dataRow, false)) return false;
            }

            return true;
        }

        private string GetSanitizedSubfolderNameIfRequired(int rowNumber)
        {
            // if a Subfolder Index is set, get its generic data type
            if (SubfolderIndex == null) return string.Empty;

            // special handling of the generic data type to ensure we have a valid folder name to create
            var subfolderIndexValue = GetColumnValueAtRow(rowNumber, SubfolderIndex.SystemName, string.Empty);
            // Empty values are replaced before the type switch, so an empty DateTime value fails
            // parsing and gets the invalid-date folder name rather than the empty-value name.
            if (string.IsNullOrEmpty(subfolderIndexValue))
            {
                subfolderIndexValue = SubfolderNameForEmptyTextualIndexValue;
            }

            switch (SubfolderIndex.DataType)
            {
                case GenericDataType.Textual:
                    // do nothing - no special handling required
                    break;

                case GenericDataType.Numeric:
                    // do nothing - no special handling required
                    break;

                case GenericDataType.DateTime:
                    // A parsable value keeps only its date part in yyyy-MM-dd form, so all times
                    // on one day share one folder.
                    subfolderIndexValue = DateTime.TryParse(subfolderIndexValue, out var indexValueAsDateTime)
                            ? indexValueAsDateTime.ToString("yyyy-MM-dd")
                            : SubfolderNameForInvalidDateIndexValue;
                    break;

                case GenericDataType.Invalid:
                default:
                    Log.Error($"There is no method to create subfolders for an index type of '{SubfolderIndex.DataType}'");
                    Log.Warn("Disabling creation of subfolders for downloaded documents");
                    // This runs again for every row, so with an unsupported data type these
                    // messages repeat for each document.
                    subfolderIndexValue = string.Empty;
                    break;
            }

            // Index values may contain characters that are not allowed in paths, so every result
            // goes through the save service's sanitizing before use.
            return _documentSaveServices.SanitizeFileOrFolderName(subfolderIndexValue);
        }

        private string GetColumnValueAtRow(int rowNumber, string columnName, string valueIfNull)
        {
            return _dataTable.Rows[rowNumber]?[columnName].ToString() ?? valueIfNull;
        }
        
        private List<int> GetDocumentIdsInDataTable()
        {
            var documentIds = _dataTable.AsEnumerable().Select(dataRow => dataRow.Field<int>("DocumentId")).ToList();
            // A zero id is treated as a parse failure for the whole table: the empty list makes
            // the loop do nothing, and a successful response with a count of 0 comes back.
            if (!documentIds.Contains(0)) return documentIds;

            Log.Error("Not all Document ID's were able to be parsed successfully");
            return new List<int>();
        }

        private void CopyArchiveViewer()
        {
            var archiveViewerFile = string.Empty;
            // CodeBase is a URI, so it is turned into a local path before the directory is taken;
            // the viewer is looked for in a Resources folder beside the executable.
            var executingInstallFolder = Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath);
            if (executingInstallFolder != null)
            {
                archiveViewerFile = Path.Combine(Path.Combine(executingInstallFolder, "Resources"), ArchiveViewerExeFileName);
            }

            var destinationFile = Path.Combine(DownloadFolder, ArchiveViewerExeFileName);
            // If no viewer file exists at that location, the copy is skipped without logging.
            if (!File.Exists(archiveViewerFile)) return;

            // File.Copy without overwrite throws when the folder already has a copy from an
            // earlier run; that and any other failure is only logged at debug level.
            try { File.Copy(archiveViewerFile, destinationFile); }
            catch (Exception exception)
            {
                Log.Debug("Unable to copy the " + ArchiveViewerExeFileName + " file to '" + DownloadFolder + "'", exception);
            }
        }
    }
}
