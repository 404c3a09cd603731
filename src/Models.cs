using System;
using System.Collections.Generic;
using System.IO;

namespace ZaldaTia.Models
{
    // SEKCE: Úloha zálohy
    public class BackupJob
    {
        public List<string> SourceFolders { get; private set; }
        public string DestinationFolder { get; private set; }
        public string LogFile { get; private set; }
        public string HashFile { get; private set; }
        public string ZipFile { get; private set; }
        public bool CreateZipArchive { get; private set; }
        public bool IsDryRun { get; private set; }
        public Engines.RobocopyOptions RobocopyOptions { get; private set; }

        public static BackupJob Create(List<string> sources, string drive, bool createZip, DateTime startedAt, bool isDryRun, Engines.RobocopyOptions robocopyOptions)
        {
            // Every run gets a new time-stamped folder on the chosen drive.
            var destination = Path.Combine(drive, "Zaloha_" + startedAt.ToString("yyyy-MM-dd_HH-mm-ss"));
            return new BackupJob
            {
                SourceFolders = sources,
                DestinationFolder = destination,
                LogFile = Path.Combine(destination, "backup.log"),
                HashFile = Path.Combine(destination, "hashes.txt"),
                // The archive lies beside the backup folder, since that folder is what gets zipped.
                ZipFile = destination + ".zip",
                CreateZipArchive = createZip,
                IsDryRun = isDryRun,
                RobocopyOptions = robocopyOptions
            };
        }

        /// <summary>
        /// Each source gets its own subfolder of the backup folder: "C:\Data\" gives "…\Data" and
        /// a drive root "D:\" gives "…\D".
        /// </summary>
        public string GetDestinationForSource(string sourceFolder)
        {
            var trimmed = sourceFolder.TrimEnd('\\', '/');
            var name = trimmed.Substring(trimmed.LastIndexOfAny(new[] { '\\', '/' }) + 1).TrimEnd(':');
            return Path.Combine(DestinationFolder, name);
        }
    }
}
