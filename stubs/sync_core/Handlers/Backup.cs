// Part of the sync_core stand-in: runBackup.json, a backup run copied into the store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;

namespace SyncCore
{
    /// <summary>
    /// runBackup.json: copies the files of each Base64LocalFolderPath folder, less the excluded
    /// types, into the store under this device and the run's id (backup_current_time), file by
    /// file, writing backup.cfg as it goes: [STATUS] &lt;id&gt; 2 scanning, 5 ransomware check, 3
    /// copying, 4 completing, then 0 done, or 401 (not signed in), 9001 (more devices than the
    /// plan has), 224 (the plan's capacity would be passed), 987 (files whose extension was
    /// changed to a type of virus.json since the device's last run), -999 (nothing to back up to).
    /// The exit code is 0 once a result is written: the client reads the result from backup.cfg.
    /// The same id again continues the run: files already copied are not copied twice.
    /// </summary>
    static class Backup
    {
        const string S = "BACKUP_MODE";

        class Item
        {
            public string Root;
            public string Relative;
            public string Source;
            public long Size;
        }

        public static int Run(Request r)
        {
            string id = r.Get(S, "backup_current_time");
            Progress status = new Progress(r.GetPath(S, "Base64SyncConfigPath"), "SCHEDULE_BACKUP_PROGRESS", id);
            Account a = Storage.User(r, S);
            if (a == null)
                return Result(status, "401");
            string guid = r.Get(S, "backup_client_guid");
            if (guid == "" || id == "" || guid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || id.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return Result(status, "-999");

            // 1. Scanning.
            List<string> roots = r.GetList("FOLDER_PATH", "Base64LocalFolderPath").Select(Crypto.DecodePath).Where(p => p != "").ToList();
            List<string> excluded = Excluded(r);
            List<Dictionary<string, string>> events = new List<Dictionary<string, string>>();
            List<Item> items = new List<Item>();
            for (int i = 0; i < roots.Count; i++)
                if (Directory.Exists(roots[i]))
                    Scan(roots[i], i.ToString(), "", excluded, items, events);
            long totalBytes = items.Sum(f => f.Size);
            status.Write("2", Progress.Backup(0, 0, items.Count, totalBytes));

            string device = Storage.DeviceFolder(a, guid);
            string runFolder = Path.Combine(device, id);
            using (Store.Lock())
            {
                // 2. The plan: devices, then capacity (what this run still has to copy).
                int devices;
                int.TryParse(a.Plan("SnapshotTotalDevices"), out devices);
                if (!Directory.Exists(device) && devices > 0 && a.UsedDevices() >= devices)
                    return Result(status, "9001");
                long need = items.Where(f => !Copied(f, runFolder)).Sum(f => f.Size);
                if (Storage.Bytes(a.DevicesFolder) + need > a.TotalMB() * 1024 * 1024)
                    return Result(status, "224");
            }

            // 3. Ransomware check.
            if (r.Get(S, "backup_ransomware_check") == "1")
            {
                List<Item> changed = Changed(r, items, device, roots, status);
                if (changed.Count > 0)
                {
                    Storage.AddEvents(r.UserFolder(S), changed.Select(f => Storage.Event(f.Source, "102", "987", "extension changed to " + Path.GetExtension(f.Source), f.Size)).ToList());
                    string last = Progress.Count(items.Count, items.Count);
                    status.Set("SCHEDULE_RANSOMWARE_CHECK_PROGRESS", last);
                    status.Write("987", "-99");
                    status.Hold("987", "-99");
                    return 0;
                }
            }

            // 4. The run in the store.
            Ini run;
            using (Store.Lock())
            {
                Ini deviceIni = new Ini(Path.Combine(device, "device.ini"));
                string name = r.Get(S, "backup_client_registry_host_name");
                deviceIni.Set("DEVICE", "name", name != "" ? name : (deviceIni.Get("DEVICE", "name") != "" ? deviceIni.Get("DEVICE", "name") : Environment.MachineName));
                deviceIni.Set("DEVICE", "plan_folder_id", r.Get(S, "backup_plan_folder_id"));
                deviceIni.Set("DEVICE", "plan_folder_name", r.Get(S, "backup_plan_folder_name"));
                deviceIni.Save();
                run = new Ini(Path.Combine(runFolder, "run.ini"));
                if (run.Get("RUN", "time_folder_id") == "")
                    run.Set("RUN", "time_folder_id", Crypto.NewId());
                run.Set("RUN", "status", "3");
                run.Set("RUN", "display", Display(id));
                for (int i = 0; i < roots.Count; i++)
                    run.Set("ROOTS", i.ToString(), roots[i]);
                run.Save();
            }
            status.Write("3", Progress.Backup(0, 0, items.Count, totalBytes), "time_folder_id", run.Get("RUN", "time_folder_id"));

            // 5. Copying, one file after another.
            long doneFiles = 0, doneBytes = 0, uploaded = 0;
            string limit = r.Get(S, "upload_limit_speed");
            foreach (Item f in items)
            {
                try
                {
                    if (!Copied(f, runFolder))
                        Storage.Transfer(f.Source, Target(runFolder, f), limit);
                    uploaded++;
                }
                catch (Exception e)
                {
                    events.Add(Storage.Event(f.Source, "102", e is UnauthorizedAccessException ? "514" : "-999", e.Message, f.Size));
                }
                doneFiles++;
                doneBytes += f.Size;
                status.Write("3", Progress.Backup(doneFiles, doneBytes, items.Count, totalBytes));
            }
            Storage.AddEvents(r.UserFolder(S), events);

            // 6. Completing: the run is kept, older ones beyond the versions to keep are removed.
            status.Write("4", Progress.Backup(doneFiles, doneBytes, items.Count, totalBytes));
            using (Store.Lock())
            {
                run.Set("RUN", "status", Storage.Done);
                run.Set("RUN", "files", uploaded.ToString());
                run.Save();
                int keep;
                if (r.Get(S, "backup_clean") == "1" && int.TryParse(r.Get(S, "backup_clean_keep_versions"), out keep) && keep > 0)
                {
                    List<string> runs = Storage.Runs(device, true);
                    for (int i = 0; i < runs.Count - keep; i++)
                        Directory.Delete(runs[i], true);
                }
            }
            status.Settle();
            status.Write(Storage.Done, "-99", "TotalUploadItem", items.Count.ToString(), "UploadItem", uploaded.ToString());
            return 0;
        }

        /// <summary>
        /// Writes a result that ends the run, with the progress "-99" the client gives an ended
        /// run; 0, the client reads the result itself.
        /// </summary>
        static int Result(Progress status, string code)
        {
            status.Write(code, "-99");
            return 0;
        }

        static void Scan(string folder, string root, string relative, List<string> excluded, List<Item> items, List<Dictionary<string, string>> events)
        {
            try
            {
                foreach (string file in Directory.GetFiles(folder).OrderBy(s => s, StringComparer.Ordinal))
                {
                    string ext = Path.GetExtension(file).TrimStart('.').ToUpperInvariant();
                    if (ext != "" && excluded.Contains(ext))
                        continue;
                    items.Add(new Item { Root = root, Relative = Join(relative, Path.GetFileName(file)), Source = file, Size = new FileInfo(file).Length });
                }
                foreach (string sub in Directory.GetDirectories(folder).OrderBy(s => s, StringComparer.Ordinal))
                    Scan(sub, root, Join(relative, Path.GetFileName(sub)), excluded, items, events);
            }
            catch (Exception e)
            {
                events.Add(Storage.Event(folder, "102", e is UnauthorizedAccessException ? "514" : "-999", e.Message, 0));
            }
        }

        static string Join(string relative, string name)
        {
            return relative == "" ? name : relative + "/" + name;
        }

        static string Target(string runFolder, Item f)
        {
            return Path.Combine(Path.Combine(Path.Combine(runFolder, "files"), f.Root), Crypto.LocalPath(f.Relative));
        }

        /// <summary>True when the run already holds this file as it is now (a continued run).</summary>
        static bool Copied(Item f, string runFolder)
        {
            FileInfo copy = new FileInfo(Target(runFolder, f));
            return copy.Exists && copy.Length == f.Size && Math.Abs((copy.LastWriteTimeUtc - File.GetLastWriteTimeUtc(f.Source)).TotalSeconds) < 2;
        }

        /// <summary>The types of backup_exclude_list (Base64 of {"exclude":["TMP",...]}), upper case, no dot.</summary>
        static List<string> Excluded(Request r)
        {
            List<string> list = new List<string>();
            if (r.Get(S, "backup_exclude") != "1")
                return list;
            try
            {
                string json = Encoding.UTF8.GetString(Convert.FromBase64String(r.Get(S, "backup_exclude_list")));
                var d = new JavaScriptSerializer().DeserializeObject(json) as Dictionary<string, object>;
                object v;
                if (d != null && d.TryGetValue("exclude", out v) && v is IEnumerable)
                    foreach (object o in (IEnumerable)v)
                        list.Add(Convert.ToString(o).Trim().TrimStart('*').TrimStart('.').ToUpperInvariant());
            }
            catch (Exception)
            {
            }
            return list;
        }

        /// <summary>
        /// The files whose type is one of virus.json's and that the device's last complete run
        /// held under the same name without that type, or with another type, and that are gone
        /// now: "a.docx" become "a.docx.locky" or "a.locky". The check is reported in
        /// [SCHEDULE_RANSOMWARE_CHECK_PROGRESS].
        /// </summary>
        static List<Item> Changed(Request r, List<Item> items, string device, List<string> roots, Progress status)
        {
            List<Item> changed = new List<Item>();
            HashSet<string> types = VirusTypes(r.GetPath(S, "base64_backup_ransomware_file_path"));
            List<string> runs = Storage.Runs(device, true);
            HashSet<string> before = new HashSet<string>();
            if (runs.Count > 0)
            {
                string last = runs[runs.Count - 1];
                Ini lastRun = new Ini(Path.Combine(last, "run.ini"));
                foreach (var root in lastRun.Keys("ROOTS"))
                {
                    string files = Path.Combine(Path.Combine(last, "files"), root.Key);
                    if (Directory.Exists(files))
                        foreach (string f in Directory.GetFiles(files, "*", SearchOption.AllDirectories))
                            before.Add(Storage.LocalOf(lastRun, root.Key, f.Substring(files.Length + 1)));
                }
            }
            HashSet<string> now = new HashSet<string>(items.Select(f => f.Source.Replace('\\', '/')));
            for (int i = 0; i < items.Count; i++)
            {
                Item f = items[i];
                string path = f.Source.Replace('\\', '/');
                string ext = Path.GetExtension(path).ToLowerInvariant();
                if (types.Contains(ext))
                {
                    string stem = path.Substring(0, path.Length - ext.Length);
                    bool was = before.Contains(stem) && !now.Contains(stem);
                    foreach (string old in before)
                        if (!was && !now.Contains(old) && old != path && Path.GetExtension(old) != "" && old.Substring(0, old.Length - Path.GetExtension(old).Length) == stem)
                            was = true;
                    if (was)
                        changed.Add(f);
                }
                status.Write("5", null);
                status.Set("SCHEDULE_RANSOMWARE_CHECK_PROGRESS", Progress.Count(i + 1, items.Count));
            }
            return changed;
        }

        /// <summary>The file types (".locky") listed in virus.json, in lower case.</summary>
        static HashSet<string> VirusTypes(string path)
        {
            HashSet<string> types = new HashSet<string>();
            try
            {
                object json = new JavaScriptSerializer().DeserializeObject(File.ReadAllText(path));
                Collect(json, types);
            }
            catch (Exception)
            {
            }
            return types;
        }

        static void Collect(object json, HashSet<string> types)
        {
            if (json is string)
            {
                string t = ((string)json).Trim().TrimStart('*').ToLowerInvariant();
                types.Add(t.StartsWith(".") ? t : "." + t);
            }
            else if (json is IDictionary<string, object>)
                foreach (object v in ((IDictionary<string, object>)json).Values)
                    Collect(v, types);
            else if (json is IEnumerable)
                foreach (object v in (IEnumerable)json)
                    Collect(v, types);
        }

        /// <summary>How times.json shows a run: its id yyyyMMddHHmmssfff as "yyyy-MM-dd HH:mm:ss".</summary>
        public static string Display(string id)
        {
            DateTime t;
            if (id.Length >= 14 && DateTime.TryParseExact(id.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
                return t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return id;
        }
    }
}
