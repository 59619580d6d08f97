namespace ObraTo.FormControls
{
    partial class BaseIndexSearchControl
    {
        private System.Windows.Forms.Label lblIndexName;
        private System.Windows.Forms.RadioButton rdoSort;
        private System.Windows.Forms.TableLayoutPanel tlpIndexColumns;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpIndexColumns = new System.Windows.Forms.TableLayoutPanel();
            this.lblIndexName = new System.Windows.Forms.Label();
            this.rdoSort = new System.Windows.Forms.RadioButton();
            this.tlpIndexColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpIndexColumns
            // 
            this.tlpIndexColumns.ColumnCount = 4;
            this.tlpIndexColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIndexColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIndexColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpIndexColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIndexColumns.Controls.Add(this.lblIndexName, 0, 0);
            this.tlpIndexColumns.Controls.Add(this.rdoSort, 3, 0);
            this.tlpIndexColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpIndexColumns.Location = new System.Drawing.Point(0, 0);
            this.tlpIndexColumns.Margin = new System.Windows.Forms.Padding(0);
            this.tlpIndexColumns.Name = "tlpIndexColumns";
            this.tlpIndexColumns.RowCount = 1;
            this.tlpIndexColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpIndexColumns.Size = new System.Drawing.Size(400, 24);
            this.tlpIndexColumns.TabIndex = 0;
            // 
            // lblIndexName
            // 
            this.lblIndexName.AutoSize = true;
            this.lblIndexName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIndexName.Location = new System.Drawing.Point(0, 0);
            this.lblIndexName.Margin = new System.Windows.Forms.Padding(0);
            this.lblIndexName.Name = "lblIndexName";
            this.lblIndexName.Size = new System.Drawing.Size(47, 24);
            this.lblIndexName.TabIndex = 0;
            this.lblIndexName.Text = "Label:";
            this.lblIndexName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdoSort
            // 
            this.rdoSort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rdoSort.AutoSize = true;
            this.rdoSort.Location = new System.Drawing.Point(379, 4);
            this.rdoSort.Margin = new System.Windows.Forms.Padding(0);
            this.rdoSort.Name = "rdoSort";
            this.rdoSort.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.rdoSort.Size = new System.Drawing.Size(21, 16);
            this.rdoSort.TabIndex = 1;
            this.rdoSort.UseVisualStyleBackColor = true;
            this.rdoSort.CheckedChanged += new System.EventHandler(this.rdoSort_CheckedChanged);
            // 
            // BaseIndexSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpIndexColumns);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(400, 24);
            this.Load += new System.EventHandler(this.BaseIndexSearchControl_Load);
            this.tlpIndexColumns.ResumeLayout(false);
            this.tlpIndexColumns.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
