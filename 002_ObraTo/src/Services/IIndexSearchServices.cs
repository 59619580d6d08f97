/*
 * Lists the index fields and runs an asynchronous search on the given parameters, ordered by one
 * index field, each result wrapped in a SuccessResponse.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;

namespace ObraTo.Services
{
    public interface IIndexSearchServices
    {
        SuccessResponse<List<IndexField>> GetIndexFields();

        Task<SuccessResponse<DataTable>> PerformIndexSearchAsync(List<SearchParameter> searchParameters, IndexField orderBy);
    }
}
