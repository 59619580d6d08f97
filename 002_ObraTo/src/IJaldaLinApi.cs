/*
 * The document service as the rest of the program sees it; JaldaLinWcfApi implements it over WCF.
 */
using System.Collections.Generic;
using System.Data;
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;

namespace ObraTo
{
    public interface IJaldaLinApi
    {
        JaldaLinCredentials JaldaLinCredentials { get; }

        SuccessResponse InitializeJaldaLinConnection(JaldaLinCredentials credentials);

        SuccessResponse<List<IndexField>> GetIndexFields();

        SuccessResponse<DataTable> PerformSearch(List<SearchParameter> searchParameters, string orderBy, List<IndexField> indexFields);

        SuccessResponse<DataTable> GetDocumentInformation(int documentId);

        SuccessResponse<byte[]> DownloadDocument(int documentId);

        SuccessResponse DeleteDocument(int documentId);
    }
}
