/*
 * Declares the contract for reading a reference file of documents and producing document data from
 * it. LoadUnvalidatedReferenceFileAsync takes a file path and yields a DataTable.
 * LoadAndValidateReferenceFile takes a file path, runs synchronously and returns an int.
 * RetrieveDocumentDataAsync yields a DataTable and reports int progress. Every operation accepts a
 * CancellationToken, and the IndexFields list is a settable property on the instance.
 */
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObraTo.Services
{
    /// <summary>
    /// LoadUnvalidatedReferenceFileAsync takes the concrete Progress&lt;int&gt; class rather than
    /// IProgress&lt;int&gt;, so callers must pass that class or a subclass.
    /// RetrieveDocumentDataAsync accepts any IProgress&lt;int&gt; implementation.
    /// </summary>
    public interface IReferenceFileServices
    {
        /// <summary>
        /// Loads the and validate reference file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="hasHeaderRow">if set to <c>true</c> [has header row].</param>
        /// <param name="continueOnError">if set to <c>true</c> [continue on error].</param>
        /// <returns></returns>
        int LoadAndValidateReferenceFile(string filePath, bool hasHeaderRow, bool continueOnError, CancellationToken cancellationToken);

        /// <summary>
        /// Gets or sets the index fields.
        /// </summary>
        /// <value>
        /// The index fields.
        /// </value>
        List<IndexField> IndexFields { get; set; }

        /// <summary>
        /// Retrieves the document data asynchronous.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <returns></returns>
        Task<SuccessResponse<DataTable>> RetrieveDocumentDataAsync(IProgress<int> progress, CancellationToken cancellationToken);

        /// <summary>
        /// Loads the unvalidated reference file asynchronous.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="hasHeaderRow">if set to <c>true</c> [has header row].</param>
        /// <param name="continueOnError">if set to <c>true</c> [continue on error].</param>
        /// <param name="progress">The progress.</param>
        /// <returns></returns>
        Task<SuccessResponse<DataTable>> LoadUnvalidatedReferenceFileAsync(string filePath, bool hasHeaderRow, bool continueOnError, Progress<int> progress, CancellationToken cancellationToken);
    }
}
