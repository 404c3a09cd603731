/*
 * Test classes derive from this base and drive MainForm only by control names. SaveProfile writes
 * the settings the form loads and OpenForm shows the form. Click and RunBackup press buttons, and
 * WaitUntil pumps Windows Forms events until a condition holds. Parallel runs are turned off
 * because PATH, XDG_CONFIG_HOME, the static Settings and the backup folders on Drive are shared by
 * the whole process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZaldaTia.Tests
{
    /// <summary>
    /// Each test works in its own temporary folder, with the application-data folder pointed into
    /// it so the user's settings and history stay untouched, and with the stand-ins of stubs/ on
    /// PATH. Backups go to the drive that holds the temporary folder; those made during the test
    /// are deleted afterwards.
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        /// <summary>
        /// Backups go to the root of the drive that holds the temp folder, so no other drive is
        /// needed.
        /// </summary>
        protected static readonly string Drive = Path.GetPathRoot(Path.GetTempPath());
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "zaldatia-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set one second before construction, so that Dispose still treats a backup folder stamped
        /// slightly early as this test's and removes it.
        /// </summary>
        private readonly DateTime startedAt = DateTime.Now.AddSeconds(-1);
        private readonly List<Form> forms = new List<Form>();

        static FormTestBase()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test output folder to the first ancestor that contains stubs. If
            // there is none, Parent ends up null and the type initializer throws.
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
            {
                folder = folder.Parent;
            }

            // Runs once per process, putting stubs ahead of every other PATH entry for all tests.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(folder.FullName, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        protected FormTestBase()
        {
            Directory.CreateDirectory(Root);
            // Points the configuration folder into Root, so settings and history.xml are read and
            // written there.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            // Work the form posts back to its thread runs when WaitUntil, Click or OpenForm pump
            // messages with Application.DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Makes Root\name with the given files, each holding its own relative path.
        /// </summary>
        protected string MakeFolder(string name, params string[] files)
        {
            var folder = Path.Combine(Root, name);
            Directory.CreateDirectory(folder);
            foreach (var file in files)
            {
                var path = Path.Combine(folder, file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // The file's content is its relative path, and the validation test uses that to
                // predict byte counts.
                File.WriteAllText(path, file);
            }

            return folder;
        }

        protected static void SaveProfile(BackupProfile profile)
        {
            // Sets DefaultDrive, then replaces all stored profiles with this one as the active
            // profile and saves, so a form opened afterwards loads it from disk.
            profile.DefaultDrive = Drive;
            Settings.SetProfiles(new List<BackupProfile> { profile }, profile.Name);
            Settings.Save();
        }

        protected MainForm OpenForm()
        {
            var form = new MainForm();
            // Tracked so Dispose can close it. DoEvents lets the load handlers run before the test
            // reads any control.
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Get<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single throws if the name matches no control or more
            // than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static void Click(Form form, string buttonName)
        {
            Get<Button>(form, buttonName).PerformClick();
            Application.DoEvents();
        }

        protected static string LogText(Form form)
        {
            return Get<TextBox>(form, "logBox").Text;
        }

        protected static void WaitUntil(Func<bool> condition)
        {
            // Polls every 20 ms while pumping events, and fails the test with "Timed out." after
            // 60 seconds.
            var deadline = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "Timed out.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Clicks "Spustit zálohu", pumps events until the run has ended and gives the newest
        /// history entry.
        /// </summary>
        protected Engines.BackupHistoryEntry RunBackup(Form form)
        {
            var start = Get<Button>(form, "startButton");
            start.PerformClick();
            // The start button stays disabled while a run lasts. When a run is refused the button
            // is enabled again at once, and GetLatest gives whatever was recorded before, which is
            // null in a fresh configuration folder.
            WaitUntil(() => start.Enabled);
            return new Engines.BackupHistoryStore().GetLatest();
        }

        protected static void RunTool(string fileName, params string[] arguments)
        {
            // Each argument is wrapped in double quotes so paths with spaces stay whole. The exit
            // code is not checked.
            Process.Start(fileName, string.Join(" ", arguments.Select(argument => "\"" + argument + "\""))).WaitForExit();
        }

        protected static string Sha256(string file)
        {
            using (var sha256 = SHA256.Create())
            {
                // Lowercase hex with no dashes, the form used in hashes.txt.
                return BitConverter.ToString(sha256.ComputeHash(File.ReadAllBytes(file))).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        public void Dispose()
        {
            forms.ForEach(form => form.Dispose());
            // Removes only the Zaloha_ folders last written since startedAt, together with the zip
            // beside each one. File.Delete does not throw when no zip exists.
            foreach (var backup in Directory.GetDirectories(Drive, "Zaloha_*").Where(folder => Directory.GetLastWriteTime(folder) >= startedAt))
            {
                Directory.Delete(backup, true);
                File.Delete(backup + ".zip");
            }

            Directory.Delete(Root, true);
        }
    }
}
