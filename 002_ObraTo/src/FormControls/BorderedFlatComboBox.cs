/*
 * Draws a one-pixel border and a divider before the drop-down button on top of the normal combo
 * box painting, in BorderColor. It skips the Simple style, which has no button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObraTo.FormControls
{
    public class BorderedFlatComboBox : ComboBox
    {
        private const int WM_PAINT = 0x000F;
        private readonly int _buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
        private Color _borderColor = Color.Gray;

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg != WM_PAINT) return;
            if (DropDownStyle == ComboBoxStyle.Simple) return;

            using (var g = Graphics.FromHwnd(Handle))
            using (var p = new Pen(BorderColor))
            {
                g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                var fix = (FlatStyle == FlatStyle.Popup) ? 1 : 0;
                // The divider sits one arrow width in from the right edge: with a 100-pixel
                // control and a 17-pixel arrow it falls at x=83, or at x=82 for Popup.
                g.DrawLine(p, Width - _buttonWidth - fix, 0, Width - _buttonWidth - fix, Height);
            }
        }
    }
}
