namespace ObraTo.CustomControls
{
    partial class BlinkPanel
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BlinkPanel
            // 
            this.EnabledChanged += new System.EventHandler(this.BlinkPanel_EnabledChanged);
            this.VisibleChanged += new System.EventHandler(this.BlinkPanel_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
