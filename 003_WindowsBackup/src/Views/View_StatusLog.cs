/*
 * Keeps two logs in HKCU registry subkeys and shows them in two list views on the home form. One
 * is a backup/restore history and the other is a copy of the ERROR array from the sync engine's
 * events.json. WriteUserStatusLogRKey stores a finished backup ("001") or restore ("002") as a
 * pipe-joined value, reading and then clearing the shared progress fields on FormLoader.CP.
 * ShowStatusUserLog_ListView reads those values back through returnStatusUserLogArrays. On the
 * error side, a FileSystemWatcher on events.json calls RegistryKeyCompareDataErrorJson, which
 * reads the file through returnObjNewError. It may then rebuild the ErrorLog subkey with
 * Set_ErrorLogToRegistryKey, and ShowExceptionMSG_ListView renders what is stored there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms; 
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Reflection;
using System.Text;
using System.Drawing; 

using LidorSystems.IntegralUI.Controls;
using LidorSystems.IntegralUI.Controls.Buttons;
using LidorSystems.IntegralUI.Lists;

 using WindowsBackup.Controller;
using WindowsBackup;

namespace WindowsBackup.Views
{
    class View_StatusLog
    {
        /// <summary>
        /// Returns true only when the raw text starts with "{" and ends with "}", or starts with
        /// "[" and ends with "]", and JToken.Parse also succeeds. No trimming is done, so " {}" is
        /// false, while "{bad}" passes the bracket test and then fails the parse.
        /// </summary>
        public static bool IsJsonFormat(string value)
        {
			if(string.IsNullOrWhiteSpace(value)){
				return false;
			}else if(value.StartsWith("{") && value.EndsWith("}") || //For object
				value.StartsWith("[") && value.EndsWith("]")){ //For array
		        try{
		            var obj =JToken.Parse(value);
		            return true;
		        }catch(JsonReaderException){ //\記得這邊的Using System.IO一定要也要是Json.net裡面的
		            return false;
		        }
			}else{
				return false;
			}
        }
		/// <summary>
        /// userStatusLog Registry
        /// 備份、回復
        /// </summary>
        ///type 001備份 002回復 
		///DateTimelog key
        ///StatusPath 路徑
		///   BackUpTotalUploadItem  備份 上傳檔案數
		///   RestoreFileTotal 回復
		///   BackUpFileTotal  備份 檔案數
        public static void WriteUserStatusLogRKey(string type, string DateTimelog, string StatusPath){
			// ShowStatusUserLog_ListView takes the same lock, so a history entry is never written
			// while the list is being filled from the same key.
			lock (RKey.RegistryLock){
			string count = "";
			// ***** StatusLog	 *****
			RegistryKey rkUserStatusLog = Registry.CurrentUser.OpenSubKey( RUtility.UserStatusLogRegistryPath );
			if( rkUserStatusLog != null){
				// 限制數量 20 刪除最舊的
				if (rkUserStatusLog.GetValueNames().Count() > 20){
					string[] names =rkUserStatusLog.GetValueNames(); 
					string oldname =names[1].ToString(); 
					if (!string.IsNullOrEmpty(oldname)){
						RKey.DeleteValueRegistryKey(oldname, "StatusLog" );
					}
				 }  
				//		RestoreFileTotal 回復
		        if (type == "002"){
					count = FormLoader.CP.RestoreFileTotal;
					FormLoader.CP.RestoreFileTotal = "";
				 }	
				 if(string.IsNullOrEmpty(count)){
					 count= "0";
				 }
				// With an empty DateTimelog there is no value name to write under, so no entry is
				// stored and the backup or restore fields on CP keep their values.
				if (!string.IsNullOrEmpty(DateTimelog)){
					 if (type == "001"){ // 備份
				   //----更新備份狀態----
				   if (FormLoader.CP.BackUpTotalUploadItem =="" ||FormLoader.CP.BackUpFileTotal == "" ){
						Status_Backup.Get_BackUp_finish_backup_statusToRegistryKey(DateTimelog);
					}
					if (FormLoader.CP.BackUpTotalUploadItem !="" && FormLoader.CP.BackUpFileTotal != ""){
						 //TotalUploadItem 上傳="-99"
							if (FormLoader.CP.BackUpTotalUploadItem =="-99"){
								FormLoader.CP.BackUpTotalUploadItem ="";
							}
						 RKey.SetRegistryKey( RUtility.UserStatusLogRegistryPath, DateTimelog , type + "|" + StatusPath + "|"+FormLoader.CP.BackUpTotalUploadItem + "|"+FormLoader.CP.BackUpFileTotal );
					}  
						// The log line is built after the "-99" replacement and before the fields
						// below are emptied, so it shows the values that were stored.
						SyncCore.WriteLogUiError("====BackUpOK===UserStatusLog_backupLastTimes_" + DateTimelog +".TotalUploadItem_"+FormLoader.CP.BackUpTotalUploadItem +".UploadItem_"+FormLoader.CP.BackUpFileTotal +".");
						FormLoader.CP.WatcherBackupItemValue = "" ;
						FormLoader.CP.BackUpStatusLogRKey ="";
						FormLoader.CP.BackUpTotalUploadItem ="";
						FormLoader.CP.BackUpFileTotal ="";
					}else{ // 回復
						// A restore entry is written only while RestoreStatusLogRKey is set, in
						// the form "002|path|count"; the restore fields are cleared either way.
						if (FormLoader.CP.RestoreStatusLogRKey != ""){
							RKey.SetRegistryKey( RUtility.UserStatusLogRegistryPath, DateTimelog , type + "|" + StatusPath + "|"+count );
						}
						 FormLoader.CP.RestoreFiles = ""; 
						FormLoader.CP.WatcherRestoreItemValue = "" ;
						FormLoader.CP.RestoreStatusLogRKey ="";
					}
				 } 
				}
				// WatcherType is cleared on every call, including when the subkey was missing.
				FormLoader.CP.WatcherType = "";
			if (rkUserStatusLog != null){
				rkUserStatusLog.Close();
			}
			}
		}
 
		#region showStatusUserLog_ListView 
        /// <summary>
        /// The list is cleared and an empty-named, empty value is written before the lock is taken.
        /// This is why entries with an empty name are skipped in the loop, and why more than one
        /// value is required before anything is shown.
        /// </summary>
        public static void ShowStatusUserLog_ListView(){
			FormLoader.FormBupHome.listViewEvent.Items.Clear();
			RKey.SetRegistryKey(RUtility.UserStatusLogRegistryPath , "" , "" ); 
			lock (RKey.RegistryLock){
			RegistryKey rk = Registry.CurrentUser;
            RegistryKey rkUserStatusLog  = rk.OpenSubKey(RUtility.UserStatusLogRegistryPath );
			if( rkUserStatusLog != null){
				if (rkUserStatusLog.ValueCount  > 1 && RUtility.UserStatusLogRegistryPath != null){
					LidorSystems.IntegralUI.Lists.ListViewItem item = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem1 = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem2 = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem3 = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem4 = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem5 = null;
					// Invoke runs the local function on the list view's UI thread and waits for
					// it, so the registry key it reads stays open until after it returns and is
					// closed below.
					FormLoader.FormBupHome.listViewEvent.Invoke(new MethodInvoker(() => SetlistviewEvent()));
					void SetlistviewEvent(){
						FormLoader.FormBupHome.listViewEvent.SuspendUpdate();
						FormLoader.FormBupHome.listViewEvent.Items.Clear();						 
				 		// 用key的日期排序
						foreach (string key in rkUserStatusLog.GetValueNames().OrderByDescending(d => d).ToArray()){
							if (key == "" ) continue; //空的
							item = new LidorSystems.IntegralUI.Lists.ListViewItem();
							subItem1 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
							subItem2 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
							subItem3 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
							subItem4 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
							subItem5 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
						    // The result holds the time taken from the name before "_", then the
						    // type code, path, first count and second count (null when the value
						    // has only three fields).
						    string[] rkeys = returnStatusUserLogArrays(key, rkUserStatusLog.GetValue(key).ToString());
							 			subItem1.StyleFromParent = false;
							 subItem1.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",13F, System.Drawing.GraphicsUnit.Pixel);
							 subItem2.StyleFromParent = false;
							 subItem2.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",13F, System.Drawing.GraphicsUnit.Pixel);
							 subItem3.StyleFromParent = false;
							 subItem3.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",13F, System.Drawing.GraphicsUnit.Pixel);
							 subItem4.StyleFromParent = false;
							 subItem4.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",13F, System.Drawing.GraphicsUnit.Pixel);							 
							 subItem5.StyleFromParent = false;
							 // The fifth sub-item is a hidden placeholder with its own larger font
							 // and blank text.
							 subItem5.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",18F);
							 subItem5.Text =" ";
							 subItem5.Visible = false;
							// 類型
                            subItem1.Text = UserLogEvent_status(rkeys[1]);//狀態
							if (rkeys[1] == "001"){ //備份
								subItem2.Text = rkeys[0];//時間
                                subItem3.Text = rkeys[3];//狀態
								if (rkeys[4] != null ){
				                    subItem4.Text = rkeys[4] ;//LOG顯示項目
								}else{
				                    subItem4.Text = "";//LOG顯示項目
								}
							}else{ //回復
								subItem2.Text = rkeys[0];//時間
                                subItem3.Text = rkeys[3].TrimStart();//狀態
                                subItem4.Text = "";//LOG顯示項目
							}
							item.SubItems.Add(subItem1); 
							item.SubItems.Add(subItem2); 
							item.SubItems.Add(subItem3);
                            item.SubItems.Add(subItem4);
                            item.SubItems.Add(subItem5);
						    FormLoader.FormBupHome.listViewEvent.Items.Add(item);
						 }
						FormLoader.FormBupHome.listViewEvent.ResumeUpdate();
						 //最後兩個數字列左
						FormLoader.FormBupHome.listViewEvent.Columns[2].FormatStyle.FooterTextAlign = ContentAlignment.MiddleLeft;
						FormLoader.FormBupHome.listViewEvent.Columns[2].FormatStyle.HeaderTextAlign = ContentAlignment.MiddleCenter;
						View_SetUIStyle.SetListViewColumnsStyle(FormLoader.FormBupHome.listViewEvent, 2, "TextAlign");
					}
				 }  
			    rkUserStatusLog.Close(); 
				rk.Close();
			}else{
				FormLoader.FormBupHome.listViewEvent.Items.Clear();
		    }
			}
        }
        /// <summary>
        /// Splits a stored entry into five slots. For example, name "T_1" with data "001|P|12|40"
        /// gives ["T","001","P","12","40"]. A name without "_", or one that starts with it, leaves
        /// slot 0 null. Data with fewer than three fields throws IndexOutOfRangeException at
        /// parseData[2], and anything beyond four fields is ignored.
        /// </summary>
        public static string[] returnStatusUserLogArrays(string keyname, string data)
        {
			string[] result = new string[5];
			string time = string.Empty; 
			
			string[] parseData = data.ToString().Split(new[] { '|' }); 
			if (keyname.IndexOf("_") > 0)
			{
				time = keyname.ToString().Substring(0, keyname.IndexOf("_"));
                result[0] = time;//時間
			}
			result[1]= parseData[0]; //001 002
			result[2]= parseData[1]; //狀態
			 result[3] = parseData[2];// 上傳/存至Cloud
			if(parseData.Length == 4){
				result[4] = parseData[3];// 恢復的數量
			}
            return result;
        }
        /// <summary>
        /// Maps "001" and "002" to localized text from the resource manager; any other code gives
        /// an empty string.
        /// </summary>
        public static string UserLogEvent_status(string itemvalue)
        {
			string value = string.Empty;
			if (itemvalue == "001"){
				value = FormLoader.rm.GetString("backup");
			}else if(itemvalue == "002"){
				value = FormLoader.rm.GetString("restore");
			}else{
				value = "";
			}
			return value ;
		}
		#endregion
		#region ERROR LOG
        /// <summary>
        /// Holds the time of the last watcher event. Formatting it and parsing it back drops
        /// fractions of a second.
        /// </summary>
        static DateTime ErrorEventTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));

        #region SyncCore Config Error  
        public static void Set_ErrorLog_Button(){
		}
		
        /// <summary>
        /// Both arguments are ignored; every call does a full compare.
        /// </summary>
        public static void Watcher_JSON_ParseErrorEvents(Object source, FileSystemEventArgs e){
            RegistryKeyCompareDataErrorJson();
        }
		  
		/// <summary>
		/// When the events directory exists, the argument is replaced by a new watcher; otherwise
		/// it is returned unchanged and may be null. The new watcher reacts only to last-write
		/// changes of events.json in that one directory.
		/// </summary>
		public static FileSystemWatcher SyncErrorEvent_FileSystemWatcher(FileSystemWatcher watcher){
            string eventDir = RUtility.UserSyncCoreConfigHistoryEventsPath;
            if (Directory.Exists(eventDir))
            {
                watcher = new FileSystemWatcher();
                {
                    System.DateTime LastWakeTime = System.DateTime.MinValue;
                    watcher.Path = eventDir;
                    watcher.NotifyFilter = NotifyFilters.LastWrite;
                    watcher.Filter = "events.json";
                    watcher.IncludeSubdirectories = false;
                    watcher.EnableRaisingEvents = true;
                    // SynchronizingObject makes the Changed handler run on the home form's UI
                    // thread.
                    watcher.SynchronizingObject = FormLoader.FormBupHome;
					// 針對事件 Changed進行訂閱
					watcher.Changed +=new FileSystemEventHandler((senderObject, ea) => {
						DateTime writeTime = File.GetLastWriteTime(ea.FullPath);
						TimeSpan diff = writeTime.Subtract(ErrorEventTime);             
						// 每1秒偵測
						if (diff.Ticks / TimeSpan.TicksPerSecond > 1) {
							Watcher_JSON_ParseErrorEvents(senderObject, ea);
						}
						// The time is reset on every event, including skipped ones, so writes that
						// keep arriving less than two seconds apart keep being suppressed.
						ErrorEventTime =Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));    
					});
                };                 
            }
			return watcher;
		}
		#endregion
		 #region errorlog
        /// <summary>
        /// Fills listViewError from the ErrorLog subkey. Nothing is shown when the key is missing
        /// or has no values.
        /// </summary>
        public static void ShowExceptionMSG_ListView(){
			RegistryKey subErrorLogKey = Registry.CurrentUser.OpenSubKey(RUtility.UserErrorLogRegistryPath);//錯誤紀錄
			if (subErrorLogKey != null && RUtility.UserErrorLogRegistryPath != null){
				if (subErrorLogKey.ValueCount >= 1){ 
					LidorSystems.IntegralUI.Lists.ListViewItem item = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem1 = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem2 = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem3 = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem4 = null;
					LidorSystems.IntegralUI.Lists.ListViewSubItem subItem5 = null;
				    FormLoader.FormBupHome.listViewError.Invoke(new MethodInvoker(() => SetlistViewError()));
					void SetlistViewError(){
						FormLoader.FormBupHome.listViewError.SuspendUpdate();
						FormLoader.FormBupHome.listViewError.Items.Clear();
						 // Entries are visited in the reverse of the order GetValueNames returns
						 // them.
						 foreach (string key in subErrorLogKey.GetValueNames().Reverse()){								  
							 var dataobj = subErrorLogKey.GetValue(key);
							 if (dataobj != null){ 
								 var strdata = subErrorLogKey.GetValue(key).ToString().Split(new[] { '|' });
								 // From the layout Set_ErrorLogToRegistryKey writes, index 0 holds
								 // the time, 1 the encoded path, 2 the action, 3 the status, 4 the
								 // message and 5 the size; the time is shown in the second column.
								 if (!string.IsNullOrEmpty(key) && strdata.Length >= 2){
									 string dataname = string.Empty;
									  string typename = strdata[0];
									  string filename = strdata[1];
									  string actionname = strdata[2];
									  string action_status = strdata[3];
									  string messagevalue = strdata[4];
									  string filesize = strdata[5];
									  // Entries with status 4021 are stored but never shown.
									  if (action_status == "4021"){ //Invalid TransferKey notice - There’s newer conflict
										 continue;
									  }else{
										 //解碼
									    if (!string.IsNullOrEmpty(filename)){
											// The stored path is decoded with
											// Obsaza.Utility.SimpleBase64.Decode, then split into
											// the file name for the first column and the directory
											// for the third column and the tooltip.
											filename = Obsaza.Utility.SimpleBase64.Decode(filename, "UTF8");
											dataname = Path.GetFileName(filename);
											filename = Path.GetDirectoryName(filename);
									    }
									    // The stored message is discarded and replaced by a
									    // resource text chosen from the action and status. Later
									    // checks override earlier ones: action 101 with status 550
									    // gives the virus text instead of the retry text, and
									    // action 102 with 986 or 987 gives its specific text.
									    // Status "0" or any other action leaves the message empty.
									    messagevalue = "";
									    if (actionname == "101" && action_status != "0"){
									         messagevalue = FormLoader.rm.GetString("Status_Error_Retry_Restore");
									    }
										if (actionname == "101" && action_status == "550"){
									         messagevalue = FormLoader.rm.GetString("Status_Error_Virus_Restore");
									    }
									    if (actionname == "102" && action_status != "0"){
									        messagevalue = FormLoader.rm.GetString("Status_Error_Retry_Backup");
									    }
									    if (actionname == "102" && action_status == "986"){
									        messagevalue = FormLoader.rm.GetString("Cloudfile_not_supported");
									    }
									    if (actionname == "102" && action_status == "987"){
									        messagevalue = FormLoader.rm.GetString("abnormal_file");
									    }
									    item = new LidorSystems.IntegralUI.Lists.ListViewItem();
										subItem1 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
										subItem2 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
										subItem3 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
										subItem4 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
										subItem5 = new LidorSystems.IntegralUI.Lists.ListViewSubItem();
										 item.ToolTip = filename;
										 subItem1.StyleFromParent = false;
										 subItem1.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",13F, System.Drawing.GraphicsUnit.Pixel);
										 subItem2.StyleFromParent = false;
										 subItem2.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",13F, System.Drawing.GraphicsUnit.Pixel);
										 subItem3.StyleFromParent = false;
										 subItem3.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",13F, System.Drawing.GraphicsUnit.Pixel);
										 subItem4.StyleFromParent = false;
										 subItem4.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",13F, System.Drawing.GraphicsUnit.Pixel);
										 subItem5.StyleFromParent = false;
										 subItem5.FormatStyle.Font = new System.Drawing.Font("微軟正黑體",18F);
										 subItem5.Text ="  ";
										 subItem5.Visible = false;                                               
										   subItem1.Text = dataname;//檔名
										   subItem2.Text = typename;//類型
										   subItem3.Text = filename;//路徑
										   subItem4.Text = messagevalue;//LOG顯示項目
										   item.SubItems.Add(subItem1); 
										   item.SubItems.Add(subItem2); 
										   item.SubItems.Add(subItem3);
										   item.SubItems.Add(subItem4);
										   item.SubItems.Add(subItem5);
									       FormLoader.FormBupHome.listViewError.Items.Add(item); 
									   }  
								 }
							 }
						 }	
					}	
			     }
				 FormLoader.FormBupHome.listViewError.ResumeUpdate();
			} 
												
		}
		// 複製到註冊表RegistryKey
		public static void Set_ErrorLogToRegistryKey(JToken objDataError){
            // Clears the whole ErrorLog subkey and writes one value per array element. Each name
            // is the current time plus "_" plus a running index, so three elements written in the
            // same second become "<now>_0", "<now>_1" and "<now>_2" instead of overwriting each
            // other. Missing properties become empty fields in the value.
            if (objDataError != null){
				DeleteSubKey("ErrorLog"); 
				int nums = 0 ;
				foreach (JToken item in objDataError){
					string key = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "_" + nums.ToString();
					string time = (string)item["time"];
					string file_path = (string)item["file_path"];
					string action = (string)item["action"];
					string action_status = (string)item["action_status"];
					string message = (string)item["message"] ;
					string file_size =(string)item["file_size"] ; 
					RKey.SetRegistryKey( RUtility.UserErrorLogRegistryPath, key , time + "|" + file_path   + "|"+ action   + "|"+ action_status   + "|"+message  + "|"  +file_size   );
					nums++;
				}
            }
		}
		// 用register key 來刪除SyncCoreConfig  的檔案error 以及刪除各自備份計畫error
		public static void DeleteSubKey(string type ){
			if (type == "ErrorLog"){
				RegistryKey DeleteSubKey = Registry.CurrentUser.OpenSubKey(RUtility.UserRegistryPath + @"\ErrorLog");
				if (DeleteSubKey != null){
					if (DeleteSubKey.ValueCount > 0){
						RegistryKey deleteSub = Registry.CurrentUser.OpenSubKey( RUtility.UserRegistryPath, true );
						if (deleteSub != null){
							deleteSub.DeleteSubKey("ErrorLog", false);
						}
						deleteSub.Close();		  
					}
				}
			}else if(type == "BackUp"){
				RegistryKey DeleteSubKey = Registry.CurrentUser.OpenSubKey(RUtility.UserBackupPlanRegistryPath);
				if (DeleteSubKey != null){
					if (DeleteSubKey.ValueCount > 1){
						RegistryKey deleteSub = Registry.CurrentUser.OpenSubKey( RUtility.UserRegistryPath + @"\Backup", true );
						if (deleteSub != null){
							deleteSub.DeleteSubKey("Snapshot", false);
						}
						deleteSub.Close();		  
					}
				} 
			}
		}	  
        /// <summary>
        /// Returns the "ERROR" property of events.json. It returns null when the file is missing,
        /// when its text fails IsJsonFormat, or when the property is absent.
        /// </summary>
        public static JToken returnObjNewError()
        {
            string jsonEvent = string.Empty;
            string errorFilePath = RUtility.UserSyncCoreConfigHistoryEventsPath + @"//events.json";
            if (System.IO.File.Exists(errorFilePath))
            {
                // FileShare.ReadWrite lets the file be read while another process still has it
                // open for writing; the text is decoded with Encoding.Default.
                using (System.IO.FileStream fs = new System.IO.FileStream(errorFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, Encoding.Default))
                    {
                        jsonEvent = sr.ReadToEnd();//取得json字串
                    }
                }
            }
            bool isValidJson = IsJsonFormat(jsonEvent);
            JToken outputArrayObj = null;
            if (!string.IsNullOrEmpty(jsonEvent) & isValidJson)
            {
                JObject filejson_content = Newtonsoft.Json.Linq.JObject.Parse(jsonEvent);
                if (filejson_content.ContainsKey("ERROR"))
                {
                    outputArrayObj = filejson_content.GetValue("ERROR");
                }
            }
            return outputArrayObj;
        }
		 /// <summary>
		 /// Holds one error entry, with action, status and size converted to numbers.
		 /// </summary>
		 public class ERRORData{
            public string time { get; set; }
            public string file_path { get; set; }
            public int action { get; set; }
            public int action_status { get; set; } 
            public string message { get; set; }
            public long file_size { get; set; }
            public ERRORData(String Time, String File_path, int Action, int Action_status, String Message, long File_size) {
                time = Time;
                file_path = File_path;
                action = Action;
                action_status = Action_status;
                message = Message;
                file_size  = File_size;
            }
         }
        // 存原本舊的文字檔
		public static void SaveUserErrorLog(){
            JToken objDataError= returnObjNewError();
			if(objDataError != null && objDataError.Type == JTokenType.Array) {
				Set_ErrorLogToRegistryKey(objDataError);
			}   
		}
		// 比較內存跟json error
		public static void RegistryKeyCompareDataErrorJson(){
            // The registry side collects only entries with status 4021. The JSON side collects
            // only the others. The registry copy is rewritten only when Except returns at least
            // one entry.
            bool write = false;
			List<ERRORData> user_logs = new List<ERRORData>();
			List<ERRORData> json_logs = new List<ERRORData>();
            // Registry entries are read only when there is more than one value. The numeric fields
            // go through Convert.ToInt32 and Convert.ToInt64, which throw FormatException on text
            // that is not a number.
            RegistryKey rkErrorLog = Registry.CurrentUser.OpenSubKey(RUtility.UserErrorLogRegistryPath);
			if( rkErrorLog != null && RUtility.UserErrorLogRegistryPath != null){
				if (rkErrorLog.ValueCount > 1){
					foreach( string key in rkErrorLog.GetValueNames().ToArray()){
						if (key == "" ) continue; //空的
						string value = rkErrorLog.GetValue(key, "").ToString();
						if (value != ""){
							string[] strdata = rkErrorLog.GetValue(key).ToString().Split(new[] { '|' });
							if (!string.IsNullOrEmpty(key) && strdata.Length >= 2) {
								string filename = string.Empty;
								string typename = strdata[0];
								string filepath  = strdata[1];
								string actionname = strdata[2];
								string action_status = strdata[3];
								string messagevalue = strdata[4];
								string filesize = strdata[5];
								if (action_status != "4021" ){
								    continue;
								}else{  
								    user_logs.Add(new ERRORData(strdata[0], strdata[1], Convert.ToInt32(strdata[2]), Convert.ToInt32(strdata[3]), strdata[4], Convert.ToInt64(strdata[5])));
								}
							}
						}
					}
				}
			}	
            // The file is read again here, after the registry side has been collected. Only object
            // elements are taken, and each must carry time, file_path, action, action_status,
            // message and file_size.
            JToken objDataError = returnObjNewError();
            if (objDataError != null && objDataError.Type == JTokenType.Array) {
				foreach (JToken item in objDataError) {
                    if (item.Type == JTokenType.Object){
                        string action_status = ((JObject)item).GetValue("action_status").ToString() ;
						if (action_status != "4021" ){//不計算4021的error
						    json_logs.Add(new ERRORData(((JObject)item).GetValue("time").ToString(),
							   ((JObject)item).GetValue("file_path").ToString(),
							   Convert.ToInt32(((JObject)item).GetValue("action")), 
							   Convert.ToInt32(action_status) ,
							   ((JObject)item).GetValue("message").ToString(),
							   Convert.ToInt64(((JObject)item).GetValue("file_size"))
							));
						}
					}
				}
			}
            //count difference
            var difference_Result = json_logs.Except(user_logs);
            if (difference_Result.Count() > 0){
                write = true;
            }
			if (write){
				// When a write happens, the full ERROR array is copied, 4021 entries included;
				// ShowExceptionMSG_ListView filters them out later.
				Set_ErrorLogToRegistryKey(objDataError);
			}
		}
 
		#endregion
		#endregion
    }
}
