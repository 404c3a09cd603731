/*
 * Carries out the steps of a backup job: a check of sources and free space, a robocopy child
 * process, SHA-256 hash listing and later re-verification, ZIP compression, and the report and
 * history records. The robocopy, hash and ZIP engines share one LogEngine, which stamps each line
 * with the time and hands it to the UI thread. RobocopyEngine keeps the running process in a
 * volatile field, so CancelCurrentRun on the UI thread can kill it while Run reads output on a
 * worker thread. HashEngine.Compute writes the format that HashVerificationEngine.Verify parses: a
 * hash, two spaces, then a path relative to the hash file's folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ZaldaTia.Engines
{
    // SEKCE: Živý záznam
    public class LogEngine
    {
        private readonly TextBox logBox;

        public LogEngine(TextBox logBox)
        {
            this.logBox = logBox;
        }

        public void Write(string message)
        {
            // Only the time of day is stamped, with no date, in 24-hour form.
            var line = "[" + DateTime.Now.ToString("HH:mm:ss") + "] " + message + "\r\n";
            // Lines from the worker thread are handed to the UI thread. Before the window has a
            // handle InvokeRequired is false and the line is appended directly.
            if (logBox.InvokeRequired)
            {
                // Invoke waits until the UI thread has appended the line, so lines from the worker
                // keep their order in the box.
                logBox.Invoke(new Action(() => logBox.AppendText(line)));
            }
            else
            {
                logBox.AppendText(line);
            }
        }
    }

    // SEKCE: Robocopy
    public class RobocopyOptions
    {
        public bool UseMirror { get; set; }
        public int RetryCount { get; set; }
        public int WaitSeconds { get; set; }
        /// <summary>
        /// Run calls Select on both exclusion lists without a null check, so both must be set;
        /// empty lists are fine.
        /// </summary>
        public List<string> ExcludedDirectories { get; set; }
        public List<string> ExcludedFiles { get; set; }
    }

    public class RobocopyEngine
    {
        private readonly LogEngine log;
        /// <summary>
        /// Volatile so that CancelCurrentRun on the UI thread sees the process Run stored on the
        /// worker thread.
        /// </summary>
        private volatile Process currentProcess;

        public RobocopyEngine(LogEngine log)
        {
            this.log = log;
        }

        /// <summary>
        /// Codes 0 to 7 report success (copied, extra or mismatched files); 8 and above report
        /// failed copies or a fatal error.
        /// </summary>
        public static bool IsSuccessExitCode(int code)
        {
            // Robocopy's exit code is a set of bits. For example, 3 (files copied plus extra files
            // found) is a success, while 9 (files copied but some failed) is a failure. Negative
            // values also count as failures.
            return code >= 0 && code <= 7;
        }

        public int Run(string source, string destination, string logFile, bool isDryRun, RobocopyOptions options)
        {
            // /MIR mirrors, removing destination files the source lacks; /E copies subfolders. The
            // user's excluded directories are appended right after the two fixed names and join
            // the same /XD list. For example, ["bin"] gives /XD "System Volume Information"
            // "$Recycle.Bin" "bin".
            var arguments = new List<string> { Quote(source), Quote(destination), options.UseMirror ? "/MIR" : "/E",
                "/R:" + options.RetryCount, "/W:" + options.WaitSeconds, "/XD", Quote("System Volume Information"), Quote("$Recycle.Bin") };
            arguments.AddRange(options.ExcludedDirectories.Select(Quote));
            // /XF is added only when names will follow it.
            if (options.ExcludedFiles.Count > 0)
            {
                arguments.Add("/XF");
                arguments.AddRange(options.ExcludedFiles.Select(Quote));
            }

            if (isDryRun)
            {
                // /L makes robocopy only list what it would copy or delete, changing nothing.
                arguments.Add("/L");
            }

            // /TEE keeps the output coming to the live log while /LOG+: appends it to the job's log.
            arguments.AddRange(new[] { "/NP", "/TEE", "/LOG+:" + Quote(logFile) });

            var startInfo = new ProcessStartInfo("robocopy", string.Join(" ", arguments))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };

            // Only standard output is redirected. Reading it to the end before WaitForExit keeps
            // the child from stalling on a full output pipe.
            using (var process = Process.Start(startInfo))
            {
                currentProcess = process;
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    // Robocopy pads its columns with spaces, so each line is trimmed, and lines
                    // that are blank after trimming are not logged.
                    if (line.Trim().Length > 0)
                    {
                        log.Write(line.Trim());
                    }
                }

                process.WaitForExit();
                // Cleared after exit so a later cancel finds no process to kill.
                currentProcess = null;
                return process.ExitCode;
            }
        }

        /// <summary>
        /// Called from the UI thread; stops the robocopy process that Run is waiting for.
        /// </summary>
        public void CancelCurrentRun()
        {
            // The field is copied once, so another thread clearing it cannot change the value
            // between the HasExited check and Kill.
            var process = currentProcess;
            try
            {
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception)
            {
                // The process ended between the check and the kill.
            }
        }

        /// <summary>
        /// A trailing backslash is doubled so that it does not escape the closing quote.
        /// </summary>
        private static string Quote(string value)
        {
            // For example, D:\ becomes "D:\\". The Windows argument parser reads the backslash
            // pair as one backslash and still sees the closing quote.
            return "\"" + (value.EndsWith("\\") ? value + "\\" : value) + "\"";
        }
    }

    // SEKCE: Kontrola před zálohou
    public class BackupValidationResult
    {
        public bool IsValid => Errors.Count == 0;
        public List<string> Errors { get; } = new List<string>();
        public long EstimatedRequiredBytes { get; set; }
        public long AvailableBytes { get; set; }
    }

    public class BackupValidator
    {
        /// <summary>
        /// A missing source is recorded and the loop goes on, so every missing source is reported
        /// together. The size estimate adds up only the sources that exist.
        /// </summary>
        public BackupValidationResult Validate(Models.BackupJob job)
        {
            var result = new BackupValidationResult();
            foreach (var source in job.SourceFolders)
            {
                if (Directory.Exists(source))
                {
                    result.EstimatedRequiredBytes += GetFolderSize(new DirectoryInfo(source));
                }
                else
                {
                    result.Errors.Add("Source folder does not exist: " + source);
                }
            }

            // The ZIP archive may take as much room again as the copied files.
            if (job.CreateZipArchive)
            {
                // For example, 3 GB of sources with a ZIP archive gives an estimate of 6 GB.
                result.EstimatedRequiredBytes *= 2;
            }

            // The path root of the destination, such as E:\ for E:\Zaloha_x, picks the drive whose
            // free space is checked.
            var drive = new DriveInfo(Path.GetPathRoot(job.DestinationFolder));
            if (!drive.IsReady)
            {
                result.Errors.Add("Destination drive is not ready: " + drive.Name);
                // Returns before the free-space check, so AvailableBytes stays 0 when the drive is
                // not ready.
                return result;
            }

            result.AvailableBytes = drive.AvailableFreeSpace;
            if (result.EstimatedRequiredBytes > result.AvailableBytes)
            {
                result.Errors.Add($"Not enough free space on {drive.Name}: {result.EstimatedRequiredBytes} bytes required, {result.AvailableBytes} bytes available.");
            }

            return result;
        }

        private static long GetFolderSize(DirectoryInfo folder)
        {
            try
            {
                // Recurses through every subfolder. The catch applies at each level, so an
                // unreadable subfolder adds 0 while its readable siblings still count. Other I/O
                // exceptions reach the caller.
                return folder.EnumerateFiles().Sum(file => file.Length) + folder.EnumerateDirectories().Sum(GetFolderSize);
            }
            catch (UnauthorizedAccessException)
            {
                // Folders that cannot be read (System Volume Information on a drive root) are
                // left out of the estimate.
                return 0;
            }
        }
    }

    // SEKCE: Hashe
    public class HashEngine
    {
        private readonly LogEngine log;

        public HashEngine(LogEngine log)
        {
            this.log = log;
        }

        /// <summary>
        /// Writes one line a file, "sha256  relative\path", with paths relative to the hash
        /// file's folder; the hash file itself is left out.
        /// </summary>
        public void Compute(string folder, string hashFile)
        {
            // Full paths put the hash file and the listed files in the same form. That form is
            // what the case-insensitive exclusion and the Substring on baseFolder depend on.
            var fullHashFile = Path.GetFullPath(hashFile);
            var baseFolder = Path.GetDirectoryName(fullHashFile);
            // The list is built before the hash file is opened, so the exclusion matters only when
            // a hash file is already inside the folder.
            var files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(Path.GetFullPath)
                .Where(file => !string.Equals(file, fullHashFile, StringComparison.OrdinalIgnoreCase))
                .OrderBy(file => file, StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Substring assumes each file lies under the hash file's folder. For example, base
            // D:\Zaloha_x and file D:\Zaloha_x\Docs\a.txt give "Docs\a.txt". Hashes are computed
            // lazily, one as each line is written.
            File.WriteAllLines(hashFile, files.Select(file => ComputeFileHash(file) + "  " + file.Substring(baseFolder.Length).TrimStart('\\', '/')));
            log.Write($"Hashes saved to {hashFile} ({files.Count} files).");
        }

        internal static string ComputeFileHash(string path)
        {
            using (var sha256 = SHA256.Create())
            using (var stream = File.OpenRead(path))
            {
                // BitConverter gives "AB-CD-…"; removing the dashes and lowering the case gives 64
                // lowercase hex characters.
                return BitConverter.ToString(sha256.ComputeHash(stream)).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }

    public class HashVerificationResult
    {
        public bool IsValid => MissingFiles.Count == 0 && MismatchedFiles.Count == 0 && Errors.Count == 0;
        public int CheckedFiles { get; set; }
        public List<string> MissingFiles { get; } = new List<string>();
        public List<string> MismatchedFiles { get; } = new List<string>();
        public List<string> Errors { get; } = new List<string>();
    }

    public class HashVerificationEngine
    {
        /// <summary>
        /// Hashes every file that the hash file lists again and compares.
        /// </summary>
        public HashVerificationResult Verify(string hashFile)
        {
            var result = new HashVerificationResult();
            var baseFolder = Path.GetDirectoryName(Path.GetFullPath(hashFile));
            // Blank lines are skipped. If the hash file itself cannot be read, that exception
            // reaches the caller.
            foreach (var line in File.ReadAllLines(hashFile).Where(line => line.Length > 0))
            {
                // The first double space is the separator. A hash contains no spaces, so a path
                // that contains two spaces still parses whole.
                var separator = line.IndexOf("  ", StringComparison.Ordinal);
                if (separator < 0)
                {
                    result.Errors.Add("Invalid line: " + line);
                    continue;
                }

                var relativePath = line.Substring(separator + 2);
                var path = Path.Combine(baseFolder, relativePath);
                // Counts every well-formed line, including files that turn out missing or
                // unreadable.
                result.CheckedFiles++;
                try
                {
                    if (!File.Exists(path))
                    {
                        result.MissingFiles.Add(relativePath);
                    }
                    else if (!string.Equals(HashEngine.ComputeFileHash(path), line.Substring(0, separator), StringComparison.OrdinalIgnoreCase))
                    {
                        result.MismatchedFiles.Add(relativePath);
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    result.Errors.Add(relativePath + ": " + ex.Message);
                }
            }

            return result;
        }
    }

    // SEKCE: ZIP
    public class ZipEngine
    {
        private readonly LogEngine log;

        public ZipEngine(LogEngine log)
        {
            this.log = log;
        }

        /// <summary>
        /// Asks shouldCancel before each file; when it says yes, the partial archive is deleted
        /// and OperationCanceledException is thrown.
        /// </summary>
        public void Compress(string folder, string zipFile, Func<bool> shouldCancel)
        {
            // The file list is taken once, before the archive is opened.
            var files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
            try
            {
                // ZipFile.Open in Create mode fails when the ZIP file already exists.
                using (var archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
                {
                    foreach (var file in files)
                    {
                        if (shouldCancel())
                        {
                            throw new OperationCanceledException();
                        }

                        // Entry names are relative to the folder and use forward slashes. For
                        // example, D:\Zaloha_x\Docs\a.txt under D:\Zaloha_x becomes "Docs/a.txt".
                        archive.CreateEntryFromFile(file, file.Substring(folder.Length).TrimStart('\\', '/').Replace('\\', '/'));
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // This runs after the using block has closed the archive, so the file can be
                // deleted. Only cancellation deletes the partial file; other exceptions pass out
                // as they are.
                File.Delete(zipFile);
                log.Write("ZIP archive cancelled; the partial archive was deleted.");
                throw;
            }

            log.Write("ZIP archive saved to " + zipFile);
        }
    }

    // SEKCE: Historie a report
    public enum BackupRunStatus
    {
        Succeeded,
        Failed,
        Cancelled,
        Simulated
    }

    public class BackupReportData
    {
        public DateTime StartedAt { get; set; }
        public DateTime CompletedAt { get; set; }
        public string ProfileName { get; set; }
        public BackupRunStatus Status { get; set; }
        public string DestinationFolder { get; set; }
        public string LogFile { get; set; }
        public string HashFile { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Starts empty, so a report with no sources prints only the "Source folders:" header.
        /// </summary>
        public List<string> SourceFolders { get; set; } = new List<string>();
        public bool CreateZipArchive { get; set; }
        public bool IsDryRun { get; set; }
    }

    /// <summary>
    /// What the history keeps of a run: the report's data and where the report was written.
    /// </summary>
    public class BackupHistoryEntry : BackupReportData
    {
        /// <summary>
        /// Inherits every report field, so each history record in the XML holds the whole report
        /// data plus this path.
        /// </summary>
        public string ReportFile { get; set; }
    }

    public class BackupHistoryStore
    {
        // The history lies beside the settings file.
        private static string HistoryFilePath => Path.Combine(Path.GetDirectoryName(Settings.DefaultSettingsFilePath), "history.xml");

        /// <summary>
        /// Reads the whole history, appends and rewrites it. An unreadable history file reads as
        /// empty, so the next Add writes only the new entry.
        /// </summary>
        public void Add(BackupHistoryEntry entry)
        {
            var entries = Load();
            entries.Add(entry);
            XmlStore.Write(HistoryFilePath, entries);
        }

        public BackupHistoryEntry GetLatest()
        {
            // Latest means last added, not the latest StartedAt; with no history, this is null.
            return Load().LastOrDefault();
        }

        private static List<BackupHistoryEntry> Load()
        {
            return XmlStore.Read<List<BackupHistoryEntry>>(HistoryFilePath) ?? new List<BackupHistoryEntry>();
        }
    }

    public class BackupReportEngine
    {
        /// <summary>
        /// Writes report.txt in the backup folder and gives its path.
        /// </summary>
        public string WriteReport(BackupReportData data)
        {
            // The destination folder must already exist; a report.txt already there is
            // overwritten.
            var reportFile = Path.Combine(data.DestinationFolder, "report.txt");
            var lines = new List<string>
            {
                "Backup report",
                "Status: " + data.Status,
                "Started: " + data.StartedAt.ToString("yyyy-MM-dd HH:mm:ss"),
                "Completed: " + data.CompletedAt.ToString("yyyy-MM-dd HH:mm:ss"),
                "Profile: " + data.ProfileName,
                "Destination: " + data.DestinationFolder,
                "Log file: " + data.LogFile,
                "Hash file: " + data.HashFile,
                "ZIP archive: " + (data.CreateZipArchive ? "yes" : "no"),
                "Simulation: " + (data.IsDryRun ? "yes" : "no"),
                "Error: " + (data.ErrorMessage ?? "none"),
                "Source folders:"
            };
            lines.AddRange(data.SourceFolders.Select(folder => "  - " + folder));
            File.WriteAllLines(reportFile, lines);
            return reportFile;
        }
    }
}
