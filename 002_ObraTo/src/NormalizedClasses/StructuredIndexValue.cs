/*
 * Pairs an ID with a name for one allowed value of a structured index, both marked browsable for
 * display.
 */
using System.ComponentModel;

namespace ObraTo.NormalizedClasses
{
    public class StructuredIndexValue
    {
        public StructuredIndexValue(int id, string name)
        {
            Id = id;
            Name = name;
        }

        [Browsable(true)] public int Id { get; set; }

        [Browsable(true)] public string Name { get; set; }
    }
}
