/*
 * Reads single INI keys through one lazily created shared instance, reached as
 * BackupConfigIniManager.Singleton.Instance; the outer class holds nothing but an empty
 * constructor.
 */
using System;
using System.Security.Permissions;

using ASUSCloudLib_dll;

namespace WindowsBackup.Controller
{
	class BackupConfigIniManager
	{
		public BackupConfigIniManager()
		{
			
		}
		
		public sealed class Singleton
        {
            private static readonly Lazy<Singleton> lazy =
            new Lazy<Singleton>(() => new Singleton());

            public static Singleton Instance { get { return lazy.Value; } }

            private Singleton()
            {
            }
            
            private static readonly object readINILocker = new object();
            
            /// <summary>
            /// Each call opens a new IniManager on filePath under a static lock, so concurrent
            /// reads run one at a time; value is the default, and it is also returned when the read
            /// gives null.
            /// </summary>
            public string GetINIString(string filePath, string section, string key, string value)
            {
            	string str_result = string.Empty;
            	
            	lock (readINILocker)
            	{
	            	IniManager ini_LastRequest = new IniManager(filePath);
	    			str_result = ini_LastRequest.ReadIniFile(section, key, value);
	    			ini_LastRequest = null;
	    			
	    			if(str_result==null)
	    			{
	    				str_result = value;
	    			}
            	}
            	
    			return str_result;
            }
		}
	}
}
