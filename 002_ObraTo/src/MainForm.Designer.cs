using ObraTo.UserControls;

namespace ObraTo
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabMessages;
        private System.Windows.Forms.TabPage tabSearchResults;
        private System.Windows.Forms.RichTextBox rtbMessages;
        private ConnectionControl connectionControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private SearchMethodsTabPanel searchMethodsTabPanel;
        private ArchiveControl archiveControl;
        private SearchResultsControl searchResultsControl;
        private BannerControl bannerControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            rtbMessages = new System.Windows.Forms.RichTextBox();
            tabControl = new System.Windows.Forms.TabControl();
            tabMessages = new System.Windows.Forms.TabPage();
            tabSearchResults = new System.Windows.Forms.TabPage();
            searchResultsControl = new SearchResultsControl();
            tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            connectionControl = new ConnectionControl();
            searchMethodsTabPanel = new SearchMethodsTabPanel();
            archiveControl = new ArchiveControl();
            bannerControl1 = new BannerControl();
            tabControl.SuspendLayout();
            tabMessages.SuspendLayout();
            tabSearchResults.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // folderBrowserDialog1
            // 
            folderBrowserDialog1.Description = "Please select an empty folder for the archive location";
            // 
            // rtbMessages
            // 
            rtbMessages.BackColor = System.Drawing.Color.White;
            rtbMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            rtbMessages.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rtbMessages.Location = new System.Drawing.Point(3, 3);
            rtbMessages.Name = "rtbMessages";
            rtbMessages.ReadOnly = true;
            rtbMessages.Size = new System.Drawing.Size(1078, 386);
            rtbMessages.TabIndex = 37;
            rtbMessages.TabStop = false;
            rtbMessages.Text = "";
            rtbMessages.WordWrap = false;
            rtbMessages.TextChanged += rtbMessages_TextChanged;
            // 
            // tabControl
            // 
            tableLayoutPanel.SetColumnSpan(tabControl, 2);
            tabControl.Controls.Add(tabMessages);
            tabControl.Controls.Add(tabSearchResults);
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(4, 575);
            tabControl.Margin = new System.Windows.Forms.Padding(4);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(1092, 421);
            tabControl.TabIndex = 66;
            // 
            // tabMessages
            // 
            tabMessages.Controls.Add(rtbMessages);
            tabMessages.Location = new System.Drawing.Point(4, 25);
            tabMessages.Name = "tabMessages";
            tabMessages.Padding = new System.Windows.Forms.Padding(3);
            tabMessages.Size = new System.Drawing.Size(1084, 392);
            tabMessages.TabIndex = 0;
            tabMessages.Text = "Messages";
            tabMessages.UseVisualStyleBackColor = true;
            // 
            // tabSearchResults
            // 
            tabSearchResults.Controls.Add(searchResultsControl);
            tabSearchResults.Location = new System.Drawing.Point(4, 25);
            tabSearchResults.Name = "tabSearchResults";
            tabSearchResults.Padding = new System.Windows.Forms.Padding(3);
            tabSearchResults.Size = new System.Drawing.Size(1084, 392);
            tabSearchResults.TabIndex = 1;
            tabSearchResults.Text = "Search Results";
            tabSearchResults.UseVisualStyleBackColor = true;
            // 
            // searchResultsControl
            // 
            searchResultsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            searchResultsControl.Location = new System.Drawing.Point(3, 3);
            searchResultsControl.Name = "searchResultsControl";
            searchResultsControl.Size = new System.Drawing.Size(1078, 386);
            searchResultsControl.TabIndex = 1;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel.Controls.Add(tabControl, 0, 2);
            tableLayoutPanel.Controls.Add(connectionControl, 0, 0);
            tableLayoutPanel.Controls.Add(searchMethodsTabPanel, 0, 1);
            tableLayoutPanel.Controls.Add(archiveControl, 1, 1);
            tableLayoutPanel.Controls.Add(bannerControl1, 1, 0);
            tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel.Size = new System.Drawing.Size(1100, 1000);
            tableLayoutPanel.TabIndex = 69;
            // 
            // connectionControl
            // 
            connectionControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            connectionControl.AutoSize = true;
            connectionControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            connectionControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            connectionControl.Location = new System.Drawing.Point(4, 4);
            connectionControl.Margin = new System.Windows.Forms.Padding(4);
            connectionControl.Name = "connectionControl";
            connectionControl.Padding = new System.Windows.Forms.Padding(3);
            connectionControl.Size = new System.Drawing.Size(542, 134);
            connectionControl.TabIndex = 69;
            connectionControl.ConnectionEstablished += connectionControl_ConnectionEstablished;
            connectionControl.CredentialsReset += connectionControl_CredentialsReset;
            // 
            // searchMethodsTabPanel
            // 
            searchMethodsTabPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            searchMethodsTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            searchMethodsTabPanel.Enabled = false;
            searchMethodsTabPanel.Location = new System.Drawing.Point(4, 146);
            searchMethodsTabPanel.Margin = new System.Windows.Forms.Padding(4);
            searchMethodsTabPanel.Name = "searchMethodsTabPanel";
            searchMethodsTabPanel.Padding = new System.Windows.Forms.Padding(3);
            searchMethodsTabPanel.Size = new System.Drawing.Size(542, 421);
            searchMethodsTabPanel.TabIndex = 71;
            searchMethodsTabPanel.SearchInitiated += searchMethodsTabPanel_SearchInitiated;
            searchMethodsTabPanel.SearchComplete += searchMethodsTabPanel_SearchComplete;
            searchMethodsTabPanel.SearchCancelled += searchMethodsTabPanel_SearchCancelled;
            searchMethodsTabPanel.SearchFailed += searchMethodsTabPanel_SearchFailed;
            // 
            // archiveControl
            // 
            archiveControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            archiveControl.Dock = System.Windows.Forms.DockStyle.Fill;
            archiveControl.Enabled = false;
            archiveControl.Location = new System.Drawing.Point(554, 146);
            archiveControl.Margin = new System.Windows.Forms.Padding(4);
            archiveControl.Name = "archiveControl";
            archiveControl.Padding = new System.Windows.Forms.Padding(3);
            archiveControl.SelectedArchiveOption = UserControls.SelectedArchiveOption.Download;
            archiveControl.Size = new System.Drawing.Size(542, 421);
            archiveControl.SortIndex = null;
            archiveControl.TabIndex = 72;
            archiveControl.TotalDocumentsToArchive = 0;
            archiveControl.ArchiveStartRequested += archiveControl_ArchiveStartRequested;
            archiveControl.ArchiveInitiated += archiveControl_ArchiveInitiated;
            archiveControl.ArchiveCancelled += archiveControl_ArchiveCancelled;
            archiveControl.ArchiveCompleted += archiveControl_ArchiveCompleted;
            archiveControl.DownloadRecordChanged += archiveControl_DownloadRecordChanged;
            // 
            // bannerControl1
            // 
            bannerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            bannerControl1.Location = new System.Drawing.Point(553, 3);
            bannerControl1.Name = "bannerControl1";
            bannerControl1.Size = new System.Drawing.Size(544, 136);
            bannerControl1.TabIndex = 73;
            // 
            // MainForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1100, 1000);
            Controls.Add(tableLayoutPanel);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(1100, 1000);
            Name = "MainForm";
            Text = "JaldaLin Archive Utility";
            Closing += MainForm_Closing;
            Load += MainForm_Load;
            Shown += MainForm_Shown;
            tabControl.ResumeLayout(false);
            tabMessages.ResumeLayout(false);
            tabSearchResults.ResumeLayout(false);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
