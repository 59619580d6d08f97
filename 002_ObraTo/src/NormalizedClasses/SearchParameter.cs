/*
 * One search criterion on the index field named by Name (its system name). The subclasses carry
 * an operator and value, a between range, or a structured index value's id; JaldaLinApiNormalizer
 * turns each into the service's filter.
 */
namespace ObraTo.NormalizedClasses
{
    public enum SearchOperator
    {
        EqualTo,
        LessThan,
        GreaterThan,
        NotEqualTo,
        LessThanEqualTo,
        GreaterThanEqualTo,
        BeginsWith,
        EndsWith,
        Contains
    }

    public abstract class SearchParameter
    {
        public string Name { get; set; }
    }

    public class OperatorSearchParameter : SearchParameter
    {
        public SearchOperator Operator { get; set; }

        public object Value { get; set; }

        public override string ToString() => $"{Name} {Operator} '{Value}'";
    }

    public class BetweenSearchParameter : SearchParameter
    {
        public object StartValue { get; set; }

        public object EndValue { get; set; }

        public override string ToString() => $"{Name} between '{StartValue}' and '{EndValue}'";
    }

    public class StructuredIndexSearchParameter : SearchParameter
    {
        public object Value { get; set; }

        public override string ToString() => $"{Name} {SearchOperator.EqualTo} '{Value}'";
    }
}
