/*
 * Checks the CSV index writer by saving table rows one call at a time into the same file and
 * reading it back as UTF-16. The expected file has the header written once, every field quoted,
 * the archived name first, the FilePath column left out and two headings renamed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using ObraTo.Services;
using Xunit;

namespace ObraTo.Tests
{
    public sealed class CsvIndexFileSaveServicesTests : IDisposable
    {
        private readonly TempFolder _folder = new TempFolder();
        private readonly CsvIndexFileSaveServices _services = new CsvIndexFileSaveServices();
        private readonly DataTable _table = new DataTable();

        public CsvIndexFileSaveServicesTests()
        {
            foreach (var column in new[] {"DocumentId", "FilePath", "FileName", "DocumentTypeName", "Dept"})
                _table.Columns.Add(column);
            _table.Rows.Add("1", @"C:\a.pdf", "a.pdf", "Invoice", "Sales");
            _table.Rows.Add("2", @"C:\b.doc", "b.doc", "Letter", "HR");
        }

        public void Dispose() => _folder.Dispose();

        /// <summary>
        /// A successful save as if archived into the subfolder "Sub", which only shows up when the
        /// subfolder is asked for.
        /// </summary>
        private static SaveDocumentResponse Saved(string name) =>
            new SaveDocumentResponse {SaveSuccessful = true, ArchivedFileName = name, SubfolderName = "Sub"};

        private string[] Save(bool appendSubfolder, params int[] rows)
        {
            var path = _folder.File("index.csv");
            foreach (var row in rows)
                Assert.True(_services.SaveIndexFile(path, Saved($"000000000{row + 1}.pdf"), _table.Rows[row], appendSubfolder));
            // FF FE at the start is the UTF-16 little-endian byte order mark, so the file must be
            // written with Unicode encoding and its preamble.
            Assert.Equal(new byte[] {0xFF, 0xFE}, File.ReadAllBytes(path).Take(2));
            return File.ReadAllLines(path, Encoding.Unicode);
        }

        [Fact]
        public void HeaderIsWrittenOnceWithRenamedHeadingsAndWithoutFilePath()
        {
            // FileName becomes OriginalFileName, DocumentTypeName becomes DocumentType,
            // ArchivedFileName is put in front, and other columns such as Dept keep their names.
            var lines = Save(false, 0, 1);

            Assert.Equal(new[]
            {
                "\"ArchivedFileName\",\"DocumentId\",\"OriginalFileName\",\"DocumentType\",\"Dept\"",
                "\"0000000001.pdf\",\"1\",\"a.pdf\",\"Invoice\",\"Sales\"",
                "\"0000000002.pdf\",\"2\",\"b.doc\",\"Letter\",\"HR\""
            }, lines);
        }

        [Fact]
        public void SubfolderPrefixesTheFirstFieldWhenAsked()
        {
            // Path.Combine gives the platform's separator, which is the one the writer is expected
            // to use.
            var expected = Path.Combine("Sub", "0000000001.pdf");

            Assert.StartsWith($"\"{expected}\",\"1\",", Save(true, 0)[1]);
        }
    }
}
