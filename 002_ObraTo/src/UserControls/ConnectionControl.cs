/*
 * The connection panel: site address, user name, password and a "save password" box, held in a
 * BlinkPanel, with the "Connect to JaldaLin" button. On load it fills the fields from the
 * credential repository. Connect hands the typed details to the connection service off the UI
 * thread; on success they are saved through the repository and ConnectionEstablished is raised.
 * Editing a field after a connection raises CredentialsReset.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using ObraTo.CustomControls;
using ObraTo.NormalizedClasses;
using ObraTo.Services;

namespace ObraTo.UserControls
{
    public class ConnectionControl : UserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType?.Name);

        private readonly TextBox txtSiteName = new TextBox {Dock = DockStyle.Fill, Name = "txtSiteName"};
        private readonly TextBox txtUsername = new TextBox {Dock = DockStyle.Fill, Name = "txtUsername"};
        private readonly TextBox txtPassword = new TextBox {Dock = DockStyle.Fill, Name = "txtPassword", UseSystemPasswordChar = true};
        private readonly CheckBox chkSavePassword = new CheckBox {AutoSize = true, Name = "chkSavePassword", Text = "Save password"};
        private readonly Button btnConnect = new Button {AutoSize = true, Name = "btnConnect", Text = "Connect to JaldaLin"};

        private ICredentialRepository _credentialRepository;
        private IApiConnectionServices _apiConnectionServices;
        private bool _connected;

        public ConnectionControl()
        {
            var table = new TableLayoutPanel {AutoSize = true, Dock = DockStyle.Fill, ColumnCount = 2};
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, "JaldaLin Site:", txtSiteName);
            AddRow(table, "User Name:", txtUsername);
            AddRow(table, "Password:", txtPassword);
            table.Controls.Add(chkSavePassword, 1, 3);
            table.Controls.Add(btnConnect, 1, 4);

            var blinkPanel = new BlinkPanel {AutoSize = true, Dock = DockStyle.Fill, MinimumSize = new Size(500, 0)};
            blinkPanel.Controls.Add(table);
            Controls.Add(blinkPanel);

            txtSiteName.TextChanged += credentials_Changed;
            txtUsername.TextChanged += credentials_Changed;
            txtPassword.TextChanged += credentials_Changed;
            btnConnect.Click += btnConnect_Click;
            Load += ConnectionControl_Load;
        }

        private static void AddRow(TableLayoutPanel table, string labelText, Control field)
        {
            var row = table.Controls.Count / 2;
            table.Controls.Add(new Label {AutoSize = true, Anchor = AnchorStyles.Right, Text = labelText}, 0, row);
            table.Controls.Add(field, 1, row);
        }

        public void InitializeInterfaces(ICredentialRepository credentialRepository, IApiConnectionServices apiConnectionServices)
        {
            _credentialRepository = credentialRepository;
            _apiConnectionServices = apiConnectionServices;
        }

        public event EventHandler ConnectionEstablished;

        public event EventHandler CredentialsReset;

        private void ConnectionControl_Load(object sender, EventArgs e)
        {
            if (_credentialRepository == null) return;

            var credentials = _credentialRepository.Load();
            txtSiteName.Text = credentials.SiteName;
            txtUsername.Text = credentials.Username;
            txtPassword.Text = credentials.Password;
            chkSavePassword.Checked = credentials.SavePassword;
        }

        private async void btnConnect_Click(object sender, EventArgs e)
        {
            var credentials = new JaldaLinCredentials
            {
                SiteName = txtSiteName.Text.Trim(),
                Username = txtUsername.Text.Trim(),
                Password = txtPassword.Text,
                SavePassword = chkSavePassword.Checked
            };

            // The service call runs off the UI thread, so a slow or silent address does not hang
            // the window.
            btnConnect.Enabled = false;
            var connected = await Task.Run(() => _apiConnectionServices.EstablishJaldaLinConnection(credentials));
            btnConnect.Enabled = true;
            if (!connected) return;

            _credentialRepository.Save(credentials);
            _connected = true;
            ConnectionEstablished?.Invoke(this, EventArgs.Empty);
            Log.Info($"Connected to '{credentials.Endpoint}' as '{credentials.Username}'");
        }

        private void credentials_Changed(object sender, EventArgs e)
        {
            if (!_connected) return;

            _connected = false;
            CredentialsReset?.Invoke(this, EventArgs.Empty);
        }
    }
}
