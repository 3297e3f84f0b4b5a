namespace SQLServerInstanceFinder
{
    partial class frmEULA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEULA));
            this.richtxtEULA = new System.Windows.Forms.RichTextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnDecline = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richtxtEULA
            // 
            this.richtxtEULA.BackColor = System.Drawing.Color.White;
            this.richtxtEULA.Location = new System.Drawing.Point(12, 12);
            this.richtxtEULA.Name = "richtxtEULA";
            this.richtxtEULA.ReadOnly = true;
            this.richtxtEULA.Size = new System.Drawing.Size(749, 327);
            this.richtxtEULA.TabIndex = 2;
            this.richtxtEULA.Text = resources.GetString("richtxtEULA.Text");
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(605, 356);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "&Agree";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnDecline
            // 
            this.btnDecline.Location = new System.Drawing.Point(686, 356);
            this.btnDecline.Name = "btnDecline";
            this.btnDecline.Size = new System.Drawing.Size(75, 23);
            this.btnDecline.TabIndex = 1;
            this.btnDecline.Text = "&Decline";
            this.btnDecline.UseVisualStyleBackColor = true;
            this.btnDecline.Click += new System.EventHandler(this.btnDecline_Click);
            // 
            // frmEULA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 391);
            this.Controls.Add(this.btnDecline);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.richtxtEULA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEULA";
            this.Text = "TaldaLor SQL Server Instance Finder Portable Edition - End User License Agreement";
            this.Load += new System.EventHandler(this.frmEULA_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox richtxtEULA;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnDecline;
    }
}
