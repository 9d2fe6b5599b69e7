namespace WindowsBackup.Controller
{
    /// <summary>
    /// Registry and folder paths of the program and of the signed-in user (the same layout as
    /// WeldeTro's Account). Nothing is set here: FormLoader sets ProgramRegistryPath from RKeyPath,
    /// and View_LoadUI.initCP, Account.SetRKUserInfo and the login forms build the user paths,
    /// e.g. UserRegistryPath = RKeyPath + user and UserBackupPlanRegistryPath =
    /// UserRegistryPath + "\Backup\" + entryid.
    /// </summary>
    public class RUtility
    {
        public static string ProgramRegistryPath = string.Empty;
        public static string UserRegistryPath = string.Empty;
        public static string UserBackupRegistryPath = string.Empty;
        public static string UserBackupPlanRegistryPath = string.Empty;
        public static string UserRestoreRegistryPath = string.Empty;
        public static string UserRestoreRegistryHistoryPath = string.Empty;
        public static string UserStatusLogRegistryPath = string.Empty;
        public static string UserErrorLogRegistryPath = string.Empty;

        //sync_core 設定檔目錄 (AppData\Sync_Config_Path\ProductCodeName)
        public static string UserSyncCoreConfigPath = string.Empty;
        public static string UserSyncCoreConfigPathIni = string.Empty;
        public static string UserSyncCoreConfigHistoryEventsPath = string.Empty;
    }
}
