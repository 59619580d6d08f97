using System.Collections.Generic;
using ObraTo.JaldaLin.DocumentManagement;
using ObraTo.NormalizedClasses;
using Xunit;

namespace ObraTo.Tests
{
    public class NormalizerTests
    {
        [Fact]
        public void OperatorsMapToTheFilterOperatorOfTheSameName()
        {
            var filters = JaldaLinApiNormalizer.DenormalizeSearchParameters(new List<SearchParameter>
            {
                new OperatorSearchParameter {Name = "A", Operator = SearchOperator.LessThanEqualTo, Value = 3m}
            });
            Assert.Equal(FilterOperator.LessThanEqualTo, filters[0].filterOperator);
        }
    }
}
