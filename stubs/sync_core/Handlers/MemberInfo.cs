// Part of the sync_core stand-in: the web portal's member record (news subscription, merchandise).
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace SyncCore
{
    /// <summary>The member record of the web portal: news subscription and merchandise (promotions).</summary>
    static class MemberInfo
    {
        /// <summary>runGetSPMemberInfo.json -> Users\&lt;uid&gt;\member_info.json {data:{isNewsSubscribed}}.</summary>
        public static int Get(Request r)
        {
            const string S = "GET_SP_MEMBER_INFO";
            Account a = Auth.ByAuthType(r, S);
            if (a == null)
                return Auth.WrongPassword;
            var info = new { status = 0, data = new { userid = a.Id, isNewsSubscribed = a.Get("isnewssubscribed") == "1" ? 1 : 0 } };
            Write(r, S, "member_info.json", info);
            return 0;
        }

        /// <summary>runUpdateSPMemberInfo.json: stores isnewssubscribed.</summary>
        public static int Update(Request r)
        {
            const string S = "UPDATE_SP_MEMBER_INFO";
            Account a = Auth.ByAuthType(r, S);
            if (a == null)
                return Auth.WrongPassword;
            a.Set("isnewssubscribed", r.Get(S, "isnewssubscribed") == "1" ? "1" : "0");
            a.Save();
            return 0;
        }

        /// <summary>
        /// runGetSPMemberMerchandise.json -> Users\&lt;uid&gt;\merchandise_info.json {data:{merchandises}}:
        /// the list in the account's merchandises.json (objects with at least "endtime"), else none.
        /// </summary>
        public static int Merchandise(Request r)
        {
            const string S = "GET_SP_MEMBER_MERCHANDISE";
            Account a = Auth.ByAuthType(r, S);
            if (a == null)
                return Auth.WrongPassword;
            string listFile = Path.Combine(a.Folder, "merchandises.json");
            object list = File.Exists(listFile) ? new JavaScriptSerializer().DeserializeObject(File.ReadAllText(listFile)) : new object[0];
            Write(r, S, "merchandise_info.json", new { status = 0, data = new { merchandises = list } });
            return 0;
        }

        static void Write(Request r, string section, string name, object content)
        {
            string folder = Path.Combine(Path.Combine(r.ConfigFolder, "Users"), r.Get(section, "user_name"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name), new JavaScriptSerializer().Serialize(content));
        }
    }
}
