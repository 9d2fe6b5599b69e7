// Part of the sync_core stand-in: the status file the client watches while a backup or restore
// runs.
using System;
using System.Threading;

namespace SyncCore
{
    /// <summary>
    /// The status file the client watches while a run goes (Users\&lt;uid&gt;\SyncStatus\backup.cfg
    /// or restore.cfg): [STATUS] &lt;run id&gt;=code and the run's counters, and the run's progress
    /// line in its progress section.
    /// </summary>
    class Progress
    {
        readonly string path;
        readonly string section;
        readonly string id;
        DateTime written = DateTime.MinValue;

        public Progress(string path, string section, string id)
        {
            this.path = path;
            this.section = section;
            this.id = id;
        }

        /// <summary>Sets the run's status and, when given, its progress line and other [STATUS] keys.</summary>
        public void Write(string status, string progress, params string[] statusKeys)
        {
            if (path == "")
                return;
            Ini ini = new Ini(path);
            ini.Set("STATUS", id, status);
            for (int i = 0; i + 1 < statusKeys.Length; i += 2)
                ini.Set("STATUS", statusKeys[i], statusKeys[i + 1]);
            if (progress != null)
                ini.Set(section, id, progress);
            ini.Save();
            written = DateTime.Now;
        }

        /// <summary>
        /// Waits until the last write is 2.1 s old: the client handles a change of the file only
        /// 2 s after the one it handled last, and takes a run's counters from the change it sees.
        /// </summary>
        public void Settle()
        {
            double wait = 2100 - (DateTime.Now - written).TotalMilliseconds;
            if (wait > 0)
                Thread.Sleep((int)wait);
        }

        public void Set(string otherSection, string value)
        {
            if (path == "")
                return;
            Ini ini = new Ini(path);
            ini.Set(otherSection, id, value);
            ini.Save();
        }

        /// <summary>
        /// Writes the status again after 2.5 and 5 seconds: the client handles a change of the
        /// file only 2 s after the one it handled last, and must still find the engine running
        /// (it pauses the engine on 987).
        /// </summary>
        public void Hold(string status, string progress)
        {
            for (int i = 0; i < 2; i++)
            {
                Thread.Sleep(2500);
                Write(status, progress);
            }
        }

        /// <summary>"percent(current/total)", the progress of a ransomware check or a restore.</summary>
        public static string Count(long current, long total)
        {
            return (total == 0 ? 100 : current * 100 / total) + "(" + current + "/" + total + ")";
        }

        /// <summary>"percent{files(bytes)/total files(total bytes)}", the progress of a backup.</summary>
        public static string Backup(long files, long bytes, long totalFiles, long totalBytes)
        {
            long percent = totalBytes > 0 ? bytes * 100 / totalBytes : (totalFiles == 0 ? 100 : files * 100 / totalFiles);
            return percent + "{" + files + "(" + bytes + ")/" + totalFiles + "(" + totalBytes + ")}";
        }
    }
}
