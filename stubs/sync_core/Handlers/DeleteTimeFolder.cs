// Part of the sync_core stand-in: runDeleteTimeFolder.json, removing a run that did not complete.
using System.IO;

namespace SyncCore
{
    /// <summary>
    /// runDeleteTimeFolder.json: removes the time folder of a run that did not complete (stopped
    /// or failed), named by its id (delete_time_folder, the backup_current_time) or by the
    /// time_folder_id backup.cfg gave (delete_time_folder_id). A complete run stays. A device
    /// left without runs is removed too, so it no longer counts against the plan's devices.
    /// 0, or 2 when the sender is not known.
    /// </summary>
    static class DeleteTimeFolder
    {
        public static int Run(Request r)
        {
            const string S = "DELETE_TIME_FOLDER";
            Account a = Storage.User(r, S);
            if (a == null)
                return Auth.WrongPassword;
            string guid = r.Get(S, "backup_client_guid");
            string name = r.Get(S, "delete_time_folder");
            string timeFolderId = r.Get(S, "delete_time_folder_id");
            if (guid == "" || guid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return 0;
            string device = Storage.DeviceFolder(a, guid);
            foreach (string run in Storage.Runs(device, false))
            {
                Ini ini = new Ini(Path.Combine(run, "run.ini"));
                bool named = (name != "" && Path.GetFileName(run) == name) || (timeFolderId != "" && ini.Get("RUN", "time_folder_id") == timeFolderId);
                if (named && ini.Get("RUN", "status") != Storage.Done)
                    Directory.Delete(run, true);
            }
            if (Directory.Exists(device) && Storage.Runs(device, false).Count == 0)
                Directory.Delete(device, true);
            return 0;
        }
    }
}
