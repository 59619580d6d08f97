/*
 * Pulses the panel's background toward a pale red and back whenever the panel becomes visible or
 * enabled, then restores the original color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTo.CustomControls
{
    public partial class BlinkPanel : Panel
    {
        /// <summary>
        /// The color before the first blink, kept so that a blink starting while another runs
        /// restores it rather than the tint it finds.
        /// </summary>
        private Color? _standardColor;

        public BlinkPanel()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Runs on the UI thread and awaits a short delay each step so painting goes on. Each step
        /// works out the color from elapsed time, not from a step counter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private async void SoftBlink(Color blinkColor, short durationMs)
        {
            var standardColor = _standardColor ??= this.BackColor;

            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            var cycleTimeMs = durationMs / 2;
            var halfCycle = (short)Math.Round(cycleTimeMs * 0.5);

            while (sw.ElapsedMilliseconds < durationMs)
            {
                await System.Threading.Tasks.Task.Delay(1);

                var x = sw.ElapsedMilliseconds % cycleTimeMs;

                // per traces a triangle: with durationMs 3000, cycleTimeMs is 1500 and halfCycle
                // is 750, so per is 1 at 0 ms, 0 at 750 ms and back near 1 at 1500 ms, giving two
                // pulses.
                var per = (double)Math.Abs(x - halfCycle) / halfCycle;

                // Because per stays between 0 and 1, each channel lies between the two colors'
                // channels and so stays within 0 to 255.
                var r = (short)(Math.Round((standardColor.R - blinkColor.R) * per)) + blinkColor.R;
                var g = (short)(Math.Round((standardColor.G - blinkColor.G) * per)) + blinkColor.G;
                var b = (short)(Math.Round((standardColor.B - blinkColor.B) * per)) + blinkColor.B;

                this.BackColor = Color.FromArgb(r, g, b);
            }

            sw.Stop();
            sw.Reset();
            this.BackColor = standardColor;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void BlinkPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SoftBlink(Color.FromArgb(220, 180, 180), 3000);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private void BlinkPanel_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                SoftBlink(Color.FromArgb(220, 180, 180), 3000);
            }
        }
    }
}
