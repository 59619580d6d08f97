/*
 * Kinds of data a value may have: text, number, date-time, or Invalid.
 */
namespace ObraTo.NormalizedClasses
{
    public enum GenericDataType
    {
        Textual,
        Numeric,
        DateTime,
        Invalid
    }
}
