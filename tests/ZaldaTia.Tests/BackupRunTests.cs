/*
 * Runs whole backups through the main window and checks what lands on the destination drive: the
 * copied trees, the robocopy options written to backup.log, hashes.txt, report.txt, the zip
 * archive and the status label. Each test saves one profile, opens the form and calls RunBackup.
 * RunBackup clicks start, waits until the start button is enabled again, and reads the destination
 * from the newest history entry. Refused runs, dry runs, cancelling and a robocopy failure all go
 * through this same path, and each is checked through the log box text.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZaldaTia.Tests
{
    public class BackupRunTests : FormTestBase
    {
        /// <summary>
        /// Lists every file below folder as a path relative to it, sorted, or an empty array when
        /// the folder does not exist. For folder /tmp/x, the file /tmp/x/sub/b.txt becomes
        /// sub/b.txt; the +1 drops the separator.
        /// </summary>
        private static string[] FilesUnder(string folder)
        {
            return Directory.Exists(folder)
                ? Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(file => file.Substring(folder.Length + 1)).OrderBy(file => file).ToArray()
                : new string[0];
        }

        /// <summary>
        /// Gives only the part of the last-backup label before the first carriage return, so a
        /// label beginning "Poslední záloha: Succeeded\r\n" compares as "Poslední záloha:
        /// Succeeded".
        /// </summary>
        private static string Status(Form form)
        {
            return Get<Label>(form, "lastBackupLabel").Text.Split('\r')[0];
        }

        [Fact]
        public void Backup_CopiesBothSourcesWithoutExcludedFiles_AndHashesEveryCopy()
        {
            // The folder name holds a space, and skip.tmp matches the excluded pattern, so
            // skip.tmp must not reach the backup.
            var docs = MakeFolder("my docs", "a.txt", Path.Combine("sub", "b.txt"), "skip.tmp");
            var photos = MakeFolder("photos", Path.Combine("x", "y", "c.jpg"));
            SaveProfile(new BackupProfile { Name = "Test", Folders = { docs, photos }, ExcludedFiles = { "*.tmp" } });
            var form = OpenForm();

            var backup = RunBackup(form).DestinationFolder;

            Assert.Contains("BACKUP COMPLETED.", LogText(form));
            Assert.Equal(100, Get<ProgressBar>(form, "progressBar").Value);
            // Each source is copied into a subfolder named after its last path segment, and its
            // nested folders are kept.
            Assert.Equal(new[] { "a.txt", Path.Combine("sub", "b.txt") }, FilesUnder(Path.Combine(backup, "my docs")));
            Assert.Equal(new[] { Path.Combine("x", "y", "c.jpg") }, FilesUnder(Path.Combine(backup, "photos")));
            Assert.True(File.Exists(Path.Combine(backup, "backup.log")));
            var hashes = File.ReadAllLines(Path.Combine(backup, "hashes.txt"));
            // Every file in the backup except hashes.txt and report.txt, backup.log included, must
            // have a line in hashes.txt. A line is the hash, two spaces, then the relative path.
            // Both sides are sorted, so order does not matter.
            var copies = FilesUnder(backup).Where(file => file != "hashes.txt" && file != "report.txt").ToArray();
            Assert.Equal(copies.Select(file => Sha256(Path.Combine(backup, file)) + "  " + file).OrderBy(line => line), hashes.OrderBy(line => line));
        }

        [Fact]
        public void Start_WithNoFoldersOrAMissingOne_RunsNothing()
        {
            var docs = MakeFolder("docs", "a.txt");
            SaveProfile(new BackupProfile { Name = "Test", Folders = { docs } });
            var form = OpenForm();

            // The source is deleted after the form has loaded it, so the list still names it and
            // validation has to catch it. A null history entry means no run was recorded.
            Directory.Delete(docs, true);
            Assert.Null(RunBackup(form));
            Assert.Contains("VALIDATION ERROR: Source folder does not exist: " + docs, LogText(form));

            // Removing the only folder leaves the list empty, and that is refused with its own
            // message.
            Get<ListBox>(form, "folderList").SelectedIndex = 0;
            Click(form, "removeFolderButton");
            Assert.Null(RunBackup(form));
            Assert.Contains("ERROR: No folders selected.", LogText(form));
        }

        [Fact]
        public void Backup_WithZip_ArchivesTheBackupFiles()
        {
            var docs = MakeFolder("docs", "a.txt", Path.Combine("sub", "b.txt"));
            SaveProfile(new BackupProfile { Name = "Test", Folders = { docs }, CreateZipArchive = true });
            var form = OpenForm();

            var backup = RunBackup(form).DestinationFolder;

            using (var archive = ZipFile.OpenRead(backup + ".zip"))
            {
                var entries = archive.Entries.Select(entry => entry.FullName).ToList();
                // Entry names use forward slashes and keep the source subfolder, and hashes.txt
                // sits at the archive root, so the archive is built from the finished backup
                // folder.
                Assert.Contains("docs/a.txt", entries);
                Assert.Contains("docs/sub/b.txt", entries);
                Assert.Contains("hashes.txt", entries);
            }
        }

        [Fact]
        public void Simulation_CopiesHashesAndZipsNothing()
        {
            var docs = MakeFolder("docs", "a.txt");
            SaveProfile(new BackupProfile { Name = "Test", Folders = { docs }, CreateZipArchive = true });
            var form = OpenForm();
            // In a dry run the destination folder, backup.log and report.txt are still written,
            // but no source files, hashes.txt or zip. FilesUnder returns empty whether the docs
            // subfolder is missing or empty.
            Get<CheckBox>(form, "dryRunCheckBox").Checked = true;

            var backup = RunBackup(form).DestinationFolder;

            Assert.Contains("Simulation completed. No files were copied, hashed, or zipped.", LogText(form));
            Assert.Contains("a.txt", File.ReadAllText(Path.Combine(backup, "backup.log")));
            Assert.Empty(FilesUnder(Path.Combine(backup, "docs")));
            Assert.False(File.Exists(Path.Combine(backup, "hashes.txt")));
            Assert.False(File.Exists(backup + ".zip"));
            Assert.Equal("Poslední záloha: Simulated", Status(form));
            Assert.Contains("Status: Simulated", File.ReadAllText(Path.Combine(backup, "report.txt")));
        }

        [Fact]
        public void ProfileRobocopyOptions_ReachRobocopy()
        {
            var docs = MakeFolder("docs", "a.txt", "old.bak", Path.Combine("cache", "c.txt"));
            SaveProfile(new BackupProfile { Name = "Test", Folders = { docs }, UseMirror = true, RetryCount = 2, WaitSeconds = 0, ExcludedDirectories = { "cache" }, ExcludedFiles = { "*.bak" } });
            var form = OpenForm();

            var backup = RunBackup(form).DestinationFolder;

            // Robocopy writes its options on one header line of backup.log. Besides the profile's
            // /MIR, retry, wait and exclusions, that line must also carry the two system folders
            // that are excluded by default.
            var options = File.ReadAllLines(Path.Combine(backup, "backup.log")).Single(line => line.Contains("Options :"));
            foreach (var expected in new[] { "/MIR", "/R:2", "/W:0", "System Volume Information", "$Recycle.Bin", "cache", "/XF *.bak" })
            {
                Assert.Contains(expected, options);
            }

            Assert.Contains("BACKUP COMPLETED.", LogText(form));
            // Only a.txt arrives: old.bak falls under /XF and the cache folder under the directory
            // exclusion.
            Assert.Equal(new[] { "a.txt" }, FilesUnder(Path.Combine(backup, "docs")));
        }

        [Fact]
        public void Cancel_StopsRobocopy_AndTheNextRunStartsNormally()
        {
            var docs = MakeFolder("docs", "a.txt");
            var pipe = Path.Combine(docs, "pipe");
            // Copying a named pipe that nobody writes to blocks until robocopy is stopped.
            RunTool("mkfifo", pipe);
            SaveProfile(new BackupProfile { Name = "Test", Folders = { docs } });
            var form = OpenForm();
            var start = Get<Button>(form, "startButton");

            start.PerformClick();
            // Cancel is clicked only once the log shows the pipe path, so robocopy is known to be
            // stuck on it rather than not yet started.
            WaitUntil(() => LogText(form).Contains(pipe));
            Click(form, "cancelButton");
            WaitUntil(() => start.Enabled);

            Assert.Contains("BACKUP CANCELLED.", LogText(form));
            // A cancelled run must skip the hashing step that follows copying.
            Assert.DoesNotContain("Computing hashes", LogText(form));
            Assert.Equal("Poslední záloha: Cancelled", Status(form));

            File.Delete(pipe);
            RunBackup(form);
            // The log still holds the earlier BACKUP CANCELLED line, so only the last line
            // mentioning BACKUP is checked; it proves the second run completed.
            Assert.EndsWith("BACKUP COMPLETED.", LogText(form).Split('\n').Reverse().First(line => line.Contains("BACKUP")).Trim());
        }

        [Fact]
        public void FailedCopy_StopsTheRunWithRobocopysExitCode()
        {
            var broken = MakeFolder("broken");
            // A symbolic link to a missing target makes robocopy exit with code 8. The broken
            // folder is listed before docs, so docs must never be copied once the first source
            // fails.
            RunTool("ln", "-s", Path.Combine(Root, "nowhere"), Path.Combine(broken, "link"));
            var docs = MakeFolder("docs", "a.txt");
            SaveProfile(new BackupProfile { Name = "Test", Folders = { broken, docs } });
            var form = OpenForm();

            var backup = RunBackup(form).DestinationFolder;

            // The message names the source with a trailing backslash appended. A failed run still
            // writes report.txt and a history entry.
            Assert.Contains("BACKUP FAILED: Robocopy failed for " + broken + "\\ with exit code 8.", LogText(form));
            Assert.False(Directory.Exists(Path.Combine(backup, "docs")));
            Assert.Equal("Poslední záloha: Failed", Status(form));
            Assert.Contains("Status: Failed", File.ReadAllText(Path.Combine(backup, "report.txt")));
        }
    }
}
