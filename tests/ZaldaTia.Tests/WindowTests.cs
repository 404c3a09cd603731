/*
 * Drives MainForm through its controls to check what it shows and stores. It covers the backup
 * view filled from the active profile and the fallbacks when settings and history cannot be
 * parsed. It also covers switching between the three views, the light and dark themes, and
 * creating, deleting and resetting profiles. Persistence is checked by opening a second form,
 * which loads the settings again from the redirected configuration folder, and by reading the
 * static Settings directly.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZaldaTia.Tests
{
    public class WindowTests : FormTestBase
    {
        [Fact]
        public void Start_FillsTheBackupViewFromTheActiveProfile()
        {
            var data = MakeFolder("data", "a.txt");
            // The second folder does not exist, so only data may reach the folder list.
            SaveProfile(new BackupProfile { Name = "Práce", Folders = { data, Path.Combine(Root, "missing") }, CreateZipArchive = true });

            var form = OpenForm();

            Assert.Equal(new[] { data }, Get<ListBox>(form, "folderList").Items.Cast<string>());
            Assert.Equal(Drive, Get<ComboBox>(form, "driveBox").SelectedItem);
            Assert.True(Get<CheckBox>(form, "zipCheckBox").Checked);
            // The log names each loaded folder and the loaded drive.
            Assert.Contains("Loaded default folder: " + data, LogText(form));
            Assert.Contains("Loaded default drive: " + Drive, LogText(form));
        }

        [Fact]
        public void Start_WithUnreadableSettingsAndHistory_UsesDefaults()
        {
            var settingsFile = Settings.DefaultSettingsFilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(settingsFile));
            // Both files hold text that is not valid XML, and history.xml is placed beside the
            // settings file.
            File.WriteAllText(settingsFile, "<broken");
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(settingsFile), "history.xml"), "<broken");

            var form = OpenForm();

            // The form still opens, with one default profile whose retry count and wait are both
            // 1, and with the label showing that no backup is recorded.
            var profile = Assert.Single(Settings.Profiles);
            Assert.Equal(new[] { profile.Name }, Get<ComboBox>(form, "profileBox").Items.Cast<string>());
            Assert.Equal(1, profile.RetryCount);
            Assert.Equal(1, profile.WaitSeconds);
            Assert.Equal("Poslední záloha: zatím žádná", Get<Label>(form, "lastBackupLabel").Text);
        }

        [Fact]
        public void MenuButtons_SwitchTheViews()
        {
            var form = OpenForm();
            var views = new[] { "backupPanel", "settingsPanel", "aboutPanel" };

            // After each click exactly one of the three panels is visible, the one belonging to
            // that button, and switching back to the backup view works too.
            foreach (var (button, view) in new[] { ("menuSettingsButton", "settingsPanel"), ("menuAboutButton", "aboutPanel"), ("menuBackupButton", "backupPanel") })
            {
                Click(form, button);
                Assert.Equal(new[] { view }, views.Where(name => Get<Controls.ModernPanel>(form, name).Visible));
            }
        }

        [Fact]
        public void ThemeSwitch_GivesLightThenDarkAgain_WithReadableText()
        {
            var form = OpenForm();
            var themeSwitch = Get<CheckBox>(form, "themeSwitchCheckBox");
            var card = Get<Controls.ModernPanel>(form, "heroPanel");
            var title = Get<Label>(form, "heroTitleLabel");
            var logBox = Get<TextBox>(form, "logBox");
            // Theme.GradientStart is static, so its dark value is captured before switching, to
            // compare against later.
            var darkGradient = Themes.Theme.GradientStart;
            var darkCard = card.FillColor;

            Assert.False(themeSwitch.Checked);
            // The window opens in the dark theme with the switch off.
            Assert.True(darkCard.GetBrightness() < 0.5);
            foreach (var light in new[] { true, false })
            {
                themeSwitch.Checked = light;

                Assert.Equal(light, card.FillColor.GetBrightness() > 0.5);
                Assert.Equal(light, Themes.Theme.GradientStart != darkGradient);
                // In both themes, text must differ in brightness from its background by more than
                // half the scale, for the hero title on its card and for the log box.
                Assert.True(System.Math.Abs(title.ForeColor.GetBrightness() - card.FillColor.GetBrightness()) > 0.5);
                Assert.True(System.Math.Abs(logBox.ForeColor.GetBrightness() - logBox.BackColor.GetBrightness()) > 0.5);
                // The backup panel keeps a transparent fill in either theme.
                Assert.Equal(Color.Transparent, Get<Controls.ModernPanel>(form, "backupPanel").FillColor);
            }

            // Switching back restores exactly the original dark card colour.
            Assert.Equal(darkCard, card.FillColor);
        }

        [Fact]
        public void NewProfile_IsSavedBesideTheSelectedOne_AndLastsAcrossRestart()
        {
            var data = MakeFolder("data");
            SaveProfile(new BackupProfile { Name = "Domov", Folders = { data }, RetryCount = 1, WaitSeconds = 1 });
            var form = OpenForm();
            Click(form, "menuSettingsButton");

            Click(form, "newProfileButton");
            // A new profile starts with a default name. After restart it shows the folders and
            // drive of Domov, the profile that was selected when it was made.
            Assert.Equal("Nový profil", Get<TextBox>(form, "profileNameBox").Text);
            Get<TextBox>(form, "profileNameBox").Text = "Archiv";
            Get<CheckBox>(form, "defaultZipCheckBox").Checked = true;
            Get<CheckBox>(form, "mirrorModeCheckBox").Checked = true;
            Get<NumericUpDown>(form, "retryCountInput").Value = 3;
            Get<NumericUpDown>(form, "waitSecondsInput").Value = 4;
            // The exclusions are typed separated by semicolons, with spaces, an empty entry and a
            // differently cased duplicate.
            Get<TextBox>(form, "excludedDirsTextBox").Text = "cache; tmp;;Cache";
            Get<TextBox>(form, "excludedFilesTextBox").Text = "*.bak";
            Click(form, "saveSettingsButton");

            var restarted = OpenForm();
            var profileBox = Get<ComboBox>(restarted, "profileBox");
            // The new profile is listed after Domov and is still selected on the next start.
            Assert.Equal(new[] { "Domov", "Archiv" }, profileBox.Items.Cast<string>());
            Assert.Equal("Archiv", profileBox.SelectedItem);
            Assert.Equal(new[] { data }, Get<ListBox>(restarted, "settingsFoldersList").Items.Cast<string>());
            Assert.Equal(Drive, Get<ComboBox>(restarted, "defaultDriveBox").SelectedItem);
            Assert.True(Get<CheckBox>(restarted, "defaultZipCheckBox").Checked);
            Assert.True(Get<CheckBox>(restarted, "mirrorModeCheckBox").Checked);
            Assert.Equal(3, Get<NumericUpDown>(restarted, "retryCountInput").Value);
            Assert.Equal(4, Get<NumericUpDown>(restarted, "waitSecondsInput").Value);
            // Saving trimmed the entries, dropped the empty one, and dropped Cache as a duplicate
            // of cache regardless of case, then joined the rest with "; ".
            Assert.Equal("cache; tmp", Get<TextBox>(restarted, "excludedDirsTextBox").Text);
            Assert.Equal("*.bak", Get<TextBox>(restarted, "excludedFilesTextBox").Text);

            // Selecting another profile reloads the editor fields from that profile.
            profileBox.SelectedItem = "Domov";
            Assert.Equal("Domov", Get<TextBox>(restarted, "profileNameBox").Text);
            Assert.False(Get<CheckBox>(restarted, "mirrorModeCheckBox").Checked);
            Assert.Equal(1, Get<NumericUpDown>(restarted, "retryCountInput").Value);
        }

        [Fact]
        public void DeleteRefusalsAndReset_LastAcrossRestart()
        {
            var data = MakeFolder("data");
            SaveProfile(new BackupProfile { Name = "Domov", Folders = { data } });
            // A second profile is added straight to the static Settings and saved, giving two
            // profiles on disk.
            Settings.Profiles.Add(new BackupProfile { Name = "Archiv", Folders = { data }, DefaultDrive = Drive });
            Settings.Save();
            var form = OpenForm();
            Click(form, "menuSettingsButton");
            var status = Get<Label>(form, "settingsStatusLabel");

            Get<ComboBox>(form, "profileBox").SelectedItem = "Archiv";
            Click(form, "deleteProfileButton");
            Assert.Equal("Profil byl smazán.", status.Text);
            // A freshly opened form shows only Domov, so the deletion was saved at once.
            Assert.Equal(new[] { "Domov" }, Get<ComboBox>(OpenForm(), "profileBox").Items.Cast<string>());

            // The one remaining profile cannot be deleted.
            Click(form, "deleteProfileButton");
            Assert.Equal("Poslední profil nelze smazat.", status.Text);

            // A name of only spaces is refused, and the stored profile keeps its name.
            Get<TextBox>(form, "profileNameBox").Text = "  ";
            Click(form, "saveSettingsButton");
            Assert.Equal("Zadej název profilu.", status.Text);
            Assert.Equal("Domov", Assert.Single(Settings.Profiles).Name);

            // Reset leaves one default profile, not named Domov, with retry count 1. It is checked
            // after a new form has reloaded the settings, which shows the reset was saved.
            Click(form, "resetSettingsButton");
            OpenForm();
            var profile = Assert.Single(Settings.Profiles);
            Assert.NotEqual("Domov", profile.Name);
            Assert.Equal(1, profile.RetryCount);
        }
    }
}
