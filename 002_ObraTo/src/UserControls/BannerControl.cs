/*
 * The banner beside the connection panel: the program's title and version.
 */
using System.Windows.Forms;

namespace ObraTo.UserControls
{
    public partial class BannerControl : UserControl
    {
        public BannerControl()
        {
            InitializeComponent();
            lblVersion.Text = $"Version {typeof(Program).Assembly.GetName().Version}";
        }
    }
}
