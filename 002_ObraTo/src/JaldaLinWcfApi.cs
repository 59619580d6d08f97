/*
 * Wraps a WCF document-management client and returns SuccessResponse objects instead of throwing.
 * InitializeJaldaLinConnection builds the client at a fixed service path under the given base URL,
 * checks it with one service call, and sets ConnectionEstablished. Each other public method first
 * checks that state, then calls one service operation and converts the result through
 * JaldaLinApiNormalizer. GetIndexFields caches the normalized field list in _indexFields, and
 * GetDocumentInformation refuses to run until that list is non-empty. Error paths go through
 * LogAndReturnError, whose ErrorMessage the typed responses copy.
 */
using ObraTo.JaldaLin.DocumentManagement;
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;

namespace ObraTo
{
    public class JaldaLinWcfApi : IJaldaLinApi
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);
        /// <summary>
        /// Set to null when initialization throws, so the connection guards in the other methods
        /// fail until a later initialization succeeds.
        /// </summary>
        private DocumentManagementServiceClient _documentManagement;
        /// <summary>
        /// Starts empty and is filled only by GetIndexFields; GetDocumentInformation uses it when
        /// it builds its table.
        /// </summary>
        private List<IndexField> _indexFields;

        public JaldaLinWcfApi()
        {
            _indexFields = new List<IndexField>();
        }

        public bool ConnectionEstablished { get; set; }

        public JaldaLinCredentials JaldaLinCredentials { get; private set; }

        public SuccessResponse InitializeJaldaLinConnection(JaldaLinCredentials credentials)
        {
            JaldaLinCredentials = credentials;
            // Cleared first so a failed attempt leaves the instance marked as not connected, even
            // if an earlier attempt had succeeded.
            ConnectionEstablished = false;
            EndpointAddress endpointAddress;
            try
            {
                var baseEndpoint = new Uri(credentials.Endpoint);
                var fullEndpoint = new Uri(baseEndpoint, "/wcfservice/DocumentManagement.svc");
                endpointAddress = new EndpointAddress(fullEndpoint);
            }
            catch (Exception e)
            {
                return LogAndReturnError($"Unable to initialize connection to '{credentials.SiteName}", e);
            }

            try
            {
                if (_documentManagement == null)
                {
                    // The callback goes on the process-wide ServicePointManager, so it applies to
                    // every HTTPS connection in the process. It is added only when no client
                    // exists yet.
                    System.Net.ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;
                }
                // Any earlier client is aborted before it is replaced, so its channel is not left
                // open.
                _documentManagement?.Abort();
                _documentManagement = new DocumentManagementServiceClient();

                if (_documentManagement.ClientCredentials == null) throw new InvalidCredentialException("ClientCredentials is null");

                // Credentials and the endpoint are set on the new client before its first call,
                // because that call opens the channel.
                _documentManagement.ClientCredentials.UserName.UserName = credentials.Username;
                _documentManagement.ClientCredentials.UserName.Password = credentials.Password;
                _documentManagement.Endpoint.Address = endpointAddress;

                // Call GetIndexFieldList for the sole purpose of connection validation because it is fast.
                if (_documentManagement.GetIndexFieldList().Length < 1)
                {
                    // A reply with no index fields counts as a failed validation.
                    // ConnectionEstablished stays false here, but the client is kept.
                    return LogAndReturnError($"Unable to validate connection to '{credentials.SiteName} by calling GetIndexFieldList");
                }

                Log.Debug(
                    $"Connection configured to {endpointAddress} using the account of '{credentials.Username}'");
                ConnectionEstablished = true;

                return new SuccessResponse(true);
            }
            catch (Exception e)
            {
                // The half-configured client is aborted and dropped, so the other methods report
                // the connection as uninitialized.
                _documentManagement?.Abort();
                _documentManagement = null;
                return LogAndReturnError($"Unable to configure a connection to {endpointAddress} using the account of '{credentials.Username}'", e);
            }
        }

        public SuccessResponse<List<IndexField>> GetIndexFields()
        {
            if (_documentManagement == null || !ConnectionEstablished)
            {
                var message = LogAndReturnError("The JaldaLin connection has not be initialized.");
                return new SuccessResponse<List<IndexField>>(){IsSuccessful = false, ErrorMessage = message.ErrorMessage };
            }

            try
            {
                Log.Debug("Attempting to get index fields...");
                var rawIndexFields = _documentManagement.GetIndexFieldList();
                Log.Debug($"A total of {rawIndexFields.Length} index fields were retrieved.");
                // The normalized list replaces the cache before structured values load. One
                // failing structured-value call sends the whole method to the catch block.
                _indexFields = JaldaLinApiNormalizer.NormalizeIndexFields(rawIndexFields, true);

                // Each structured field costs one extra service call, made one field at a time, to
                // fetch its allowed values.
                foreach (var indexField in _indexFields.Where(indexField => indexField.IsStructuredIndex))
                {
                    indexField.StructuredIndexValues = GetStructuredIndexValues(indexField.IndexMetadataId);
                }

                return new SuccessResponse<List<IndexField>>(_indexFields);
            }
            catch (Exception e)
            {

                var message = LogAndReturnError("Error retrieving the index fields.", JaldaLinApiNormalizer.NormalizeErrorResponses(e));
                return new SuccessResponse<List<IndexField>>(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }
        }

        public SuccessResponse<DataTable> PerformSearch(List<SearchParameter> searchParameters, string orderBy,
            List<IndexField> indexFields)
        {
            if (_documentManagement == null || !ConnectionEstablished)
            {
                var message = LogAndReturnError("The JaldaLin connection has not be initialized.");
                return new SuccessResponse<DataTable>(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }

            try
            {
                // Search parameters are turned back into the service's own filter type, and
                // orderBy is passed through unchanged.
                var denormalizedFilters = JaldaLinApiNormalizer.DenormalizeSearchParameters(searchParameters);
                Log.Debug($"Calling _documentManagement.GetDocumentSearchResults(...)");
                var documentMessages = _documentManagement.GetDocumentSearchResults(denormalizedFilters, orderBy,
                    SecurityAccessMethod.None);

                // No matches returns an empty table marked unsuccessful with no ErrorMessage set.
                // Callers can tell this apart from a failure, which always carries a message.
                if (documentMessages.Length == 0)
                {
                    Log.Info("No document records were retrieved based on the search parameters provided");
                    return new SuccessResponse<DataTable>(new DataTable()){IsSuccessful = false};
                }

                Log.Info($"Successfully retrieved {documentMessages.Length} document records");
                // The caller's indexFields, not the cached _indexFields, decide how document
                // messages become table columns.
                var searchResultTable = JaldaLinApiNormalizer.ConvertDocumentMessagesToDataTable(documentMessages, indexFields);
                return new SuccessResponse<DataTable>(searchResultTable);
            }
            catch (Exception e)
            {
                var message = LogAndReturnError("Error performing the document search.", JaldaLinApiNormalizer.NormalizeErrorResponses(e));
                return new SuccessResponse<DataTable>(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }
        }

        public SuccessResponse<DataTable> GetDocumentInformation(int documentId)
        {
            if (_documentManagement == null || !ConnectionEstablished)
            {
                var message = LogAndReturnError("The JaldaLin connection has not be initialized.");
                return new SuccessResponse<DataTable>(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }

            // This guard depends on GetIndexFields having run after the connection was made, since
            // the table conversion needs the cached fields.
            if (_indexFields.Count == 0)
            {
                var message = LogAndReturnError("The index fields have not been loaded.");
                return new SuccessResponse<DataTable>(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }

            try
            {
                Log.Debug($"Calling _documentManagement.GetDocumentInformation({documentId})");
                var documentMessage = _documentManagement.GetDocumentInformation(documentId, SecurityAccessMethod.None);
                if (documentMessage == null)
                {
                    Log.Debug($"No document record was found for Document ID: {documentId}");
                    return new SuccessResponse<DataTable>(new DataTable()){IsSuccessful = false};
                }

                // The single document is wrapped in a one-element array, so it goes through the
                // same conversion as search results.
                var searchResultTable = JaldaLinApiNormalizer.ConvertDocumentMessagesToDataTable(new [] { documentMessage }, _indexFields);
                return new SuccessResponse<DataTable>(searchResultTable);
            }
            catch (Exception e)
            {
                var message = LogAndReturnError($"Error getting the document information for Document ID: {documentId}.", JaldaLinApiNormalizer.NormalizeErrorResponses(e));
                return new SuccessResponse<DataTable>(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }
        }

        public SuccessResponse<byte[]> DownloadDocument(int documentId)
        {
            if (_documentManagement == null || !ConnectionEstablished)
            {
                var message = LogAndReturnError("The JaldaLin connection has not be initialized.");
                return new SuccessResponse<byte[]>(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }

            try
            {
                Log.Debug($"Calling _documentManagement.GetDocumentContents({documentId})");
                // The service's bytes are returned unchanged; no null or length check is made
                // here.
                var documentBytes = _documentManagement.GetDocumentContents(documentId);
                return new SuccessResponse<byte[]>(documentBytes);
            }
            catch (Exception e)
            {
                var message = LogAndReturnError($"Error downloading Document ID: {documentId}", JaldaLinApiNormalizer.NormalizeErrorResponses(e));
                return new SuccessResponse<byte[]>(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }
        }

        public SuccessResponse DeleteDocument(int documentId)
        {
            if (_documentManagement == null || !ConnectionEstablished)
            {
                var message = LogAndReturnError("The JaldaLin connection has not be initialized.");
                return new SuccessResponse(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }

            try
            {
                Log.Debug($"Calling _documentManagement.DeleteDocument({documentId})");
                // The service's boolean result becomes the response's success flag, so a false
                // from the service gives an unsuccessful response with no error message.
                var success = _documentManagement.DeleteDocument(documentId);
                return new SuccessResponse(success);
            }
            catch (Exception e)
            {
                var message = LogAndReturnError($"Error deleting Document ID: {documentId}.", JaldaLinApiNormalizer.NormalizeErrorResponses(e));
                return new SuccessResponse(){IsSuccessful = false, ErrorMessage = message.ErrorMessage};
            }
        }

        private List<StructuredIndexValue> GetStructuredIndexValues(int indexMetadataId)
        {
            // Throws instead of returning a response, because its only caller, GetIndexFields,
            // catches and reports the exception.
            if (_documentManagement == null) throw new Exception("The _documentManagement object was null when getting the structured index values and it should not be.");
            Log.Debug($"Attempting to get structured index values for IndexMetadataID of {indexMetadataId}...");
            var rawStructuredIndexFields = _documentManagement.GetStructuredIndexValues(indexMetadataId);
            Log.Debug($"A total of {rawStructuredIndexFields.Length} index values were retrieved.");
            // Each value's FieldValue is cast to int and its DisplayValue converted with ToString;
            // a value that cannot be cast throws to the caller.
            return rawStructuredIndexFields.Select(indexFieldMessage => new StructuredIndexValue((int)indexFieldMessage.FieldValue,indexFieldMessage.DisplayValue.ToString())).ToList();
        }

        private static bool ValidateRemoteCertificate(object sender, X509Certificate cert, X509Chain chain,
            System.Net.Security.SslPolicyErrors policyErrors)
        {
            // A certificate passes only when the TLS handshake reported no policy errors at all.
            return policyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// The returned ErrorMessage is only the caller's message. The exception's text is written
        /// to the debug log alone and never reaches the response.
        /// </summary>
        private SuccessResponse LogAndReturnError(string message, Exception e = null)
        {
            Log.Error(message);
            if (e != null) Log.Debug(e.Message);
            return new SuccessResponse() { IsSuccessful = false, ErrorMessage = message };
        }
    }
}
