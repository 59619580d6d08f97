/*
 * Writes an index file at a path from a save response and a data row, returning success.
 */
using System.Data;

namespace ObraTo.Services
{
    public interface IIndexFileSaveServices
    {
        bool SaveIndexFile(string indexFilePath, SaveDocumentResponse saveDocumentResponse, DataRow dataRow, bool appendSubfolderToArchivedFileName);
    }
}
