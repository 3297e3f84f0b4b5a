namespace SQLServerInstanceFinder
{
    partial class frmErrorSMO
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
            this.lblErrorSMO = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblErrorSMO
            // 
            this.lblErrorSMO.Location = new System.Drawing.Point(12, 12);
            this.lblErrorSMO.Name = "lblErrorSMO";
            this.lblErrorSMO.Size = new System.Drawing.Size(410, 80);
            this.lblErrorSMO.TabIndex = 1;
            this.lblErrorSMO.Text = "SQL Server Management Objects (SMO) were not found on this machine.\r\n\r\n" +
                "Please install the SQL Server SDK (its Shared Management Objects) and try again.";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(347, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmErrorSMO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 135);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblErrorSMO);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErrorSMO";
            this.Text = "SQL Server Management Objects (SMO) Not Found";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblErrorSMO;
        private System.Windows.Forms.Button btnClose;
    }
}
