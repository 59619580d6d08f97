/*
 * The banner beside the connection panel: the program's title and version.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObraTo.UserControls
{
    public class BannerControl : UserControl
    {
        public BannerControl()
        {
            var lblVersion = new Label
            {
                Dock = DockStyle.Top,
                Height = 24,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = $"Version {typeof(Program).Assembly.GetName().Version}"
            };
            var lblTitle = new Label
            {
                Dock = DockStyle.Top,
                Height = 48,
                Font = new Font(Font.FontFamily, 20F, FontStyle.Bold),
                TextAlign = ContentAlignment.BottomCenter,
                Text = "JaldaLin Archive Utility"
            };
            Controls.Add(lblVersion);
            Controls.Add(lblTitle);
        }
    }
}
