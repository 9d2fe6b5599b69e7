// Part of the sync_core stand-in: runLogin.cfg, the password sign-in and its captcha.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace SyncCore
{
    /// <summary>
    /// runLogin.cfg, second argument "-1" or the captcha text. 0 signed in (config.ini written),
    /// 2 wrong id or password (or wrong captcha), 15 / 16 the service terms / privacy policy not
    /// agreed yet, 9 a captcha is needed: after captcha_after_failures wrong passwords in a row the
    /// engine draws one, and puts its file:// address, validateid and sessionid into the request's
    /// [LOGIN_MODE] chaptcha_url, which the client reads back; the client then sends them again
    /// with the typed text as second argument. 21 when the client (COMMON app_version) is older than
    /// service.ini min_client_version.
    /// </summary>
    static class Login
    {
        public const int Captcha = 9;
        public const int NoServiceTerms = 15;
        public const int NoPrivacyPolicy = 16;
        public const int ClientTooOld = 21;
        const string S = "LOGIN_MODE";

        public static int Run(Request r)
        {
            Version client, least;
            if (Version.TryParse(Store.Setting("min_client_version"), out least)
                && (!Version.TryParse(r.Get("COMMON", "app_version"), out client) || client < least))
                return ClientTooOld;
            Account a = Account.Find(r.Get(S, "user_name"));
            if (a == null)
                return Auth.WrongPassword;
            int failed;
            int.TryParse(a.Ini.Get("LOGIN", "failed"), out failed);
            int limit = Store.SettingInt("captcha_after_failures");
            bool captchaRound = r.Arg2 != "-1" && r.Arg2 != "0";

            if (captchaRound)
            {
                bool solved = a.Ini.Get("LOGIN", "captcha_session") != "" && r.Get(S, "sessionid") == a.Ini.Get("LOGIN", "captcha_session")
                    && string.Equals(r.Arg2.Trim(), a.Ini.Get("LOGIN", "captcha_text"), StringComparison.OrdinalIgnoreCase);
                a.Ini.Set("LOGIN", "captcha_session", "");
                a.Ini.Set("LOGIN", "captcha_text", "");
                if (!solved)
                {
                    a.Save();
                    return Auth.WrongPassword;
                }
            }
            else if (limit > 0 && failed >= limit)
                return NewCaptcha(r, a);

            if (!a.PasswordIs(Crypto.Decrypt(r.Get(S, "user_password"))))
            {
                a.Ini.Set("LOGIN", "failed", (failed + 1).ToString());
                if (limit > 0 && failed + 1 >= limit && !captchaRound)
                    return NewCaptcha(r, a);
                a.Save();
                return Auth.WrongPassword;
            }
            a.Ini.Set("LOGIN", "failed", "0");
            a.Save();
            if (a.Get("serviceagreement") != "1")
                return NoServiceTerms;
            if (a.Get("privacypolicy") != "1")
                return NoPrivacyPolicy;

            Session.Open(r, S, a);
            return 0;
        }

        static int NewCaptcha(Request r, Account a)
        {
            const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            Random random = new Random();
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < 5; i++)
                text.Append(letters[random.Next(letters.Length)]);
            string session = Crypto.NewId();
            string old = a.Ini.Get("LOGIN", "captcha_session");
            if (old != "" && File.Exists(Store.Sub("captcha", old + ".png")))
                File.Delete(Store.Sub("captcha", old + ".png"));
            string image = Store.Sub("captcha", session + ".png");
            Directory.CreateDirectory(Path.GetDirectoryName(image));
            Draw(text.ToString(), random, image);

            a.Ini.Set("LOGIN", "captcha_text", text.ToString());
            a.Ini.Set("LOGIN", "captcha_session", session);
            a.Save();
            r.WriteBack(S, "chaptcha_url", new Uri(image).AbsoluteUri);
            r.WriteBack(S, "validateid", Crypto.NewId());
            r.WriteBack(S, "sessionid", session);
            return Captcha;
        }

        static void Draw(string text, Random random, string path)
        {
            using (Bitmap bmp = new Bitmap(140, 46))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 22, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.Clear(Color.White);
                for (int i = 0; i < 6; i++)
                    g.DrawLine(Pens.LightGray, random.Next(140), random.Next(46), random.Next(140), random.Next(46));
                for (int i = 0; i < text.Length; i++)
                    g.DrawString(text[i].ToString(), font, Brushes.DarkBlue, 8 + i * 25, 6 + random.Next(10));
                bmp.Save(path, ImageFormat.Png);
            }
        }
    }
}
