namespace SMS_Utility
{
    partial class Signal_Windows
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCSQ = new System.Windows.Forms.Label();
            this.lblCREG = new System.Windows.Forms.Label();
            this.lblNetStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCSQ
            // 
            this.lblCSQ.AutoSize = true;
            this.lblCSQ.Location = new System.Drawing.Point(20, 20);
            this.lblCSQ.Name = "lblCSQ";
            // 
            // lblCREG
            // 
            this.lblCREG.AutoSize = true;
            this.lblCREG.Location = new System.Drawing.Point(20, 50);
            this.lblCREG.Name = "lblCREG";
            // 
            // lblNetStatus
            // 
            this.lblNetStatus.AutoSize = true;
            this.lblNetStatus.Location = new System.Drawing.Point(20, 80);
            this.lblNetStatus.Name = "lblNetStatus";
            // 
            // Signal_Windows
            // 
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.lblCSQ);
            this.Controls.Add(this.lblCREG);
            this.Controls.Add(this.lblNetStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Signal_Windows";
            this.Text = "Signal";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCSQ;
        private System.Windows.Forms.Label lblCREG;
        private System.Windows.Forms.Label lblNetStatus;
    }
}
