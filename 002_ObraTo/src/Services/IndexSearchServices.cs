/*
 * Loads the index field list from the JaldaLin API and runs document searches against it.
 * GetIndexFields replaces the cached list with the API's fields and appends six standard document
 * fields when the API lacks them. PerformIndexSearchAsync then passes that cached list, the search
 * parameters and the order-by field's system name to the API. Calling GetIndexFields, or setting
 * IndexFields, before searching decides which fields a search sees. Errors are logged and come
 * back as unsuccessful SuccessResponse values rather than exceptions.
 */
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ObraTo.Services
{
    public class IndexSearchServices : IIndexSearchServices
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);

        private readonly IJaldaLinApi _jaldaLinApi;
        /// <summary>
        /// This list starts empty, is replaced by GetIndexFields and is handed to the API on every
        /// search.
        /// </summary>
        private List<IndexField> _indexFields;

        public IndexSearchServices(IJaldaLinApi jaldaLinApi)
        {
            _jaldaLinApi = jaldaLinApi;

            _indexFields = new List<IndexField>();
        }

        public List<IndexField> IndexFields { get => _indexFields; set => _indexFields = value; }

        public SuccessResponse<List<IndexField>> GetIndexFields()
        {
            Log.Info("Attempting to connect to the web services and get the index field list...");
            try
            {
                var indexResponse = _jaldaLinApi.GetIndexFields();
                // Any unsuccessful API response gets the same fixed message. The API's own error
                // text is not carried into the result, and the cached list stays as it was.
                if (!indexResponse.IsSuccessful)
                {
                    var listResponse = LogAndReturnError("The JaldaLin connection has not be initialized.", null);
                    return new SuccessResponse<List<IndexField>> { IsSuccessful = false, ErrorMessage = listResponse.ErrorMessage };
                }
                _indexFields = indexResponse.Result;
                // Matching is by SystemName using case-sensitive comparison, so a field the API
                // already returns under one of these names keeps the API's version.
                AddIndexFieldIfNotAlreadyExists("Description", "Description", "varchar", false);
                AddIndexFieldIfNotAlreadyExists("DocumentId", "Document ID", "int", false);
                AddIndexFieldIfNotAlreadyExists("FileSize", "File Size", "long", false);
                AddIndexFieldIfNotAlreadyExists("FileName", "File Name", "varchar", false);
                AddIndexFieldIfNotAlreadyExists("CreationDate", "Creation Date", "datetime", false);
                AddIndexFieldIfNotAlreadyExists("ModificationDate", "Modification Date", "datetime", false);
            }
            catch (Exception e)
            {
                var errorResponse = LogAndReturnError($"Unable to get the index field list. {e.Message}", e);
                return new SuccessResponse<List<IndexField>> { IsSuccessful = false, ErrorMessage = errorResponse.ErrorMessage };
            }

            return new SuccessResponse<List<IndexField>>(_indexFields);
        }

        public async Task<SuccessResponse<DataTable>> PerformIndexSearchAsync(
           List<SearchParameter> searchParameters, IndexField orderBy)
        {
            // An empty parameter list returns failure without an ErrorMessage and never reaches
            // the API.
            if (searchParameters.Count == 0)
            {
                Log.Warn("Search parameters must be specified in order to perform a document search.");
                return new SuccessResponse<DataTable>() { IsSuccessful = false };
            }

            Log.Info("Attempting to perform the document search with the following parameters:");
            foreach (var searchParameter in searchParameters)
            {
                Log.Info($"  {searchParameter}");
            }

            var timer = new Stopwatch();
            timer.Start();
            // The synchronous API call runs on a thread-pool thread so the caller is not blocked.
            // The stopwatch therefore also counts the time spent waiting for that thread.
            var successResponse = await Task.Run(() => _jaldaLinApi.PerformSearch(
                searchParameters, orderBy.SystemName, _indexFields));

            timer.Stop();
            if (successResponse.IsSuccessful)
            {
                // The format shows minutes, seconds and milliseconds, so 62.5 seconds logs as
                // 01:02.500.
                Log.Info($"Document search completed in: {timer.Elapsed:mm\\:ss\\.fff}");
            }
            else
            {
                Log.Warn("Document search was unsuccessful");
            }

            return successResponse;
        }

        private void AddIndexFieldIfNotAlreadyExists(string systemName, string displayName,
            string sqlDataType, bool isStructuredIndex)
        {
            if (_indexFields.All(x => x.SystemName != systemName))
            {
                _indexFields.Add(new IndexField(systemName, displayName, sqlDataType, isStructuredIndex));
            }
        }

        /// <summary>
        /// Logs the message and, when given, the exception's message. It then returns a failure
        /// carrying only the first message, which callers copy into their typed responses.
        /// </summary>
        private SuccessResponse LogAndReturnError(string message, Exception e)
        {
            Log.Error(message);
            if(e != null)
            Log.Error(e.Message);
            return new SuccessResponse { IsSuccessful = false, ErrorMessage = message };
        }
    }
}
