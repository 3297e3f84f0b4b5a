/*
 * Runs the main window of a tool that lists SQL Server instances, either on the local machine or
 * across the local network. A click on the find button first looks for the SMO assembly in a fixed
 * set of folders and checks, and can try to start, the SQLBrowser service on localhost. Only when
 * both checks pass does it hand off to a BackgroundWorker, whose DoWork handler enumerates
 * instances and appends formatted text to the read-only text box through Invoke. The completion
 * handler restores the controls and shows the count kept in totalInstances. Other handlers keep
 * the two scope checkboxes mutually exclusive, export the text box to a file, and on load require
 * EULA acceptance recorded in the registry.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;

using System.Data.Sql;

namespace SQLServerInstanceFinder
{
	/// <summary>
	/// Description of frmMain.
	/// </summary>
    public partial class frmMain : System.Windows.Forms.Form
	{
        private System.Windows.Forms.TextBox txtSQLInstancesFound;
        private System.Windows.Forms.Button btnEnumerateSQLLocalServer;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpBox;
        private System.Windows.Forms.CheckBox chkSearchLocalhost;
        private System.Windows.Forms.CheckBox chkSearchLAN;
        private System.Windows.Forms.Button btnExportToTextFile;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.ToolStripMenuItem descriptionToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.PictureBox picSpinner;
        /// <summary>
        /// Set to true when a scan is launched and to false when a click ends without launching
        /// one.
        /// </summary>
        private static bool threadStarted;
        /// <summary>
        /// Reset to zero at the start of each scan and incremented once per enumerated row on the
        /// worker thread; the completion handler reads it after the worker has finished.
        /// </summary>
        private int totalInstances;

        /// <summary>
        /// Sets the initial UI state and wires the worker's DoWork and RunWorkerCompleted events to
        /// the handlers defined below.
        /// </summary>
        public frmMain()
		{
			// Must run first, because it creates every control that the following lines touch.
			InitializeComponent();

            lblStatusBar.Text = "Welcome to TaldaLor SQL Server Instance Finder v1.0!";
            // Raises chkSearchLocalhost_CheckedChanged; since LAN is still unchecked, neither of
            // its rules changes anything, so the form starts with the local scope selected.
            chkSearchLocalhost.Checked = true;

            // The spinner appears only while a scan is running; the click handler shows it and the
            // completion handler hides it.
            picSpinner.Visible = false;

            // These two handlers are the only ones attached to the worker in the shown code, so a
            // scan runs backgroundWorker1_DoWork2 and ends in
            // backgroundWorker1_RunWorkerCompleted2.
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork2);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted2);
		}

        //Main button click event subroutine, calls the main program logic subroutine that enumerates SQL Server instances on the local machine
        private void btnEnumerateSQLLocalServer_Click(object sender, EventArgs e)
        {
            // Both flags start false, and a scan starts only if both end up true.
            bool boolServiceRunning = false;
            bool boolSMOExists = false;

            // Twelve fixed paths are probed: drives C, D and E, each under both Program Files
            // folders and the 100 and 110 subfolders. Finding the file at any one of them sets the
            // flag, and later misses never clear it.
            if (File.Exists("C:\\Program Files (x86)\\Microsoft SQL Server\\100\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("D:\\Program Files (x86)\\Microsoft SQL Server\\100\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("E:\\Program Files (x86)\\Microsoft SQL Server\\100\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("C:\\Program Files (x86)\\Microsoft SQL Server\\110\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("D:\\Program Files (x86)\\Microsoft SQL Server\\110\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("E:\\Program Files (x86)\\Microsoft SQL Server\\110\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("C:\\Program Files\\Microsoft SQL Server\\100\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("D:\\Program Files\\Microsoft SQL Server\\100\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("E:\\Program Files\\Microsoft SQL Server\\100\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("C:\\Program Files\\Microsoft SQL Server\\110\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("D:\\Program Files\\Microsoft SQL Server\\110\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            if (File.Exists("E:\\Program Files\\Microsoft SQL Server\\110\\SDK\\Assemblies\\Microsoft.SqlServer.Smo.dll"))
            {
                boolSMOExists = true;
            }

            // With no SMO file found, an error form is shown non-modally, the service check is
            // skipped, and control falls through to clear threadStarted.
            if (!boolSMOExists)
            {
                frmErrorSMO frmErrorSMOForm = new frmErrorSMO();

                frmErrorSMOForm.Show();
            }

            else if (boolSMOExists)
            {
                //First, check if the required service is started
                if (WinServiceTools.getServiceStatus("SQLBrowser", "localhost").ToUpper().Equals("RUNNING"))
                {
                    //service is running, we can continue
                    boolServiceRunning = true;
                }

                else if (WinServiceTools.getServiceStatus("SQLBrowser", "localhost").ToUpper().Equals("STOPPED"))
                {
                    // The status is queried again for this test, so a status other than RUNNING or
                    // STOPPED on this second query falls to the final else below.
                    boolServiceRunning = false;

                    DialogResult dialogResult = MessageBox.Show("The \"SQL Server Browser\" service is not running." + Environment.NewLine + Environment.NewLine +
                        "This application requires that the service is running in order to operate properly." + Environment.NewLine + Environment.NewLine +
                        "Would you like to try starting the service?" + Environment.NewLine + Environment.NewLine +
                        "* You need to run this program as Administrator in order to be able to start the service. If you cannot Run as Administrator, please try starting the service manually.",
                        "Error Message", MessageBoxButtons.YesNo, MessageBoxIcon.Error);

                    // Choosing No leaves boolServiceRunning false, so no scan starts.
                    if (dialogResult == DialogResult.Yes)
                    {
                        //try starting the service
                        WinServiceTools.handleService(FormActions.Start, "SQLBrowser", "localhost");

                        //check if the service started successfully
                        if (WinServiceTools.getServiceStatus("SQLBrowser", "localhost").ToUpper().Equals("STOPPED"))
                        {
                            boolServiceRunning = false;
                            MessageBox.Show("Could not start the service!" + Environment.NewLine + Environment.NewLine +
                                "Please try again or start the service manually.", "SQL Server Browser Service", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        else
                        {
                            // After the start attempt, any status other than STOPPED, including
                            // one that is still changing, is treated as running.
                            boolServiceRunning = true;
                            MessageBox.Show("The SQL Server Browser service is now running!", "SQL Server Browser Service", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                    }
                }

                else
                {
                    // Any status that is neither RUNNING nor STOPPED is treated as running and the
                    // scan goes ahead.
                    boolServiceRunning = true;
                }
            }

            

            if(boolSMOExists)
            {
                // Only this path starts the worker; every other outcome reaches the threadStarted
                // = false line.
                if (boolServiceRunning)
                {
                    threadStarted = true;
                    backgroundWorker1.WorkerSupportsCancellation = true;
                    picSpinner.Visible = true;
                    // Disabling the button stops a second click from calling RunWorkerAsync while
                    // the worker is busy, which would throw InvalidOperationException; the
                    // completion handler enables it again.
                    btnEnumerateSQLLocalServer.Enabled = false;
                    // Returns right away; the scan runs on a thread-pool thread and the click
                    // handler does not wait for it.
                    backgroundWorker1.RunWorkerAsync();
                    return;
                }
            }

            threadStarted = false;
        }

        /// <summary>
        /// Runs on the worker thread. The checkbox handlers keep exactly one scope selected, so in
        /// practice only one branch below runs, and the local branch is tested first.
        /// </summary>
        private void backgroundWorker1_DoWork2(object sender, DoWorkEventArgs e)
        {
            //This is where the heavy lifting is done!

            //Check which of the search scope options are selected

            if (!chkSearchLAN.Checked && !chkSearchLocalhost.Checked )
            {
                MessageBox.Show(this, "You must select the Scope of Search first!", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            else
            {
                ////Search LOCALHOST
                if (chkSearchLocalhost.Checked)
                {
                    // Controls belong to the UI thread, so status text and text-box changes are
                    // marshalled through Invoke, which blocks until the UI thread has run the
                    // delegate.
                    this.Invoke(new MethodInvoker(delegate { lblStatusBar.Text = "Scanning Local Machine for SQL Server Instances..."; }));

                    // The count restarts per scan, so the status bar reports only the latest scan,
                    // not a running total.
                    totalInstances = 0;

                    if (txtSQLInstancesFound.InvokeRequired)
                    {
                        // Clears the previous results before new ones are appended, because
                        // setText only adds to the existing text.
                        this.Invoke(new ClearTextCallback(clearText));
                    }

                    string name = "";
                    string server = "";
                    string instance = "";
                    string sqlver = "";
                    string isLocal = "";
                    string isClustered = "";


                    //Get the information via SMO
                    DataTable servers = Microsoft.SqlServer.Management.Smo.SmoApplication.EnumAvailableSqlServers(true);

                    // Passing true to EnumAvailableSqlServers restricts SMO's enumeration to the
                    // local machine; an empty table simply leaves the count at zero and the text
                    // box empty.
                    if (servers.Rows.Count > 0)
                    {
                        foreach (DataRow drow in servers.Rows)
                        {
                            // Counted before any formatting, so every row counts, including rows
                            // whose fields all end up as [Unknown].
                            totalInstances = totalInstances + 1;

                            sqlver = drow["Version"].ToString();

                            // Version strings are mapped by prefix: for example "10.50.1600.1"
                            // starts with "10.5" and becomes SQL Server 2008 R2, "10.0.5500.0"
                            // becomes SQL Server 2008, and "12.0.2000.8" or an empty value becomes
                            // [Unknown].
                            if (sqlver.StartsWith("9.0"))
                                sqlver = "SQL Server 2005";

                            else if (sqlver.StartsWith("10.0"))
                                sqlver = "SQL Server 2008";

                            else if (sqlver.StartsWith("10.5"))
                                sqlver = "SQL Server 2008 R2";

                            else if (sqlver.StartsWith("11.0"))
                                sqlver = "SQL Server 2012";

                            else
                                sqlver = "[Unknown]";

                            // A DBNull cell converts to an empty string, which is shown as
                            // [Unknown]; "True" and "False" become Yes and No, and any other text
                            // is shown unchanged.
                            isClustered = drow["IsClustered"].ToString();

                            if (isClustered.Equals(""))
                            {
                                isClustered = "[Unknown]";
                            }

                            else if (isClustered.Equals("True"))
                            {
                                isClustered = "Yes";
                            }

                            else if (isClustered.Equals("False"))
                            {
                                isClustered = "No";
                            }

                            // Name, Server and Instance each fall back to [Unknown] when empty, so
                            // a default instance with no instance value shows Instance Name:
                            // [Unknown].
                            name = drow["Name"].ToString();

                            if (name.Equals(""))
                            {
                                name = "[Unknown]";
                            }

                            server = drow["Server"].ToString();

                            if (server.Equals(""))
                            {
                                server = "[Unknown]";
                            }

                            instance = drow["Instance"].ToString();

                            if (instance.Equals(""))
                            {
                                instance = "[Unknown]";
                            }

                            // IsLocal is read from the SMO row here, unlike the LAN branch, which
                            // works it out by comparing machine names.
                            isLocal = drow["IsLocal"].ToString();

                            if (isLocal.Equals(""))
                            {
                                isLocal = "[Unknown]";
                            }

                            else if (isLocal.Equals("True"))
                            {
                                isLocal = "Yes";
                            }

                            else if (isLocal.Equals("False"))
                            {
                                isLocal = "No";
                            }


                            //Display Results in textbox
                            if (txtSQLInstancesFound.InvokeRequired)
                            {
                                // Each instance is written as six labelled lines plus a blank
                                // separator line, through seven separate Invoke calls.
                                SetTextCallback f1 = new SetTextCallback(setText);
                                this.Invoke(f1, new object[] { "Full Instance Name: " + name + Environment.NewLine });
                                this.Invoke(f1, new object[] { "Server Name: " + server + Environment.NewLine});
                                this.Invoke(f1, new object[] { "Instance Name: " + instance + Environment.NewLine});
                                this.Invoke(f1, new object[] { "Version: " + sqlver + Environment.NewLine });
                                this.Invoke(f1, new object[] { "Is Local: " + isLocal + Environment.NewLine });
                                this.Invoke(f1, new object[] { "Is Clustered: " + isClustered + Environment.NewLine});
                                this.Invoke(f1, new object[] { Environment.NewLine });
                            }
                        }
                    }
                }

                ////Search LAN
                else if (chkSearchLAN.Checked)
                {
                    // LAN branch: same output layout, but the data comes from
                    // SqlDataSourceEnumerator, whose table has ServerName, InstanceName,
                    // IsClustered and Version columns.
                    this.Invoke(new MethodInvoker(delegate { lblStatusBar.Text = "Scanning Local Area Network for SQL Server Instances..."; }));

                    totalInstances = 0;

                    if (txtSQLInstancesFound.InvokeRequired)
                    {
                        this.Invoke(new ClearTextCallback(clearText));
                    }

                    string ServerName = "";
                    string InstanceName = "";
                    string fullInstanceName = "";
                    string isLocal = "No";
                    string isClustered = "";
                    //Get the information via ADO.NET
                    using (DataTable dataSources = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources())
                    {
                        // The enumerator's table is disposed by the using block once all rows have
                        // been written.
                        foreach (System.Data.DataRow row in dataSources.Rows)
                        {
                            totalInstances = totalInstances + 1;

                            //We manipulate the data based on the following result set attributes
                            //- Server Name
                            //- Instance Name
                            //- Is Clustered
                            //- Version

                            ServerName = "";
                            // Resetting these per row keeps one row's values from carrying over
                            // into the next.
                            InstanceName = "";
                            fullInstanceName = "";
                            isLocal = "No";
                            isClustered = "";

                            string sqlVersion = row["Version"].ToString();

                            if (sqlVersion.StartsWith("9.0"))
                                sqlVersion = "SQL Server 2005";

                            else if (sqlVersion.StartsWith("10.0"))
                                sqlVersion = "SQL Server 2008";

                            else if (sqlVersion.StartsWith("10.5"))
                                sqlVersion = "SQL Server 2008 R2";

                            else if (sqlVersion.StartsWith("11.0"))
                                sqlVersion = "SQL Server 2012";

                            else
                                sqlVersion = "[Unknown]";


                            // An empty InstanceName marks a default instance, so the full name is
                            // the server name alone and the instance is shown as [Default].
                            if (row["InstanceName"].ToString().Equals(""))
                            {
                                fullInstanceName = row["ServerName"].ToString();
                                InstanceName = "[Default]";
                            }
                            else
                            {
                                // For a named instance the full name is server and instance joined
                                // by a backslash, for example HOST1 and SQLEXPRESS give
                                // HOST1\SQLEXPRESS.
                                fullInstanceName = row["ServerName"].ToString() + "\\" + row["InstanceName"].ToString();
                                InstanceName = row["InstanceName"].ToString();
                            }

                            // The full name above is built from the raw column, so an empty server
                            // name still yields an empty full name, even though Server Name shows
                            // [Unknown].
                            ServerName = row["ServerName"].ToString();

                            if (ServerName.Equals(""))
                            {
                                ServerName = "[Unknown]";
                            }

                            isClustered = row["IsClustered"].ToString();

                            if (isClustered.Equals(""))
                            {
                                isClustered = "[Unknown]";
                            }

                            else if (isClustered.Equals("True"))
                            {
                                isClustered = "Yes";
                            }

                            else if (isClustered.Equals("False"))
                            {
                                isClustered = "No";
                            }

                            //check if it is local!
                            if (Environment.MachineName.Equals(ServerName))
                            {
                                // Exact, case-sensitive match against this machine's name: a
                                // returned name of host1 on machine HOST1 is reported as not
                                // local, and so is the [Unknown] placeholder.
                                isLocal = "Yes";
                            }

                            else
                            {
                                isLocal = "No";
                            }


                            //Display Results in textbox
                            if (txtSQLInstancesFound.InvokeRequired)
                            {
                                SetTextCallback f1 = new SetTextCallback(setText);
                                this.Invoke(f1, new object[] { "Full Instance Name: " + fullInstanceName + Environment.NewLine });
                                this.Invoke(f1, new object[] { "Server Name: " + ServerName + Environment.NewLine});
                                this.Invoke(f1, new object[] { "Instance Name: " + InstanceName + Environment.NewLine});
                                this.Invoke(f1, new object[] { "Version: " + sqlVersion + Environment.NewLine });
                                this.Invoke(f1, new object[] { "Is Local: " + isLocal + Environment.NewLine });
                                this.Invoke(f1, new object[] { "Is Clustered: " + isClustered + Environment.NewLine});
                                this.Invoke(f1, new object[] { Environment.NewLine });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised back on the UI thread once DoWork returns or throws, so it can touch controls
        /// directly.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted2(object sender, RunWorkerCompletedEventArgs e)
        {
            // Undoes the busy state set in the click handler whether the scan succeeded or failed.
            picSpinner.Visible = false;
            btnEnumerateSQLLocalServer.Enabled = true;

            // The total counts every row, including the scope-error case, where it stays at its
            // previous value. A scan that failed shows its error instead.
            if (e.Error != null)
                lblStatusBar.Text = "Error: " + e.Error.Message;
            else
                lblStatusBar.Text = "Total SQL Server Instances Found: " + totalInstances;

            backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// Called through Invoke with the ClearTextCallback delegate so the text box is cleared on
        /// the UI thread.
        /// </summary>
        private void clearText()
        {
            txtSQLInstancesFound.Clear();
        }

        /// <summary>
        /// Appends rather than replaces; each call reassigns the full Text, so the results build up
        /// across the seven calls per instance.
        /// </summary>
        private void setText(string text)
        {
            txtSQLInstancesFound.Text += text;
        }

        

        //Exit Program (mnuExit)
        void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both exit paths end the application in the same way.
            Application.Exit();
        }
        
        //Exit Program (btnExit)
        void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        //Behavior for LAN option, mutual exclusive with localhost option
        void chkSearchLAN_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking LAN while Local Machine is also off checks LAN again, so one scope always
            // stays selected.
            if (!chkSearchLAN.Checked && !chkSearchLocalhost.Checked)
                chkSearchLAN.Checked = true;

            // Checking LAN clears Local Machine; that change raises
            // chkSearchLocalhost_CheckedChanged, where LAN is checked, so neither rule there fires
            // and the two handlers do not loop.
            if (chkSearchLAN.Checked && chkSearchLocalhost.Checked)
                chkSearchLocalhost.Checked = false;
        }
        
        //Behavior for localhost option, mutual exclusive with LAN option
        void chkSearchLocalhost_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the local option: the last selected scope cannot be unchecked.
            if (!chkSearchLocalhost.Checked && !chkSearchLAN.Checked)
                chkSearchLocalhost.Checked = true;

            // Checking Local Machine clears LAN, the mirror of the rule in the LAN handler.
            if (chkSearchLAN.Checked && chkSearchLocalhost.Checked)
                chkSearchLAN.Checked = false;
        }
        
        //Export all contents of the txtSQLInstancesFound textbox
        void btnExportToTextFile_Click(object sender, EventArgs e)
        {
            // Export is refused until a scan has written something into the text box.
            if (txtSQLInstancesFound.Text.Equals(""))
            {
                MessageBox.Show(this, "There is nothing to export! Please run the tool again! ", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            else
            {
                // Replaces the filter set when the dialog was created, just before each showing.
                dlgSaveFile.Filter = "Text File|*.txt|All Files|*.*";

                DialogResult results = dlgSaveFile.ShowDialog();

                // Any result other than Cancel goes on to the file-name check.
                if (!results.Equals(DialogResult.Cancel))
                {
                    if (dlgSaveFile.FileName.Equals(""))
                    {
                        MessageBox.Show(this, "You need to enter a filename!", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    else
                    {
                        // WriteAllText creates the file or overwrites an existing one with the
                        // full text-box contents; an I/O failure throws out of this handler.
                        File.WriteAllText(dlgSaveFile.FileName, txtSQLInstancesFound.Text);

                         lblStatusBar.Text = "Contents successfully exported to: " + dlgSaveFile.FileName;
                         MessageBox.Show(this, "Contents successfully exported to: " + Environment.NewLine + dlgSaveFile.FileName, "Export Successful!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        
        /// <summary>
        /// Forwards to the click handler, passing the DoWorkEventArgs as its EventArgs, so it would
        /// repeat the SMO and service checks and could start the worker.
        /// </summary>
        void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            btnEnumerateSQLLocalServer_Click(sender, e);
        }
        
        /// <summary>
        /// Empty handler: a progress report would have no effect here.
        /// </summary>
        void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        	
        }

        //Display Information about the application (Help - About)
        void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the About text piece by piece with explicit newlines and shows it in one
            // information box.
            string strInfoText = "";
            strInfoText = strInfoText + "---------------------------------------------";
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + "TaldaLor SQL Server Instance Finder [Portable Edition]" + Environment.NewLine;
            strInfoText = strInfoText + "---------------------------------------------";
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + "Disclaimer: This is a freeware. The author(s) of this program";
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + "will not be responsible for any illegal actions or damage";
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + "caused by the misuse of this software. This software may";
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + "only be licensed free of charge.";
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + "TaldaLor SQL Server Instance Finder [Portable Edition]" + Environment.NewLine;
            strInfoText = strInfoText + "Version 1.1" + Environment.NewLine;
            strInfoText = strInfoText + "© 2012 TaldaLor.com" + Environment.NewLine;
            strInfoText = strInfoText + "All rights reserved." + Environment.NewLine;
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + Environment.NewLine;
            strInfoText = strInfoText + "For more info please visit: " + Environment.NewLine;
            strInfoText = strInfoText + "http://www.taldalor.com" + Environment.NewLine;

            MessageBox.Show(strInfoText, "TaldaLor SQL Server Instance Finder v1.1 - About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //Display Information about the tool (Help - Description)
        void descriptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the Description text the same way and shows it in one information box.
            string strDescText = "";
            strDescText = strDescText + "---------------------------------";
            strDescText = strDescText + Environment.NewLine;
            strDescText = strDescText + "TaldaLor SQL Server Instance Finder [Portable Edition]" + Environment.NewLine;
            strDescText = strDescText + "---------------------------------";
            strDescText = strDescText + Environment.NewLine;
            strDescText = strDescText + Environment.NewLine;
            strDescText = strDescText + "TaldaLor SQL Server Instance Finder v1.1 is a freeware" + Environment.NewLine;
            strDescText = strDescText + "tool developed by TaldaLor.com in order to simplify the" + Environment.NewLine;
            strDescText = strDescText + "process of discovering SQL Server instances installed on a" + Environment.NewLine;
            strDescText = strDescText + "specific machine (Localhost) or within the Local Area Network (LAN)." + Environment.NewLine + Environment.NewLine;
            strDescText = strDescText + "This is the portable edition of the tool and it does not require" + Environment.NewLine;
            strDescText = strDescText + "an installation.";
            
            MessageBox.Show(strDescText, "TaldaLor SQL Server Instance Finder v1.1 - Description", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reads the EULAAccepted value with "False" as the default, and compares its string form
        /// exactly with "True", so any other value, such as "true", shows the agreement again.
        /// </summary>
        void frmMain_Load(object sender, EventArgs e)
        {
            //Check if EULA is accepted and confirmed
            if (RegistryTools.GetRegistryKey("TaldaLor\\SQLServerInstanceFinderPortable", "EULAAccepted", "False").ToString() != "True")
            {
                //Show the EULA Form
                frmEULA frmEULAForm = new frmEULA();
                // Shown modally, so the code below runs only after the EULA form has closed and
                // set frmEULA.boolUserAccepted.
                frmEULAForm.ShowDialog();

                // Acceptance is saved so later launches skip the dialog; on refusal nothing is
                // saved and the application is asked to exit, so the agreement appears again on
                // the next launch.
                if (frmEULA.boolUserAccepted == true)
                {
                    //Update the registry!
                    RegistryTools.SaveRegistryKey("TaldaLor\\SQLServerInstanceFinderPortable", "EULAAccepted", "True");
                }

                else
                {
                    //Exit Application!
                    Application.Exit();
                }
            }
        }
	}
	/// <summary>
	/// Parameterless delegate matching clearText, so the worker can pass that method to Invoke.
	/// </summary>
	delegate void ClearTextCallback();
}
