// Stand-in for Windows' robocopy, which these machines do not have. stubs/robocopy runs it with
// Mono. It does the real copying for the arguments that ZaldaTia's RobocopyEngine passes:
// source and destination, /E, /MIR, /L, /R:n, /W:n, /XD and /XF (names or paths, with * and ?),
// /NP, /TEE and /LOG+:file. It returns robocopy's bit-coded exit code: 1 files copied, 2 extra
// files found, 8 some copies failed, 16 a fatal error (missing source or bad argument).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

static class Robocopy
{
    private static readonly List<string> excludedDirectories = new List<string>();
    private static readonly List<string> excludedFiles = new List<string>();
    private static bool recurse;
    private static bool mirror;
    private static bool listOnly;
    private static bool tee;
    private static int retries = 1000000;
    private static int waitSeconds = 30;
    private static string logFile;
    private static TextWriter log;
    private static int copied;
    private static int extras;
    private static int failed;

    private static int Main(string[] args)
    {
        var paths = new List<string>();
        List<string> exclusions = null;
        foreach (var arg in args)
        {
            var option = arg.ToUpperInvariant();
            if (option == "/XD" || option == "/XF")
            {
                exclusions = option == "/XD" ? excludedDirectories : excludedFiles;
            }
            else if (ApplySwitch(option, arg))
            {
                exclusions = null;
            }
            else if (exclusions != null)
            {
                exclusions.Add(Normalize(arg));
            }
            else if (paths.Count < 2)
            {
                paths.Add(Normalize(arg));
            }
            else
            {
                Console.WriteLine("ERROR : Invalid Parameter : " + arg);
                return 16;
            }
        }

        if (paths.Count < 2)
        {
            Console.WriteLine("ERROR : Source and destination are required.");
            return 16;
        }

        using (log = logFile == null ? null : new StreamWriter(Normalize(logFile), true) { AutoFlush = true })
        {
            Print("-------------------------------------------------------------------------------");
            Print("  Started : " + DateTime.Now);
            Print("   Source : " + paths[0]);
            Print("     Dest : " + paths[1]);
            Print("  Options : " + string.Join(" ", args.Skip(2)));
            Print("-------------------------------------------------------------------------------");
            if (!Directory.Exists(paths[0]))
            {
                Print("ERROR : Source directory does not exist: " + paths[0]);
                return 16;
            }

            CopyFolder(paths[0], paths[1]);
            Print($"   Files : copied {copied}, extra {extras}, failed {failed}");
            Print("    Ended : " + DateTime.Now);
        }

        // Unlike Windows robocopy, which also sets bit 4 for mismatched files or folders, this
        // stub never returns that bit.
        return (copied > 0 ? 1 : 0) | (extras > 0 ? 2 : 0) | (failed > 0 ? 8 : 0);
    }

    private static bool ApplySwitch(string option, string arg)
    {
        switch (option)
        {
            case "/E":
                recurse = true;
                return true;
            case "/MIR":
                recurse = mirror = true;
                return true;
            case "/L":
                listOnly = true;
                return true;
            case "/TEE":
                tee = true;
                return true;
            case "/NP":
                // No progress figures are printed anyway.
                return true;
        }

        if (option.StartsWith("/LOG+:"))
        {
            logFile = arg.Substring(6);
            return true;
        }

        return (option.StartsWith("/R:") && int.TryParse(arg.Substring(3), out retries))
            || (option.StartsWith("/W:") && int.TryParse(arg.Substring(3), out waitSeconds));
    }

    private static void CopyFolder(string source, string destination)
    {
        if (!listOnly)
        {
            Directory.CreateDirectory(destination);
        }

        foreach (var file in Directory.GetFiles(source).OrderBy(path => path, StringComparer.Ordinal))
        {
            if (IsExcluded(excludedFiles, file))
            {
                continue;
            }

            var sourceInfo = new FileInfo(file);
            var target = new FileInfo(Path.Combine(destination, sourceInfo.Name));
            // Times within two seconds count as the same, as file systems keep them at different precisions.
            if (target.Exists && target.Length == sourceInfo.Length && Math.Abs((target.LastWriteTimeUtc - sourceInfo.LastWriteTimeUtc).TotalSeconds) < 2)
            {
                continue;
            }

            // Windows robocopy labels an existing destination file Newer, Older or Changed; this
            // stub labels every existing one Newer.
            Print($"\t{(target.Exists ? "Newer" : "New File")}\t{sourceInfo.Length}\t{file}");
            if (listOnly)
            {
                copied++;
            }
            else
            {
                CopyFile(file, target.FullName);
            }
        }

        if (Directory.Exists(destination))
        {
            FindExtras(Directory.GetFiles(destination).Where(file => !IsExcluded(excludedFiles, file)), source, "*EXTRA File", path => File.Delete(path));
            if (recurse)
            {
                FindExtras(Directory.GetDirectories(destination).Where(folder => !IsExcluded(excludedDirectories, folder)), source, "*EXTRA Dir", path => Directory.Delete(path, true));
            }
        }

        if (recurse)
        {
            foreach (var folder in Directory.GetDirectories(source).Where(folder => !IsExcluded(excludedDirectories, folder)))
            {
                CopyFolder(folder, Path.Combine(destination, Path.GetFileName(folder)));
            }
        }
    }

    /// <summary>
    /// Entries of the destination that the source does not have; /MIR deletes them.
    /// </summary>
    private static void FindExtras(IEnumerable<string> entries, string source, string label, Action<string> delete)
    {
        foreach (var entry in entries)
        {
            var sourceEntry = Path.Combine(source, Path.GetFileName(entry));
            if (File.Exists(sourceEntry) || Directory.Exists(sourceEntry))
            {
                continue;
            }

            extras++;
            Print($"\t{label}\t{entry}");
            if (mirror && !listOnly)
            {
                delete(entry);
            }
        }
    }

    private static void CopyFile(string source, string target)
    {
        for (var attempt = 0; ; attempt++)
        {
            try
            {
                File.Copy(source, target, true);
                File.SetLastWriteTimeUtc(target, File.GetLastWriteTimeUtc(source));
                copied++;
                return;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Print("ERROR : Copying File " + source + " : " + ex.Message);
                if (attempt >= retries)
                {
                    Print("ERROR : Retry limit exceeded.");
                    failed++;
                    return;
                }

                Print($"Waiting {waitSeconds} seconds... Retrying...");
                Thread.Sleep(waitSeconds * 1000);
            }
        }
    }

    /// <summary>
    /// An exclusion matches the entry's name or its whole path, ignoring case.
    /// </summary>
    private static bool IsExcluded(List<string> patterns, string path)
    {
        return patterns.Any(pattern =>
        {
            var regex = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(Path.GetFileName(path), regex, RegexOptions.IgnoreCase)
                || Regex.IsMatch(path, regex, RegexOptions.IgnoreCase);
        });
    }

    private static void Print(string line)
    {
        log?.WriteLine(line);
        if (log == null || tee)
        {
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// Windows paths come with backslashes; here they become the machine's separator.
    /// </summary>
    private static string Normalize(string path)
    {
        var normalized = path.Replace('\\', Path.DirectorySeparatorChar);
        return normalized.Length > 1 ? normalized.TrimEnd(Path.DirectorySeparatorChar) : normalized;
    }
}
