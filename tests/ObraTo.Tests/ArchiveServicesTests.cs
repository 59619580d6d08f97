/*
 * Checks the archive run against FakeJaldaLinApi and a fresh temp download folder: one theory
 * covers how a failing document ends or doesn't end the run and what count comes back, the other
 * where a downloaded document is saved. xUnit builds a new instance for each test case, so every
 * case gets its own folder and fake, and the folder is deleted in Dispose.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ObraTo.NormalizedClasses;
using ObraTo.Services;
using ObraTo.UserControls;
using Xunit;

namespace ObraTo.Tests
{
    public sealed class ArchiveServicesTests : IDisposable
    {
        private readonly TempFolder _folder = new TempFolder();
        private readonly FakeJaldaLinApi _api = new FakeJaldaLinApi();
        private readonly ArchiveServices _services;

        public ArchiveServicesTests()
        {
            _services = new ArchiveServices(_api, new DocumentSaveServices(), new CsvIndexFileSaveServices()) {ThrottleTimeInMs = 0};
            // SetDownloadFolder returns whether the folder was taken; the new temp folder is
            // empty, which DocumentSaveServicesTests shows is required.
            Assert.True(_services.SetDownloadFolder(_folder.Path));
        }

        public void Dispose() => _folder.Dispose();

        /// <summary>
        /// Gives DocumentId an int column and FileSize a long one; every row has the same name,
        /// report.pdf, and size 10, so only the id and the Index value differ.
        /// </summary>
        private static DataTable Documents(params (int id, string index)[] rows)
        {
            var table = new DataTable();
            table.Columns.Add("DocumentId", typeof(int));
            table.Columns.Add("FileName");
            table.Columns.Add("FileSize", typeof(long));
            table.Columns.Add("Index");
            foreach (var (id, index) in rows) table.Rows.Add(id, "report.pdf", 10L, index);
            return table;
        }

        private Task<GenericClasses.SuccessResponse<int>> Run(SelectedArchiveOption option, bool continueOnError) =>
            _services.ArchiveDocumentsAsync(option, continueOnError, null, CancellationToken.None);

        [Theory]
        [InlineData(false, 2, false)]
        [InlineData(true, 3, true)]
        public async Task FailureStopsTheRunUnlessContinuingAndOnlySuccessesCount(bool continueOnError, int expected, bool successful)
        {
            // With id 3 failing and continueOnError false, ids 1 and 2 succeed before the run
            // stops, giving 2 and a failed response; when continuing, 1, 2 and 4 succeed, giving
            // 3, and the response still counts as successful.
            _services.DataTable = Documents((1, ""), (2, ""), (3, ""), (4, ""));
            _api.FailingIds.Add(3);

            var response = await Run(SelectedArchiveOption.Delete, continueOnError);

            Assert.Equal(expected, response.Result);
            Assert.Equal(successful, response.IsSuccessful);
        }

        [Theory]
        [InlineData("datetime", "2021-03-04 10:15:00", "2021-03-04")]
        [InlineData("varchar", "", "~EMPTY VALUE~")]
        [InlineData("datetime", "not a date", "~INVALID DATE~")]
        public async Task DocumentIsSavedAsPaddedIdInTheIndexValueSubfolder(string sqlType, string value, string subfolder)
        {
            // The name comes from the id padded to ten digits plus the extension of report.pdf, so
            // 42 gives 0000000042.pdf; a datetime value is cut to its date, an empty value goes to
            // ~EMPTY VALUE~ and an unparsable date to ~INVALID DATE~.
            _services.DataTable = Documents((42, value));
            _services.SubfolderIndex = new IndexField("Index", "Index", sqlType, false);

            var response = await Run(SelectedArchiveOption.Download, false);

            Assert.True(response.IsSuccessful);
            Assert.True(File.Exists(Path.Combine(_folder.Path, subfolder, "0000000042.pdf")));
        }
    }
}
