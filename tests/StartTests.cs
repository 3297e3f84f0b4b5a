/*
 * Checks the licence agreement at start. Agree stores EULAAccepted as True under the user's key,
 * leaves EULA.rtf holding RTF text, and makes the next start skip the agreement. Decline ends the
 * program, storing nothing and writing no file.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace SQLServerInstanceFinder.Tests
{
    public class StartTests
    {
        [Fact]
        public void AgreeOpensTheMainWindowOnceAndDeclineEndsTheProgram()
        {
            User.NewMachine();
            string status = null;
            Assert.True(User.Run(User.Agree, User.Do(main => { status = User.Status; main.Close(); })));
            Assert.Equal("Welcome to TaldaLor SQL Server Instance Finder v1.0!", status);
            Assert.Equal("True", Registry.CurrentUser.OpenSubKey(User.AppKey).GetValue("EULAAccepted"));
            Assert.StartsWith(@"{\rtf1", File.ReadAllText("EULA.rtf"));

            // The second start shows no agreement: the main window opens at once.
            Assert.True(User.Run(User.Do(main => main.Close())));

            User.NewMachine();
            // Decline is the only step, so Run is true only if the program then ends by itself.
            Assert.True(User.Run(User.Answer("frmEULA", "Decline")));
            Assert.Null(Registry.CurrentUser.OpenSubKey(User.AppKey).GetValue("EULAAccepted"));
            Assert.False(File.Exists("EULA.rtf"));
        }
    }
}
