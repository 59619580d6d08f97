namespace ObraTo.UserControls
{
    partial class ReferenceFileControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferenceFileControl));
            this.lblInstructions = new System.Windows.Forms.Label();
            this.txtReferenceFileValue = new System.Windows.Forms.TextBox();
            this.btnBrowseForReferenceFile = new System.Windows.Forms.Button();
            this.chkContinueOnError = new System.Windows.Forms.CheckBox();
            this.chkHasHeaderRow = new System.Windows.Forms.CheckBox();
            this.chkBypassValidation = new System.Windows.Forms.CheckBox();
            this.lblGroupByHeader = new System.Windows.Forms.Label();
            this.cboxGroupBy = new System.Windows.Forms.ComboBox();
            this.lblStatusHeader = new System.Windows.Forms.Label();
            this.lblStatusValue = new System.Windows.Forms.Label();
            this.lblValidating = new System.Windows.Forms.Label();
            this.pbarValidating = new System.Windows.Forms.ProgressBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblReferenceFileHeader = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(0, 0);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(500, 96);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = resources.GetString("lblInstructions.Text");
            // 
            // txtReferenceFileValue
            // 
            this.txtReferenceFileValue.BackColor = System.Drawing.Color.White;
            this.txtReferenceFileValue.Location = new System.Drawing.Point(132, 103);
            this.txtReferenceFileValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtReferenceFileValue.MinimumSize = new System.Drawing.Size(4, 24);
            this.txtReferenceFileValue.Name = "txtReferenceFileValue";
            this.txtReferenceFileValue.Size = new System.Drawing.Size(330, 22);
            this.txtReferenceFileValue.TabIndex = 0;
            // 
            // btnBrowseForReferenceFile
            // 
            this.btnBrowseForReferenceFile.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnBrowseForReferenceFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseForReferenceFile.Font = new System.Drawing.Font("Wingdings", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnBrowseForReferenceFile.Location = new System.Drawing.Point(462, 103);
            this.btnBrowseForReferenceFile.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnBrowseForReferenceFile.MinimumSize = new System.Drawing.Size(36, 24);
            this.btnBrowseForReferenceFile.Name = "btnBrowseForReferenceFile";
            this.btnBrowseForReferenceFile.Size = new System.Drawing.Size(38, 24);
            this.btnBrowseForReferenceFile.TabIndex = 1;
            this.btnBrowseForReferenceFile.Text = "1";
            this.btnBrowseForReferenceFile.UseVisualStyleBackColor = false;
            this.btnBrowseForReferenceFile.Click += new System.EventHandler(this.btnBrowseForReferenceFile_Click);
            // 
            // chkContinueOnError
            // 
            this.chkContinueOnError.AutoSize = true;
            this.chkContinueOnError.Location = new System.Drawing.Point(3, 156);
            this.chkContinueOnError.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.chkContinueOnError.Name = "chkContinueOnError";
            this.chkContinueOnError.Size = new System.Drawing.Size(491, 20);
            this.chkContinueOnError.TabIndex = 68;
            this.chkContinueOnError.Text = "Continue Processing On Error (e.g. Invalid Document ID, Document Not Found)";
            this.chkContinueOnError.UseVisualStyleBackColor = true;
            // 
            // chkHasHeaderRow
            // 
            this.chkHasHeaderRow.AutoSize = true;
            this.chkHasHeaderRow.Checked = true;
            this.chkHasHeaderRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHasHeaderRow.Location = new System.Drawing.Point(3, 130);
            this.chkHasHeaderRow.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.chkHasHeaderRow.Name = "chkHasHeaderRow";
            this.chkHasHeaderRow.Size = new System.Drawing.Size(185, 20);
            this.chkHasHeaderRow.TabIndex = 66;
            this.chkHasHeaderRow.Text = "File Contains Header Row";
            this.chkHasHeaderRow.UseVisualStyleBackColor = true;
            // 
            // chkBypassValidation
            // 
            this.chkBypassValidation.AutoSize = true;
            this.chkBypassValidation.Location = new System.Drawing.Point(3, 182);
            this.chkBypassValidation.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.chkBypassValidation.Name = "chkBypassValidation";
            this.chkBypassValidation.Size = new System.Drawing.Size(269, 20);
            this.chkBypassValidation.TabIndex = 67;
            this.chkBypassValidation.Text = "Bypass Validation (Advanced Use Only)";
            this.chkBypassValidation.UseVisualStyleBackColor = true;
            this.chkBypassValidation.Visible = false;
            // 
            // lblGroupByHeader
            // 
            this.lblGroupByHeader.Location = new System.Drawing.Point(3, 207);
            this.lblGroupByHeader.Margin = new System.Windows.Forms.Padding(0);
            this.lblGroupByHeader.Name = "lblGroupByHeader";
            this.lblGroupByHeader.Size = new System.Drawing.Size(130, 24);
            this.lblGroupByHeader.TabIndex = 0;
            this.lblGroupByHeader.Text = "Group By:";
            this.lblGroupByHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboxGroupBy
            // 
            this.cboxGroupBy.FormattingEnabled = true;
            this.cboxGroupBy.Location = new System.Drawing.Point(132, 207);
            this.cboxGroupBy.Margin = new System.Windows.Forms.Padding(0);
            this.cboxGroupBy.Name = "cboxGroupBy";
            this.cboxGroupBy.Size = new System.Drawing.Size(368, 24);
            this.cboxGroupBy.TabIndex = 1;
            this.cboxGroupBy.SelectedValueChanged += new System.EventHandler(this.cboxGroupBy_SelectedValueChanged);
            // 
            // lblStatusHeader
            // 
            this.lblStatusHeader.Location = new System.Drawing.Point(3, 234);
            this.lblStatusHeader.Margin = new System.Windows.Forms.Padding(0);
            this.lblStatusHeader.Name = "lblStatusHeader";
            this.lblStatusHeader.Size = new System.Drawing.Size(130, 24);
            this.lblStatusHeader.TabIndex = 0;
            this.lblStatusHeader.Text = "Status:";
            this.lblStatusHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatusValue
            // 
            this.lblStatusValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatusValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusValue.Location = new System.Drawing.Point(133, 235);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblStatusValue.Size = new System.Drawing.Size(362, 24);
            this.lblStatusValue.TabIndex = 1;
            this.lblStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValidating
            // 
            this.lblValidating.Location = new System.Drawing.Point(3, 261);
            this.lblValidating.Margin = new System.Windows.Forms.Padding(0);
            this.lblValidating.Name = "lblValidating";
            this.lblValidating.Size = new System.Drawing.Size(130, 24);
            this.lblValidating.TabIndex = 0;
            this.lblValidating.Text = "Validation Progress:";
            this.lblValidating.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbarValidating
            // 
            this.pbarValidating.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbarValidating.Location = new System.Drawing.Point(132, 261);
            this.pbarValidating.Margin = new System.Windows.Forms.Padding(0);
            this.pbarValidating.Name = "pbarValidating";
            this.pbarValidating.Size = new System.Drawing.Size(368, 26);
            this.pbarValidating.TabIndex = 1;
            // 
            // lblReferenceFileHeader
            // 
            this.lblReferenceFileHeader.Location = new System.Drawing.Point(3, 103);
            this.lblReferenceFileHeader.Margin = new System.Windows.Forms.Padding(0);
            this.lblReferenceFileHeader.Name = "lblReferenceFileHeader";
            this.lblReferenceFileHeader.Size = new System.Drawing.Size(130, 24);
            this.lblReferenceFileHeader.TabIndex = 54;
            this.lblReferenceFileHeader.Text = "Reference File:";
            this.lblReferenceFileHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReferenceFileControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbarValidating);
            this.Controls.Add(this.lblStatusValue);
            this.Controls.Add(this.cboxGroupBy);
            this.Controls.Add(this.lblValidating);
            this.Controls.Add(this.lblStatusHeader);
            this.Controls.Add(this.lblGroupByHeader);
            this.Controls.Add(this.chkBypassValidation);
            this.Controls.Add(this.chkContinueOnError);
            this.Controls.Add(this.btnBrowseForReferenceFile);
            this.Controls.Add(this.chkHasHeaderRow);
            this.Controls.Add(this.txtReferenceFileValue);
            this.Controls.Add(this.lblReferenceFileHeader);
            this.Controls.Add(this.lblInstructions);
            this.Name = "ReferenceFileControl";
            this.Size = new System.Drawing.Size(500, 293);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.TextBox txtReferenceFileValue;
        private System.Windows.Forms.Button btnBrowseForReferenceFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label lblStatusHeader;
        private System.Windows.Forms.Label lblStatusValue;
        private System.Windows.Forms.Label lblValidating;
        private System.Windows.Forms.ProgressBar pbarValidating;
        private System.Windows.Forms.CheckBox chkContinueOnError;
        private System.Windows.Forms.CheckBox chkHasHeaderRow;
        private System.Windows.Forms.CheckBox chkBypassValidation;
        private System.Windows.Forms.Label lblGroupByHeader;
        private System.Windows.Forms.ComboBox cboxGroupBy;
        private System.Windows.Forms.Label lblReferenceFileHeader;
    }
}
