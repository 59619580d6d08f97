namespace ObraTo.UserControls
{
    partial class SearchMethodsTabPanel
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabIndexSearch = new System.Windows.Forms.TabPage();
            this.lblSort = new System.Windows.Forms.Label();
            this.indexSearchControl = new ObraTo.UserControls.IndexSearchControl();
            this.tabReferenceFile = new System.Windows.Forms.TabPage();
            this.referenceFileControl = new ObraTo.UserControls.ReferenceFileControl();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabIndexSearch.SuspendLayout();
            this.tabReferenceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabIndexSearch);
            this.tabControl.Controls.Add(this.tabReferenceFile);
            this.tabControl.Location = new System.Drawing.Point(6, 6);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(509, 362);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            // 
            // tabIndexSearch
            // 
            this.tabIndexSearch.AutoScroll = true;
            this.tabIndexSearch.Controls.Add(this.lblSort);
            this.tabIndexSearch.Controls.Add(this.indexSearchControl);
            this.tabIndexSearch.Location = new System.Drawing.Point(4, 25);
            this.tabIndexSearch.Name = "tabIndexSearch";
            this.tabIndexSearch.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.tabIndexSearch.Size = new System.Drawing.Size(501, 333);
            this.tabIndexSearch.TabIndex = 0;
            this.tabIndexSearch.Text = "Index Based Search";
            this.tabIndexSearch.UseVisualStyleBackColor = true;
            // 
            // lblSort
            // 
            this.lblSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSort.AutoSize = true;
            this.lblSort.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.lblSort.Location = new System.Drawing.Point(473, 1);
            this.lblSort.Margin = new System.Windows.Forms.Padding(0);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(26, 13);
            this.lblSort.TabIndex = 1;
            this.lblSort.Text = "Sort";
            this.lblSort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // indexSearchControl
            // 
            this.indexSearchControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.indexSearchControl.AutoScroll = true;
            this.indexSearchControl.BackColor = System.Drawing.Color.Transparent;
            this.indexSearchControl.Location = new System.Drawing.Point(3, 10);
            this.indexSearchControl.Margin = new System.Windows.Forms.Padding(4);
            this.indexSearchControl.Name = "indexSearchControl";
            this.indexSearchControl.Padding = new System.Windows.Forms.Padding(3);
            this.indexSearchControl.Size = new System.Drawing.Size(495, 316);
            this.indexSearchControl.TabIndex = 0;
            this.indexSearchControl.SortIndexChanged += new System.EventHandler<ObraTo.UserControls.SortIndexChangedEventArgs>(this.indexSearchControl_SortIndexChanged);
            // 
            // tabReferenceFile
            // 
            this.tabReferenceFile.AutoScroll = true;
            this.tabReferenceFile.Controls.Add(this.referenceFileControl);
            this.tabReferenceFile.Location = new System.Drawing.Point(4, 25);
            this.tabReferenceFile.Name = "tabReferenceFile";
            this.tabReferenceFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabReferenceFile.Size = new System.Drawing.Size(501, 333);
            this.tabReferenceFile.TabIndex = 1;
            this.tabReferenceFile.Text = "Import Reference File";
            this.tabReferenceFile.UseVisualStyleBackColor = true;
            // 
            // referenceFileControl
            // 
            this.referenceFileControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.referenceFileControl.AutoScroll = true;
            this.referenceFileControl.Location = new System.Drawing.Point(0, 3);
            this.referenceFileControl.Name = "referenceFileControl";
            this.referenceFileControl.Size = new System.Drawing.Size(501, 320);
            this.referenceFileControl.TabIndex = 0;
            this.referenceFileControl.SortIndexChanged += new System.EventHandler<ObraTo.UserControls.SortIndexChangedEventArgs>(this.referenceFileControl_SortIndexChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(6, 368);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(375, 28);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(387, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SearchMethodsTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnSearch);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SearchMethodsTabPanel";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(521, 404);
            this.tabControl.ResumeLayout(false);
            this.tabIndexSearch.ResumeLayout(false);
            this.tabIndexSearch.PerformLayout();
            this.tabReferenceFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabIndexSearch;
        private System.Windows.Forms.TabPage tabReferenceFile;
        private System.Windows.Forms.Button btnSearch;
        private IndexSearchControl indexSearchControl;
        private System.Windows.Forms.Label lblSort;
        private ReferenceFileControl referenceFileControl;
        private System.Windows.Forms.Button btnCancel;
    }
}
