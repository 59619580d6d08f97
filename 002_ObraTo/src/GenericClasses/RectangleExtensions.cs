/*
 * Converts between a Rectangle and the x, y, width, height array kept in the user settings.
 */
using System.Drawing;

namespace ObraTo.GenericClasses
{
    public static class RectangleExtensions
    {
        public static Rectangle ToRectangle(this int[] values)
        {
            return new Rectangle(values[0], values[1], values[2], values[3]);
        }

        public static int[] ToIntArray(this Rectangle rectangle)
        {
            return new[] {rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height};
        }
    }
}
