/*
 * Loads device and client details from client.ini in the sync core config folder, turning two
 * placeholder tokens in each value back into "=" and "%" and Base64-decoding the device name with
 * Encoding.Default. Update_ClientInfoValue reads an existing file straight into the shared
 * FormLoader.CP fields. GetClientInfo first writes the runGetClientInfo config and runs the sync
 * core, reads client.ini only when that run returns 0, and returns the values in a new ClientInfo.
 */
using System;
using System.IO;
using System.Text;
using ASUSCloudLib_dll;
using WindowsBackup.Views;

namespace WindowsBackup.Controller
{
	class GetClientInfoHelper
	{
        public static void Update_ClientInfoValue()
        {
            string ini_file_path = Path.Combine(RUtility.UserSyncCoreConfigPath, "client.ini");

            // When client.ini is absent, nothing in FormLoader.CP changes, including
            // clientInfo_status.
            if (File.Exists(ini_file_path))
            {
                IniManager ini_client = new IniManager(ini_file_path);

                string str_device_model = ini_client.ReadIniFile("CLIENT_INFO", "device_model", "Empty");
                str_device_model = str_device_model.Replace("{7053eql8068}", "=");
                str_device_model = str_device_model.Replace("{7053psg8068}", "%");
                FormLoader.CP.device_model = str_device_model;

                string str_device_maker = ini_client.ReadIniFile("CLIENT_INFO", "device_maker", "Empty");
                str_device_maker = str_device_maker.Replace("{7053eql8068}", "=");
                str_device_maker = str_device_maker.Replace("{7053psg8068}", "%");
                FormLoader.CP.device_maker = str_device_maker;

                string str_device_name = ini_client.ReadIniFile("CLIENT_INFO", "device_name", "Empty");
                str_device_name = str_device_name.Replace("{7053eql8068}", "=");
                str_device_name = str_device_name.Replace("{7053psg8068}", "%");
                // The token replacement must come before decoding because it restores the "="
                // padding that Base64 needs; a stored value ending in the "=" token becomes one
                // ending in "=" and only then decodes.
                str_device_name = Encoding.Default.GetString(Convert.FromBase64String(str_device_name));
                FormLoader.CP.device_name = str_device_name;

                string str_client_version = ini_client.ReadIniFile("CLIENT_INFO", "client_version", "Empty");
                str_client_version = str_client_version.Replace("{7053eql8068}", "=");
                str_client_version = str_client_version.Replace("{7053psg8068}", "%");
                FormLoader.CP.client_version = str_client_version;

                string str_os_version = ini_client.ReadIniFile("CLIENT_INFO", "os_version", "Empty");
                str_os_version = str_os_version.Replace("{7053eql8068}", "=");
                str_os_version = str_os_version.Replace("{7053psg8068}", "%");
                FormLoader.CP.os_version = str_os_version;
                ini_client = null;
                // Set to 0 only after every field has been written.
                FormLoader.CP.clientInfo_status = 0;
            }
        }
        
        public static ClientInfo GetClientInfo()
		{
			ClientInfo clientInfo = new ClientInfo();
			// -999 marks failure and stays when the sync core run returns non-zero or client.ini
			// is missing; both cases are logged with the run's return code.
			clientInfo.status = -999;
			
			// Open_SyncCore is passed the name of the config written here, so the write has to
			// come first.
			SyncCoreReadWriteIni.WriteIni_runGetClientInfo(RUtility.UserSyncCoreConfigPath);
        	int sync_core_ret = SyncCore.Open_SyncCore("runGetClientInfo.cfg", "0");
            if (sync_core_ret == 0 )
            {
            	string ini_file_path = Path.Combine(RUtility.UserSyncCoreConfigPath, "client.ini");
            	
            	// Unlike Update_ClientInfoValue, the values go only into the returned object and
            	// FormLoader.CP is left unchanged.
            	if(File.Exists(ini_file_path))
            	{
            		IniManager ini_client = new IniManager(ini_file_path);
					
					string str_device_model = ini_client.ReadIniFile("CLIENT_INFO", "device_model", "Empty");
            		str_device_model = str_device_model.Replace("{7053eql8068}", "=");
					str_device_model = str_device_model.Replace("{7053psg8068}", "%");
					clientInfo.device_model = str_device_model;
					
					string str_device_maker = ini_client.ReadIniFile("CLIENT_INFO", "device_maker", "Empty");
					str_device_maker = str_device_maker.Replace("{7053eql8068}", "=");
					str_device_maker = str_device_maker.Replace("{7053psg8068}", "%");
					clientInfo.device_maker = str_device_maker;
					
					string str_device_name = ini_client.ReadIniFile("CLIENT_INFO", "device_name", "Empty");
					str_device_name = str_device_name.Replace("{7053eql8068}", "=");
					str_device_name = str_device_name.Replace("{7053psg8068}", "%");
					str_device_name = Encoding.Default.GetString(Convert.FromBase64String(str_device_name));
					
					clientInfo.device_name = str_device_name;
            		
					string str_client_version = ini_client.ReadIniFile("CLIENT_INFO", "client_version", "Empty");
                    str_client_version = str_client_version.Replace("{7053eql8068}", "=");
                    str_client_version = str_client_version.Replace("{7053psg8068}", "%");
            		clientInfo.client_version = str_client_version;
            		
            		string str_os_version = ini_client.ReadIniFile("CLIENT_INFO", "os_version", "Empty");
            		str_os_version = str_os_version.Replace("{7053eql8068}", "=");
					str_os_version = str_os_version.Replace("{7053psg8068}", "%");
            		clientInfo.os_version = str_os_version;
            		ini_client = null;
            		clientInfo.status = 0;
            	}
            	else
            	{
            		SyncCore.WriteLogUiError("do not have client.ini file."+sync_core_ret.ToString());
            	}
            }
            else
            {
            	SyncCore.WriteLogUiError("GetClientInfo Run sync core fail."+sync_core_ret.ToString());
            }
            
            return clientInfo;
		}
		
		/// <summary>
		/// Result of GetClientInfo: status is 0 when every field was read from client.ini and -999
		/// otherwise, in which case the string properties stay null.
		/// </summary>
		public class ClientInfo
		{
			public int status;
			
			public string device_model
			{
				get;
				set;
			}
			
			public string device_maker
			{
				get;
				set;
			}
			
			public string device_name
			{
				get;
				set;
			}
			
			public string client_version
			{
				get;
				set;
			}
			
			public string os_version
			{
				get;
				set;
			}
		}
	}
}
