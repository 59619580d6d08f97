/*
 * Saves document bytes under a subfolder and file name and sets the download folder, each
 * returning whether it succeeded.
 */
namespace ObraTo.Services
{
    public interface IDocumentSaveServices
    {
        string DownloadFolder { get; }

        bool SaveDocument(byte[] documentBytes, string subfolder, string fileName);

        bool SetDownloadFolder(string downloadFolder);

        string SanitizeFileOrFolderName(string filename);
    }
}
