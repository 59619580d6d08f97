/*
 * Writes document bytes to disk under a configured download folder, optionally inside a subfolder,
 * and turns arbitrary text into something usable as a file or folder name. SetDownloadFolder must
 * succeed first. Until then the folder is an empty string, and Path.Combine yields paths relative
 * to the process's working directory. SaveDocumentResponse and ProgressData are plain data
 * carriers with no behavior here.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using log4net;

namespace ObraTo.Services
{
    public struct SaveDocumentResponse
    {
        public bool SaveSuccessful { get; set; }
        public int DocumentId { get; set; }
        public string ArchivedFileName { get; set; }
        public string SubfolderName { get; set; }
    }

    public struct ProgressData
    {
        public int DocumentCounter { get; set; }
        public string FileName { get; set; }
        public long DocumentId { get; set; }
    }

    public class DocumentSaveServices : IDocumentSaveServices
    {
        /// <summary>
        /// The logger is named after the declaring class, found by reflection.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);

        private string _downloadFolder;

        public DocumentSaveServices()
        {
            _downloadFolder = string.Empty;
        }

        public string DownloadFolder => _downloadFolder;

        public bool SaveDocument(byte[] documentBytes, string subfolder,
            string fileName)
        {
            var downloadPath = _downloadFolder;
            if (!string.IsNullOrEmpty(subfolder))
            {
                // If the subfolder cannot be created, downloadPath keeps the root download folder,
                // so the file is still saved there and the call does not fail.
                try
                {
                    var subfolderPath = Path.Combine(_downloadFolder, subfolder);
                    Directory.CreateDirectory(subfolderPath);
                    downloadPath = subfolderPath;
                }
                catch (Exception e)
                {
                    Log.Error($"Unable to create a folder named '{subfolder}' in '{downloadPath}'");
                    Log.Debug(null, e);
                }
            }

            try
            {
                var filePath = Path.Combine(downloadPath, fileName);
                Log.Debug($"Saving file '{fileName}' to '{downloadPath}'");
                // WriteAllBytes replaces any existing file of the same name. Any exception from
                // building the path or writing is logged and becomes false instead of being
                // thrown.
                File.WriteAllBytes(filePath, documentBytes);
                return true;
            }
            catch (Exception e)
            {
                Log.Error($"Unable to save file '{fileName}' to '{downloadPath}'");
                Log.Debug(null, e);
                return false;
            }
        }

        public bool SetDownloadFolder(string downloadFolder)
        {
            if (!DownloadFolderIsValid(downloadFolder))
                return false;

            _downloadFolder = downloadFolder;

            return true;
        }

        /// <summary>
        /// A folder is accepted only if it is named, already exists and holds no files or
        /// subfolders, so saved documents always start in an empty folder.
        /// </summary>
        private bool DownloadFolderIsValid(string downloadFolder)
        {
            if (string.IsNullOrEmpty(downloadFolder))
            {
                Log.Error("The specified download folder of has not been specified");
                return false;
            }

            if (!Directory.Exists(downloadFolder))
            {
                Log.Error($"The specified download folder of '{downloadFolder}' is not valid");
                return false;
            }

            if (Directory.EnumerateFileSystemEntries(downloadFolder).Any())
            {
                Log.Error($"The specified download folder of '{downloadFolder}' is not empty");
                return false;
            }

            return true;
        }

        public string SanitizeFileOrFolderName(string filename)
        {
            // The characters the platform forbids in file names or paths, plus '%' and '.', form
            // one character class.
            var invalid = new string(Path.GetInvalidFileNameChars().Concat(Path.GetInvalidPathChars())
                .Concat(new[] { '%', '.' })
                .ToArray());

            // The trailing + collapses each run of such characters into a single underscore. For
            // example, "a..b%/c " becomes "a_b_c " and then Trim gives "a_b_c".
            var rx = new Regex(FormattableString.Invariant($"[{Regex.Escape(invalid)}]+"),
                RegexOptions.Compiled | RegexOptions.Singleline);

            return rx.Replace(filename, "_").Trim();
        }
    }
}
