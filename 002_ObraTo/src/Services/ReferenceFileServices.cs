/*
 * Turns a comma- or tab-separated reference file into document data. There are two ways to load
 * it. LoadUnvalidatedReferenceFileAsync reads the whole file straight into a DataTable, while
 * LoadAndValidateReferenceFile parses only a Document ID per row into the shared _documentIds
 * list. RetrieveDocumentDataAsync then walks that list, asks the document API about each ID and
 * merges the replies into one table, so it depends on a prior validated load and on the caller
 * filling IndexFields. Both loaders pick the delimiter from the file extension and mostly report
 * failure by returning an unsuccessful response or zero rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using CsvHelper;
using CsvHelper.Configuration;
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using log4net;

namespace ObraTo.Services
{
    public class ReferenceFileServices : IReferenceFileServices
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);
        /// <summary>
        /// API used to fetch each document's information during retrieval; supplied by the
        /// constructor and never replaced.
        /// </summary>
        private readonly IJaldaLinApi _jaldaLinApi;
        /// <summary>
        /// IDs gathered by the last validated load; a new list replaces it at the start of every
        /// such load, so an aborted load leaves only the IDs read before it stopped.
        /// </summary>
        private List<int> _documentIds;

        public ReferenceFileServices(IJaldaLinApi jaldaLinApi)
        {
            _jaldaLinApi = jaldaLinApi;
            _documentIds = new List<int>();
            IndexFields = new List<IndexField>();
        }

        /// <summary>
        /// Only its count is checked here: RetrieveDocumentDataAsync refuses to run while it is
        /// empty.
        /// </summary>
        public List<IndexField> IndexFields { get; set; }

        /// <summary>
        /// Skips per-row validation, so a header row is mandatory: columns are named from it, and
        /// DocumentId and FileSize must both exist because both are converted to int after loading.
        /// Any read or conversion failure, such as a FileSize cell of "abc" or a missing DocumentId
        /// column, lands in the catch and yields an unsuccessful response.
        /// </summary>
        public async Task<SuccessResponse<DataTable>> LoadUnvalidatedReferenceFileAsync(string filePath, bool hasHeaderRow, bool continueOnError, Progress<int> progress, CancellationToken cancellationToken)
        {
            Log.Info($"Loading UNVALIDATED reference file at '{filePath}'");
            Log.Debug($"HasHeaderRow = {hasHeaderRow}, ContinueOnError = {continueOnError}");

            var delimiter = GetCsvDelimiter(filePath);

            if (string.IsNullOrEmpty(delimiter))
                return new SuccessResponse<DataTable> {IsSuccessful = false};

            if (hasHeaderRow == false)
            {
                Log.Error("A header row is required to bypass validation");
                return new SuccessResponse<DataTable> { IsSuccessful = false };
            }

            // BadDataFound = null stops CsvHelper raising on malformed fields, and blank lines are
            // dropped instead of becoming empty rows.
            var csvConfiguration = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                HasHeaderRecord = true,
                Delimiter = delimiter,
                BadDataFound = null,
                IgnoreBlankLines = true
            };

            try
            {
                // Parsing runs on a worker thread; the token can only stop the task from starting
                // and is not checked while the table loads.
                return await Task.Run(() =>
                {
                    using (var streamReader = new StreamReader(filePath))
                    using (var csvReader = new CsvReader(streamReader, csvConfiguration))
                    using (var dataReader = new CsvDataReader(csvReader, null))
                    {
                        var dataTable = new DataTable();
                        dataTable.Load(dataReader);

                        dataTable.ConvertColumnType("DocumentId", typeof(int));
                        dataTable.ConvertColumnType("FileSize", typeof(int));

                        return new SuccessResponse<DataTable>(dataTable);
                    }
                }, cancellationToken);
            }
            catch (Exception ex)
            {
                Log.Error("Unable to load reference file");
                Log.Debug(null, ex);
                return new SuccessResponse<DataTable> { IsSuccessful = false };
            }
        }

        /// <summary>
        /// Returns the number of IDs collected, or 0 on any failure or abort, so the return value
        /// alone cannot tell an empty file from an error. With continueOnError true an unparsable
        /// ID such as "A12" is logged and skipped; with it false the first such value aborts the
        /// whole load.
        /// </summary>
        public int LoadAndValidateReferenceFile(string filePath, bool hasHeaderRow, bool continueOnError, CancellationToken cancellationToken)
        {
            Log.Info($"Loading reference file at '{filePath}' for validation");
            Log.Debug($"HasHeaderRow = {hasHeaderRow}, ContinueOnError = {continueOnError}");
            _documentIds = new List<int>();

            var delimiter = GetCsvDelimiter(filePath);

            if (string.IsNullOrEmpty(delimiter))
                return 0;

            // Build the CsvConfiguration
            var csvConfiguration = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                HasHeaderRecord = hasHeaderRow,
                Delimiter = delimiter,
                BadDataFound = null,
                IgnoreBlankLines = true
            };

            var rowCount = 0;
            try
            {
                using (var streamReader = new StreamReader(filePath))
                using (var csvReader = new CsvReader(streamReader, csvConfiguration))
                {
                    // Stays at column 0 when there is no header row.
                    var keyColumnNumber = 0;

                    if (hasHeaderRow)
                    {
                        // ReadHeader takes the header from the record already read, so this first
                        // Read must come before it; without a header the first record is an ID.
                        csvReader.Read();
                        csvReader.ReadHeader();

                        if (csvReader.HeaderRecord == null)
                        {
                            Log.Error("File was specified to contain a header row but no header records were found");
                            throw new FileLoadException();
                        }
                            
                        keyColumnNumber = GetDocumentIdColumnNumber(csvReader.HeaderRecord.ToList());
                    }

                    // rowCount counts records read after this point, so the line number in
                    // messages excludes the header row.
                    while (csvReader.Read())
                    {
                        rowCount++;
                        var field = csvReader.GetField(keyColumnNumber);
                        var hasValue = int.TryParse(field, out var idValue);

                        if (hasValue == false)
                        {
                            if (!continueOnError)
                            {
                                Log.Error($"Failed to parse a valid Document ID from a value of '{field}' at line {rowCount}");
                                Log.Error("Aborting further processing");

                                return 0;
                            }
                            Log.Warn($"Failed to parse a valid Document ID from a value of '{field}' at line {rowCount}... it will be skipped");
                            continue;
                        }

                        _documentIds.Add(idValue);

                        // Cancellation is checked only after a valid ID is stored; skipped rows
                        // never reach this check, and the IDs read so far are kept and counted.
                        if (!cancellationToken.IsCancellationRequested) continue;

                        Log.Warn($"Reference file parsing cancelled");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing file, no header record or a row shorter than
                // the key column, ends the load with 0.
                Log.Error($"Failed to parse reference file at line {rowCount}");
                Log.Debug(null, ex);
                return 0;
            }

            Log.Info($"Successfully loaded {_documentIds.Count} records from reference file");
            return _documentIds.Count;
        }


        /// <summary>
        /// Fetches details for each ID from the last validated load, in file order. Progress
        /// reports the 1-based position of the ID about to be fetched, so for three IDs it reports
        /// 1, 2 and 3 even if some fetches fail.
        /// </summary>
        public async Task<SuccessResponse<DataTable>> RetrieveDocumentDataAsync(IProgress<int> progress, CancellationToken cancellationToken)
        {
            if (IndexFields.Count == 0)
            {
                Log.Error("Unable to parse reference file");
                Log.Error("The index fields have not been specified");
                return new SuccessResponse<DataTable> { IsSuccessful = false };
            }

            var dataTable = new DataTable();
            Log.Info("Retrieving document data for reference file records...");
            return await Task.Run(() =>
            {
                var index = 0;
                foreach (var documentId in _documentIds)
                {
                    index++;
                    progress?.Report(index);
                    var documentInformationResponse = _jaldaLinApi.GetDocumentInformation(documentId);
                    if (!documentInformationResponse.IsSuccessful)
                    {
                        Log.Error($"Unable to get the document information for Document ID: {documentId}... it will be skipped");
                        continue;
                    }

                    // The first successful reply with rows becomes the result table and so fixes
                    // its schema; later replies contribute only their first row, copied in with
                    // ImportRow.
                    if (dataTable.Rows.Count == 0)
                    {
                        dataTable = documentInformationResponse.Result;
                    }
                    else
                    {
                        var row = documentInformationResponse.Result.Rows[0];
                        dataTable.ImportRow(row);
                    }

                    // As in the validated load, cancellation is checked after a document is added,
                    // so the table keeps every row fetched before it.
                    if (!cancellationToken.IsCancellationRequested)
                        continue;

                    Log.Warn($"Reference file document data retrieval cancelled");
                    break;
                }

                return new SuccessResponse<DataTable>(dataTable);
            }, cancellationToken);
        }

        /// <summary>
        /// Maps ".csv" to a comma and ".txt" to a tab; any other extension is logged and gives an
        /// empty string, which both loaders treat as failure.
        /// </summary>
        private static string GetCsvDelimiter(string filePath)
        {
            var fileExt = new FileInfo(filePath).Extension;
            switch (fileExt)
            {
                case ".csv":
                    Log.Debug("Delimiter set to comma");
                    return ",";
                case ".txt":
                    Log.Debug("Delimiter set to tab");
                    return "\t";
                default:
                    Log.Error("Invalid file format for the reference file (accepted types are '.csv' and '.txt'");
                    return string.Empty;
            }
        }

        /// <summary>
        /// Normalises each header by removing spaces and lower-casing, then compares it with
        /// "documentid" and "docid"; the first match wins. For headers ["Name", "Doc ID",
        /// "DocumentId"] the result is 1. With no match, column 0 is used.
        /// </summary>
        private int GetDocumentIdColumnNumber(List<string> csvHeaderRecord)
        {
            Log.Debug("CSV Header record is [" + string.Join(",", csvHeaderRecord) + "]");
            var validKeyColumnHeaders = new List<string> {"documentid", "docid"};

            var index = 0;
            foreach (var header in csvHeaderRecord)
            {
                if (validKeyColumnHeaders.Contains(header.Replace(" ", string.Empty).ToLower()))
                {
                    Log.Debug($"DocumentID column set to {index}");
                    return index;
                }

                index++;
            }

            Log.Debug("No valid Document ID column header was found, therefore the first column will be used to parse " +
                           "the Document ID value");
            return 0;
        }
    }
}
