namespace ObraTo.UserControls
{
    partial class ArchiveControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.pbarDownloadingProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgressHeader = new System.Windows.Forms.Label();
            this.lblProgressValue = new System.Windows.Forms.Label();
            this.lblDocumentIdHeader = new System.Windows.Forms.Label();
            this.lblDocumentIdValue = new System.Windows.Forms.Label();
            this.lblFileNameHeader = new System.Windows.Forms.Label();
            this.lblFileNameValue = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rdoDownload = new System.Windows.Forms.RadioButton();
            this.rdoDelete = new System.Windows.Forms.RadioButton();
            this.lblHeader = new System.Windows.Forms.Label();
            this.chkContinueOnError = new System.Windows.Forms.CheckBox();
            this.txtDownloadFolder = new System.Windows.Forms.TextBox();
            this.lblDownloadFolder = new System.Windows.Forms.Label();
            this.btnBrowseForDownloadFolder = new System.Windows.Forms.Button();
            this.pnlDownloadOptions = new System.Windows.Forms.Panel();
            this.lblSortDisplayValue = new System.Windows.Forms.Label();
            this.chkCreateSubFolder = new System.Windows.Forms.CheckBox();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlDownloadOptions.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbarDownloadingProgress
            // 
            this.pbarDownloadingProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbarDownloadingProgress.Location = new System.Drawing.Point(4, 0);
            this.pbarDownloadingProgress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pbarDownloadingProgress.Name = "pbarDownloadingProgress";
            this.pbarDownloadingProgress.Size = new System.Drawing.Size(492, 24);
            this.pbarDownloadingProgress.TabIndex = 65;
            // 
            // lblProgressHeader
            // 
            this.lblProgressHeader.Location = new System.Drawing.Point(4, 27);
            this.lblProgressHeader.Name = "lblProgressHeader";
            this.lblProgressHeader.Size = new System.Drawing.Size(130, 20);
            this.lblProgressHeader.TabIndex = 72;
            this.lblProgressHeader.Text = "Progress:";
            this.lblProgressHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProgressValue
            // 
            this.lblProgressValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgressValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressValue.Location = new System.Drawing.Point(140, 27);
            this.lblProgressValue.Name = "lblProgressValue";
            this.lblProgressValue.Size = new System.Drawing.Size(360, 20);
            this.lblProgressValue.TabIndex = 73;
            // 
            // lblDocumentIdHeader
            // 
            this.lblDocumentIdHeader.Location = new System.Drawing.Point(4, 47);
            this.lblDocumentIdHeader.Name = "lblDocumentIdHeader";
            this.lblDocumentIdHeader.Size = new System.Drawing.Size(130, 20);
            this.lblDocumentIdHeader.TabIndex = 69;
            this.lblDocumentIdHeader.Text = "Document ID:";
            this.lblDocumentIdHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDocumentIdValue
            // 
            this.lblDocumentIdValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentIdValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocumentIdValue.Location = new System.Drawing.Point(140, 47);
            this.lblDocumentIdValue.Name = "lblDocumentIdValue";
            this.lblDocumentIdValue.Size = new System.Drawing.Size(360, 20);
            this.lblDocumentIdValue.TabIndex = 70;
            this.lblDocumentIdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNameHeader
            // 
            this.lblFileNameHeader.Location = new System.Drawing.Point(4, 67);
            this.lblFileNameHeader.Name = "lblFileNameHeader";
            this.lblFileNameHeader.Size = new System.Drawing.Size(130, 20);
            this.lblFileNameHeader.TabIndex = 71;
            this.lblFileNameHeader.Text = "Original File Name:";
            this.lblFileNameHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileNameValue
            // 
            this.lblFileNameValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileNameValue.AutoEllipsis = true;
            this.lblFileNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileNameValue.Location = new System.Drawing.Point(140, 67);
            this.lblFileNameValue.Name = "lblFileNameValue";
            this.lblFileNameValue.Size = new System.Drawing.Size(360, 20);
            this.lblFileNameValue.TabIndex = 68;
            this.lblFileNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(3, 3);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(396, 28);
            this.btnStart.TabIndex = 61;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(405, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 28);
            this.btnCancel.TabIndex = 66;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rdoDownload
            // 
            this.rdoDownload.AutoSize = true;
            this.rdoDownload.Location = new System.Drawing.Point(9, 22);
            this.rdoDownload.Name = "rdoDownload";
            this.rdoDownload.Size = new System.Drawing.Size(160, 20);
            this.rdoDownload.TabIndex = 0;
            this.rdoDownload.TabStop = true;
            this.rdoDownload.Text = "Download Documents";
            this.rdoDownload.UseVisualStyleBackColor = true;
            this.rdoDownload.CheckedChanged += new System.EventHandler(this.rdoDownload_CheckedChanged);
            // 
            // rdoDelete
            // 
            this.rdoDelete.AutoSize = true;
            this.rdoDelete.Location = new System.Drawing.Point(201, 22);
            this.rdoDelete.Name = "rdoDelete";
            this.rdoDelete.Size = new System.Drawing.Size(139, 20);
            this.rdoDelete.TabIndex = 1;
            this.rdoDelete.TabStop = true;
            this.rdoDelete.Text = "Delete Documents";
            this.rdoDelete.UseVisualStyleBackColor = true;
            this.rdoDelete.CheckedChanged += new System.EventHandler(this.rdoDelete_CheckedChanged);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(6, 3);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(104, 16);
            this.lblHeader.TabIndex = 71;
            this.lblHeader.Text = "Archive Options:";
            // 
            // chkContinueOnError
            // 
            this.chkContinueOnError.AutoSize = true;
            this.chkContinueOnError.Location = new System.Drawing.Point(10, 3);
            this.chkContinueOnError.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.chkContinueOnError.Name = "chkContinueOnError";
            this.chkContinueOnError.Size = new System.Drawing.Size(204, 20);
            this.chkContinueOnError.TabIndex = 72;
            this.chkContinueOnError.Text = "Continue Processing On Error";
            this.chkContinueOnError.UseVisualStyleBackColor = true;
            // 
            // txtDownloadFolder
            // 
            this.txtDownloadFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDownloadFolder.BackColor = System.Drawing.Color.White;
            this.txtDownloadFolder.Location = new System.Drawing.Point(68, 0);
            this.txtDownloadFolder.Margin = new System.Windows.Forms.Padding(0);
            this.txtDownloadFolder.MinimumSize = new System.Drawing.Size(4, 24);
            this.txtDownloadFolder.Name = "txtDownloadFolder";
            this.txtDownloadFolder.Size = new System.Drawing.Size(390, 24);
            this.txtDownloadFolder.TabIndex = 0;
            this.txtDownloadFolder.TextChanged += new System.EventHandler(this.txtDownloadFolder_TextChanged);
            // 
            // lblDownloadFolder
            // 
            this.lblDownloadFolder.AutoSize = true;
            this.lblDownloadFolder.Location = new System.Drawing.Point(3, 3);
            this.lblDownloadFolder.Margin = new System.Windows.Forms.Padding(8, 0, 4, 0);
            this.lblDownloadFolder.Name = "lblDownloadFolder";
            this.lblDownloadFolder.Size = new System.Drawing.Size(61, 16);
            this.lblDownloadFolder.TabIndex = 74;
            this.lblDownloadFolder.Text = "Location:";
            this.lblDownloadFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBrowseForDownloadFolder
            // 
            this.btnBrowseForDownloadFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseForDownloadFolder.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnBrowseForDownloadFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseForDownloadFolder.Font = new System.Drawing.Font("Wingdings", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnBrowseForDownloadFolder.Location = new System.Drawing.Point(458, 0);
            this.btnBrowseForDownloadFolder.Margin = new System.Windows.Forms.Padding(0);
            this.btnBrowseForDownloadFolder.MinimumSize = new System.Drawing.Size(36, 24);
            this.btnBrowseForDownloadFolder.Name = "btnBrowseForDownloadFolder";
            this.btnBrowseForDownloadFolder.Size = new System.Drawing.Size(38, 24);
            this.btnBrowseForDownloadFolder.TabIndex = 76;
            this.btnBrowseForDownloadFolder.Text = "1";
            this.btnBrowseForDownloadFolder.UseVisualStyleBackColor = false;
            this.btnBrowseForDownloadFolder.Click += new System.EventHandler(this.btnBrowseForDownloadFolder_Click);
            // 
            // pnlDownloadOptions
            // 
            this.pnlDownloadOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDownloadOptions.Controls.Add(this.lblSortDisplayValue);
            this.pnlDownloadOptions.Controls.Add(this.chkCreateSubFolder);
            this.pnlDownloadOptions.Controls.Add(this.lblDownloadFolder);
            this.pnlDownloadOptions.Controls.Add(this.txtDownloadFolder);
            this.pnlDownloadOptions.Controls.Add(this.btnBrowseForDownloadFolder);
            this.pnlDownloadOptions.Location = new System.Drawing.Point(0, 45);
            this.pnlDownloadOptions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDownloadOptions.Name = "pnlDownloadOptions";
            this.pnlDownloadOptions.Size = new System.Drawing.Size(500, 55);
            this.pnlDownloadOptions.TabIndex = 77;
            this.pnlDownloadOptions.Visible = false;
            // 
            // lblSortDisplayValue
            // 
            this.lblSortDisplayValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSortDisplayValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSortDisplayValue.Location = new System.Drawing.Point(262, 31);
            this.lblSortDisplayValue.Name = "lblSortDisplayValue";
            this.lblSortDisplayValue.Size = new System.Drawing.Size(234, 19);
            this.lblSortDisplayValue.TabIndex = 83;
            // 
            // chkCreateSubFolder
            // 
            this.chkCreateSubFolder.AutoSize = true;
            this.chkCreateSubFolder.Checked = true;
            this.chkCreateSubFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateSubFolder.Location = new System.Drawing.Point(10, 30);
            this.chkCreateSubFolder.Name = "chkCreateSubFolder";
            this.chkCreateSubFolder.Size = new System.Drawing.Size(262, 20);
            this.chkCreateSubFolder.TabIndex = 82;
            this.chkCreateSubFolder.Text = "Create a Subfolder for Each Change in: ";
            this.chkCreateSubFolder.UseVisualStyleBackColor = true;
            // 
            // pnlOptions
            // 
            this.pnlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptions.Controls.Add(this.chkContinueOnError);
            this.pnlOptions.Location = new System.Drawing.Point(0, 100);
            this.pnlOptions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(500, 26);
            this.pnlOptions.TabIndex = 78;
            this.pnlOptions.Visible = false;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProgress.Controls.Add(this.lblProgressHeader);
            this.pnlProgress.Controls.Add(this.lblDocumentIdHeader);
            this.pnlProgress.Controls.Add(this.lblFileNameHeader);
            this.pnlProgress.Controls.Add(this.pbarDownloadingProgress);
            this.pnlProgress.Controls.Add(this.lblProgressValue);
            this.pnlProgress.Controls.Add(this.lblFileNameValue);
            this.pnlProgress.Controls.Add(this.lblDocumentIdValue);
            this.pnlProgress.Location = new System.Drawing.Point(0, 160);
            this.pnlProgress.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(500, 91);
            this.pnlProgress.TabIndex = 79;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtons.Controls.Add(this.btnStart);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Location = new System.Drawing.Point(0, 126);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(500, 34);
            this.pnlButtons.TabIndex = 80;
            // 
            // ArchiveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.pnlDownloadOptions);
            this.Controls.Add(this.rdoDelete);
            this.Controls.Add(this.rdoDownload);
            this.Controls.Add(this.lblHeader);
            this.Name = "ArchiveControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(500, 272);
            this.Load += new System.EventHandler(this.ArchiveControl_Load);
            this.EnabledChanged += new System.EventHandler(this.ArchiveControl_EnabledChanged);
            this.pnlDownloadOptions.ResumeLayout(false);
            this.pnlDownloadOptions.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            this.pnlProgress.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ProgressBar pbarDownloadingProgress;
        private System.Windows.Forms.Label lblFileNameValue;
        private System.Windows.Forms.Label lblDocumentIdHeader;
        private System.Windows.Forms.Label lblDocumentIdValue;
        private System.Windows.Forms.Label lblFileNameHeader;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdoDownload;
        private System.Windows.Forms.RadioButton rdoDelete;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblProgressHeader;
        private System.Windows.Forms.Label lblProgressValue;
        private System.Windows.Forms.CheckBox chkContinueOnError;
        private System.Windows.Forms.TextBox txtDownloadFolder;
        private System.Windows.Forms.Label lblDownloadFolder;
        private System.Windows.Forms.Button btnBrowseForDownloadFolder;
        private System.Windows.Forms.Panel pnlDownloadOptions;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label lblSortDisplayValue;
        private System.Windows.Forms.CheckBox chkCreateSubFolder;
    }
}
