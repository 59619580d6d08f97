namespace ObraTo.UserControls
{
    partial class ConnectionControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.blinkPanel = new ObraTo.CustomControls.BlinkPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.txtSiteName = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkSavePassword = new System.Windows.Forms.CheckBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.blinkPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // blinkPanel
            // 
            this.blinkPanel.AutoSize = true;
            this.blinkPanel.Controls.Add(this.tableLayoutPanel);
            this.blinkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blinkPanel.MinimumSize = new System.Drawing.Size(500, 0);
            this.blinkPanel.Name = "blinkPanel";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.lblSiteName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.txtSiteName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblUsername, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.txtUsername, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblPassword, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.txtPassword, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.chkSavePassword, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.btnConnect, 1, 4);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // lblSiteName
            // 
            this.lblSiteName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSiteName.AutoSize = true;
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Text = "JaldaLin Site:";
            // 
            // txtSiteName
            // 
            this.txtSiteName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.TextChanged += new System.EventHandler(this.credentials_Changed);
            // 
            // lblUsername
            // 
            this.lblUsername.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUsername.AutoSize = true;
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Text = "User Name:";
            // 
            // txtUsername
            // 
            this.txtUsername.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.TextChanged += new System.EventHandler(this.credentials_Changed);
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.credentials_Changed);
            // 
            // chkSavePassword
            // 
            this.chkSavePassword.AutoSize = true;
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Text = "Save password";
            // 
            // btnConnect
            // 
            this.btnConnect.AutoSize = true;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Text = "Connect to JaldaLin";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // ConnectionControl
            // 
            this.Controls.Add(this.blinkPanel);
            this.Name = "ConnectionControl";
            this.Load += new System.EventHandler(this.ConnectionControl_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.blinkPanel.ResumeLayout(false);
            this.blinkPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ObraTo.CustomControls.BlinkPanel blinkPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblSiteName;
        private System.Windows.Forms.TextBox txtSiteName;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox chkSavePassword;
        private System.Windows.Forms.Button btnConnect;
    }
}
