/*
 * Drives the main window's other paths: missing SMO, a stopped SQL Browser, the two scope
 * checkboxes, exporting to a text file, the Help boxes and both ways to exit. Each test starts
 * from User.NewMachine and plays its steps through User.Run. The status text, the instance box and
 * the files left in the working folder show what happened.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SQLServerInstanceFinder.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// One answer from this machine, so a successful scan finds exactly one instance.
        /// </summary>
        static readonly string Answers = "ServerName;" + Environment.MachineName + ";InstanceName;SQLEXPRESS;IsClustered;No;Version;10.50.1600.1;;\n";

        [Fact]
        public void WithoutSMOFindOpensTheErrorFormAndRunsNoScan()
        {
            // With smo false, the SMO assembly file that Find checks for is not written.
            User.NewMachine(smo: false, answers: Answers);
            string status = null;
            Assert.True(User.Run(User.Agree, User.Find, User.Answer("frmErrorSMO", "Close"),
                User.Do(main => { status = User.Status + User.Instances; main.Close(); })));
            // Status plus instance text is only the welcome message: the status is unchanged and
            // the box is empty, so no scan ran.
            Assert.Equal("Welcome to TaldaLor SQL Server Instance Finder v1.0!", status);
        }

        [Fact]
        public void AStoppedSQLBrowserIsStartedOnYesAndLeftOnNo()
        {
            // Writes Stopped into the SQLBrowser file, which ServiceController reads as the
            // service state.
            User.NewMachine(answers: Answers, sqlBrowser: "Stopped");
            string status = null;
            // Yes is expected to start the service and then show a notice needing OK. Start writes
            // Running into the state file.
            Assert.True(User.Run(User.Agree, User.Find, User.Answer("Error Message", "Yes"), User.Answer("SQL Server Browser Service", "OK"),
                User.ScanDone, User.Do(main => { status = User.Status; main.Close(); })));
            Assert.Equal("Running", File.ReadAllText("SQLBrowser"));
            Assert.Equal("Total SQL Server Instances Found: 1", status);

            // A fresh machine: No leaves the file at Stopped, and with no scan the status keeps
            // its welcome text.
            User.NewMachine(answers: Answers, sqlBrowser: "Stopped");
            Assert.True(User.Run(User.Agree, User.Find, User.Answer("Error Message", "No"),
                User.Do(main => { status = User.Status; main.Close(); })));
            Assert.Equal("Stopped", File.ReadAllText("SQLBrowser"));
            Assert.Equal("Welcome to TaldaLor SQL Server Instance Finder v1.0!", status);
        }

        [Fact]
        public void ExactlyOneScopeOfSearchStaysTicked()
        {
            User.NewMachine();
            string seen = "";
            Assert.True(User.Run(User.Agree, User.Do(main =>
            {
                CheckBox local = (CheckBox)main.Controls.Find("chkSearchLocalhost", true)[0];
                CheckBox lan = (CheckBox)main.Controls.Find("chkSearchLAN", true)[0];
                // Each look adds L or a dash for the local box, then N or a dash for the LAN box.
                Action look = () => seen += (local.Checked ? "L" : "-") + (lan.Checked ? "N " : "- ");
                local.Checked = false;
                look();
                lan.Checked = true;
                look();
                lan.Checked = false;
                look();
                local.Checked = true;
                look();
                main.Close();
            })));
            // Unticking the only ticked box is undone (L-). Ticking the other box unticks the
            // first (-N). Unticking LAN is undone (-N). Ticking local unticks LAN (L-).
            Assert.Equal("L- -N -N L- ", seen);
        }

        [Fact]
        public void ExportWritesTheListedInstancesOrSaysThereIsNothing()
        {
            User.NewMachine(answers: Answers);
            string file = Path.GetFullPath("list.txt");
            string[] seen = null;
            // The private dlgSaveFile is reached by reflection to preset its FileName, so Save in
            // the dialog writes list.txt in the working folder.
            Assert.True(User.Run(User.Agree, User.Find, User.ScanDone,
                User.Do(main => ((SaveFileDialog)typeof(frmMain).GetField("dlgSaveFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).FileName = file),
                User.Click("btnExportToTextFile"),
                User.Answer("DialogForm", "Save"),
                User.Answer("Export Successful!", "OK"),
                User.Do(main => { seen = new[] { User.Instances, User.Status }; main.Close(); })));
            // The file holds exactly the text the box lists.
            Assert.Equal(seen[0], File.ReadAllText(file));
            Assert.Equal("Contents successfully exported to: " + file, seen[1]);

            User.NewMachine(answers: Answers);
            // Exporting before any scan is expected to show an error box and write no file.
            Assert.True(User.Run(User.Agree, User.Click("btnExportToTextFile"), User.Answer("Error Message", "OK"), User.Do(main => main.Close())));
            Assert.False(File.Exists("list.txt"));
        }

        [Fact]
        public void HelpShowsTheDescriptionAndAbout()
        {
            User.NewMachine();
            // Each Help item opens a message box, which Answer finds by its caption.
            Assert.True(User.Run(User.Agree,
                User.Menu("helpToolStripMenuItem", "descriptionToolStripMenuItem"),
                User.Answer("TaldaLor SQL Server Instance Finder v1.1 - Description", "OK"),
                User.Menu("helpToolStripMenuItem", "aboutToolStripMenuItem"),
                User.Answer("TaldaLor SQL Server Instance Finder v1.1 - About", "OK"),
                User.Do(main => main.Close())));
        }

        [Fact]
        public void ExitButtonAndFileExitEndTheProgram()
        {
            User.NewMachine();
            Assert.True(User.Run(User.Agree, User.Click("btnExit")));
            // No licence window appears this time because agreement is stored in the registry. Run
            // is true only if the exit ends the program by itself.
            Assert.True(User.Run(User.Menu("fileToolStripMenuItem", "exitToolStripMenuItem")));
        }
    }
}
