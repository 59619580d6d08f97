/*
 * Appends one fully quoted CSV line per archived document to an index file, creating the file with
 * a header line the first time it is written. Header names come from the record's table columns,
 * with two renamed and FilePath left out. Every data line writes the archived file name followed
 * by the row's values in the same column order, so header and values stay aligned. Any failure to
 * open or write is logged and returned as false so the caller can stop processing.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using log4net;

namespace ObraTo.Services
{
    public class CsvIndexFileSaveServices : IIndexFileSaveServices
    {
        // ReSharper disable JoinDeclarationAndInitializer
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType?.Name);

        /// <summary>
        /// appendSubfolderToArchivedFileName puts the subfolder in front of the archived name in
        /// the first field; the caller sets it only for the root index file.
        /// </summary>
        public bool SaveIndexFile(string indexFilePath, SaveDocumentResponse saveDocumentResponse, DataRow dataRow, bool appendSubfolderToArchivedFileName)
        {
            Stream indexFileStream;
            bool firstRecord;

            try
            {
                // The existence check decides both the open mode and whether a header is written.
                // CreateNew fails rather than overwriting if the file appears between the check
                // and the open.
                if (!File.Exists(indexFilePath))
                {
                    Log.Debug($"Creating index file at '{indexFilePath}'");

                    firstRecord = true;
                    indexFileStream = new FileStream(indexFilePath, FileMode.CreateNew, FileAccess.Write);
                }
                else
                {
                    firstRecord = false;
                    indexFileStream = new FileStream(indexFilePath, FileMode.Append, FileAccess.Write);
                }
            }
            catch (Exception exception)
            {
                Log.Error($"Unable to save index file at '{indexFilePath}'");
                Log.Error("Aborting further processing");
                Log.Debug(null, exception);
                return false;
            }

            // This separates the fields with commas as required
            var csvConfiguration = new CsvConfiguration(CultureInfo.InvariantCulture)
                                   {
                                           HasHeaderRecord = false, // write the header row manually, 1 time only
                                           ShouldQuote = _ => true // quote all fields regardless if they contain characters that require quotes 
                                   };

            try
            {
                // The text is UTF-16 with a byte-order mark. StreamWriter writes the mark only
                // when the stream starts at position 0, so appended lines do not repeat it.
                // Disposing the writer also closes indexFileStream.
                using (var streamWriter = new StreamWriter(indexFileStream, Encoding.Unicode))
                using (var cw = new CsvWriter(streamWriter, csvConfiguration))
                {
                    // For new (empty) files, write the header rows first
                    if (firstRecord)
                    {
                        // Document identifier - always first
                        cw.WriteField("ArchivedFileName");

                        // Now the index fields
                        foreach (DataColumn dataColumn in dataRow.Table.Columns)
                        {
                            // The header must skip FilePath and keep the same order as the data
                            // loop below; otherwise headings shift against their values.
                            switch (dataColumn.ColumnName)
                            {
                                case "FileName":
                                    cw.WriteField("OriginalFileName");
                                    break;
                                case "DocumentTypeName":
                                    cw.WriteField("DocumentType");
                                    break;
                                case "FilePath":
                                    // Do not output this column
                                    break;
                                default:
                                    cw.WriteField(dataColumn.ColumnName);
                                    break;
                            }
                        }

                        cw.NextRecord();
                    }

                    // Document identifier - always first
                    cw.WriteField(appendSubfolderToArchivedFileName ? Path.Combine(saveDocumentResponse.SubfolderName, saveDocumentResponse.ArchivedFileName) : saveDocumentResponse.ArchivedFileName);

                    // Now the index fields
                    for (var i = 0; i < dataRow.Table.Columns.Count; i++)
                    {
                        var dataColumn = dataRow.Table.Columns[i];
                        switch (dataColumn.ColumnName)
                        {
                            case "FilePath":
                                // Do not output this column
                                break;

                            default:
                                // Values are written by column index, so they follow the table's
                                // column order, the same order the header used.
                                cw.WriteField(dataRow[i]);
                                break;
                        }
                    }

                    cw.NextRecord();
                    // These explicit disposals flush the record to the file before the using
                    // blocks end; the using statements then dispose the same objects again.
                    cw.Dispose();

                    streamWriter.Dispose();
                }
            }
            catch (Exception exception)
            {
                Log.Error($"Unable to update index file at '{indexFilePath}'");
                Log.Error("Aborting further processing");
                Log.Debug(null, exception);
                // The stream is released on failure too, so no open handle is left on the index
                // file.
                indexFileStream.Dispose();
                return false;
            }

            // The writer's disposal has already closed this stream, so this second dispose has no
            // further effect.
            indexFileStream.Dispose();
            return true;
        }
    }
}
