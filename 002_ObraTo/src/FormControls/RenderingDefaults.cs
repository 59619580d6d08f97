/*
 * Holds the fixed pixel sizes that every search row shares, so heights, label widths, qualifier
 * widths and picker widths match across stacked controls.
 */
namespace ObraTo.FormControls
{
    public struct RenderingDefaults
    {
        public static int ControlHeight
        {
            get { return 24; }
        }

        public static int LabelWidth
        {
            get { return 150; }
        }

        public static int TextualQualifierWidth
        {
            get { return 100; }
        }

        public static int NumericQualifierWidth
        {
            get { return 50; }
        }

        public static int DatePickerWidth
        {
            get { return 122; }
        }
    }
}
