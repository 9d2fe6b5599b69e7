// Stand-in for sync_core.exe, the engine program WindowsBackup starts for every cloud operation
// (Controller/SyncCore.Open_SyncCore), and for the cloud service behind it, which cannot be had.
// Started as: sync_core.exe "<Base64 of <config folder>/<request file>>" <0 | -1 | captcha text>.
// It reads the request the client wrote, answers it from a local folder that stands in for the
// cloud (see Store), writes the files the client reads back and exits with the result code the
// client tests. Each request file has its own small handler in Handlers/.
using System;
using System.Collections.Generic;
using System.IO;

namespace SyncCore
{
    static class Program
    {
        /// <summary>A handler; Locked handlers run holding the store for the whole request.</summary>
        class Handler
        {
            public Func<Request, int> Run;
            public bool Locked = true;
        }

        static readonly Dictionary<string, Handler> Handlers = new Dictionary<string, Handler>(StringComparer.OrdinalIgnoreCase)
        {
            { "runGetClientInfo.cfg", new Handler { Run = ClientInfo.Run } },
            { "runGetRelay.cfg", new Handler { Run = Relay.GetRelay } },
            { "runCheckServerHealth.json", new Handler { Run = Relay.CheckServerHealth } },
            { "runRegister.cfg", new Handler { Run = Register.Run } },
            { "runUpdateServiceConsentterms.cfg", new Handler { Run = Consent.Run } },
            { "runLogin.cfg", new Handler { Run = Login.Run } },
            { "runGetUserInfo.cfg", new Handler { Run = UserInfo.Run } },
            { "runLogout.cfg", new Handler { Run = Logout.Run } },
            { "runGetSPMemberInfo.json", new Handler { Run = MemberInfo.Get } },
            { "runUpdateSPMemberInfo.json", new Handler { Run = MemberInfo.Update } },
            { "runGetSPMemberMerchandise.json", new Handler { Run = MemberInfo.Merchandise } },
            { "runCheckHardwareHasprivilege.json", new Handler { Run = Privilege.Check } },
            { "runAccumulatePrivilege.json", new Handler { Run = Privilege.Accumulate } },
            { "runSendOmniutilsMsg.json", new Handler { Run = Omniutils.Run, Locked = false } },
            { "runCheckAndDownloadUpdate.cfg", new Handler { Run = Update.Run } },
            { "runCheckUpdate.cfg", new Handler { Run = Update.Check } },
            { "runBackup.json", new Handler { Run = Backup.Run, Locked = false } },
            { "runDeleteTimeFolder.json", new Handler { Run = DeleteTimeFolder.Run } },
            { "runTimelineBackupGetHosts.json", new Handler { Run = Restore.Hosts } },
            { "runTimelineBackupGetTimes.json", new Handler { Run = Restore.Times } },
            { "runTimelineBackupBrowseBase.json", new Handler { Run = Restore.Browse } },
            { "runRestore.json", new Handler { Run = Restore.Run, Locked = false } },
            { "runBrowseFolder.cfg", new Handler { Run = Restore.BrowseFolder } },
            { "runRestore.cfg", new Handler { Run = Restore.RunOld, Locked = false } },
            { "runOpenidGetCode.json", new Handler { Run = Keycloak.GetCode, Locked = false } },
            { "runOpenidGetAuthinfo.cfg", new Handler { Run = Keycloak.GetAuthinfo } },
            { "runOpenidLogout.cfg", new Handler { Run = Keycloak.Logout } },
            { "runOpenidLogin.cfg", new Handler { Run = Openid.Login } },
            { "runOpenidBinding.cfg", new Handler { Run = Openid.Binding } },
            { "runOpenidRegister.cfg", new Handler { Run = Openid.Register } },
            { "runCheckSAMLEnable.cfg", new Handler { Run = Saml.Check, Locked = false } },
        };

        /// <summary>Exit code for a request the engine cannot answer (an unknown or unreadable file).</summary>
        public const int Failed = 1;

        static int Main(string[] args)
        {
            string file = "";
            int code = Failed;
            try
            {
                file = Crypto.DecodePath(args.Length > 0 ? args[0] : "");
                Handler handler;
                if (!File.Exists(file) || !Handlers.TryGetValue(Path.GetFileName(file), out handler))
                {
                    Store.Log(file + " -> " + code + " (no such request)");
                    return code;
                }
                Request request = new Request(file, args.Length > 1 ? args[1] : "0");
                if (handler.Locked)
                    using (Store.Lock())
                        code = handler.Run(request);
                else
                    code = handler.Run(request);
            }
            catch (Exception e)
            {
                Store.Log(Path.GetFileName(file) + " failed: " + e);
                code = Failed;
            }
            Store.Log(Path.GetFileName(file) + " -> " + code);
            return code;
        }
    }
}
