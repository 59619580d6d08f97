/*
 * Checks that DocumentSaveServices accepts only an existing empty download folder and how it
 * replaces invalid characters in names.
 */
using System.IO;
using ObraTo.Services;
using Xunit;

namespace ObraTo.Tests
{
    public class DocumentSaveServicesTests
    {
        [Theory]
        [InlineData("unset", false)]
        [InlineData("missing", false)]
        [InlineData("not empty", false)]
        [InlineData("empty", true)]
        public void DownloadFolderMustBeAnExistingEmptyFolder(string kind, bool accepted)
        {
            var services = new DocumentSaveServices();
            using (var folder = new TempFolder())
            {
                if (kind == "not empty") File.WriteAllText(folder.File("x.txt"), "x");
                // "missing" points inside the temp folder at a path that is never made; any
                // rejected path leaves DownloadFolder empty.
                var path = kind == "unset" ? "" : kind == "missing" ? folder.File("missing") : folder.Path;

                Assert.Equal(accepted, services.SetDownloadFolder(path));
                Assert.Equal(accepted ? path : "", services.DownloadFolder);
            }
        }

        [Fact]
        public void SanitizingReplacesEachRunOfInvalidCharactersWithAnUnderscore()
        {
            // The two dots form one run and give a single underscore, the last dot another.
            Assert.Equal("v1_2_pdf", new DocumentSaveServices().SanitizeFileOrFolderName("v1..2.pdf"));
        }
    }
}
