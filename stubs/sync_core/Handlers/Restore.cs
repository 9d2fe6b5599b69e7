// Part of the sync_core stand-in: browsing the stored runs and restoring from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace SyncCore
{
    /// <summary>
    /// The restore side of the store, written into the user's Folder (Users\&lt;USID&gt;\Folder):
    /// runTimelineBackupGetHosts.json -> hosts.json (the account's devices that have a complete
    /// run), runTimelineBackupGetTimes.json -> times.json (a device's complete runs),
    /// runTimelineBackupBrowseBase.json -> browse.json (one level of a run's tree; keys are the
    /// Base64 of the local paths the run was taken from) and browse_base_&lt;time&gt;.json (the run
    /// being browsed, which runRestore.json names), runRestore.json (copies the chosen files and
    /// folders into the destination, writing restore.cfg: 3 restoring, then 0). Runs listed as
    /// older are browsed with runBrowseFolder.cfg and restored with runRestore.cfg.
    /// </summary>
    static class Restore
    {
        static string Folder(Request r, string section)
        {
            string folder = Path.Combine(r.UserFolder(section), "Folder");
            Directory.CreateDirectory(folder);
            return folder;
        }

        static void Save(string path, object value)
        {
            File.WriteAllText(path, new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(value));
        }

        public static int Hosts(Request r)
        {
            const string S = "TIMELINE_BACKUP_GET_HOSTS";
            Account a = Storage.User(r, S);
            if (a == null)
                return Auth.WrongPassword;
            List<object> hosts = new List<object>();
            if (Directory.Exists(a.DevicesFolder))
                foreach (string device in Directory.GetDirectories(a.DevicesFolder).OrderBy(d => d, StringComparer.Ordinal))
                    if (Storage.Runs(device, true).Count > 0)
                        hosts.Add(new Dictionary<string, object>
                        {
                            { "guid", Path.GetFileName(device) },
                            { "hostFolderDisplay", Storage.Base64(new Ini(Path.Combine(device, "device.ini")).Get("DEVICE", "name")) },
                        });
            Save(Path.Combine(Folder(r, S), "hosts.json"), new Dictionary<string, object> { { "status", 0 }, { "hosts", hosts } });
            return 0;
        }

        public static int Times(Request r)
        {
            const string S = "TIMELINE_BACKUP_GET_TIMES";
            Account a = Storage.User(r, S);
            if (a == null)
                return Auth.WrongPassword;
            string guid = r.Get(S, "backup_client_guid");
            List<object> browse = new List<object>();
            if (guid != "" && guid.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                foreach (string run in Storage.Runs(Storage.DeviceFolder(a, guid), true))
                {
                    Ini ini = new Ini(Path.Combine(run, "run.ini"));
                    browse.Add(new Dictionary<string, object>
                    {
                        { "display", ini.Get("RUN", "display") },
                        { "isNew", ini.Get("RUN", "isNew", "1") },
                        { "timeFolderId", ini.Get("RUN", "time_folder_id") },
                        { "hostFolderId", guid },
                    });
                }
            Save(Path.Combine(Folder(r, S), "times.json"), new Dictionary<string, object> { { "browse", browse } });
            return 0;
        }

        public static int Browse(Request r)
        {
            const string S = "TIMELINE_BACKUP_BROWSE_BASE";
            Account a = Storage.User(r, S);
            if (a == null)
                return Auth.WrongPassword;
            string guid = r.Get(S, "backup_host_folder_id");
            string display = r.Get(S, "backup_current_time");
            string run = guid == "" || guid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ? null : Storage.RunByDisplay(Storage.DeviceFolder(a, guid), display);
            if (run == null)
                return Program.Failed;
            Ini ini = new Ini(Path.Combine(run, "run.ini"));
            string folder = Folder(r, S);
            if (display.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                Save(Path.Combine(folder, "browse_base_" + display + ".json"), new Dictionary<string, object>
                {
                    { "hostFolderId", guid },
                    { "timeFolderId", ini.Get("RUN", "time_folder_id") },
                    { "run", Path.GetFileName(run) },
                });

            Dictionary<string, object> entries = new Dictionary<string, object>();
            string browsed = Crypto.DecodePath(r.Get(S, "base64_browse_path"));
            if (browsed == "")
            {
                foreach (var root in ini.Keys("ROOTS"))
                {
                    string files = Path.Combine(Path.Combine(run, "files"), root.Key);
                    if (Directory.Exists(files))
                        entries[Storage.Base64(root.Value)] = Entry(files, root.Value, true);
                }
            }
            else
            {
                string dir = Storage.StoreOf(run, browsed);
                if (dir == null || !Directory.Exists(dir))
                    return Program.Failed;
                string parent = browsed.TrimEnd('/');
                foreach (string sub in Directory.GetDirectories(dir))
                    entries[Storage.Base64(parent + "/" + Path.GetFileName(sub))] = Entry(sub, Path.GetFileName(sub), true);
                foreach (string file in Directory.GetFiles(dir))
                    entries[Storage.Base64(parent + "/" + Path.GetFileName(file))] = Entry(file, Path.GetFileName(file), false);
            }
            Save(Path.Combine(folder, "browse.json"), entries);
            return 0;
        }

        static Dictionary<string, object> Entry(string path, string name, bool isFolder)
        {
            DateTime modified = isFolder ? Directory.GetLastWriteTimeUtc(path) : File.GetLastWriteTimeUtc(path);
            var entry = new Dictionary<string, object>
            {
                { "isFolder", isFolder ? "1" : "0" },
                { "name", Storage.Base64(name) },
                { "modifiedTimeMillis", (long)(modified - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds },
            };
            if (!isFolder)
            {
                entry["sizeByte"] = new FileInfo(path).Length;
                entry["id"] = Crypto.Md5Hex(path);
            }
            return entry;
        }

        /// <summary>runRestore.json: the run of Base64BrowseBasePath, the RESTORE_PATH keys, into Base64LocalFolderPath.</summary>
        public static int Run(Request r)
        {
            const string S = "RESTORE_MODE";
            string id = r.Get(S, "backup_current_time");
            Progress status = new Progress(r.GetPath(S, "Base64SyncConfigPath"), "SCHEDULE_RESTORE_PROGRESS", id);
            Account a = Storage.User(r, S);
            string run = null;
            string basePath = r.GetPath(S, "Base64BrowseBasePath");
            if (a != null && File.Exists(basePath))
            {
                var b = new JavaScriptSerializer().DeserializeObject(File.ReadAllText(basePath)) as Dictionary<string, object>;
                string guid = b == null || !b.ContainsKey("hostFolderId") ? "" : Convert.ToString(b["hostFolderId"]);
                string name = b == null || !b.ContainsKey("run") ? "" : Convert.ToString(b["run"]);
                if (guid != "" && name != "" && (guid + name).IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                    run = Path.Combine(Storage.DeviceFolder(a, guid), name);
            }
            if (run == null || !File.Exists(Path.Combine(run, "run.ini")))
            {
                status.Write("-1", "-99");
                return Program.Failed;
            }
            var chosen = r.GetObjects("RESTORE_PATH").Select(p => new KeyValuePair<string, bool>(
                Crypto.DecodePath(p.ContainsKey("path") ? p["path"] : ""), p.ContainsKey("is_folder") && p["is_folder"] == "1"));
            return Copy(r, S, status, run, chosen, Crypto.DecodePath(r.Get("FOLDER_PATH", "Base64LocalFolderPath")), r.Get(S, "download_limit_speed"));
        }

        /// <summary>
        /// runBrowseFolder.cfg, for a run listed as older (run.ini isNew=0, a run kept from the
        /// service's former format, browsed by ids): &lt;browse_folder_id&gt;.json {"browse":[{display,
        /// isfolder, id}]}. The run's time_folder_id lists its folders; the id of an entry is the
        /// time_folder_id, "_" and the hex of the local path it was taken from.
        /// </summary>
        public static int BrowseFolder(Request r)
        {
            const string S = "BROWSE_FOLDER";
            Account a = Storage.User(r, S);
            if (a == null)
                return Auth.WrongPassword;
            string id = r.Get(S, "browse_folder_id");
            string local;
            string run = RunOfId(a, id, out local);
            if (run == null || id.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return Program.Failed;
            string timeFolderId = new Ini(Path.Combine(run, "run.ini")).Get("RUN", "time_folder_id");
            List<object> browse = new List<object>();
            if (local == null)
            {
                foreach (var root in new Ini(Path.Combine(run, "run.ini")).Keys("ROOTS"))
                    if (Directory.Exists(Path.Combine(Path.Combine(run, "files"), root.Key)))
                        browse.Add(OldEntry(root.Value, root.Value, "1", timeFolderId));
            }
            else
            {
                string dir = Storage.StoreOf(run, local);
                if (dir == null || !Directory.Exists(dir))
                    return Program.Failed;
                foreach (string sub in Directory.GetDirectories(dir))
                    browse.Add(OldEntry(local.TrimEnd('/') + "/" + Path.GetFileName(sub), Path.GetFileName(sub), "1", timeFolderId));
                foreach (string file in Directory.GetFiles(dir))
                    browse.Add(OldEntry(local.TrimEnd('/') + "/" + Path.GetFileName(file), Path.GetFileName(file), "0", timeFolderId));
            }
            Save(Path.Combine(Folder(r, S), id + ".json"), new Dictionary<string, object> { { "browse", browse } });
            return 0;
        }

        static Dictionary<string, object> OldEntry(string local, string display, string isFolder, string timeFolderId)
        {
            return new Dictionary<string, object>
            {
                { "display", display },
                { "isfolder", isFolder },
                { "id", timeFolderId + "_" + BitConverter.ToString(System.Text.Encoding.UTF8.GetBytes(local)).Replace("-", "") },
            };
        }

        /// <summary>The run of an id of BrowseFolder, and the local path the id names (null for the run itself).</summary>
        static string RunOfId(Account a, string id, out string local)
        {
            local = null;
            string timeFolderId = id;
            int sep = id.IndexOf('_');
            if (sep >= 0)
            {
                timeFolderId = id.Substring(0, sep);
                string hex = id.Substring(sep + 1);
                if (hex.Length % 2 != 0 || hex.Any(c => !Uri.IsHexDigit(c)))
                    return null;
                byte[] bytes = new byte[hex.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
                local = System.Text.Encoding.UTF8.GetString(bytes);
            }
            if (timeFolderId != "" && Directory.Exists(a.DevicesFolder))
                foreach (string device in Directory.GetDirectories(a.DevicesFolder))
                    foreach (string run in Storage.Runs(device, true))
                        if (new Ini(Path.Combine(run, "run.ini")).Get("RUN", "time_folder_id") == timeFolderId)
                            return run;
            return null;
        }

        /// <summary>runRestore.cfg: the [RESTORE_PATH] ids (of BrowseFolder) into Base64LocalFolderPath.</summary>
        public static int RunOld(Request r)
        {
            const string S = "RESTORE_MODE";
            Progress status = new Progress(r.GetPath(S, "Base64SyncConfigPath"), "SCHEDULE_RESTORE_PROGRESS", r.Get(S, "backup_current_time"));
            Account a = Storage.User(r, S);
            string run = null;
            List<KeyValuePair<string, bool>> chosen = new List<KeyValuePair<string, bool>>();
            if (a != null)
                foreach (var item in r.IniFile.Keys("RESTORE_PATH"))
                {
                    string local;
                    string itemRun = RunOfId(a, item.Key, out local);
                    if (itemRun != null && local != null && (run == null || run == itemRun))
                    {
                        run = itemRun;
                        chosen.Add(new KeyValuePair<string, bool>(local, item.Value == "1"));
                    }
                }
            if (run == null)
            {
                status.Write("-1", "-99");
                return Program.Failed;
            }
            return Copy(r, S, status, run, chosen, r.GetPath("FOLDER_PATH", "Base64LocalFolderPath"), r.Get(S, "download_limit_speed"));
        }

        /// <summary>
        /// Copies each chosen path of the run (a local path it was taken from) into the
        /// destination under its own name: a folder with all it holds, a file alone.
        /// </summary>
        static int Copy(Request r, string section, Progress status, string run, IEnumerable<KeyValuePair<string, bool>> chosen, string destination, string limit)
        {
            List<KeyValuePair<string, string>> copies = new List<KeyValuePair<string, string>>();
            List<Dictionary<string, string>> events = new List<Dictionary<string, string>>();
            foreach (var c in chosen)
            {
                string source = c.Key == "" ? null : Storage.StoreOf(run, c.Key);
                string target = Path.Combine(destination, Path.GetFileName(c.Key.TrimEnd('/')));
                if (source != null && Directory.Exists(source))
                {
                    foreach (string f in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                        copies.Add(new KeyValuePair<string, string>(f, Path.Combine(target, f.Substring(source.Length + 1))));
                }
                else if (source != null && File.Exists(source))
                    copies.Add(new KeyValuePair<string, string>(source, target));
                else
                    events.Add(Storage.Event(c.Key, "101", "-1", "not in this backup", 0));
            }

            status.Write("3", Progress.Count(0, copies.Count), "DownloadItem", "0");
            int done = 0;
            foreach (var copy in copies)
            {
                try
                {
                    Storage.Transfer(copy.Key, copy.Value, limit);
                }
                catch (Exception e)
                {
                    events.Add(Storage.Event(copy.Value, "101", "-1", e.Message, new FileInfo(copy.Key).Length));
                }
                done++;
                status.Write("3", Progress.Count(done, copies.Count), "DownloadItem", done.ToString(CultureInfo.InvariantCulture));
            }
            Storage.AddEvents(r.UserFolder(section), events);
            status.Write(Storage.Done, Progress.Count(done, copies.Count), "DownloadItem", done.ToString(CultureInfo.InvariantCulture));
            return 0;
        }
    }
}
