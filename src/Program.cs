/*
 * The main window of a Windows Forms backup tool, plus the entry point that starts it. The user
 * lists source folders and picks a destination drive; the start button builds a job from those
 * controls and the active profile, validates it, and passes it to a BackgroundWorker that runs
 * Robocopy once per source, then hashes and optionally zips the result. Progress and completion
 * come back to the UI thread, where completion writes a report and a history entry, and the
 * last-backup panel is refreshed from the newest entry. A second view edits profiles held by the
 * static Settings; every save, delete or reset writes Settings and reloads both views from it.
 * Cancellation uses worker.CancelAsync, the shared cancellationRequested flag, and the running
 * Robocopy engine together.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Threading;
using System.Reflection;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Linq;

namespace ZaldaTia
{
    // SEKCE: Controls - uživatelské rozhraní
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs Worker_DoWork off the UI thread; IsBusy is what the cancel button checks before
        /// doing anything.
        /// </summary>
        private readonly BackgroundWorker worker;
        /// <summary>
        /// Wraps logBox, so it can only be created after InitializeComponent has built that
        /// control.
        /// </summary>
        private readonly Engines.LogEngine log;
        /// <summary>
        /// Source of the last-backup panel and the four open/verify buttons, which all read its
        /// newest entry.
        /// </summary>
        private readonly Engines.BackupHistoryStore historyStore;
        /// <summary>
        /// Set just before RunWorkerAsync and read by SaveHistory in the completion handler; it
        /// keeps pointing at the last started job after that job ends.
        /// </summary>
        private Models.BackupJob currentJob;
        /// <summary>
        /// Start time recorded with currentJob; both the history entry and the report use it as
        /// StartedAt.
        /// </summary>
        private DateTime currentJobStartedAt;
        /// <summary>
        /// Set by the worker thread while it copies and cleared in its finally block; the cancel
        /// button reads it from the UI thread to stop the copy that is running.
        /// </summary>
        private Engines.RobocopyEngine activeRobocopyEngine;
        /// <summary>
        /// Written on the UI thread and polled by the worker next to CancellationPending. It is
        /// reset when a job starts and after a cancelled completion, and the completion handler
        /// treats it as a cancel even if the worker finished normally.
        /// </summary>
        private bool cancellationRequested;
        /// <summary>
        /// Container that owns fadeInTimer, so Dispose releases the timer with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // SEKCE: Panels
        private Controls.ModernPanel backupPanel;
        private Controls.ModernPanel heroPanel;
        private Controls.ModernPanel sourcePanel;
        private Controls.ModernPanel destinationPanel;
        private Controls.ModernPanel logPanel;

        // SEKCE: Controls
        private System.Windows.Forms.TextBox logBox;
        /// <summary>
        /// Sources of the next job, stored as plain path strings; PrepareJob copies them in list
        /// order.
        /// </summary>
        private System.Windows.Forms.ListBox folderList;
        private System.Windows.Forms.Button addFolderButton;
        private System.Windows.Forms.Button removeFolderButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Holds drive root names from DriveInfo.Name; selection is matched to
        /// Settings.DefaultDrive by string equality.
        /// </summary>
        private System.Windows.Forms.ComboBox driveBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.CheckBox zipCheckBox;
        private System.Windows.Forms.CheckBox dryRunCheckBox;
        /// <summary>
        /// Acts only when it becomes checked; unchecking leaves the folder list as it is.
        /// </summary>
        private System.Windows.Forms.CheckBox useDefaultFoldersCheckBox;
        private System.Windows.Forms.CheckBox useDefaultDriveCheckBox;

        private Panel topMenuPanel;
        private Controls.NeonButton menuBackupButton;
        private Controls.NeonButton menuSettingsButton;
        private Controls.NeonButton menuAboutButton;
        private CheckBox themeSwitchCheckBox;

        private System.Windows.Forms.Timer fadeInTimer;

        private Controls.ModernPanel settingsPanel;
        private Controls.ModernPanel aboutPanel;
        private Label settingsLabel;
        private Label settingsFoldersLabel;
        private Label settingsProfileLabel;
        private Label settingsDriveLabel;
        private Label settingsZipLabel;
        private Label robocopyOptionsLabel;
        private Label retryLabel;
        private Label waitLabel;
        private Label excludeDirsLabel;
        private Label excludeFilesLabel;
        private Label settingsStatusLabel;
        /// <summary>
        /// Editor copy of a profile's folders; nothing here reaches Settings until
        /// SaveSettingsFromEditor runs.
        /// </summary>
        private ListBox settingsFoldersList;
        /// <summary>
        /// Lists profile names; its selection fills the editor and also decides which stored
        /// profile a save replaces.
        /// </summary>
        private ComboBox profileBox;
        /// <summary>
        /// Name the profile is saved under; changing it while a profile is selected renames that
        /// profile on save.
        /// </summary>
        private TextBox profileNameBox;
        private Button newProfileButton;
        private Button deleteProfileButton;
        private Button addDefaultFolderButton;
        private Button removeDefaultFolderButton;
        private ComboBox defaultDriveBox;
        private CheckBox defaultZipCheckBox;
        private CheckBox mirrorModeCheckBox;
        /// <summary>
        /// Bounded by its Maximum, so profile values are clamped before being shown here.
        /// </summary>
        private NumericUpDown retryCountInput;
        private NumericUpDown waitSecondsInput;
        private TextBox excludedDirsTextBox;
        private TextBox excludedFilesTextBox;
        private Button saveSettingsButton;
        private Button resetSettingsButton;
        private Label aboutLabel;
        private Label brandLabel;
        private Label brandSubtitleLabel;
        private Label heroEyebrowLabel;
        private Label heroTitleLabel;
        private Label heroSubtitleLabel;
        private PictureBox heroImageBox;
        private Label sourceLabel;
        private Label sourceHintLabel;
        private Label destinationLabel;
        private Label destinationHintLabel;
        private Label logLabel;
        private Label logHintLabel;
        private Label lastBackupLabel;
        private Button openLastBackupButton;
        private Button openLastLogButton;
        private Button openLastReportButton;
        private Button verifyLastBackupButton;
        private Label progressLabel;

        /// <summary>
        /// Order matters: controls must exist before the log engine wraps logBox, and both drive
        /// boxes must be filled before the profile editor and LoadDefaults try to select a saved
        /// drive in them.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            ApplyExecutableIcon();
            LoadHeroImage();

            log = new Engines.LogEngine(logBox);
            historyStore = new Engines.BackupHistoryStore();
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += Worker_DoWork;
            worker.ProgressChanged += Worker_ProgressChanged;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            Themes.Theme.ApplyTheme(this);
            DoubleBuffered = true;

            // Loaded before the editor and main view are filled, since both read profiles,
            // folders, drive and ZIP choice from Settings.
            Settings.Load();
            LoadDrives();
            LoadSettingsEditor();

            LoadDefaults();

            UpdateInfoPanels();
            UpdateLastBackupPanel();

            // Starts fully transparent; each 15 ms tick adds 0.04, so about 25 ticks bring the
            // form to full opacity.
            Opacity = 0;
            fadeInTimer.Interval = 15;
            fadeInTimer.Tick += fadeInTimer_Tick;
            fadeInTimer.Start();
        }

        // SEKCE: Branding
        private void ApplyExecutableIcon()
        {
            // Any failure, including a null icon, leaves the form with its default icon.
            try
            {
                var icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                if (icon != null)
                {
                    Icon = icon;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks for the first image in an img folder beside the executable, then in an img folder
        /// two levels above it; with no image the picture box keeps its background colour.
        /// </summary>
        private void LoadHeroImage()
        {
            try
            {
                var imagePath = FindFirstImage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img"));
                if (imagePath == null)
                {
                    imagePath = FindFirstImage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "img"));
                }

                if (imagePath == null)
                {
                    return;
                }

                // Reading the bytes into memory first leaves the image file itself unlocked. The
                // memory stream stays open, because GDI+ reads from it for as long as the image lives.
                heroImageBox.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));
            }
            catch
            {
                // A failed load hides the box rather than leaving an empty frame.
                heroImageBox.Visible = false;
            }
        }

        /// <summary>
        /// Returns null when the folder is absent. Files from all four patterns are merged and
        /// sorted case-insensitively by full path, so a.png is chosen before B.jpg.
        /// </summary>
        private static string FindFirstImage(string folder)
        {
            var fullPath = Path.GetFullPath(folder);
            if (!Directory.Exists(fullPath))
            {
                return null;
            }

            return new[] { "*.png", "*.jpg", "*.jpeg", "*.bmp" }
                .SelectMany(pattern => Directory.GetFiles(fullPath, pattern))
                .OrderBy(path => path, StringComparer.OrdinalIgnoreCase)
                .FirstOrDefault();
        }

        // SEKCE: Navigace
        private void menuBackupButton_Click(object sender, EventArgs e) => ShowBackupView();
        /// <summary>
        /// The three menu buttons switch between three views that share one location; exactly one
        /// panel is visible after each call.
        /// </summary>
        private void menuSettingsButton_Click(object sender, EventArgs e) => ShowSettingsView();
        private void menuAboutButton_Click(object sender, EventArgs e) => ShowAboutView();

        /// <summary>
        /// The sidebar is brought to the front after the content panel so it stays above it in
        /// z-order; Invalidate repaints the form's gradient.
        /// </summary>
        private void ShowBackupView()
        {
            backupPanel.Visible = true;
            settingsPanel.Visible = false;
            aboutPanel.Visible = false;
            backupPanel.BringToFront();
            topMenuPanel.BringToFront();
            Invalidate();
        }

        private void ShowSettingsView()
        {
            backupPanel.Visible = false;
            settingsPanel.Visible = true;
            aboutPanel.Visible = false;
            settingsPanel.BringToFront();
            topMenuPanel.BringToFront();
            Invalidate();
        }

        private void ShowAboutView()
        {
            backupPanel.Visible = false;
            settingsPanel.Visible = false;
            aboutPanel.Visible = true;
            aboutPanel.BringToFront();
            topMenuPanel.BringToFront();
            Invalidate();
        }

        // SEKCE: Animace UI
        private void fadeInTimer_Tick(object sender, EventArgs e)
        {
            // Stops the timer once Opacity reaches 1, so the tick handler does nothing after the
            // fade.
            if (Opacity < 1)
                Opacity += 0.04;
            else
                fadeInTimer.Stop();
        }

        /// <summary>
        /// Flips the global theme, reapplies it to every control, and repaints children as well as
        /// the form.
        /// </summary>
        private void themeSwitchCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Themes.Theme.ToggleMode();
            Themes.Theme.ApplyTheme(this);
            Invalidate(true);
        }

        /// <summary>
        /// Paints the themed gradient over the whole client area, then a fixed 212-pixel green
        /// strip under the transparent sidebar panel, which has that same width.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Gradient pozadí celého formu
            var rect = new RectangleF(0, 0, ClientSize.Width, ClientSize.Height);
            using (var backgroundBrush = new LinearGradientBrush(rect, Themes.Theme.GradientStart, Themes.Theme.GradientEnd, 135f))
            {
                e.Graphics.FillRectangle(backgroundBrush, rect);
            }
            using (var sideBrush = new LinearGradientBrush(new Rectangle(0, 0, 212, ClientSize.Height), Color.FromArgb(4, 47, 46), Color.FromArgb(6, 95, 70), 90f))
            {
                e.Graphics.FillRectangle(sideBrush, new Rectangle(0, 0, 212, ClientSize.Height));
            }
            // Called last so child painting and Paint handlers draw over the gradient.
            base.OnPaint(e);
        }

        // SEKCE: Inicializace UI stavu
        private void LoadDrives()
        {
            // Only fixed and removable drives are offered; both combo boxes get the same list so a
            // saved default drive can be matched in either.
            foreach (var drive in System.IO.DriveInfo.GetDrives())
            {
                if (drive.DriveType == System.IO.DriveType.Fixed ||
                    drive.DriveType == System.IO.DriveType.Removable)
                {
                    driveBox.Items.Add(drive.Name);
                    defaultDriveBox.Items.Add(drive.Name);
                }
            }
        }

        /// <summary>
        /// Rebuilds the main view from Settings after start, save, delete and reset; clearing first
        /// stops repeated calls from duplicating folders.
        /// </summary>
        private void LoadDefaults()
        {
            folderList.Items.Clear();
            foreach (string folder in Settings.DefaultFolders)
            {
                // Saved folders that no longer exist are skipped without a log line.
                if (System.IO.Directory.Exists(folder))
                {
                    folderList.Items.Add(folder);
                    log.Write("Loaded default folder: " + folder);
                }
            }

            // The saved drive is selected only if it is still in the list; otherwise the current
            // selection is kept.
            if (Settings.DefaultDrive != null && driveBox.Items.Contains(Settings.DefaultDrive))
            {
                driveBox.SelectedItem = Settings.DefaultDrive;
                log.Write("Loaded default drive: " + Settings.DefaultDrive);
            }

            zipCheckBox.Checked = Settings.DefaultZipEnabled;
        }

        private void LoadSettingsEditor()
        {
            // The handler is detached while items are cleared and reselected, so the editor is
            // loaded once at the end rather than for each change.
            profileBox.SelectedIndexChanged -= profileBox_SelectedIndexChanged;
            profileBox.Items.Clear();
            foreach (var profile in Settings.Profiles)
            {
                profileBox.Items.Add(profile.Name);
            }

            // Falls back to the first profile when the active name is not in the list; with no
            // profiles nothing is selected.
            if (profileBox.Items.Contains(Settings.ActiveProfileName))
            {
                profileBox.SelectedItem = Settings.ActiveProfileName;
            }
            else if (profileBox.Items.Count > 0)
            {
                profileBox.SelectedIndex = 0;
            }

            profileBox.SelectedIndexChanged += profileBox_SelectedIndexChanged;

            LoadSelectedProfileIntoEditor();
        }

        /// <summary>
        /// Fills every editor field from the selected profile, falling back to the first stored
        /// profile when the selection matches none.
        /// </summary>
        private void LoadSelectedProfileIntoEditor()
        {
            var selectedName = profileBox.SelectedItem?.ToString();
            var selectedProfile = Settings.Profiles.FirstOrDefault(profile => profile.Name == selectedName)
                ?? Settings.Profiles.FirstOrDefault();

            settingsFoldersList.Items.Clear();
            // With no profiles at all only the folder list is cleared; the other fields keep their
            // previous values.
            if (selectedProfile == null)
            {
                return;
            }

            profileNameBox.Text = selectedProfile.Name;

            foreach (string folder in selectedProfile.Folders)
            {
                settingsFoldersList.Items.Add(folder);
            }

            if (!string.IsNullOrWhiteSpace(selectedProfile.DefaultDrive) && defaultDriveBox.Items.Contains(selectedProfile.DefaultDrive))
            {
                defaultDriveBox.SelectedItem = selectedProfile.DefaultDrive;
            }
            else if (defaultDriveBox.Items.Count > 0)
            {
                defaultDriveBox.SelectedIndex = 0;
            }

            defaultZipCheckBox.Checked = selectedProfile.CreateZipArchive;
            mirrorModeCheckBox.Checked = selectedProfile.UseMirror;
            // NumericUpDown throws when Value is outside its range, so stored numbers are clamped
            // first; a RetryCount of 150 shows as 99.
            retryCountInput.Value = ClampToNumericUpDown(selectedProfile.RetryCount, retryCountInput);
            waitSecondsInput.Value = ClampToNumericUpDown(selectedProfile.WaitSeconds, waitSecondsInput);
            // Joined with "; ", which ParseSemicolonList splits and trims back into the same list;
            // a null list shows as empty.
            excludedDirsTextBox.Text = string.Join("; ", selectedProfile.ExcludedDirectories ?? new List<string>());
            excludedFilesTextBox.Text = string.Join("; ", selectedProfile.ExcludedFiles ?? new List<string>());
        }

        /// <summary>
        /// Rebuilds the settings summary and about text from current Settings; called after every
        /// change that saves Settings.
        /// </summary>
        private void UpdateInfoPanels()
        {
            var foldersText = string.Join("\r\n", Settings.DefaultFolders.Select(folder => $"  - {folder}"));
            var zipText = Settings.DefaultZipEnabled ? "zapnutý" : "vypnutý";

            settingsLabel.Text =
                $"Nastavení zálohování\r\n\r\nAktivní profil: {Settings.ActiveProfileName}\r\n\r\nSložky\r\n{foldersText}\r\n\r\nCílový disk\r\n  - {Settings.DefaultDrive}\r\n\r\nZIP archiv\r\n  - Ve výchozím stavu je {zipText}.\r\n\r\nJak to funguje\r\n  - V nastavení můžeš vytvořit více profilů záloh.\r\n  - Uložený aktivní profil se načte při dalším spuštění aplikace.\r\n  - Hlavní záložka používá aktivní profil pro složky, disk i ZIP volbu.";

            aboutLabel.Text =
                "O aplikaci\r\n\r\nQUATEREX Backup je jednoduchý desktopový nástroj pro rychlé lokální zálohy ve stylu QUATEREX brandu.\r\n\r\nCo aplikace dělá\r\n  - Kopíruje vybrané složky nebo celé disky pomocí Robocopy.\r\n  - Vynechává systémové složky typu System Volume Information a $Recycle.Bin.\r\n  - Po dokončení vytvoří SHA256 kontrolní soubor hashes.txt.\r\n  - Volitelně vytvoří ZIP archiv celé zálohy.\r\n\r\nVolby Robocopy\r\n  - Profily umí nastavit /E nebo /MIR, retry /R, čekání /W a vlastní výjimky.\r\n  - /MIR používej opatrně, protože zrcadlí cíl podle zdroje.\r\n\r\nStav zálohy\r\n  - Kódy Robocopy 0 až 7 jsou považované za úspěšné.\r\n  - Kódy 8 a vyšší aplikace ukončí jako chybu a zapíše důvod do logu.\r\n\r\nTechnologie\r\n  - Windows Forms, .NET Framework 4.8, Robocopy, SHA256.";
        }

        // SEKCE: Dialogy a akce nastavení
        private void addFolderButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Duplicate check is by exact string, so the same path typed with different
                    // case is added twice.
                    if (!folderList.Items.Contains(dialog.SelectedPath))
                    {
                        folderList.Items.Add(dialog.SelectedPath);
                        log.Write("Added folder: " + dialog.SelectedPath);
                    }
                }
            }
        }

        private void removeFolderButton_Click(object sender, EventArgs e)
        {
            if (folderList.SelectedItem != null)
            {
                string selected = folderList.SelectedItem.ToString();
                folderList.Items.Remove(folderList.SelectedItem);
                log.Write("Removed folder: " + selected);
            }
            else
            {
                log.Write("No folder selected to remove.");
            }
        }

        /// <summary>
        /// The checks need at least one folder and a selected drive; PrepareJob relies on both.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e)
        {
            if (folderList.Items.Count == 0)
            {
                log.Write("ERROR: No folders selected.");
                return;
            }

            if (driveBox.SelectedItem == null)
            {
                log.Write("ERROR: No destination drive selected.");
                return;
            }

            // Buttons change before validation so a second click cannot start another run; a
            // failed validation re-enables start.
            startButton.Enabled = false;
            cancelButton.Enabled = true;
            cancellationRequested = false;

            var job = PrepareJob();

            // Validation result also carries the space estimate and free space logged below.
            Engines.BackupValidationResult validation = new Engines.BackupValidator().Validate(job);
            if (!validation.IsValid)
            {
                foreach (var error in validation.Errors)
                {
                    log.Write("VALIDATION ERROR: " + error);
                }

                startButton.Enabled = true;
                return;
            }

            log.Write($"Preflight check passed. Required space estimate: {FormatBytes(validation.EstimatedRequiredBytes)}, available: {FormatBytes(validation.AvailableBytes)}.");
            // Creates the job's root destination before the worker starts; each source folder
            // under it is created by the worker.
            Directory.CreateDirectory(job.DestinationFolder);

            // Stored before RunWorkerAsync so the completion handler always finds the job that
            // ran.
            currentJob = job;
            currentJobStartedAt = DateTime.Now;
            worker.RunWorkerAsync(job);
        }

        /// <summary>
        /// Ignored when no job runs. The worker only checks for cancellation between steps, so the
        /// running Robocopy engine is also told to stop; the null-conditional covers a moment
        /// before the worker sets it or after it clears it.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (!worker.IsBusy)
                return;

            cancellationRequested = true;
            worker.CancelAsync();
            activeRobocopyEngine?.CancelCurrentRun();
            cancelButton.Enabled = false;
            log.Write("Cancellation requested. Waiting for current operation to stop...");
        }

        private void addDefaultFolderButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    AddDefaultFolder(dialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Only edits the editor list; Settings changes on save.
        /// </summary>
        private void removeDefaultFolderButton_Click(object sender, EventArgs e)
        {
            if (settingsFoldersList.SelectedItem == null)
            {
                settingsStatusLabel.Text = "Vyber složku, kterou chceš odebrat.";
                return;
            }

            settingsFoldersList.Items.Remove(settingsFoldersList.SelectedItem);
            settingsStatusLabel.Text = "Složka byla odebrána. Nezapomeň nastavení uložit.";
        }

        private void saveSettingsButton_Click(object sender, EventArgs e)
        {
            SaveSettingsFromEditor();
        }

        private void newProfileButton_Click(object sender, EventArgs e)
        {
            // Only fills the editor; nothing is stored until the settings are saved.
            // The profile box is cleared so that saving adds the new profile beside the selected one.
            profileBox.SelectedIndexChanged -= profileBox_SelectedIndexChanged;
            profileBox.SelectedIndex = -1;
            profileBox.SelectedIndexChanged += profileBox_SelectedIndexChanged;
            profileNameBox.Text = GetUniqueProfileName("Nový profil");
            settingsFoldersList.Items.Clear();
            foreach (string folder in Settings.DefaultFolders)
            {
                settingsFoldersList.Items.Add(folder);
            }

            // Only folders and the ZIP option are reset; drive, mirror, retry, wait and exclusions
            // keep the values of the profile shown before.
            defaultZipCheckBox.Checked = Settings.DefaultZipEnabled;
            settingsStatusLabel.Text = "Nový profil je připravený. Uprav ho a klikni na Uložit nastavení.";
        }

        /// <summary>
        /// Refuses to delete the last profile. Profiles are matched to the selection
        /// case-insensitively, and the first remaining profile becomes active.
        /// </summary>
        private void deleteProfileButton_Click(object sender, EventArgs e)
        {
            if (Settings.Profiles.Count <= 1)
            {
                settingsStatusLabel.Text = "Poslední profil nelze smazat.";
                return;
            }

            var selectedName = profileBox.SelectedItem?.ToString();
            var remainingProfiles = Settings.Profiles.Where(profile => !string.Equals(profile.Name, selectedName, StringComparison.OrdinalIgnoreCase)).ToList();
            // With no selection nothing matches, so all profiles stay and the first one becomes
            // active.
            Settings.SetProfiles(remainingProfiles, remainingProfiles[0].Name);
            Settings.Save();
            LoadSettingsEditor();
            LoadDefaults();
            UpdateInfoPanels();
            settingsStatusLabel.Text = "Profil byl smazán.";
        }

        private void profileBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSelectedProfileIntoEditor();
        }

        /// <summary>
        /// Settings are reset and saved before the editor and main view reload from them.
        /// </summary>
        private void resetSettingsButton_Click(object sender, EventArgs e)
        {
            Settings.ResetDefaults();
            Settings.Save();
            LoadSettingsEditor();
            LoadDefaults();
            UpdateInfoPanels();
            settingsStatusLabel.Text = "Nastavení bylo vráceno na výchozí hodnoty.";
            log.Write("Settings reset to defaults.");
        }

        /// <summary>
        /// Blank paths are ignored, and a duplicate is ignored without a status message.
        /// </summary>
        private void AddDefaultFolder(string folder)
        {
            if (string.IsNullOrWhiteSpace(folder))
            {
                return;
            }

            if (!settingsFoldersList.Items.Contains(folder))
            {
                settingsFoldersList.Items.Add(folder);
                settingsStatusLabel.Text = "Složka byla přidána. Nezapomeň nastavení uložit.";
            }
        }

        /// <summary>
        /// Requires a name, at least one folder and a drive, and sets a status message for the
        /// first that is missing. The new profile then replaces both the selected profile and any
        /// profile with the entered name. After save, the editor, main view and summaries reload
        /// from Settings.
        /// </summary>
        private void SaveSettingsFromEditor()
        {
            var profileName = profileNameBox.Text.Trim();
            if (string.IsNullOrWhiteSpace(profileName))
            {
                settingsStatusLabel.Text = "Zadej název profilu.";
                return;
            }

            if (settingsFoldersList.Items.Count == 0)
            {
                settingsStatusLabel.Text = "Přidej alespoň jednu výchozí složku.";
                return;
            }

            if (defaultDriveBox.SelectedItem == null)
            {
                settingsStatusLabel.Text = "Vyber výchozí cílový disk.";
                return;
            }

            var folders = settingsFoldersList.Items.Cast<object>().Select(item => item.ToString()).ToList();
            var drive = defaultDriveBox.SelectedItem.ToString();
            // Both filters are case-insensitive. Example: with "Work" selected and the name
            // changed to "Home" while "Home" already exists, both are removed and one "Home" is
            // added, so no two profiles share a name.
            var updatedProfiles = Settings.Profiles.Where(profile => !string.Equals(profile.Name, profileBox.SelectedItem?.ToString(), StringComparison.OrdinalIgnoreCase)
                && !string.Equals(profile.Name, profileName, StringComparison.OrdinalIgnoreCase)).ToList();

            // Appended at the end, so a saved profile moves to the end of the list.
            updatedProfiles.Add(new BackupProfile
            {
                Name = profileName,
                Folders = folders,
                DefaultDrive = drive,
                CreateZipArchive = defaultZipCheckBox.Checked,
                UseMirror = mirrorModeCheckBox.Checked,
                RetryCount = (int)retryCountInput.Value,
                WaitSeconds = (int)waitSecondsInput.Value,
                ExcludedDirectories = ParseSemicolonList(excludedDirsTextBox.Text),
                ExcludedFiles = ParseSemicolonList(excludedFilesTextBox.Text)
            });

            // The saved profile becomes the active one, and the main view reloads its folders,
            // drive and ZIP choice.
            Settings.SetProfiles(updatedProfiles, profileName);
            Settings.Save();
            LoadSettingsEditor();
            LoadDefaults();
            UpdateInfoPanels();
            settingsStatusLabel.Text = $"Nastavení bylo uloženo do {Settings.DefaultSettingsFilePath}";
            log.Write("Settings saved.");
        }

        /// <summary>
        /// Adds a counter from 2 until no profile matches case-insensitively; with "Nový profil"
        /// and "Nový profil 2" stored it returns "Nový profil 3".
        /// </summary>
        private string GetUniqueProfileName(string baseName)
        {
            var name = baseName;
            var index = 2;

            while (Settings.Profiles.Any(profile => string.Equals(profile.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                name = baseName + " " + index;
                index++;
            }

            return name;
        }

        /// <summary>
        /// Keeps a stored int within the control's Minimum and Maximum; -5 becomes the Minimum.
        /// </summary>
        private static decimal ClampToNumericUpDown(int value, NumericUpDown input)
        {
            if (value < input.Minimum)
                return input.Minimum;
            if (value > input.Maximum)
                return input.Maximum;

            return value;
        }

        /// <summary>
        /// Splits on semicolons, trims, drops blanks and removes case-insensitive duplicates,
        /// keeping the first spelling: " *.tmp; ;*.TMP;logs " becomes "*.tmp" and "logs".
        /// </summary>
        private static List<string> ParseSemicolonList(string text)
        {
            return (text ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(item => item.Trim())
                .Where(item => item.Length > 0)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// Binary units with one decimal, using the current culture's separator: 1610612736 bytes
        /// gives 1.5 GB, and anything under 1 GiB is in MB, e.g. 524288 bytes gives 0.5 MB.
        /// </summary>
        private static string FormatBytes(long bytes)
        {
            const double gb = 1024d * 1024d * 1024d;
            const double mb = 1024d * 1024d;

            if (bytes >= gb)
                return (bytes / gb).ToString("0.0") + " GB";

            return (bytes / mb).ToString("0.0") + " MB";
        }

        /// <summary>
        /// Replaces the whole list with the saved folders that exist, dropping anything added by
        /// hand.
        /// </summary>
        private void useDefaultFoldersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (useDefaultFoldersCheckBox.Checked)
            {
                folderList.Items.Clear();
                foreach (string folder in Settings.DefaultFolders)
                {
                    if (System.IO.Directory.Exists(folder))
                    {
                        folderList.Items.Add(folder);
                    }
                }
                log.Write("Loaded default folders.");
            }
        }

        /// <summary>
        /// Does nothing if the saved drive is no longer listed.
        /// </summary>
        private void useDefaultDriveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (useDefaultDriveCheckBox.Checked &&
                driveBox.Items.Contains(Settings.DefaultDrive))
            {
                driveBox.SelectedItem = Settings.DefaultDrive;
                log.Write("Loaded default drive.");
            }
        }

        /// <summary>
        /// Requires a selected drive. Sources come from the list and the ZIP and dry-run choices
        /// from the main view, not the profile.
        /// </summary>
        private Models.BackupJob PrepareJob()
        {
            string drive = driveBox.SelectedItem.ToString();
            List<string> sources = new List<string>();

            foreach (var item in folderList.Items)
            {
                sources.Add(item.ToString());
            }

            // Without an active profile the options fall back to copy mode, 1 retry and 1 second
            // wait. The exclusion lists are copied so the job keeps its own lists.
            var activeProfile = Settings.ActiveProfile;
            var robocopyOptions = new Engines.RobocopyOptions
            {
                UseMirror = activeProfile?.UseMirror ?? false,
                RetryCount = activeProfile?.RetryCount ?? 1,
                WaitSeconds = activeProfile?.WaitSeconds ?? 1,
                ExcludedDirectories = new List<string>(activeProfile?.ExcludedDirectories ?? new List<string>()),
                ExcludedFiles = new List<string>(activeProfile?.ExcludedFiles ?? new List<string>())
            };

            return Models.BackupJob.Create(sources, drive, zipCheckBox.Checked, DateTime.Now, dryRunCheckBox.Checked, robocopyOptions);
        }

        /// <summary>
        /// The existence checks are repeated at click time because button state was computed when
        /// the panel last refreshed.
        /// </summary>
        private void openLastBackupButton_Click(object sender, EventArgs e)
        {
            var entry = historyStore.GetLatest();
            if (entry == null || string.IsNullOrWhiteSpace(entry.DestinationFolder) || !Directory.Exists(entry.DestinationFolder))
            {
                log.Write("No backup folder available to open.");
                return;
            }

            // The path is quoted so folders with spaces reach Explorer as one argument.
            Process.Start("explorer.exe", "\"" + entry.DestinationFolder + "\"");
        }

        private void openLastLogButton_Click(object sender, EventArgs e)
        {
            var entry = historyStore.GetLatest();
            if (entry == null || string.IsNullOrWhiteSpace(entry.LogFile) || !File.Exists(entry.LogFile))
            {
                log.Write("No backup log available to open.");
                return;
            }

            Process.Start("notepad.exe", "\"" + entry.LogFile + "\"");
        }

        private void openLastReportButton_Click(object sender, EventArgs e)
        {
            // Uses the recorded report path, or report.txt in the destination for entries without
            // one.
            var reportPath = GetReportFilePath(historyStore.GetLatest());
            if (string.IsNullOrWhiteSpace(reportPath) || !File.Exists(reportPath))
            {
                log.Write("No backup report available to open.");
                return;
            }

            Process.Start("notepad.exe", "\"" + reportPath + "\"");
        }

        /// <summary>
        /// Dry runs are rejected because they never produce hashes. A failed check logs totals and
        /// then at most ten entries per category.
        /// </summary>
        private void verifyLastBackupButton_Click(object sender, EventArgs e)
        {
            var entry = historyStore.GetLatest();
            var hashFile = GetHashFilePath(entry);
            if (entry == null || entry.IsDryRun || string.IsNullOrWhiteSpace(hashFile) || !File.Exists(hashFile))
            {
                log.Write("No hash file available for the last real backup.");
                return;
            }

            log.Write("Verifying last backup hashes...");
            var result = new Engines.HashVerificationEngine().Verify(hashFile);

            if (result.IsValid)
            {
                log.Write("HASH VERIFY OK: " + result.CheckedFiles + " files checked.");
                return;
            }

            log.Write("HASH VERIFY FAILED: checked " + result.CheckedFiles + ", missing " + result.MissingFiles.Count + ", changed " + result.MismatchedFiles.Count + ", errors " + result.Errors.Count + ".");
            foreach (var missing in result.MissingFiles.Take(10))
            {
                log.Write("Missing: " + missing);
            }

            foreach (var changed in result.MismatchedFiles.Take(10))
            {
                log.Write("Changed: " + changed);
            }

            foreach (var error in result.Errors.Take(10))
            {
                log.Write("Hash error: " + error);
            }
        }

        /// <summary>
        /// Runs on the worker thread. The copy phase fills 0 to 50 percent in proportion to sources
        /// done; hashing reports 70, zipping 85, and the end 100.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Models.BackupJob job = (Models.BackupJob)e.Argument;
            Engines.RobocopyEngine robocopy = new Engines.RobocopyEngine(log);
            // Published so the UI thread can stop the copy in progress; cleared in finally.
            activeRobocopyEngine = robocopy;
            Engines.HashEngine hasher = new Engines.HashEngine(log);
            Engines.ZipEngine archiver = new Engines.ZipEngine(log);

            try
            {
                int totalSources = job.SourceFolders.Count;
                int currentSource = 0;

                foreach (string source in job.SourceFolders)
                {
                    // Cancellation is checked before each source and after each copy.
                    if (worker.CancellationPending || cancellationRequested)
                    {
                        e.Cancel = true;
                        return;
                    }

                    currentSource++;
                    // Integer truncation: with 3 sources the reports are 16, 33 and 50.
                    worker.ReportProgress((int)((double)currentSource / totalSources * 50));

                    // Adds a trailing backslash, so D:\Data becomes D:\Data\ while a drive root
                    // like E:\ stays as it is.
                    var sourceFolder = source.EndsWith("\\") ? source : source + "\\";
                    var destFolder = job.GetDestinationForSource(sourceFolder);

                    Directory.CreateDirectory(destFolder);

                    log.Write($"Backing up folder ({currentSource}/{totalSources}): {sourceFolder}");

                    int code = robocopy.Run(sourceFolder, destFolder, job.LogFile, job.IsDryRun, job.RobocopyOptions);
                    log.Write("Robocopy exit code: " + code);

                    if (worker.CancellationPending || cancellationRequested)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // A failing exit code throws, which ends the run; BackgroundWorker delivers
                    // the exception to the completion handler as e.Error.
                    if (!Engines.RobocopyEngine.IsSuccessExitCode(code))
                    {
                        throw new InvalidOperationException($"Robocopy failed for {sourceFolder} with exit code {code}.");
                    }
                }

                // A dry run stops after the Robocopy pass and counts as success; SaveHistory
                // records it as Simulated.
                if (job.IsDryRun)
                {
                    worker.ReportProgress(100);
                    log.Write("Simulation completed. No files were copied, hashed, or zipped.");
                    return;
                }

                if (worker.CancellationPending || cancellationRequested)
                {
                    e.Cancel = true;
                    return;
                }

                // Hashes the whole job destination, so all copied sources go into one hash file.
                worker.ReportProgress(70);
                log.Write("Computing hashes...");
                hasher.Compute(job.DestinationFolder, job.HashFile);

                if (worker.CancellationPending || cancellationRequested)
                {
                    e.Cancel = true;
                    return;
                }

                if (job.CreateZipArchive)
                {
                    worker.ReportProgress(85);
                    log.Write("Creating ZIP archive...");
                    // The callback lets the archiver poll both cancellation signals while it
                    // works.
                    archiver.Compress(job.DestinationFolder, job.ZipFile, () => worker.CancellationPending || cancellationRequested);
                }

                worker.ReportProgress(100);
            }
            catch (OperationCanceledException)
            {
                // A cancel raised inside an engine is reported as a cancelled run, not a failure.
                e.Cancel = true;
            }
            finally
            {
                // Runs on every exit path, so the cancel button never stops an engine from a
                // finished job.
                activeRobocopyEngine = null;
            }
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressBar.Value throws outside its range, so the value is clamped to 0..100 first.
            int value = Math.Min(Math.Max(e.ProgressPercentage, 0), 100);
            // The Invoke branch handles a call from another thread.
            if (progressBar.InvokeRequired)
            {
                progressBar.Invoke(new Action(() => progressBar.Value = value));
            }
            else
            {
                progressBar.Value = value;
            }
        }

        /// <summary>
        /// Checks run in this order: an error wins over cancellation, and a set flag counts as
        /// cancelled even when the worker finished normally. Each branch writes a history entry.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            startButton.Enabled = true;
            cancelButton.Enabled = false;

            if (e.Error != null)
            {
                progressBar.Value = 0;
                log.Write("BACKUP FAILED: " + e.Error.Message);
                SaveHistory(Engines.BackupRunStatus.Failed, e.Error.Message);
            }
            else if (e.Cancelled || cancellationRequested)
            {
                progressBar.Value = 0;
                log.Write("BACKUP CANCELLED.");
                SaveHistory(Engines.BackupRunStatus.Cancelled, "Cancelled by user.");
                // Cleared here so the next run does not start as cancelled.
                cancellationRequested = false;
            }
            else
            {
                progressBar.Value = 100;
                log.Write("BACKUP COMPLETED.");
                SaveHistory(Engines.BackupRunStatus.Succeeded, null);
            }
        }

        /// <summary>
        /// Returns early if no job ever started. The report is written first so its path goes into
        /// the history entry, then the panel refreshes from the new entry.
        /// </summary>
        private void SaveHistory(Engines.BackupRunStatus status, string errorMessage)
        {
            if (currentJob == null)
            {
                return;
            }

            // A successful dry run is stored as Simulated; failed or cancelled dry runs keep their
            // status.
            var historyStatus = currentJob.IsDryRun && status == Engines.BackupRunStatus.Succeeded
                ? Engines.BackupRunStatus.Simulated
                : status;
            // Null when writing fails, so the entry then has no report path.
            var reportPath = TryWriteBackupReport(historyStatus, errorMessage);

            historyStore.Add(new Engines.BackupHistoryEntry
            {
                StartedAt = currentJobStartedAt,
                CompletedAt = DateTime.Now,
                ProfileName = Settings.ActiveProfileName,
                DestinationFolder = currentJob.DestinationFolder,
                LogFile = currentJob.LogFile,
                HashFile = currentJob.HashFile,
                ReportFile = reportPath,
                Status = historyStatus,
                ErrorMessage = errorMessage,
                SourceFolders = new List<string>(currentJob.SourceFolders),
                CreateZipArchive = currentJob.CreateZipArchive,
                IsDryRun = currentJob.IsDryRun
            });
            UpdateLastBackupPanel();
        }

        /// <summary>
        /// A report error is logged and swallowed so the history entry is still saved.
        /// </summary>
        private string TryWriteBackupReport(Engines.BackupRunStatus status, string errorMessage)
        {
            try
            {
                var reportFile = new Engines.BackupReportEngine().WriteReport(new Engines.BackupReportData
                {
                    StartedAt = currentJobStartedAt,
                    CompletedAt = DateTime.Now,
                    ProfileName = Settings.ActiveProfileName,
                    Status = status,
                    DestinationFolder = currentJob.DestinationFolder,
                    LogFile = currentJob.LogFile,
                    HashFile = currentJob.HashFile,
                    ErrorMessage = errorMessage,
                    SourceFolders = new List<string>(currentJob.SourceFolders),
                    CreateZipArchive = currentJob.CreateZipArchive,
                    IsDryRun = currentJob.IsDryRun
                });
                log.Write("Backup report saved to " + reportFile);
                return reportFile;
            }
            catch (Exception ex)
            {
                log.Write("Backup report could not be saved: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Each button is enabled only if its target exists now; verify is also disabled for dry
        /// runs.
        /// </summary>
        private void UpdateLastBackupPanel()
        {
            var entry = historyStore.GetLatest();
            if (entry == null)
            {
                lastBackupLabel.Text = "Poslední záloha: zatím žádná";
                openLastBackupButton.Enabled = false;
                openLastLogButton.Enabled = false;
                openLastReportButton.Enabled = false;
                verifyLastBackupButton.Enabled = false;
                return;
            }

            // Shows the status enum name, start time and profile name on three lines.
            lastBackupLabel.Text = "Poslední záloha: " + entry.Status + "\r\n"
                + entry.StartedAt.ToString("yyyy-MM-dd HH:mm") + "\r\n"
                + entry.ProfileName;
            openLastBackupButton.Enabled = !string.IsNullOrWhiteSpace(entry.DestinationFolder) && Directory.Exists(entry.DestinationFolder);
            openLastLogButton.Enabled = !string.IsNullOrWhiteSpace(entry.LogFile) && File.Exists(entry.LogFile);
            // File.Exists returns false for null, so an entry with no resolvable path leaves the
            // button disabled.
            openLastReportButton.Enabled = File.Exists(GetReportFilePath(entry));
            verifyLastBackupButton.Enabled = !entry.IsDryRun && File.Exists(GetHashFilePath(entry));
        }

        /// <summary>
        /// Prefers the recorded hash path, otherwise hashes.txt in the destination, and null when
        /// neither is known.
        /// </summary>
        private static string GetHashFilePath(Engines.BackupHistoryEntry entry)
        {
            if (entry == null)
            {
                return null;
            }

            if (!string.IsNullOrWhiteSpace(entry.HashFile))
            {
                return entry.HashFile;
            }

            if (string.IsNullOrWhiteSpace(entry.DestinationFolder))
            {
                return null;
            }

            return Path.Combine(entry.DestinationFolder, "hashes.txt");
        }

        /// <summary>
        /// Same fallback as the hash path, using report.txt.
        /// </summary>
        private static string GetReportFilePath(Engines.BackupHistoryEntry entry)
        {
            if (entry == null)
            {
                return null;
            }

            if (!string.IsNullOrWhiteSpace(entry.ReportFile))
            {
                return entry.ReportFile;
            }

            if (string.IsNullOrWhiteSpace(entry.DestinationFolder))
            {
                return null;
            }

            return Path.Combine(entry.DestinationFolder, "report.txt");
        }

        /// <summary>
        /// Disposing the container releases fadeInTimer; the controls are disposed through the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its properties with layout suspended, then adds children to
        /// their panels. The numeric inputs and picture box are wrapped in BeginInit/EndInit so
        /// their values apply together.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.backupPanel = new Controls.ModernPanel();
            this.heroPanel = new Controls.ModernPanel();
            this.sourcePanel = new Controls.ModernPanel();
            this.destinationPanel = new Controls.ModernPanel();
            this.logPanel = new Controls.ModernPanel();
            this.logBox = new System.Windows.Forms.TextBox();
            this.folderList = new System.Windows.Forms.ListBox();
            this.addFolderButton = new System.Windows.Forms.Button();
            this.removeFolderButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();

            this.topMenuPanel = new System.Windows.Forms.Panel();
            this.menuBackupButton = new Controls.NeonButton();
            this.menuSettingsButton = new Controls.NeonButton();
            this.menuAboutButton = new Controls.NeonButton();
            this.themeSwitchCheckBox = new System.Windows.Forms.CheckBox();

            this.fadeInTimer = new System.Windows.Forms.Timer(this.components);

            this.settingsPanel = new Controls.ModernPanel();
            this.aboutPanel = new Controls.ModernPanel();
            this.settingsLabel = new System.Windows.Forms.Label();
            this.settingsFoldersLabel = new System.Windows.Forms.Label();
            this.settingsProfileLabel = new System.Windows.Forms.Label();
            this.settingsDriveLabel = new System.Windows.Forms.Label();
            this.settingsZipLabel = new System.Windows.Forms.Label();
            this.robocopyOptionsLabel = new System.Windows.Forms.Label();
            this.retryLabel = new System.Windows.Forms.Label();
            this.waitLabel = new System.Windows.Forms.Label();
            this.excludeDirsLabel = new System.Windows.Forms.Label();
            this.excludeFilesLabel = new System.Windows.Forms.Label();
            this.settingsStatusLabel = new System.Windows.Forms.Label();
            this.settingsFoldersList = new System.Windows.Forms.ListBox();
            this.profileBox = new System.Windows.Forms.ComboBox();
            this.profileNameBox = new System.Windows.Forms.TextBox();
            this.newProfileButton = new System.Windows.Forms.Button();
            this.deleteProfileButton = new System.Windows.Forms.Button();
            this.addDefaultFolderButton = new System.Windows.Forms.Button();
            this.removeDefaultFolderButton = new System.Windows.Forms.Button();
            this.defaultDriveBox = new System.Windows.Forms.ComboBox();
            this.defaultZipCheckBox = new System.Windows.Forms.CheckBox();
            this.mirrorModeCheckBox = new System.Windows.Forms.CheckBox();
            this.retryCountInput = new System.Windows.Forms.NumericUpDown();
            this.waitSecondsInput = new System.Windows.Forms.NumericUpDown();
            this.excludedDirsTextBox = new System.Windows.Forms.TextBox();
            this.excludedFilesTextBox = new System.Windows.Forms.TextBox();
            this.saveSettingsButton = new System.Windows.Forms.Button();
            this.resetSettingsButton = new System.Windows.Forms.Button();
            this.aboutLabel = new System.Windows.Forms.Label();

            this.driveBox = new System.Windows.Forms.ComboBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.zipCheckBox = new System.Windows.Forms.CheckBox();
            this.dryRunCheckBox = new System.Windows.Forms.CheckBox();
            this.useDefaultFoldersCheckBox = new System.Windows.Forms.CheckBox();
            this.useDefaultDriveCheckBox = new System.Windows.Forms.CheckBox();
            this.brandLabel = new System.Windows.Forms.Label();
            this.brandSubtitleLabel = new System.Windows.Forms.Label();
            this.heroEyebrowLabel = new System.Windows.Forms.Label();
            this.heroTitleLabel = new System.Windows.Forms.Label();
            this.heroSubtitleLabel = new System.Windows.Forms.Label();
            this.heroImageBox = new System.Windows.Forms.PictureBox();
            this.sourceLabel = new System.Windows.Forms.Label();
            this.sourceHintLabel = new System.Windows.Forms.Label();
            this.destinationLabel = new System.Windows.Forms.Label();
            this.destinationHintLabel = new System.Windows.Forms.Label();
            this.logLabel = new System.Windows.Forms.Label();
            this.logHintLabel = new System.Windows.Forms.Label();
            this.lastBackupLabel = new System.Windows.Forms.Label();
            this.openLastBackupButton = new System.Windows.Forms.Button();
            this.openLastLogButton = new System.Windows.Forms.Button();
            this.openLastReportButton = new System.Windows.Forms.Button();
            this.verifyLastBackupButton = new System.Windows.Forms.Button();
            this.progressLabel = new System.Windows.Forms.Label();

            this.backupPanel.SuspendLayout();
            this.heroPanel.SuspendLayout();
            this.sourcePanel.SuspendLayout();
            this.destinationPanel.SuspendLayout();
            this.logPanel.SuspendLayout();
            this.topMenuPanel.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.aboutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.retryCountInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waitSecondsInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heroImageBox)).BeginInit();
            this.SuspendLayout();

            // backupPanel
            this.backupPanel.BorderColor = System.Drawing.Color.Transparent;
            this.backupPanel.CornerRadius = 8;
            this.backupPanel.FillColor = System.Drawing.Color.Transparent;
            this.backupPanel.Location = new System.Drawing.Point(236, 24);
            this.backupPanel.Name = "backupPanel";
            this.backupPanel.Padding = new System.Windows.Forms.Padding(0);
            this.backupPanel.Size = new System.Drawing.Size(720, 632);
            this.backupPanel.TabIndex = 0;

            // heroPanel
            this.heroPanel.BorderColor = System.Drawing.Color.FromArgb(125, 211, 252);
            this.heroPanel.CornerRadius = 8;
            this.heroPanel.FillColor = System.Drawing.Color.FromArgb(236, 253, 245);
            this.heroPanel.Location = new System.Drawing.Point(0, 0);
            this.heroPanel.Name = "heroPanel";
            this.heroPanel.Size = new System.Drawing.Size(720, 134);
            this.heroPanel.TabIndex = 1;

            // heroEyebrowLabel
            this.heroEyebrowLabel.AutoSize = true;
            this.heroEyebrowLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.heroEyebrowLabel.ForeColor = System.Drawing.Color.FromArgb(4, 120, 87);
            this.heroEyebrowLabel.Location = new System.Drawing.Point(22, 20);
            this.heroEyebrowLabel.Name = "heroEyebrowLabel";
            this.heroEyebrowLabel.Size = new System.Drawing.Size(128, 15);
            this.heroEyebrowLabel.TabIndex = 0;
            this.heroEyebrowLabel.Text = "QUATEREX BACKUP CONTROL";

            // heroTitleLabel
            this.heroTitleLabel.AutoSize = true;
            this.heroTitleLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.heroTitleLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.heroTitleLabel.Location = new System.Drawing.Point(20, 40);
            this.heroTitleLabel.Name = "heroTitleLabel";
            this.heroTitleLabel.Size = new System.Drawing.Size(304, 45);
            this.heroTitleLabel.TabIndex = 1;
            this.heroTitleLabel.Text = "Rychlá bezpečná záloha";

            // heroSubtitleLabel
            this.heroSubtitleLabel.AutoSize = true;
            this.heroSubtitleLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.heroSubtitleLabel.ForeColor = System.Drawing.Color.FromArgb(19, 78, 74);
            this.heroSubtitleLabel.Location = new System.Drawing.Point(24, 90);
            this.heroSubtitleLabel.Name = "heroSubtitleLabel";
            this.heroSubtitleLabel.Size = new System.Drawing.Size(439, 19);
            this.heroSubtitleLabel.TabIndex = 2;
            this.heroSubtitleLabel.Text = "Vyber zdroje, cílový disk a spusť zálohu s logem, kontrolou hashů a ZIP archivem.";

            // heroImageBox
            this.heroImageBox.BackColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.heroImageBox.Location = new System.Drawing.Point(552, 12);
            this.heroImageBox.Name = "heroImageBox";
            this.heroImageBox.Size = new System.Drawing.Size(145, 110);
            this.heroImageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.heroImageBox.TabIndex = 5;
            this.heroImageBox.TabStop = false;

            // progressLabel
            this.progressLabel.AutoSize = true;
            this.progressLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.progressLabel.ForeColor = System.Drawing.Color.FromArgb(4, 120, 87);
            this.progressLabel.Location = new System.Drawing.Point(380, 24);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(106, 15);
            this.progressLabel.TabIndex = 3;
            this.progressLabel.Text = "Průběh zálohování";

            this.progressBar.Location = new System.Drawing.Point(382, 49);
            this.progressBar.Maximum = 100;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(150, 18);
            this.progressBar.TabIndex = 4;

            // sourcePanel
            this.sourcePanel.BorderColor = System.Drawing.Color.FromArgb(167, 243, 208);
            this.sourcePanel.CornerRadius = 8;
            this.sourcePanel.FillColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.sourcePanel.Location = new System.Drawing.Point(0, 154);
            this.sourcePanel.Name = "sourcePanel";
            this.sourcePanel.Size = new System.Drawing.Size(448, 272);
            this.sourcePanel.TabIndex = 2;

            // sourceLabel
            this.sourceLabel.AutoSize = true;
            this.sourceLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.sourceLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.sourceLabel.Location = new System.Drawing.Point(18, 18);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new System.Drawing.Size(118, 25);
            this.sourceLabel.TabIndex = 0;
            this.sourceLabel.Text = "Zdrojová data";

            // sourceHintLabel
            this.sourceHintLabel.AutoSize = true;
            this.sourceHintLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.sourceHintLabel.ForeColor = System.Drawing.Color.FromArgb(15, 118, 110);
            this.sourceHintLabel.Location = new System.Drawing.Point(20, 47);
            this.sourceHintLabel.Name = "sourceHintLabel";
            this.sourceHintLabel.Size = new System.Drawing.Size(225, 15);
            this.sourceHintLabel.TabIndex = 1;
            this.sourceHintLabel.Text = "Složky nebo celé disky, které chceš uložit.";

            this.folderList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.folderList.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.folderList.FormattingEnabled = true;
            this.folderList.ItemHeight = 17;
            this.folderList.Location = new System.Drawing.Point(23, 75);
            this.folderList.Name = "folderList";
            this.folderList.Size = new System.Drawing.Size(402, 138);
            this.folderList.TabIndex = 2;

            this.addFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addFolderButton.Location = new System.Drawing.Point(23, 226);
            this.addFolderButton.Name = "addFolderButton";
            this.addFolderButton.Size = new System.Drawing.Size(150, 34);
            this.addFolderButton.TabIndex = 3;
            this.addFolderButton.Text = "Přidat složku";
            this.addFolderButton.UseVisualStyleBackColor = true;
            this.addFolderButton.Click += new System.EventHandler(this.addFolderButton_Click);

            this.removeFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeFolderButton.Location = new System.Drawing.Point(183, 226);
            this.removeFolderButton.Name = "removeFolderButton";
            this.removeFolderButton.Size = new System.Drawing.Size(150, 34);
            this.removeFolderButton.TabIndex = 4;
            this.removeFolderButton.Text = "Odebrat";
            this.removeFolderButton.UseVisualStyleBackColor = true;
            this.removeFolderButton.Click += new System.EventHandler(this.removeFolderButton_Click);

            // destinationPanel
            this.destinationPanel.BorderColor = System.Drawing.Color.FromArgb(167, 243, 208);
            this.destinationPanel.CornerRadius = 8;
            this.destinationPanel.FillColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.destinationPanel.Location = new System.Drawing.Point(470, 154);
            this.destinationPanel.Name = "destinationPanel";
            this.destinationPanel.Size = new System.Drawing.Size(250, 272);
            this.destinationPanel.TabIndex = 3;

            // destinationLabel
            this.destinationLabel.AutoSize = true;
            this.destinationLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.destinationLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.destinationLabel.Location = new System.Drawing.Point(18, 18);
            this.destinationLabel.Name = "destinationLabel";
            this.destinationLabel.Size = new System.Drawing.Size(101, 25);
            this.destinationLabel.TabIndex = 0;
            this.destinationLabel.Text = "Cílové místo";

            // destinationHintLabel
            this.destinationHintLabel.AutoSize = true;
            this.destinationHintLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.destinationHintLabel.ForeColor = System.Drawing.Color.FromArgb(15, 118, 110);
            this.destinationHintLabel.Location = new System.Drawing.Point(20, 47);
            this.destinationHintLabel.Name = "destinationHintLabel";
            this.destinationHintLabel.Size = new System.Drawing.Size(178, 15);
            this.destinationHintLabel.TabIndex = 1;
            this.destinationHintLabel.Text = "Vyber disk pro novou zálohu.";

            this.driveBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.driveBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.driveBox.FormattingEnabled = true;
            this.driveBox.Location = new System.Drawing.Point(23, 78);
            this.driveBox.Name = "driveBox";
            this.driveBox.Size = new System.Drawing.Size(204, 25);
            this.driveBox.TabIndex = 2;

            this.zipCheckBox.AutoSize = true;
            this.zipCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.zipCheckBox.Location = new System.Drawing.Point(23, 123);
            this.zipCheckBox.Name = "zipCheckBox";
            this.zipCheckBox.Size = new System.Drawing.Size(126, 21);
            this.zipCheckBox.TabIndex = 3;
            this.zipCheckBox.Text = "Vytvořit ZIP archiv";
            this.zipCheckBox.UseVisualStyleBackColor = true;

            this.dryRunCheckBox.AutoSize = true;
            this.dryRunCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.dryRunCheckBox.Location = new System.Drawing.Point(23, 146);
            this.dryRunCheckBox.Name = "dryRunCheckBox";
            this.dryRunCheckBox.Size = new System.Drawing.Size(164, 21);
            this.dryRunCheckBox.TabIndex = 4;
            this.dryRunCheckBox.Text = "Simulace bez kopírování";
            this.dryRunCheckBox.UseVisualStyleBackColor = true;

            this.useDefaultFoldersCheckBox.AutoSize = true;
            this.useDefaultFoldersCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.useDefaultFoldersCheckBox.Location = new System.Drawing.Point(23, 173);
            this.useDefaultFoldersCheckBox.Name = "useDefaultFoldersCheckBox";
            this.useDefaultFoldersCheckBox.Size = new System.Drawing.Size(148, 21);
            this.useDefaultFoldersCheckBox.TabIndex = 5;
            this.useDefaultFoldersCheckBox.Text = "Použít výchozí složky";
            this.useDefaultFoldersCheckBox.UseVisualStyleBackColor = true;
            this.useDefaultFoldersCheckBox.CheckedChanged += new System.EventHandler(this.useDefaultFoldersCheckBox_CheckedChanged);

            this.useDefaultDriveCheckBox.AutoSize = true;
            this.useDefaultDriveCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.useDefaultDriveCheckBox.Location = new System.Drawing.Point(23, 200);
            this.useDefaultDriveCheckBox.Name = "useDefaultDriveCheckBox";
            this.useDefaultDriveCheckBox.Size = new System.Drawing.Size(139, 21);
            this.useDefaultDriveCheckBox.TabIndex = 6;
            this.useDefaultDriveCheckBox.Text = "Použít výchozí disk";
            this.useDefaultDriveCheckBox.UseVisualStyleBackColor = true;
            this.useDefaultDriveCheckBox.CheckedChanged += new System.EventHandler(this.useDefaultDriveCheckBox_CheckedChanged);

            this.startButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.startButton.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.startButton.Location = new System.Drawing.Point(23, 228);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(98, 40);
            this.startButton.TabIndex = 7;
            this.startButton.Text = "Spustit zálohu";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);

            this.cancelButton.Enabled = false;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.cancelButton.Location = new System.Drawing.Point(129, 228);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(98, 40);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Zastavit";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

            // logPanel
            this.logPanel.BorderColor = System.Drawing.Color.FromArgb(167, 243, 208);
            this.logPanel.CornerRadius = 8;
            this.logPanel.FillColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.logPanel.Location = new System.Drawing.Point(0, 448);
            this.logPanel.Name = "logPanel";
            this.logPanel.Size = new System.Drawing.Size(720, 184);
            this.logPanel.TabIndex = 4;

            // logLabel
            this.logLabel.AutoSize = true;
            this.logLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.logLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.logLabel.Location = new System.Drawing.Point(18, 16);
            this.logLabel.Name = "logLabel";
            this.logLabel.Size = new System.Drawing.Size(94, 25);
            this.logLabel.TabIndex = 0;
            this.logLabel.Text = "Živý záznam";

            // logHintLabel
            this.logHintLabel.AutoSize = true;
            this.logHintLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.logHintLabel.ForeColor = System.Drawing.Color.FromArgb(15, 118, 110);
            this.logHintLabel.Location = new System.Drawing.Point(118, 23);
            this.logHintLabel.Name = "logHintLabel";
            this.logHintLabel.Size = new System.Drawing.Size(247, 15);
            this.logHintLabel.TabIndex = 1;
            this.logHintLabel.Text = "Robocopy výstup, chyby a průběh operací.";

            this.logBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logBox.Font = new System.Drawing.Font("Consolas", 9F);
            this.logBox.Location = new System.Drawing.Point(23, 50);
            this.logBox.Multiline = true;
            this.logBox.Name = "logBox";
            this.logBox.ReadOnly = true;
            this.logBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.logBox.Size = new System.Drawing.Size(482, 112);
            this.logBox.TabIndex = 2;

            this.lastBackupLabel.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lastBackupLabel.ForeColor = System.Drawing.Color.FromArgb(19, 78, 74);
            this.lastBackupLabel.Location = new System.Drawing.Point(520, 44);
            this.lastBackupLabel.Name = "lastBackupLabel";
            this.lastBackupLabel.Size = new System.Drawing.Size(176, 48);
            this.lastBackupLabel.TabIndex = 3;
            this.lastBackupLabel.Text = "Poslední záloha: zatím žádná";

            this.openLastBackupButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.openLastBackupButton.Location = new System.Drawing.Point(520, 96);
            this.openLastBackupButton.Name = "openLastBackupButton";
            this.openLastBackupButton.Size = new System.Drawing.Size(84, 26);
            this.openLastBackupButton.TabIndex = 4;
            this.openLastBackupButton.Text = "Záloha";
            this.openLastBackupButton.UseVisualStyleBackColor = true;
            this.openLastBackupButton.Click += new System.EventHandler(this.openLastBackupButton_Click);

            this.openLastLogButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.openLastLogButton.Location = new System.Drawing.Point(612, 96);
            this.openLastLogButton.Name = "openLastLogButton";
            this.openLastLogButton.Size = new System.Drawing.Size(84, 26);
            this.openLastLogButton.TabIndex = 5;
            this.openLastLogButton.Text = "Log";
            this.openLastLogButton.UseVisualStyleBackColor = true;
            this.openLastLogButton.Click += new System.EventHandler(this.openLastLogButton_Click);

            this.openLastReportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.openLastReportButton.Location = new System.Drawing.Point(520, 124);
            this.openLastReportButton.Name = "openLastReportButton";
            this.openLastReportButton.Size = new System.Drawing.Size(84, 26);
            this.openLastReportButton.TabIndex = 6;
            this.openLastReportButton.Text = "Report";
            this.openLastReportButton.UseVisualStyleBackColor = true;
            this.openLastReportButton.Click += new System.EventHandler(this.openLastReportButton_Click);

            this.verifyLastBackupButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.verifyLastBackupButton.Location = new System.Drawing.Point(612, 124);
            this.verifyLastBackupButton.Name = "verifyLastBackupButton";
            this.verifyLastBackupButton.Size = new System.Drawing.Size(84, 26);
            this.verifyLastBackupButton.TabIndex = 7;
            this.verifyLastBackupButton.Text = "Ověřit";
            this.verifyLastBackupButton.UseVisualStyleBackColor = true;
            this.verifyLastBackupButton.Click += new System.EventHandler(this.verifyLastBackupButton_Click);

            // topMenuPanel
            this.topMenuPanel.BackColor = System.Drawing.Color.Transparent;
            this.topMenuPanel.Controls.Add(this.brandLabel);
            this.topMenuPanel.Controls.Add(this.brandSubtitleLabel);
            this.topMenuPanel.Controls.Add(this.menuBackupButton);
            this.topMenuPanel.Controls.Add(this.menuSettingsButton);
            this.topMenuPanel.Controls.Add(this.menuAboutButton);
            this.topMenuPanel.Controls.Add(this.themeSwitchCheckBox);
            this.topMenuPanel.Location = new System.Drawing.Point(0, 0);
            this.topMenuPanel.Name = "topMenuPanel";
            this.topMenuPanel.Size = new System.Drawing.Size(212, 680);
            this.topMenuPanel.TabIndex = 10;

            // brandLabel
            this.brandLabel.AutoSize = true;
            this.brandLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.brandLabel.ForeColor = System.Drawing.Color.White;
            this.brandLabel.Location = new System.Drawing.Point(24, 28);
            this.brandLabel.Name = "brandLabel";
            this.brandLabel.Size = new System.Drawing.Size(153, 37);
            this.brandLabel.TabIndex = 0;
            this.brandLabel.Text = "QUATEREX Backup";

            // brandSubtitleLabel
            this.brandSubtitleLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.brandSubtitleLabel.ForeColor = System.Drawing.Color.FromArgb(167, 243, 208);
            this.brandSubtitleLabel.Location = new System.Drawing.Point(27, 70);
            this.brandSubtitleLabel.Name = "brandSubtitleLabel";
            this.brandSubtitleLabel.Size = new System.Drawing.Size(150, 44);
            this.brandSubtitleLabel.TabIndex = 1;
            this.brandSubtitleLabel.Text = "Moderní desktop nástroj pro lokální zálohy.";

            // menuBackupButton
            this.menuBackupButton.CornerRadius = 8;
            this.menuBackupButton.GlowColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.menuBackupButton.Location = new System.Drawing.Point(24, 148);
            this.menuBackupButton.Name = "menuBackupButton";
            this.menuBackupButton.Size = new System.Drawing.Size(160, 38);
            this.menuBackupButton.TabIndex = 2;
            this.menuBackupButton.Text = "Záloha";
            this.menuBackupButton.Click += new System.EventHandler(this.menuBackupButton_Click);

            // menuSettingsButton
            this.menuSettingsButton.CornerRadius = 8;
            this.menuSettingsButton.GlowColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.menuSettingsButton.Location = new System.Drawing.Point(24, 196);
            this.menuSettingsButton.Name = "menuSettingsButton";
            this.menuSettingsButton.Size = new System.Drawing.Size(160, 38);
            this.menuSettingsButton.TabIndex = 3;
            this.menuSettingsButton.Text = "Nastavení";
            this.menuSettingsButton.Click += new System.EventHandler(this.menuSettingsButton_Click);

            // menuAboutButton
            this.menuAboutButton.CornerRadius = 8;
            this.menuAboutButton.GlowColor = System.Drawing.Color.FromArgb(16, 185, 129);
            this.menuAboutButton.Location = new System.Drawing.Point(24, 244);
            this.menuAboutButton.Name = "menuAboutButton";
            this.menuAboutButton.Size = new System.Drawing.Size(160, 38);
            this.menuAboutButton.TabIndex = 4;
            this.menuAboutButton.Text = "O aplikaci";
            this.menuAboutButton.Click += new System.EventHandler(this.menuAboutButton_Click);

            // themeSwitchCheckBox
            this.themeSwitchCheckBox.AutoSize = true;
            this.themeSwitchCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.themeSwitchCheckBox.ForeColor = System.Drawing.Color.FromArgb(204, 251, 241);
            this.themeSwitchCheckBox.Location = new System.Drawing.Point(28, 616);
            this.themeSwitchCheckBox.Name = "themeSwitchCheckBox";
            this.themeSwitchCheckBox.Size = new System.Drawing.Size(99, 21);
            this.themeSwitchCheckBox.TabIndex = 5;
            this.themeSwitchCheckBox.Text = "Světlý režim";
            this.themeSwitchCheckBox.UseVisualStyleBackColor = true;
            this.themeSwitchCheckBox.CheckedChanged += new System.EventHandler(this.themeSwitchCheckBox_CheckedChanged);

            // settingsPanel
            this.settingsPanel.BorderColor = System.Drawing.Color.FromArgb(167, 243, 208);
            this.settingsPanel.CornerRadius = 8;
            this.settingsPanel.FillColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.settingsPanel.Location = new System.Drawing.Point(236, 24);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(720, 632);
            this.settingsPanel.TabIndex = 11;
            this.settingsPanel.Visible = false;

            // settingsLabel
            this.settingsLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.settingsLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.settingsLabel.Location = new System.Drawing.Point(24, 28);
            this.settingsLabel.Name = "settingsLabel";
            this.settingsLabel.Size = new System.Drawing.Size(660, 42);
            this.settingsLabel.TabIndex = 0;
            this.settingsLabel.Text = "Nastavení zálohování";

            // settingsFoldersLabel
            this.settingsFoldersLabel.AutoSize = true;
            this.settingsFoldersLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.settingsFoldersLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);

            // settingsProfileLabel
            this.settingsProfileLabel.AutoSize = true;
            this.settingsProfileLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.settingsProfileLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.settingsProfileLabel.Location = new System.Drawing.Point(28, 82);
            this.settingsProfileLabel.Name = "settingsProfileLabel";
            this.settingsProfileLabel.Size = new System.Drawing.Size(105, 21);
            this.settingsProfileLabel.TabIndex = 1;
            this.settingsProfileLabel.Text = "Profil zálohy";

            // profileBox
            this.profileBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.profileBox.FormattingEnabled = true;
            this.profileBox.Location = new System.Drawing.Point(32, 112);
            this.profileBox.Name = "profileBox";
            this.profileBox.Size = new System.Drawing.Size(200, 25);
            this.profileBox.TabIndex = 2;
            this.profileBox.SelectedIndexChanged += new System.EventHandler(this.profileBox_SelectedIndexChanged);

            // profileNameBox
            this.profileNameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profileNameBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.profileNameBox.Location = new System.Drawing.Point(246, 112);
            this.profileNameBox.Name = "profileNameBox";
            this.profileNameBox.Size = new System.Drawing.Size(206, 25);
            this.profileNameBox.TabIndex = 3;

            // newProfileButton
            this.newProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newProfileButton.Location = new System.Drawing.Point(32, 150);
            this.newProfileButton.Name = "newProfileButton";
            this.newProfileButton.Size = new System.Drawing.Size(120, 32);
            this.newProfileButton.TabIndex = 4;
            this.newProfileButton.Text = "Nový profil";
            this.newProfileButton.UseVisualStyleBackColor = true;
            this.newProfileButton.Click += new System.EventHandler(this.newProfileButton_Click);

            // deleteProfileButton
            this.deleteProfileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteProfileButton.Location = new System.Drawing.Point(162, 150);
            this.deleteProfileButton.Name = "deleteProfileButton";
            this.deleteProfileButton.Size = new System.Drawing.Size(120, 32);
            this.deleteProfileButton.TabIndex = 5;
            this.deleteProfileButton.Text = "Smazat profil";
            this.deleteProfileButton.UseVisualStyleBackColor = true;
            this.deleteProfileButton.Click += new System.EventHandler(this.deleteProfileButton_Click);
            this.settingsFoldersLabel.Location = new System.Drawing.Point(28, 206);
            this.settingsFoldersLabel.Name = "settingsFoldersLabel";
            this.settingsFoldersLabel.Size = new System.Drawing.Size(118, 21);
            this.settingsFoldersLabel.TabIndex = 6;
            this.settingsFoldersLabel.Text = "Výchozí složky";

            // settingsFoldersList
            this.settingsFoldersList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.settingsFoldersList.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.settingsFoldersList.FormattingEnabled = true;
            this.settingsFoldersList.ItemHeight = 17;
            this.settingsFoldersList.Location = new System.Drawing.Point(32, 236);
            this.settingsFoldersList.Name = "settingsFoldersList";
            this.settingsFoldersList.Size = new System.Drawing.Size(420, 96);
            this.settingsFoldersList.TabIndex = 7;

            // addDefaultFolderButton
            this.addDefaultFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addDefaultFolderButton.Location = new System.Drawing.Point(32, 348);
            this.addDefaultFolderButton.Name = "addDefaultFolderButton";
            this.addDefaultFolderButton.Size = new System.Drawing.Size(150, 34);
            this.addDefaultFolderButton.TabIndex = 8;
            this.addDefaultFolderButton.Text = "Přidat složku";
            this.addDefaultFolderButton.UseVisualStyleBackColor = true;
            this.addDefaultFolderButton.Click += new System.EventHandler(this.addDefaultFolderButton_Click);

            // removeDefaultFolderButton
            this.removeDefaultFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeDefaultFolderButton.Location = new System.Drawing.Point(192, 348);
            this.removeDefaultFolderButton.Name = "removeDefaultFolderButton";
            this.removeDefaultFolderButton.Size = new System.Drawing.Size(150, 34);
            this.removeDefaultFolderButton.TabIndex = 9;
            this.removeDefaultFolderButton.Text = "Odebrat";
            this.removeDefaultFolderButton.UseVisualStyleBackColor = true;
            this.removeDefaultFolderButton.Click += new System.EventHandler(this.removeDefaultFolderButton_Click);

            // settingsDriveLabel
            this.settingsDriveLabel.AutoSize = true;
            this.settingsDriveLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.settingsDriveLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.settingsDriveLabel.Location = new System.Drawing.Point(492, 112);
            this.settingsDriveLabel.Name = "settingsDriveLabel";
            this.settingsDriveLabel.Size = new System.Drawing.Size(104, 21);
            this.settingsDriveLabel.TabIndex = 10;
            this.settingsDriveLabel.Text = "Výchozí disk";

            // defaultDriveBox
            this.defaultDriveBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultDriveBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.defaultDriveBox.FormattingEnabled = true;
            this.defaultDriveBox.Location = new System.Drawing.Point(496, 146);
            this.defaultDriveBox.Name = "defaultDriveBox";
            this.defaultDriveBox.Size = new System.Drawing.Size(180, 25);
            this.defaultDriveBox.TabIndex = 11;

            // settingsZipLabel
            this.settingsZipLabel.AutoSize = true;
            this.settingsZipLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.settingsZipLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.settingsZipLabel.Location = new System.Drawing.Point(492, 198);
            this.settingsZipLabel.Name = "settingsZipLabel";
            this.settingsZipLabel.Size = new System.Drawing.Size(92, 21);
            this.settingsZipLabel.TabIndex = 12;
            this.settingsZipLabel.Text = "ZIP archiv";

            // defaultZipCheckBox
            this.defaultZipCheckBox.AutoSize = true;
            this.defaultZipCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.defaultZipCheckBox.Location = new System.Drawing.Point(496, 232);
            this.defaultZipCheckBox.Name = "defaultZipCheckBox";
            this.defaultZipCheckBox.Size = new System.Drawing.Size(173, 21);
            this.defaultZipCheckBox.TabIndex = 13;
            this.defaultZipCheckBox.Text = "Vytvářet ZIP automaticky";
            this.defaultZipCheckBox.UseVisualStyleBackColor = true;

            // robocopyOptionsLabel
            this.robocopyOptionsLabel.AutoSize = true;
            this.robocopyOptionsLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.robocopyOptionsLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.robocopyOptionsLabel.Location = new System.Drawing.Point(32, 398);
            this.robocopyOptionsLabel.Name = "robocopyOptionsLabel";
            this.robocopyOptionsLabel.Size = new System.Drawing.Size(126, 21);
            this.robocopyOptionsLabel.TabIndex = 17;
            this.robocopyOptionsLabel.Text = "Volby Robocopy";

            // mirrorModeCheckBox
            this.mirrorModeCheckBox.AutoSize = true;
            this.mirrorModeCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.mirrorModeCheckBox.Location = new System.Drawing.Point(32, 428);
            this.mirrorModeCheckBox.Name = "mirrorModeCheckBox";
            this.mirrorModeCheckBox.Size = new System.Drawing.Size(179, 21);
            this.mirrorModeCheckBox.TabIndex = 18;
            this.mirrorModeCheckBox.Text = "Zrcadlit cíl pomocí /MIR";
            this.mirrorModeCheckBox.UseVisualStyleBackColor = true;

            // retryLabel
            this.retryLabel.AutoSize = true;
            this.retryLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.retryLabel.ForeColor = System.Drawing.Color.FromArgb(19, 78, 74);
            this.retryLabel.Location = new System.Drawing.Point(32, 462);
            this.retryLabel.Name = "retryLabel";
            this.retryLabel.Size = new System.Drawing.Size(63, 15);
            this.retryLabel.TabIndex = 19;
            this.retryLabel.Text = "Retry /R";

            // retryCountInput
            this.retryCountInput.Location = new System.Drawing.Point(96, 458);
            this.retryCountInput.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.retryCountInput.Name = "retryCountInput";
            this.retryCountInput.Size = new System.Drawing.Size(58, 23);
            this.retryCountInput.TabIndex = 20;

            // waitLabel
            this.waitLabel.AutoSize = true;
            this.waitLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.waitLabel.ForeColor = System.Drawing.Color.FromArgb(19, 78, 74);
            this.waitLabel.Location = new System.Drawing.Point(174, 462);
            this.waitLabel.Name = "waitLabel";
            this.waitLabel.Size = new System.Drawing.Size(62, 15);
            this.waitLabel.TabIndex = 21;
            this.waitLabel.Text = "Wait /W";

            // waitSecondsInput
            this.waitSecondsInput.Location = new System.Drawing.Point(238, 458);
            this.waitSecondsInput.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.waitSecondsInput.Name = "waitSecondsInput";
            this.waitSecondsInput.Size = new System.Drawing.Size(58, 23);
            this.waitSecondsInput.TabIndex = 22;

            // excludeDirsLabel
            this.excludeDirsLabel.AutoSize = true;
            this.excludeDirsLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.excludeDirsLabel.ForeColor = System.Drawing.Color.FromArgb(19, 78, 74);
            this.excludeDirsLabel.Location = new System.Drawing.Point(32, 494);
            this.excludeDirsLabel.Name = "excludeDirsLabel";
            this.excludeDirsLabel.Size = new System.Drawing.Size(154, 15);
            this.excludeDirsLabel.TabIndex = 23;
            this.excludeDirsLabel.Text = "Vyloučené složky (; oddělovač)";

            // excludedDirsTextBox
            this.excludedDirsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.excludedDirsTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.excludedDirsTextBox.Location = new System.Drawing.Point(32, 514);
            this.excludedDirsTextBox.Name = "excludedDirsTextBox";
            this.excludedDirsTextBox.Size = new System.Drawing.Size(300, 23);
            this.excludedDirsTextBox.TabIndex = 24;

            // excludeFilesLabel
            this.excludeFilesLabel.AutoSize = true;
            this.excludeFilesLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.excludeFilesLabel.ForeColor = System.Drawing.Color.FromArgb(19, 78, 74);
            this.excludeFilesLabel.Location = new System.Drawing.Point(352, 494);
            this.excludeFilesLabel.Name = "excludeFilesLabel";
            this.excludeFilesLabel.Size = new System.Drawing.Size(158, 15);
            this.excludeFilesLabel.TabIndex = 25;
            this.excludeFilesLabel.Text = "Vyloučené soubory (; oddělovač)";

            // excludedFilesTextBox
            this.excludedFilesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.excludedFilesTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.excludedFilesTextBox.Location = new System.Drawing.Point(352, 514);
            this.excludedFilesTextBox.Name = "excludedFilesTextBox";
            this.excludedFilesTextBox.Size = new System.Drawing.Size(324, 23);
            this.excludedFilesTextBox.TabIndex = 26;

            // saveSettingsButton
            this.saveSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveSettingsButton.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.saveSettingsButton.Location = new System.Drawing.Point(496, 286);
            this.saveSettingsButton.Name = "saveSettingsButton";
            this.saveSettingsButton.Size = new System.Drawing.Size(180, 38);
            this.saveSettingsButton.TabIndex = 14;
            this.saveSettingsButton.Text = "Uložit nastavení";
            this.saveSettingsButton.UseVisualStyleBackColor = true;
            this.saveSettingsButton.Click += new System.EventHandler(this.saveSettingsButton_Click);

            // resetSettingsButton
            this.resetSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetSettingsButton.Location = new System.Drawing.Point(496, 334);
            this.resetSettingsButton.Name = "resetSettingsButton";
            this.resetSettingsButton.Size = new System.Drawing.Size(180, 34);
            this.resetSettingsButton.TabIndex = 15;
            this.resetSettingsButton.Text = "Obnovit výchozí";
            this.resetSettingsButton.UseVisualStyleBackColor = true;
            this.resetSettingsButton.Click += new System.EventHandler(this.resetSettingsButton_Click);

            // settingsStatusLabel
            this.settingsStatusLabel.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.settingsStatusLabel.ForeColor = System.Drawing.Color.FromArgb(15, 118, 110);
            this.settingsStatusLabel.Location = new System.Drawing.Point(352, 548);
            this.settingsStatusLabel.Name = "settingsStatusLabel";
            this.settingsStatusLabel.Size = new System.Drawing.Size(324, 58);
            this.settingsStatusLabel.TabIndex = 16;
            this.settingsStatusLabel.Text = "Změny se projeví po uložení. Uložené hodnoty se načtou při dalším spuštění aplikace.";

            // aboutPanel
            this.aboutPanel.BorderColor = System.Drawing.Color.FromArgb(167, 243, 208);
            this.aboutPanel.CornerRadius = 8;
            this.aboutPanel.FillColor = System.Drawing.Color.FromArgb(248, 250, 252);
            this.aboutPanel.Location = new System.Drawing.Point(236, 24);
            this.aboutPanel.Name = "aboutPanel";
            this.aboutPanel.Size = new System.Drawing.Size(720, 632);
            this.aboutPanel.TabIndex = 12;
            this.aboutPanel.Visible = false;

            // aboutLabel
            this.aboutLabel.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.aboutLabel.ForeColor = System.Drawing.Color.FromArgb(4, 47, 46);
            this.aboutLabel.Location = new System.Drawing.Point(24, 28);
            this.aboutLabel.Name = "aboutLabel";
            this.aboutLabel.Size = new System.Drawing.Size(660, 540);
            this.aboutLabel.TabIndex = 0;
            this.aboutLabel.Text = "QUATEREX Backup\r\n\r\nDesktopová utilita pro rychlé lokální zálohy s Robocopy, kontrolními hashi a volitelným ZIP archivem.";

            // MainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 680);
            this.Controls.Add(this.backupPanel);
            this.Controls.Add(this.topMenuPanel);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.aboutPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUATEREX Backup";

            this.backupPanel.Controls.Add(this.heroPanel);
            this.backupPanel.Controls.Add(this.sourcePanel);
            this.backupPanel.Controls.Add(this.destinationPanel);
            this.backupPanel.Controls.Add(this.logPanel);
            this.heroPanel.Controls.Add(this.heroEyebrowLabel);
            this.heroPanel.Controls.Add(this.heroTitleLabel);
            this.heroPanel.Controls.Add(this.heroSubtitleLabel);
            this.heroPanel.Controls.Add(this.progressLabel);
            this.heroPanel.Controls.Add(this.progressBar);
            this.heroPanel.Controls.Add(this.heroImageBox);
            this.sourcePanel.Controls.Add(this.sourceLabel);
            this.sourcePanel.Controls.Add(this.sourceHintLabel);
            this.sourcePanel.Controls.Add(this.folderList);
            this.sourcePanel.Controls.Add(this.addFolderButton);
            this.sourcePanel.Controls.Add(this.removeFolderButton);
            this.destinationPanel.Controls.Add(this.destinationLabel);
            this.destinationPanel.Controls.Add(this.destinationHintLabel);
            this.destinationPanel.Controls.Add(this.driveBox);
            this.destinationPanel.Controls.Add(this.zipCheckBox);
            this.destinationPanel.Controls.Add(this.dryRunCheckBox);
            this.destinationPanel.Controls.Add(this.useDefaultFoldersCheckBox);
            this.destinationPanel.Controls.Add(this.useDefaultDriveCheckBox);
            this.destinationPanel.Controls.Add(this.startButton);
            this.destinationPanel.Controls.Add(this.cancelButton);
            this.logPanel.Controls.Add(this.logLabel);
            this.logPanel.Controls.Add(this.logHintLabel);
            this.logPanel.Controls.Add(this.logBox);
            this.logPanel.Controls.Add(this.lastBackupLabel);
            this.logPanel.Controls.Add(this.openLastBackupButton);
            this.logPanel.Controls.Add(this.openLastLogButton);
            this.logPanel.Controls.Add(this.openLastReportButton);
            this.logPanel.Controls.Add(this.verifyLastBackupButton);
            this.settingsPanel.Controls.Add(this.settingsLabel);
            this.settingsPanel.Controls.Add(this.settingsProfileLabel);
            this.settingsPanel.Controls.Add(this.profileBox);
            this.settingsPanel.Controls.Add(this.profileNameBox);
            this.settingsPanel.Controls.Add(this.newProfileButton);
            this.settingsPanel.Controls.Add(this.deleteProfileButton);
            this.settingsPanel.Controls.Add(this.settingsFoldersLabel);
            this.settingsPanel.Controls.Add(this.settingsFoldersList);
            this.settingsPanel.Controls.Add(this.addDefaultFolderButton);
            this.settingsPanel.Controls.Add(this.removeDefaultFolderButton);
            this.settingsPanel.Controls.Add(this.settingsDriveLabel);
            this.settingsPanel.Controls.Add(this.defaultDriveBox);
            this.settingsPanel.Controls.Add(this.settingsZipLabel);
            this.settingsPanel.Controls.Add(this.defaultZipCheckBox);
            this.settingsPanel.Controls.Add(this.robocopyOptionsLabel);
            this.settingsPanel.Controls.Add(this.mirrorModeCheckBox);
            this.settingsPanel.Controls.Add(this.retryLabel);
            this.settingsPanel.Controls.Add(this.retryCountInput);
            this.settingsPanel.Controls.Add(this.waitLabel);
            this.settingsPanel.Controls.Add(this.waitSecondsInput);
            this.settingsPanel.Controls.Add(this.excludeDirsLabel);
            this.settingsPanel.Controls.Add(this.excludedDirsTextBox);
            this.settingsPanel.Controls.Add(this.excludeFilesLabel);
            this.settingsPanel.Controls.Add(this.excludedFilesTextBox);
            this.settingsPanel.Controls.Add(this.saveSettingsButton);
            this.settingsPanel.Controls.Add(this.resetSettingsButton);
            this.settingsPanel.Controls.Add(this.settingsStatusLabel);
            this.aboutPanel.Controls.Add(this.aboutLabel);

            ((System.ComponentModel.ISupportInitialize)(this.retryCountInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waitSecondsInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heroImageBox)).EndInit();
            this.ResumeLayout(false);
        }
    }

    // SEKCE: Vstupní bod
    static class Program
    {
        /// <summary>
        /// Windows Forms and its shell dialogs such as FolderBrowserDialog need a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks on the message loop until the main form closes.
            Application.Run(new MainForm());
        }
    }
}
