using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SQLServerInstanceFinder.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does and plays a user's steps in its windows. A Timer started
    /// before Application.Run ticks inside every modal loop too; each tick tries the next step until it acts.
    /// Mono does not fire a tick inside the last one, so a step posts its click: the dialog that the click
    /// opens runs its loop after the tick.
    /// </summary>
    static class User
    {
        public const string AppKey = @"Software\TaldaLor\SQLServerInstanceFinderPortable";

        /// <summary>
        /// A working folder of the test's own: the SMO file that Find checks for, the SQL Server Browser
        /// answers and the SQLBrowser service state; the licence agreement not accepted.
        /// </summary>
        public static void NewMachine(bool smo = true, string answers = "", string sqlBrowser = null)
        {
            string folder = Path.Combine(Path.GetTempPath(), "finder-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            if (smo)
                File.WriteAllText(@"C:\Program Files\Microsoft SQL Server\110\SDK\Assemblies\Microsoft.SqlServer.Smo.dll", "");
            File.WriteAllText("answers.txt", answers);
            Environment.SetEnvironmentVariable("SQLBROWSER_ANSWERS", Path.Combine(folder, "answers.txt"));
            if (sqlBrowser != null)
                File.WriteAllText("SQLBrowser", sqlBrowser);
            Environment.SetEnvironmentVariable("SERVICE_STATES", folder);
            Registry.CurrentUser.CreateSubKey(AppKey).DeleteValue("EULAAccepted", false);
        }

        /// <summary>True when every step was taken and the program ended by itself within 30 seconds.</summary>
        public static bool Run(params Func<bool>[] steps)
        {
            int next = 0;
            bool timedOut = false;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > deadline && !timedOut)
                {
                    timedOut = true;
                    foreach (Form form in Windows.Reverse())
                        form.Close();
                }
                else if (next < steps.Length && !timedOut && steps[next]())
                {
                    next++;
                }
            };
            thrown = null;
            timer.Start();
            // A window touched from another thread fails, as it does under a debugger on Windows.
            Control.CheckForIllegalCrossThreadCalls = true;
            Main = new frmMain();
            Application.Run(Main);
            timer.Stop();
            Assert.Null(thrown);
            return next == steps.Length && !timedOut;
        }

        /// <summary>What an action on the main window threw; it closes the program and fails the run.</summary>
        static Exception thrown;

        /// <summary>The main window of the running program.</summary>
        public static frmMain Main;

        /// <summary>The program's open windows; under Mono a main window that Load closed stays listed, disposed.</summary>
        static Form[] Windows
        {
            get { return Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed).ToArray(); }
        }

        public static string Status
        {
            get { return ((StatusStrip)Main.Controls["statusBar"]).Items[0].Text; }
        }

        public static string Instances
        {
            get { return Main.Controls["txtSQLInstancesFound"].Text; }
        }

        /// <summary>Acts on the main window once it is shown and no dialog is open over it.</summary>
        public static Func<bool> Do(Action<frmMain> act)
        {
            return () =>
            {
                if (Main == null || !Main.Visible || Windows.Any(f => f.Modal))
                    return false;
                frmMain main = Main;
                main.BeginInvoke(new Action(() =>
                {
                    try { act(main); }
                    catch (Exception ex) { thrown = ex; main.Close(); }
                }));
                return true;
            };
        }

        public static Func<bool> Click(string control)
        {
            return Do(main => ((Button)main.Controls[control]).PerformClick());
        }

        public static Func<bool> Menu(string menu, string item)
        {
            return Do(main => ((ToolStripMenuItem)main.MainMenuStrip.Items[menu]).DropDownItems[item].PerformClick());
        }

        /// <summary>Clicks the button in the open window of that title or type name (a message box shows its caption,
        /// the save dialog is a DialogForm).</summary>
        public static Func<bool> Answer(string window, string button)
        {
            return () =>
            {
                Form form = Windows.LastOrDefault(f => f.Text == window || f.GetType().Name == window);
                Button target = form == null ? null : new[] { form.AcceptButton as Button }.Concat(form.Controls.OfType<Button>())
                    .FirstOrDefault(b => b != null && b.Text.Replace("&", "") == button);
                if (target == null)
                    return false;
                target.BeginInvoke(new Action(target.PerformClick));
                return true;
            };
        }

        public static readonly Func<bool> Agree = Answer("frmEULA", "Agree");

        public static readonly Func<bool> Find = Click("btnEnumerateSQLLocalServer");

        public static readonly Func<bool> ScanDone = () => Status.StartsWith("Total SQL Server Instances Found");
    }
}
