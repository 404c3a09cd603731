/*
 * Keeps the backup profiles and the active profile's name in static state. Load and Save move this
 * state to and from an XML file in the user's application-data folder. Load falls back to one
 * built-in profile when the file is missing or unreadable. The Default properties read the active
 * profile and give an empty list, null or false when no profile carries the active name. XmlStore
 * does the XML work and is also used by the backup history store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ZaldaTia
{
    // SEKCE: Profil zálohy
    public class BackupProfile
    {
        /// <summary>
        /// Matched exactly, case included, against ActiveProfileName.
        /// </summary>
        public string Name { get; set; }
        public List<string> Folders { get; set; } = new List<string>();
        public string DefaultDrive { get; set; }
        public bool CreateZipArchive { get; set; }
        public bool UseMirror { get; set; }
        public int RetryCount { get; set; }
        public int WaitSeconds { get; set; }
        public List<string> ExcludedDirectories { get; set; } = new List<string>();
        public List<string> ExcludedFiles { get; set; } = new List<string>();
    }

    // SEKCE: Nastavení
    public static class Settings
    {
        /// <summary>
        /// The shape of the settings file: every profile and the name of the active one.
        /// </summary>
        public class SettingsFile
        {
            public List<BackupProfile> Profiles { get; set; } = new List<BackupProfile>();
            public string ActiveProfileName { get; set; }
        }

        public static List<BackupProfile> Profiles { get; private set; } = new List<BackupProfile>();
        public static string ActiveProfileName { get; private set; }

        /// <summary>
        /// Null when no profile has the active name; when several share it, the first one wins.
        /// </summary>
        public static BackupProfile ActiveProfile => Profiles.FirstOrDefault(profile => profile.Name == ActiveProfileName);

        // The main tab takes its folders, drive and ZIP choice from the active profile.
        public static List<string> DefaultFolders => ActiveProfile?.Folders ?? new List<string>();
        public static string DefaultDrive => ActiveProfile?.DefaultDrive;
        /// <summary>
        /// False when there is no active profile.
        /// </summary>
        public static bool DefaultZipEnabled => ActiveProfile?.CreateZipArchive ?? false;

        /// <summary>
        /// Resolves to ZaldaTia\settings.xml under the user's application-data folder; the history
        /// file is kept beside it.
        /// </summary>
        public static string DefaultSettingsFilePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZaldaTia", "settings.xml");

        public static void Load()
        {
            var file = XmlStore.Read<SettingsFile>(DefaultSettingsFilePath);
            if (file == null)
            {
                // A missing or unreadable file starts from the defaults.
                ResetDefaults();
                return;
            }

            // The file's values are taken as they are; an active name missing from the list leaves
            // ActiveProfile null.
            SetProfiles(file.Profiles, file.ActiveProfileName);
        }

        public static void Save()
        {
            XmlStore.Write(DefaultSettingsFilePath, new SettingsFile { Profiles = Profiles, ActiveProfileName = ActiveProfileName });
        }

        public static void SetProfiles(List<BackupProfile> profiles, string activeProfileName)
        {
            // The caller's list is kept by reference, so later changes to it show here and are
            // written by Save.
            Profiles = profiles;
            ActiveProfileName = activeProfileName;
        }

        public static void ResetDefaults()
        {
            // The built-in profile backs up Documents, Desktop and Pictures with one retry and a
            // one-second wait. It has no default drive, and ZIP and mirroring are off.
            const string name = "Výchozí profil";
            SetProfiles(new List<BackupProfile>
            {
                new BackupProfile
                {
                    Name = name,
                    Folders = new List<string>
                    {
                        Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                        Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                        Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)
                    },
                    RetryCount = 1,
                    WaitSeconds = 1
                }
            }, name);
        }
    }

    // SEKCE: XML soubory
    internal static class XmlStore
    {
        /// <summary>
        /// Gives null when the file is missing or cannot be read as T.
        /// </summary>
        public static T Read<T>(string path) where T : class
        {
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException)
            {
                return null;
            }
        }

        public static void Write<T>(string path, T value)
        {
            // The folder is created first because on a first run it may not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // File.Create truncates an existing file, so the new content replaces the old in full.
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
