/*
 * Checks the last-backup panel after a real run of a profile named Domov. It covers the label text
 * and report.txt, the same label after reopening, the three open buttons, and hash verification of
 * the finished backup. BackUp performs the run and hands back the form and the destination folder
 * the panel should refer to.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZaldaTia.Tests
{
    public class LastBackupPanelTests : FormTestBase
    {
        private MainForm BackUp(out string backup)
        {
            var docs = MakeFolder("docs", "a.txt", Path.Combine("sub", "b.txt"));
            SaveProfile(new BackupProfile { Name = "Domov", Folders = { docs } });
            var form = OpenForm();
            backup = RunBackup(form).DestinationFolder;
            return form;
        }

        [Fact]
        public void Panel_ShowsTheLastBackup_AndAgainAfterRestart()
        {
            var form = BackUp(out var backup);

            // The label holds lines separated by \r\n, with the status first and the profile name
            // last. A newly opened form must rebuild the same text from saved history.
            var label = Get<Label>(form, "lastBackupLabel").Text;
            Assert.StartsWith("Poslední záloha: Succeeded\r\n", label);
            Assert.EndsWith("\r\nDomov", label);
            var report = File.ReadAllText(Path.Combine(backup, "report.txt"));
            Assert.Contains("Status: Succeeded", report);
            Assert.Contains("Profile: Domov", report);
            Assert.Equal(label, Get<Label>(OpenForm(), "lastBackupLabel").Text);
        }

        [Fact]
        public void OpenButtons_StartTheFolderAndFileViewers()
        {
            var form = BackUp(out var backup);
            // Recording viewers stand in front of the stubs so the test can see what was opened.
            var viewers = MakeFolder("viewers");
            var opened = Path.Combine(Root, "opened.txt");
            foreach (var viewer in new[] { "explorer.exe", "notepad.exe" })
            {
                // Each script appends its own file name and its first argument as one line to
                // opened.txt, and chmod makes it runnable.
                File.WriteAllText(Path.Combine(viewers, viewer), "#!/bin/sh\necho \"$(basename \"$0\") $1\" >> '" + opened + "'\n");
                RunTool("chmod", "+x", Path.Combine(viewers, viewer));
            }

            var path = Environment.GetEnvironmentVariable("PATH");
            // Putting the scripts first on PATH makes them found ahead of the stubs. The old PATH
            // is restored in finally, so later tests see it unchanged.
            Environment.SetEnvironmentVariable("PATH", viewers + Path.PathSeparator + path);
            try
            {
                Click(form, "openLastBackupButton");
                Click(form, "openLastLogButton");
                Click(form, "openLastReportButton");
                // The viewers start as separate processes, so the test waits for three lines and
                // then compares them sorted, since they may arrive in any order.
                WaitUntil(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }

            var expected = new[] { "explorer.exe " + backup, "notepad.exe " + Path.Combine(backup, "backup.log"), "notepad.exe " + Path.Combine(backup, "report.txt") };
            Assert.Equal(expected.OrderBy(line => line), File.ReadAllLines(opened).OrderBy(line => line));
        }

        [Fact]
        public void Verify_PassesOnAnUntouchedBackup_AndNamesMissingAndChangedFiles()
        {
            var form = BackUp(out var backup);
            // hashes.txt has one line per file, so its line count is the number verification
            // should report.
            var listed = File.ReadAllLines(Path.Combine(backup, "hashes.txt")).Length;

            Click(form, "verifyLastBackupButton");
            Assert.Contains("HASH VERIFY OK: " + listed + " files checked.", LogText(form));

            // Appending text changes a.txt's hash, and deleting b.txt makes it missing. Both are
            // reported by paths relative to the backup folder.
            File.AppendAllText(Path.Combine(backup, "docs", "a.txt"), "changed");
            File.Delete(Path.Combine(backup, "docs", "sub", "b.txt"));
            Click(form, "verifyLastBackupButton");

            Assert.Contains("HASH VERIFY FAILED: checked " + listed + ", missing 1, changed 1, errors 0.", LogText(form));
            Assert.Contains("Missing: " + Path.Combine("docs", "sub", "b.txt"), LogText(form));
            Assert.Contains("Changed: " + Path.Combine("docs", "a.txt"), LogText(form));
        }
    }
}
