/*
 * Declares the contract for archiving documents held in a DataTable into a local download folder.
 * Alongside ArchiveDocumentsAsync, the interface exposes the settings the archive run works with:
 * the data table, a subfolder index field, a throttle time in milliseconds and the download
 * folder. ArchiveDocumentsAsync reports ProgressData through IProgress, takes a CancellationToken,
 * and returns a SuccessResponse wrapping an int. The document count and the total size in
 * megabytes are read-only, so their values come from the implementation rather than from the
 * caller.
 */
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using ObraTo.UserControls;
using log4net;
using System;
using System.Data;
using System.Threading;

namespace ObraTo.Services
{
    /// <summary>
    /// DownloadFolder has only a getter, so callers change the folder through SetDownloadFolder,
    /// whose bool result is the only outcome the contract reports. TotalFileSizeToArchiveInMb is a
    /// decimal, so it can hold fractional megabytes. ThrottleTimeInMs is an int number of
    /// milliseconds.
    /// </summary>
    public interface IArchiveServices
    {
        /// <summary>
        /// Gets or sets the data table.
        /// </summary>
        /// <value>
        /// The data table.
        /// </value>
        DataTable DataTable { get; set; }

        /// <summary>
        /// Archives the documents asynchronous.
        /// </summary>
        /// <param name="selectedArchiveOption">The archive option.</param>
        /// <param name="continueOnError">if set to <c>true</c> [continue on error].</param>
        /// <param name="progress">Used to keep track of the progress and time remaining.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<SuccessResponse<int>> ArchiveDocumentsAsync(SelectedArchiveOption selectedArchiveOption, bool continueOnError, IProgress<ProgressData> progress, CancellationToken cancellationToken);

        /// <summary>
        /// Gets the folder to which the documents will be downloaded.
        /// </summary>
        /// <value>
        /// The name of the download folder.
        /// </value>
        string DownloadFolder { get; }

        /// <summary>
        /// Gets the total size of the documents to archive.
        /// </summary>
        /// <value>
        /// The size of the documents to archive in MB.
        /// </value>
        decimal TotalFileSizeToArchiveInMb { get; }

        /// <summary>
        /// Gets the total number of documents to archive.
        /// </summary>
        /// <value>
        /// The number of documents to archive.
        /// </value>
        int TotalDocumentsToArchive { get; }

        /// <summary>
        /// Sets the download folder.
        /// </summary>
        /// <param name="downloadFolder">The download folder.</param>
        /// <returns></returns>
        bool SetDownloadFolder(string downloadFolder);

        /// <summary>
        /// Gets or sets the index of the subfolder.
        /// </summary>
        /// <value>
        /// The index of the subfolder.
        /// </value>
        IndexField SubfolderIndex { get; set; }

        /// <summary>
        /// Gets or sets the throttle time in milliseconds.
        /// </summary>
        /// <value>
        /// The throttle time in ms.
        /// </value>
        int ThrottleTimeInMs { get; set; }
    }
}
