/*
 * Tests ReferenceFileServices against FakeJaldaLinApi, writing each reference file into a
 * TempFolder that every test instance disposes afterwards. A validated load returns the number of
 * document ids it accepted. An unvalidated load returns a DataTable inside a SuccessResponse.
 * Retrieval asks the api about each loaded id and joins the answers into one table.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ObraTo.NormalizedClasses;
using ObraTo.Services;
using Xunit;

namespace ObraTo.Tests
{
    public sealed class ReferenceFileServicesTests : IDisposable
    {
        private readonly TempFolder _folder = new TempFolder();
        private readonly FakeJaldaLinApi _api = new FakeJaldaLinApi();
        private readonly ReferenceFileServices _services;

        public ReferenceFileServicesTests() => _services = new ReferenceFileServices(_api);

        public void Dispose() => _folder.Dispose();

        /// <summary>
        /// Turns each "|" into a line break, so a whole file fits in one inline argument.
        /// </summary>
        private string Write(string name, string content)
        {
            var path = _folder.File(name);
            File.WriteAllText(path, content.Replace("|", Environment.NewLine));
            return path;
        }

        private int LoadValidated(string name, string content, bool hasHeaderRow = true, bool continueOnError = false) =>
            _services.LoadAndValidateReferenceFile(Write(name, content), hasHeaderRow, continueOnError, CancellationToken.None);

        /// <summary>
        /// A .csv file splits on commas and a .txt file on tabs. A comma file named .txt, or any
        /// .dat file, yields no ids.
        /// </summary>
        [Theory]
        [InlineData("ids.csv", "ID,N|1,x|2,y", 2)]
        [InlineData("ids.txt", "ID\tN|1\tx|2\ty", 2)]
        [InlineData("ids.txt", "ID,N|1,x|2,y", 0)]
        [InlineData("ids.dat", "ID,N|1,x|2,y", 0)]
        public void DelimiterFollowsTheExtension(string name, string content, int expected)
        {
            Assert.Equal(expected, LoadValidated(name, content));
        }

        /// <summary>
        /// Each case has one data row. In the first case "Doc ID" wins over "DocumentId", whose
        /// value b is not a number. In the last case no heading matches, so the first column gives
        /// 5.
        /// </summary>
        [Theory]
        [InlineData("Name,Doc ID,DocumentId|a,5,b")]
        [InlineData("Name,documentid|a,5")]
        [InlineData("Number,Name|5,a")]
        public void DocumentIdColumnIsFoundByItsHeadingElseTheFirst(string content)
        {
            Assert.Equal(1, LoadValidated("ids.csv", content));
        }

        [Fact]
        public void WithoutAHeaderRowTheFirstRowIsAnId()
        {
            Assert.Equal(2, LoadValidated("ids.csv", "1|2", hasHeaderRow: false));
        }

        /// <summary>
        /// A12 is not a number. Stopping on it gives 0, while continuing keeps 1 and 3 for a count
        /// of 2.
        /// </summary>
        [Theory]
        [InlineData(false, 0)]
        [InlineData(true, 2)]
        public void BadIdStopsTheLoadUnlessContinuingOnError(bool continueOnError, int expected)
        {
            Assert.Equal(expected, LoadValidated("ids.csv", "ID|1|A12|3", continueOnError: continueOnError));
        }

        private Task<GenericClasses.SuccessResponse<DataTable>> LoadUnvalidated(string content, bool hasHeaderRow) =>
            _services.LoadUnvalidatedReferenceFileAsync(Write("ref.csv", content), hasHeaderRow, false, null, CancellationToken.None);

        [Fact]
        public async Task UnvalidatedLoadRequiresAHeaderRow()
        {
            Assert.False((await LoadUnvalidated("5,100,a", false)).IsSuccessful);
        }

        [Fact]
        public async Task UnvalidatedLoadConvertsDocumentIdAndFileSizeToInt()
        {
            // Assert.Equal compares against the boxed cell values, so it passes only if both
            // columns were converted to int and not left as strings.
            var response = await LoadUnvalidated("Name,DocumentId,FileSize|a,5,3000", true);

            Assert.True(response.IsSuccessful);
            Assert.Equal(5, response.Result.Rows[0]["DocumentId"]);
            Assert.Equal(3000, response.Result.Rows[0]["FileSize"]);
        }

        [Fact]
        public async Task RetrievalBuildsOneTableFromTheDocumentInformationAndSkipsFailures()
        {
            // The api fails on id 6, so that id is left out. The response still succeeds and keeps
            // the other rows in file order.
            _api.DocumentInformation = id =>
            {
                var table = new DataTable();
                table.Columns.Add("DocumentId", typeof(int));
                table.Rows.Add(id);
                return table;
            };
            _api.FailingIds.Add(6);
            _services.IndexFields.Add(new IndexField {SystemName = "DocumentId"});
            LoadValidated("ids.csv", "ID|5|6|7");

            var response = await _services.RetrieveDocumentDataAsync(null, CancellationToken.None);

            Assert.True(response.IsSuccessful);
            Assert.Equal(new[] {5, 7}, response.Result.AsEnumerable().Select(r => r.Field<int>("DocumentId")));
        }
    }
}
