using System.Windows.Forms;

namespace SQLServerInstanceFinder
{
	partial class frmMain
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.txtSQLInstancesFound = new System.Windows.Forms.TextBox();
            this.btnEnumerateSQLLocalServer = new System.Windows.Forms.Button();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpBox = new System.Windows.Forms.GroupBox();
            this.chkSearchLocalhost = new System.Windows.Forms.CheckBox();
            this.chkSearchLAN = new System.Windows.Forms.CheckBox();
            this.btnExportToTextFile = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.lblStatusBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.picSpinner = new System.Windows.Forms.PictureBox();
            this.mainMenuStrip.SuspendLayout();
            this.grpBox.SuspendLayout();
            this.statusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpinner)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSQLInstancesFound
            // 
            this.txtSQLInstancesFound.Location = new System.Drawing.Point(12, 38);
            this.txtSQLInstancesFound.Multiline = true;
            this.txtSQLInstancesFound.Name = "txtSQLInstancesFound";
            this.txtSQLInstancesFound.ReadOnly = true;
            this.txtSQLInstancesFound.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSQLInstancesFound.Size = new System.Drawing.Size(631, 252);
            this.txtSQLInstancesFound.TabIndex = 0;
            this.txtSQLInstancesFound.TabStop = false;
            // 
            // btnEnumerateSQLLocalServer
            // 
            this.btnEnumerateSQLLocalServer.Location = new System.Drawing.Point(167, 317);
            this.btnEnumerateSQLLocalServer.Name = "btnEnumerateSQLLocalServer";
            this.btnEnumerateSQLLocalServer.Size = new System.Drawing.Size(166, 23);
            this.btnEnumerateSQLLocalServer.TabIndex = 3;
            this.btnEnumerateSQLLocalServer.Text = "&Find SQL Server Instances";
            this.btnEnumerateSQLLocalServer.UseVisualStyleBackColor = true;
            this.btnEnumerateSQLLocalServer.Click += new System.EventHandler(this.btnEnumerateSQLLocalServer_Click);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainMenuStrip.Size = new System.Drawing.Size(655, 24);
            this.mainMenuStrip.TabIndex = 3;
            this.mainMenuStrip.Text = "mainMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Ex&it";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.descriptionToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // descriptionToolStripMenuItem
            // 
            this.descriptionToolStripMenuItem.Name = "descriptionToolStripMenuItem";
            this.descriptionToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.descriptionToolStripMenuItem.Text = "De&scription";
            this.descriptionToolStripMenuItem.Click += new System.EventHandler(this.descriptionToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.aboutToolStripMenuItem.Text = "A&bout";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // grpBox
            // 
            this.grpBox.Controls.Add(this.chkSearchLocalhost);
            this.grpBox.Controls.Add(this.chkSearchLAN);
            this.grpBox.Location = new System.Drawing.Point(12, 304);
            this.grpBox.Name = "grpBox";
            this.grpBox.Size = new System.Drawing.Size(140, 71);
            this.grpBox.TabIndex = 0;
            this.grpBox.TabStop = false;
            this.grpBox.Text = "Scope of Search";
            // 
            // chkSearchLocalhost
            // 
            this.chkSearchLocalhost.AutoSize = true;
            this.chkSearchLocalhost.Location = new System.Drawing.Point(5, 17);
            this.chkSearchLocalhost.Name = "chkSearchLocalhost";
            this.chkSearchLocalhost.Size = new System.Drawing.Size(133, 17);
            this.chkSearchLocalhost.TabIndex = 1;
            this.chkSearchLocalhost.Text = "Search Local Machine";
            this.chkSearchLocalhost.UseVisualStyleBackColor = true;
            this.chkSearchLocalhost.CheckedChanged += new System.EventHandler(this.chkSearchLocalhost_CheckedChanged);
            // 
            // chkSearchLAN
            // 
            this.chkSearchLAN.AutoSize = true;
            this.chkSearchLAN.Location = new System.Drawing.Point(6, 43);
            this.chkSearchLAN.Name = "chkSearchLAN";
            this.chkSearchLAN.Size = new System.Drawing.Size(84, 17);
            this.chkSearchLAN.TabIndex = 2;
            this.chkSearchLAN.Text = "Search LAN";
            this.chkSearchLAN.UseVisualStyleBackColor = true;
            this.chkSearchLAN.CheckedChanged += new System.EventHandler(this.chkSearchLAN_CheckedChanged);
            // 
            // btnExportToTextFile
            // 
            this.btnExportToTextFile.Location = new System.Drawing.Point(168, 347);
            this.btnExportToTextFile.Name = "btnExportToTextFile";
            this.btnExportToTextFile.Size = new System.Drawing.Size(165, 23);
            this.btnExportToTextFile.TabIndex = 4;
            this.btnExportToTextFile.Text = "&Export to Text File";
            this.btnExportToTextFile.UseVisualStyleBackColor = true;
            this.btnExportToTextFile.Click += new System.EventHandler(this.btnExportToTextFile_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(568, 341);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.Filter = "Text files|*.txt|All files|*.*";
            this.dlgSaveFile.Title = "TaldaLor SQL Server Instance Finder v1.0 - Export to Text File";
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusBar});
            this.statusBar.Location = new System.Drawing.Point(0, 402);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(655, 22);
            this.statusBar.TabIndex = 7;
            this.statusBar.Text = "statusStrip1";
            // 
            // lblStatusBar
            // 
            this.lblStatusBar.Name = "lblStatusBar";
            this.lblStatusBar.Size = new System.Drawing.Size(0, 17);
            // 
            // picSpinner
            // 
            this.picSpinner.Image = ((System.Drawing.Image)(resources.GetObject("picSpinner.Image")));
            this.picSpinner.Location = new System.Drawing.Point(339, 311);
            this.picSpinner.Name = "picSpinner";
            this.picSpinner.Size = new System.Drawing.Size(33, 32);
            this.picSpinner.TabIndex = 10;
            this.picSpinner.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 424);
            this.Controls.Add(this.picSpinner);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnExportToTextFile);
            this.Controls.Add(this.grpBox);
            this.Controls.Add(this.btnEnumerateSQLLocalServer);
            this.Controls.Add(this.txtSQLInstancesFound);
            this.Controls.Add(this.mainMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "TaldaLor SQL Server Instance Finder v1.1 [Portable Edition]";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.grpBox.ResumeLayout(false);
            this.grpBox.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpinner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
