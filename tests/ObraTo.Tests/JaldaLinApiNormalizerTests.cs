/*
 * Checks the static converter between the program's search parameters, index fields and document
 * rows and the service's Filter and DocumentMessage types, and its mapping of connection errors to
 * readable messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ObraTo.JaldaLin.DocumentManagement;
using ObraTo.NormalizedClasses;
using Xunit;

namespace ObraTo.Tests
{
    public class JaldaLinApiNormalizerTests
    {
        /// <summary>
        /// A parameter type the converter has no case for.
        /// </summary>
        private class UnknownSearchParameter : SearchParameter { }

        /// <summary>
        /// Wraps one parameter in a list and asserts exactly one filter comes back.
        /// </summary>
        private static Filter Single(SearchParameter parameter) =>
            Assert.Single(JaldaLinApiNormalizer.DenormalizeSearchParameters(new List<SearchParameter> {parameter}));

        [Theory]
        [InlineData(SearchOperator.EqualTo, FilterOperator.EqualTo)]
        [InlineData(SearchOperator.LessThan, FilterOperator.LessThan)]
        [InlineData(SearchOperator.GreaterThan, FilterOperator.GreaterThan)]
        [InlineData(SearchOperator.NotEqualTo, FilterOperator.NotEqualTo)]
        [InlineData(SearchOperator.LessThanEqualTo, FilterOperator.LessThanEqualTo)]
        [InlineData(SearchOperator.GreaterThanEqualTo, FilterOperator.GreaterThanEqualTo)]
        [InlineData(SearchOperator.BeginsWith, FilterOperator.BeginsWith)]
        [InlineData(SearchOperator.EndsWith, FilterOperator.EndsWith)]
        [InlineData(SearchOperator.Contains, FilterOperator.Contains)]
        public void OperatorParameterMapsToTheFilterOperatorOfTheSameName(SearchOperator op, FilterOperator expected)
        {
            // Name and Value are expected to be copied to fieldName and fieldValue unchanged.
            var filter = Single(new OperatorSearchParameter {Name = "Ref", Operator = op, Value = "x"});

            Assert.Equal(expected, filter.filterOperator);
            Assert.Equal("Ref", filter.fieldName);
            Assert.Equal("x", filter.fieldValue);
        }

        [Fact]
        public void BetweenParameterBecomesBetweenFilterWithBothBounds()
        {
            // Between parameters become BetweenFilter, with the bounds in _beginValue and
            // _endValue.
            var filter = Assert.IsType<BetweenFilter>(Single(new BetweenSearchParameter {Name = "Date", StartValue = 1, EndValue = 9}));

            Assert.Equal("Date", filter.fieldName);
            Assert.Equal(1, filter._beginValue);
            Assert.Equal(9, filter._endValue);
        }

        [Fact]
        public void StructuredParameterBecomesEqualToWithItsValue()
        {
            // A structured parameter carries the chosen value's id, matched with EqualTo.
            var filter = Single(new StructuredIndexSearchParameter {Name = "Dept", Value = 7});

            Assert.Equal("Dept", filter.fieldName);
            Assert.Equal(7, filter.fieldValue);
            Assert.Equal(FilterOperator.EqualTo, filter.filterOperator);
        }

        [Fact]
        public void UnknownParameterTypeThrows()
        {
            // The converter is expected to reject an unknown parameter type with
            // TypeAccessException.
            Assert.Throws<TypeAccessException>(() => Single(new UnknownSearchParameter {Name = "X"}));
        }

        /// <summary>
        /// Eight fields with only SystemName set: the fixed document columns plus Dept and Ref.
        /// </summary>
        private static readonly List<IndexField> Fields = new[]
            {"DocumentId", "FileSize", "FileName", "Description", "CreationDate", "ModificationDate", "Dept", "Ref"}
            .Select(name => new IndexField {SystemName = name}).ToList();

        [Fact]
        public void EmptyTableTypesDocumentIdAndFileSizeAndLeavesOthersText()
        {
            // Only DocumentId, as int, and FileSize, as long, are typed; every other column, dates
            // included, stays string.
            var table = JaldaLinApiNormalizer.CreateEmptyDataTable(Fields);

            Assert.Equal(typeof(int), table.Columns["DocumentId"].DataType);
            Assert.Equal(typeof(long), table.Columns["FileSize"].DataType);
            Assert.Equal(typeof(string), table.Columns["CreationDate"].DataType);
        }

        /// <summary>
        /// fileSize 3,000,000,000 is above int's largest value, 2,147,483,647, so it needs the long
        /// column; Dept is structured with id 4 shown as "Sales", and Ref is plain.
        /// </summary>
        private static DocumentMessage Message(int id) => new DocumentMessage
        {
            documentId = id,
            fileSize = 3_000_000_000,
            filePath = @"C:\docs\2021\report.pdf",
            description = "d",
            indexfields = new[]
            {
                new IndexFieldMessage {FieldName = "Dept", IsStructuredIndexField = true, FieldValue = 4, DisplayValue = "Sales"},
                new IndexFieldMessage {FieldName = "Ref", FieldValue = "R-1", DisplayValue = "ignored"}
            },
            comments = new DocumentCommentMessage[0],
            simpleUserMessages = new SimpleUserMessage[0]
        };

        [Fact]
        public void DocumentMessagesFillRowsByTheFieldKindAndTrimThePath()
        {
            // A structured field stores its DisplayValue, a plain one its FieldValue, and FileName
            // keeps only the last segment of filePath.
            var row = JaldaLinApiNormalizer.ConvertDocumentMessagesToDataTable(new[] {Message(42)}, Fields).Rows[0];

            Assert.Equal("Sales", row["Dept"]);
            Assert.Equal("R-1", row["Ref"]);
            Assert.Equal("report.pdf", row["FileName"]);
            Assert.Equal(42, row["DocumentId"]);
            Assert.Equal(3_000_000_000L, row["FileSize"]);
        }

        [Fact]
        public void DuplicateDocumentIdIsRejectedByTheKey()
        {
            // Two messages with id 1 make the table throw ConstraintException, so DocumentId must
            // be a unique key.
            Assert.Throws<ConstraintException>(() =>
                JaldaLinApiNormalizer.ConvertDocumentMessagesToDataTable(new[] {Message(1), Message(1)}, Fields));
        }

        /// <summary>
        /// Both messages carry text beyond the known phrase, so a match is expected on the phrase,
        /// not the full message.
        /// </summary>
        [Theory]
        [InlineData("An unsecured or incorrectly secured fault was received from the other party. More.", "Unable to connect to JaldaLin using the credentials provided.  Please check that they are correct.")]
        [InlineData("There was no endpoint listening at http://x/.", "The specified URL is either invalid or is not responding.")]
        public void KnownConnectionErrorsGetReadableMessages(string message, string expected)
        {
            Assert.Equal(expected, JaldaLinApiNormalizer.NormalizeErrorResponses(new Exception(message)).Message);
        }

        [Fact]
        public void OtherErrorsPassThroughUnchanged()
        {
            var error = new InvalidOperationException("Something else");

            // An unrecognised error comes back as the same instance, not a copy.
            Assert.Same(error, JaldaLinApiNormalizer.NormalizeErrorResponses(error));
        }
    }
}
