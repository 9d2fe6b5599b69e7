using System;
using System.Security.Cryptography.X509Certificates;

namespace WindowsBackup.Utility
{
    class X509Certificates
    {
        /// <summary>
        /// True when the file carries an Authenticode signature whose certificate chain is valid
        /// and, unless subjectName is empty, whose subject contains subjectName.
        /// </summary>
        public static bool CheckDownloadFileX509(string subjectName, string filePath)
        {
            try
            {
                X509Certificate2 certificate = new X509Certificate2(X509Certificate.CreateFromSignedFile(filePath));
                if (subjectName != "" && certificate.Subject.IndexOf(subjectName, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    return false;
                }
                using (X509Chain chain = new X509Chain())
                {
                    return chain.Build(certificate);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
