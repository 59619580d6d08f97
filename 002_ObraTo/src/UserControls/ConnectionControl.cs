/*
 * The connection panel: site address, user name, password and a "save password" box, held in a
 * BlinkPanel, with the "Connect to JaldaLin" button. On load it fills the fields from the
 * credential repository. Connect hands the typed details to the connection service off the UI
 * thread; on success they are saved through the repository and ConnectionEstablished is raised.
 * Editing a field after a connection raises CredentialsReset.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObraTo.NormalizedClasses;
using ObraTo.Services;

namespace ObraTo.UserControls
{
    public partial class ConnectionControl : UserControl
    {
        private ICredentialRepository _credentialRepository;
        private IApiConnectionServices _apiConnectionServices;
        private bool _connected;

        public ConnectionControl()
        {
            InitializeComponent();
        }

        public void InitializeInterfaces(ICredentialRepository credentialRepository, IApiConnectionServices apiConnectionServices)
        {
            _credentialRepository = credentialRepository;
            _apiConnectionServices = apiConnectionServices;
        }

        #region Events

        public event EventHandler<EventArgs> ConnectionEstablished;

        protected virtual void OnConnectionEstablished(EventArgs e)
        {
            ConnectionEstablished?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> CredentialsReset;

        protected virtual void OnCredentialsReset(EventArgs e)
        {
            CredentialsReset?.Invoke(this, e);
        }

        #endregion Events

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
                SiteName = txtSiteName.Text,
                Username = txtUsername.Text,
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
            OnConnectionEstablished(EventArgs.Empty);
        }

        private void credentials_Changed(object sender, EventArgs e)
        {
            if (!_connected) return;

            _connected = false;
            OnCredentialsReset(EventArgs.Empty);
        }
    }
}
