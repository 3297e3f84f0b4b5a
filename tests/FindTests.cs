/*
 * Tests the instance search end to end. Each test builds a fresh machine from Browser answer lines
 * and plays the user's steps through FindThenRead. It then compares the instance text box and the
 * status bar with text built by Entry. The local scan lists only answers whose server is this
 * machine's name. The LAN scan lists every answer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SQLServerInstanceFinder.Tests
{
    public class FindTests
    {
        static readonly string Local = Environment.MachineName;

        /// <summary>
        /// Two answers: this machine's SQLEXPRESS, and DBHOST's default instance. The enumerator
        /// shown turns DBHOST's MSSQLSERVER into an empty InstanceName.
        /// </summary>
        static readonly string Answers =
            "ServerName;" + Local + ";InstanceName;SQLEXPRESS;IsClustered;No;Version;10.50.1600.1;tcp;1433;;\n" +
            "ServerName;DBHOST;InstanceName;MSSQLSERVER;IsClustered;No;Version;11.0.2100.60;tcp;1433;;\n";

        /// <summary>
        /// Builds one expected block: six labelled lines, each ending in Environment.NewLine, plus
        /// a blank line. Concatenated blocks then match the whole text box exactly.
        /// </summary>
        static string Entry(string full, string server, string instance, string version, string local, string clustered)
        {
            string nl = Environment.NewLine;
            return "Full Instance Name: " + full + nl + "Server Name: " + server + nl + "Instance Name: " + instance + nl +
                "Version: " + version + nl + "Is Local: " + local + nl + "Is Clustered: " + clustered + nl + nl;
        }

        /// <summary>
        /// The block expected for the first answer, whose version 10.50.1600.1 must show as SQL
        /// Server 2008 R2.
        /// </summary>
        static readonly string LocalEntry = Entry(Local + "\\SQLEXPRESS", Local, "SQLEXPRESS", "SQL Server 2008 R2", "Yes", "No");

        /// <summary>
        /// Controls.Find with true searches nested controls too, so the checkbox is found inside
        /// whatever container holds it.
        /// </summary>
        static readonly Func<bool> TickLAN = User.Do(main => ((CheckBox)main.Controls.Find("chkSearchLAN", true)[0]).Checked = true);

        /// <summary>Starts the program on a machine with these answers, agrees, takes the steps, then reads the
        /// found instances and the status bar and closes it.</summary>
        static string[] FindThenRead(string answers, params Func<bool>[] steps)
        {
            User.NewMachine(answers: answers);
            string[] seen = null;
            // Two extra slots: Agree comes first to pass the licence window, and the
            // read-and-close step comes last. For example, two steps give four entries.
            Func<bool>[] all = new Func<bool>[steps.Length + 2];
            all[0] = User.Agree;
            steps.CopyTo(all, 1);
            // Reading through Do happens on the window's thread with no dialog open. Closing the
            // main window ends Application.Run so that Run can return.
            all[all.Length - 1] = User.Do(main => { seen = new[] { User.Instances, User.Status }; main.Close(); });
            Assert.True(User.Run(all));
            return seen;
        }

        [Fact]
        public void SearchLocalMachineListsOnlyThisMachinesInstance()
        {
            // Find starts the scan, and ScanDone waits until the status shows the total.
            string[] seen = FindThenRead(Answers, User.Find, User.ScanDone);
            Assert.Equal(LocalEntry, seen[0]);
            Assert.Equal("Total SQL Server Instances Found: 1", seen[1]);
        }

        [Fact]
        public void SearchLANListsEveryAnswer()
        {
            // DBHOST comes after the local block. Its blank instance is shown as [Default], and it
            // is not local because its server differs from the machine name.
            string[] seen = FindThenRead(Answers, TickLAN, User.Find, User.ScanDone);
            Assert.Equal(LocalEntry + Entry("DBHOST", "DBHOST", "[Default]", "SQL Server 2012", "No", "No"), seen[0]);
            Assert.Equal("Total SQL Server Instances Found: 2", seen[1]);
        }

        [Fact]
        public void AScanRunsOneAtATimeAndTellsWhenItFails()
        {
            string[] seen = FindThenRead(Answers, User.Do(main =>
            {
                Button find = (Button)main.Controls["btnEnumerateSQLLocalServer"];
                // Two clicks in one step: the second comes while the first scan may still be
                // running. The test expects it to produce no duplicate entries.
                find.PerformClick();
                find.PerformClick();
            }), User.ScanDone, TickLAN, User.Find, () => User.Status == "Total SQL Server Instances Found: 2");
            // After the LAN scan the box holds each instance once, so the later scan replaced the
            // earlier text rather than adding to it.
            Assert.Equal(LocalEntry + Entry("DBHOST", "DBHOST", "[Default]", "SQL Server 2012", "No", "No"), seen[0]);

            // Browser answers that cannot be read, as from a network that fails.
            FileStream answers = null;
            // The answers file is held open with FileShare.None so that reading it during the scan
            // fails. The step then waits for a status starting with Error.
            seen = FindThenRead(Answers,
                User.Do(main => answers = File.Open(Environment.GetEnvironmentVariable("SQLBROWSER_ANSWERS"), FileMode.Open, FileAccess.Read, FileShare.None)),
                User.Find, () => User.Status.StartsWith("Error: "));
            // Released only after Run has returned, since the failing scan had to meet the locked
            // file.
            answers.Dispose();
            // A failed scan is expected to leave the instance box empty.
            Assert.Equal("", seen[0]);
        }

        [Fact]
        public void BothScansMapVersionsFlagsAndEmptyFields()
        {
            // The line with MSSQLSERVER followed by ;; splits into pairs whose last name is empty,
            // which matches no column. Its IsClustered and Version therefore stay null. The last
            // line has no ServerName, so its server is null.
            string answers =
                "ServerName;" + Local + ";InstanceName;A;IsClustered;Yes;Version;9.00.1399.06;;\n" +
                "ServerName;" + Local + ";InstanceName;B;IsClustered;No;Version;10.0.1600.22;;\n" +
                "ServerName;" + Local + ";InstanceName;C;IsClustered;No;Version;11.0.2100.60;;\n" +
                "ServerName;" + Local + ";InstanceName;D;IsClustered;No;Version;12.0.2000.8;;\n" +
                "ServerName;" + Local + ";InstanceName;MSSQLSERVER;;\n" +
                "InstanceName;E;IsClustered;No;Version;10.50.1600.1;;\n";
            // Expected version names: 9.00 gives 2005, 10.0 gives 2008, 11.0 gives 2012, and 12.0
            // is expected as [Unknown].
            string versions =
                Entry(Local + "\\A", Local, "A", "SQL Server 2005", "Yes", "Yes") +
                Entry(Local + "\\B", Local, "B", "SQL Server 2008", "Yes", "No") +
                Entry(Local + "\\C", Local, "C", "SQL Server 2012", "Yes", "No") +
                Entry(Local + "\\D", Local, "D", "[Unknown]", "Yes", "No");

            // SMO gives the default instance no instance name; the LAN scan names it [Default], keeps the
            // Browser's own Yes and No, and shows what an answer leaves out as [Unknown].
            string[] local = FindThenRead(answers, User.Find, User.ScanDone);
            // SmoApplication reads a null IsClustered as an empty string, so the flag is false and
            // shows as No. The E line has an empty server, is not local, and is left out.
            Assert.Equal(versions + Entry(Local, Local, "[Unknown]", "[Unknown]", "Yes", "No"), local[0]);

            string[] lan = FindThenRead(answers, TickLAN, User.Find, User.ScanDone);
            // The LAN scan reads the raw answers: the null flag shows as [Unknown], and E's full
            // name is a backslash followed by E.
            Assert.Equal(versions +
                Entry(Local, Local, "[Default]", "[Unknown]", "Yes", "[Unknown]") +
                Entry("\\E", "[Unknown]", "E", "SQL Server 2008 R2", "No", "No"), lan[0]);
        }
    }
}
