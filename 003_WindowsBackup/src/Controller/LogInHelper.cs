/*
 * Runs account operations through the sync core and reacts to their numeric results in the UI.
 * Each operation writes a request file (an INI config for login, JSON for the rest) into the
 * user's sync core config folder, then calls Open_SyncCore with that file name on a worker task.
 * Where a result matters, a continuation on the caller's synchronization context reads the code
 * and shows dialogs, balloon tips or register pages. The privilege check chains a member info
 * request and then reads member_info.json, and the merchandise request ends in labels built on the
 * home form.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;
using WindowsBackup;
using WindowsBackup.Views;
using Newtonsoft.Json;

namespace WindowsBackup.Controller
{
	class LogInHelper
	{
		/// <summary>
		/// Shows the OIDC loading view, runs the login on a task and, once it ends, hides the view
		/// and hands the code to ShowLoginStatus. Must be called on a thread with a synchronization
		/// context (the UI thread), because FromCurrentSynchronizationContext throws when none is
		/// current.
		/// </summary>
		public static void DoLogIn(Form form, string str_chaptcha)
		{
			// Stays -1 if the worker throws before Open_SyncCore returns; the continuation still
			// runs, and ShowLoginStatus then shows login_error3.
			int loginStatus = -1;
			FormLoader.FormOIDCLoginView = new FormOIDCLoginView();
			FormLoader.FormOIDCLoginView.loginType = FormOIDCLoginView.OIDC_LOGIN_TYPE_LoginLoading;
			FormLoader.FormOIDCLoginView.Show();
			
			Task<int> task = Task.Factory.StartNew<int>(() =>
            {	
            	SyncCoreReadWriteIni.WriteIni_runLogin(RUtility.UserSyncCoreConfigPath, FormLoader.CP.is_private_cloud, FormLoader.CP.SGUrl, FormLoader.CP.userid, str_chaptcha);
			  	loginStatus = SyncCore.Open_SyncCore("runLogin.cfg", str_chaptcha); // Run sync core
			  	return loginStatus;
            });
			// Reads loginStatus rather than antecedent.Result; the captured local is already set,
			// because the continuation starts only after the task completes.
			task.ContinueWith(antecedent => 
			{	
				FormLoader.FormOIDCLoginView.Hide();
				ShowLoginStatus(loginStatus, form, str_chaptcha);
			},TaskScheduler.FromCurrentSynchronizationContext());
		}
		
		/// <summary>
		/// Maps the login code to UI: 0 success, 2 an error chosen by the captcha argument, 9 a
		/// captcha dialog, 15 the terms page, 16 the privacy page, 21 a message plus a web page,
		/// anything else login_error3. Every code, including success, is logged with the user id at
		/// the end.
		/// </summary>
		private static void ShowLoginStatus(int loginStatus, Form form, string str_chaptcha)
		{
			if (loginStatus == 0) // runLogin status=0, Login sucessfu.
			{
				// Clearing idP matters later: GetCheckHardwareHasprivilege calls getAuthInfo only
				// when idP is non-empty.
				RKey.SetRegistryKey(RUtility.UserRegistryPath, "idP", "");
				FormLoader.CP.CheckLogout = false;
				
				if(!string.IsNullOrEmpty(RUtility.UserSyncCoreConfigPath))
				{
					// Ui-Activity is deleted on each successful login when the config path is set
					// and the file exists.
					if(File.Exists(Path.Combine(RUtility.UserSyncCoreConfigPath, "Ui-Activity")))
					{
						File.Delete(Path.Combine(RUtility.UserSyncCoreConfigPath, "Ui-Activity"));
					}
				}
				form.Hide();
				FormLoader.FormOIDCLoginView.isLoginSuccess = true;
				FormLoader.FormOIDCLoginView.Close();
				// The returned task is not awaited; ShowLoginStatus returns while the user info
				// call may still be running.
				Account.SigninSuccessCallUserInfo("S").GetAwaiter();
			}
			else if (loginStatus == 2)
			{
				if(str_chaptcha=="-1")
				{
					MessageBox.Show(FormLoader.rm.GetString("W_login_error1"), FormLoader.FormTitle);
				}
				else
				{
					MessageBox.Show(FormLoader.rm.GetString("captcha_error"), FormLoader.FormTitle);
				}
			}
			else if(loginStatus == 9)
			{
				string str_cchaptcha_url = string.Empty;
				// The captcha URL is stored in runLogin.cfg with "=" written as a token, so the
				// token is turned back into "=" here; an empty value or "default" shows no captcha
				// dialog.
				str_cchaptcha_url = SyncCoreReadWriteIni.ReadIniData(RUtility.UserSyncCoreConfigPath + "\\runLogin.cfg", "LOGIN_MODE", "chaptcha_url").Replace("{7053eql8068}", "=");
				
				if(!string.IsNullOrEmpty(str_cchaptcha_url) && str_cchaptcha_url != "default")
				{
					View_LoadUI.IniLangUI_FormCaptcha();
					Account.CaptchaURL(str_cchaptcha_url);
					FormLoader.FormCaptcha.ShowDialog();
				}
			}
			else if(loginStatus == 15)
			{
				View_Tool.ShowBalloonTip(FormLoader.rm.GetString("ASUS_Backup_Panel"), FormLoader.rm.GetString("ASUS_Terms_Msg"), 1000, "done");
				// Codes 15 and 16 differ only in the balloon text and the register tab, Reg4 or
				// Reg5, selected after Show.
				FormLoader.FormReg.auth_type = FormRegister.AUTH_TYPE_WEBSTORAGE_ACCOUNT_PASSOWRD;
            			FormLoader.FormReg.Show();
				FormLoader.FormReg.TabControl_Register.SelectedTab = FormLoader.FormReg.TabControl_Register.TabPages["Reg4"];
				if(!form.Equals(Application.OpenForms["FormRegister"]))
				{
                        		form.Hide();
                        	}
			}
			else if(loginStatus == 16)
			{
				View_Tool.ShowBalloonTip(FormLoader.rm.GetString("ASUS_Backup_Panel"), FormLoader.rm.GetString("agree_to_privacy"), 1000, "done");
				FormLoader.FormReg.auth_type = FormRegister.AUTH_TYPE_WEBSTORAGE_ACCOUNT_PASSOWRD;
				FormLoader.FormReg.Show();
				FormLoader.FormReg.TabControl_Register.SelectedTab = FormLoader.FormReg.TabControl_Register.TabPages["Reg5"];
				if(!form.Equals(Application.OpenForms["FormRegister"]))
				{
                        		form.Hide();
                        	}
			}
			else if(loginStatus == 21)
			{
				// ToggleSwitchUI decides which of two messages and pages is shown for code 21.
				if(View_LoadUI.ToggleSwitchUI())
				{
					MessageBox.Show(FormLoader.rm.GetString("SG_Err_1300"), FormLoader.FormTitle);
					View_RegUI.Open_Url("https://www.storagecloud.example/support.html");
				}
				else
				{
					MessageBox.Show(FormLoader.rm.GetString("SG_Error_1300"), FormLoader.FormTitle);
					View_RegUI.Open_Url("https://personal.filevault.example/download");
				}
			}
			else
			{
				MessageBox.Show(FormLoader.rm.GetString("login_error3"), FormLoader.FormTitle);
			}
			// Logged for every code, and only after any dialog above has closed, since MessageBox
			// and ShowDialog block until dismissed.
			SyncCore.WriteLogUiError("logrunLogin_loginStatus_"+loginStatus.ToString()+".User_name-"+FormLoader.CP.userid);
		}

		// accumulate jason
		public static void GetCheckHardwareHasprivilege()
		{
			// Runs only when the program registry value NeedHasprivilege is exactly "true"; codes
			// 26 and 27 set it to "false" so later calls skip the check, while any other non-zero
			// code leaves it, and the check runs again next time. The catch covers only the code
			// before the tasks are queued; the continuations run later, outside it.
			try
			{
				string NeedExecute = RKey.GetRegistryKey(RUtility.ProgramRegistryPath, "NeedHasprivilege", "");
                if (!string.IsNullOrEmpty(NeedExecute))
                {
                    if (NeedExecute == "true")
                    {
                    	int statusGetCode = -999;
                    	var CheckHardwareHasprivilege = SyncCoreReadWriteJson.WriteJson_runCheckHardwareHasprivilege();
                    	string JsonContent = JsonConvert.SerializeObject(CheckHardwareHasprivilege);
                    	if (!string.IsNullOrEmpty(JsonContent))
                    	{
                    		SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runCheckHardwareHasprivilege.json"), JsonContent);
                    		
                    		statusGetCode = -999;
						    // TaskScheduler.Default keeps the sync core call on the thread pool;
						    // without it StartNew would use TaskScheduler.Current, which is the UI
						    // scheduler when reached from a UI-scheduled continuation. The nested
						    // member info request below relies on this, since it starts inside
						    // such a continuation.
						    Task<int> task = Task.Factory.StartNew<int>(() =>
						   	{   
						   		statusGetCode = SyncCore.Open_SyncCore("runCheckHardwareHasprivilege.json", "0"); // Run sync core
						   		return statusGetCode;
						   	}, System.Threading.CancellationToken.None,
						                                     TaskCreationOptions.DenyChildAttach,
						                                     TaskScheduler.Default);
						   	task.ContinueWith(antecedent =>
						   	{
						   		int Status = antecedent.Result;
						   		SyncCore.WriteLogUiError("runCheckHardwareHasprivilege.json_Status_"+Status.ToString());
						   		if(Status == 0)
						   		{
						   			if (!string.IsNullOrEmpty(JsonContent))
				            		{
				            			// A non-empty idP (cleared by a successful sync core
				            			// login) triggers getAuthInfo on the OIDC view before
				            			// member info is requested.
				            			if (!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "idP", "")))
				            			{
				            				FormLoader.FormOIDCLoginView.getAuthInfo("", "", "1");
				            			}
				            			
				            			int SPMemberInfoCode = -999;
				            			var UpdateMemberInfo = SyncCoreReadWriteJson.WriteJson_runGetSPMemberInfo();
				            			string UpdateMemberInfoJsonContent = JsonConvert.SerializeObject(UpdateMemberInfo);
				            			if(!string.IsNullOrEmpty(UpdateMemberInfoJsonContent))
				            			{
				            				SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runGetSPMemberInfo.json"), UpdateMemberInfoJsonContent);
				            				
				            				Task<int> task_update = Task.Factory.StartNew<int>(() =>
											{   
												SPMemberInfoCode = SyncCore.Open_SyncCore("runGetSPMemberInfo.json", "0"); // Run sync core
												return SPMemberInfoCode;
											}, System.Threading.CancellationToken.None,
							                                     TaskCreationOptions.DenyChildAttach,
							                                     TaskScheduler.Default);
											task_update.ContinueWith(updateAntecedent =>
											{
												int status = updateAntecedent.Result;
							                    SyncCore.WriteLogUiError("runGetSPMemberInfo.json_Status_"+status.ToString());
												if(status == 0)
												{
													// 0 is also returned when member_info.json is
													// missing or empty, so in that case the reward
													// reminder is shown.
													int isNewsSubscribed = GetMember_info_JSON_Value();
													SyncCore.WriteLogUiError("showEDM_member_info.json_isNewsSubscribed_"+isNewsSubscribed.ToString());
													if(isNewsSubscribed == 0)
													{
														((Control)FormLoader.FormMsgHasprivilege.CB_Reward_Remind_Msg).Visible = true;
														FormLoader.FormMsgHasprivilege.lab_Reward_Remind_Msg.Visible = true;
													}
													else
													{
														((Control)FormLoader.FormMsgHasprivilege.CB_Reward_Remind_Msg).Visible = false;
														FormLoader.FormMsgHasprivilege.lab_Reward_Remind_Msg.Visible = false;
													}
													// The "accumulate" argument sets up the dialog for
													// this automatic path; GetCheckAccumulatePrivilege
													// passes "" for the manual one.
													View_LoadUI.IniLangUI_FormMsgHasprivilege("accumulate");
													FormLoader.FormMsgHasprivilege.ShowDialog();
												}
											}, TaskScheduler.FromCurrentSynchronizationContext());
				            			}
				            		}
						   		}
						   		else if(Status == 26)
						   		{
						   			MessageBox.Show(FormLoader.rm.GetString("accumulate_msg3"), FormLoader.FormTitle);
						   			RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "NeedHasprivilege", "false");
						   		}
						   		else if(Status == 27)
						   		{
						   			RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "NeedHasprivilege", "false");
						   		}
						   	}, TaskScheduler.FromCurrentSynchronizationContext());
                    	}
                    }
                }
			}
			catch(Exception er)
			{
				MessageBox.Show(er.ToString(), FormLoader.FormTitle);
			}
		}

		// Manual accumulate jason
		public static void GetCheckAccumulatePrivilege()
		{
			// Manual counterpart of the check above, with no NeedHasprivilege gate: on 0 it
			// refreshes UP_TotalCapacity through Account.UpdateConfigInI before showing the
			// privilege dialog. On any other code it hides the dialog and shows
			// Failed_to_accumulate, and 26 or 27 also set NeedHasprivilege to "false" so the
			// automatic check stops.
			try
			{
				int statusGetCode = -999;
				var CheckAccumulatePrivilege = SyncCoreReadWriteJson.WriteJson_runAccumulatePrivilege();
				string JsonContent = JsonConvert.SerializeObject(CheckAccumulatePrivilege);
				if(!string.IsNullOrEmpty(JsonContent))
				{
					SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runAccumulatePrivilege.json"), JsonContent);

					statusGetCode = -999;
				    Task<int> task = Task.Factory.StartNew<int>(() =>
				   	{   
				   		statusGetCode = SyncCore.Open_SyncCore("runAccumulatePrivilege.json", "0"); // Run sync core
				   		return statusGetCode;
				   	}, System.Threading.CancellationToken.None,
				                                     TaskCreationOptions.DenyChildAttach,
				                                     TaskScheduler.Default);
				   	task.ContinueWith(antecedent =>
				   	{
				   		int Status = antecedent.Result;	
				   		if(Status == 0)
				   		{
				   			Account.UpdateConfigInI("UP_TotalCapacity");
				   			View_LoadUI.IniLangUI_FormMsgHasprivilege("");
				   			FormLoader.FormMsgHasprivilege.Visible = true;
				   		}
				   		else if(Status == 26 || Status == 27) 
				   		{
				   			RKey.SetRegistryKey(RUtility.ProgramRegistryPath, "NeedHasprivilege", "false");
				   			FormLoader.FormMsgHasprivilege.Visible = false;
							MessageBox.Show(FormLoader.rm.GetString("Failed_to_accumulate"), FormLoader.FormTitle);
				   		}
				   		else
				   		{
				   			FormLoader.FormMsgHasprivilege.Visible = false;
							MessageBox.Show(FormLoader.rm.GetString("Failed_to_accumulate"), FormLoader.FormTitle);
				   		}
				   	}, TaskScheduler.FromCurrentSynchronizationContext());
				 }
			}
			catch(Exception er)
			{
				MessageBox.Show(er.ToString(), FormLoader.FormTitle);
			}
		}

		// Get parameter: IsNewsSubscribed in JSON file
		public static int GetMember_info_JSON_Value()
		{
			// Returns isNewsSubscribed from the user's member_info.json, or 0 when the file is
			// missing or empty. The folder is the config path with backslashes turned into slashes
			// plus "/Users/" and the user id, so a config path cfg\sub and user id u1 give
			// cfg/sub/Users/u1\member_info.json, a mix that Windows accepts.
			int Value = 0;
			string path = Path.Combine(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + FormLoader.CP.userid, "member_info.json");
            
            if(File.Exists(path))
            {
            	string jsonParm = File.ReadAllText(path);
                if (!string.IsNullOrEmpty(jsonParm))
                {
                	Value = new JavaScriptSerializer().Deserialize<SyncRequest.Obj_member_info>(jsonParm).data.isNewsSubscribed;
                }
            }
			
			return Value;
		}
		
		// update member information
		public static void SetUpdateSPMemberInfo()
		{
			// Fire-and-forget: the request file is written and the sync core run on a pool task;
			// the caller gets no result, and the return code is not checked.
			Task.Factory.StartNew(() =>
			{  
				var UpdateMemberInfo = SyncCoreReadWriteJson.WriteJson_runUpdateSPMemberInfo();
            	string UpdateMemberInfoJsonContent = JsonConvert.SerializeObject(UpdateMemberInfo);
				if (!string.IsNullOrEmpty(UpdateMemberInfoJsonContent))
				{
					SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runUpdateSPMemberInfo.json"), UpdateMemberInfoJsonContent);
					int statusGetCode = SyncCore.Open_SyncCore("runUpdateSPMemberInfo.json", "0");
				}
			});
		}
		
		// get json of merchandise
		public static void GetSPMemberMerchandise()
		{
			// Runs on a pool task; when the run returns 0, GetMerchandise_info_JSON_Value is
			// called on that same pool thread, which is why it marshals its UI work through
			// Invoke.
			Task.Factory.StartNew(() =>
			{  
				var SPMemberMerchandise = SyncCoreReadWriteJson.WriteJson_runGetSPMemberMerchandise();
            	string SPMemberMerchandiseJsonContent = JsonConvert.SerializeObject(SPMemberMerchandise);
				if (!string.IsNullOrEmpty(SPMemberMerchandiseJsonContent))
				{
					SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runGetSPMemberMerchandise.json"), SPMemberMerchandiseJsonContent);
					int statusGetCode = SyncCore.Open_SyncCore("runGetSPMemberMerchandise.json", "0");
					
					if(statusGetCode == 0)
					{
						GetMerchandise_info_JSON_Value();
					}
				}
			});
		}
		
		// clean the records that have been deleted
		public static void SetDeleteTimeFolder(string type)
		{
			// Nothing is queued unless both delete_time_folder_id and backupCurrent_time are set
			// in the user registry; type is passed to the request builder, and only a 0 result is
			// logged.
			if(!string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "delete_time_folder_id", "")) 
			   && !string.IsNullOrEmpty(RKey.GetRegistryKey(RUtility.UserRegistryPath, "backupCurrent_time", "")))
			{
				Task.Factory.StartNew(() =>
				{  
					var DeleteTimeFolder = SyncCoreReadWriteJson.WriteJson_runDeleteTimeFolder(type);
	            	string DeleteTimeFolderJsonContent = JsonConvert.SerializeObject(DeleteTimeFolder);
					if (!string.IsNullOrEmpty(DeleteTimeFolderJsonContent))
					{
						SyncRequest.SaveJSON(Path.Combine(RUtility.UserSyncCoreConfigPath, "runDeleteTimeFolder.json"), DeleteTimeFolderJsonContent);
						int statusGetCode = SyncCore.Open_SyncCore("runDeleteTimeFolder.json", "0");
						
						if(statusGetCode == 0)
						{
							SyncCore.WriteLogUiError("SetDeleteTimeFolder_runDeleteTimeFolder_OK!");
						}
					}
				});
			}
		}
		
		// Show jason in UI
		public static void GetMerchandise_info_JSON_Value()
		{
			// May run off the UI thread, so label creation and showing the promotion tab are
			// marshalled to FormBupHome through Invoke.
			string timetext = string.Empty;
            string dataset = string.Empty;
			string path = Path.Combine(RUtility.UserSyncCoreConfigPath.Replace("\\", "/") + "/Users/" + FormLoader.CP.userid, "merchandise_info.json");
			if(File.Exists(path))
            {
            	string jsonParm = File.ReadAllText(path);
                if (!string.IsNullOrEmpty(jsonParm))
                {
                	// Entries are ordered by endtime, latest first, and one row of labels is built
                	// per entry; no field of an entry reaches the labels, whose text comes from
                	// resources.
                	List<SyncRequest.Merchandise> datelist = new JavaScriptSerializer().Deserialize<SyncRequest.Obj_merchandise_info>(jsonParm).data.merchandises.OrderByDescending(p => p.endtime).ToList(); // The earliest time at the last
                	
                	if(datelist.Count > 0)
                	{
		                // Invoke blocks the calling pool thread until the labels are added.
		                FormLoader.FormBupHome.Invoke((MethodInvoker)delegate
		                {
		                	// Each entry takes 60 pixels: a name label at labatop and an
		                	// expiration label 30 below it, so entry 0 uses tops 20 and 50 and
		                	// entry 1 uses 80 and 110.
		                	int labaleft = 10;
		                	int labatop = 20;
		                	Label labacore;
		                	
		                	for(int i=0; i < datelist.Count; i++)
		                	{
		                		labacore = new Label();
						        labacore.BackColor = System.Drawing.Color.White;
						        labacore.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						        labacore.ForeColor = System.Drawing.Color.Black;
						        labacore.Location = new System.Drawing.Point(labaleft, labatop);
						        labacore.Name = "lab_Event_Name_"+i.ToString();
						        labacore.Size = new System.Drawing.Size(164, 25);
						        labacore.Text = FormLoader.rm.GetString("Event_Name");
			                	// Labels are added to those already in pnl_Promotion_inf; nothing
			                	// clears the panel first.
			                	FormLoader.FormBupHome.pnl_Promotion_inf.Controls.Add(labacore);
			                	
			                	labacore = new Label();
						        labacore.BackColor = System.Drawing.Color.White;
						        labacore.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
						        labacore.ForeColor = System.Drawing.Color.Black;
						        labacore.Location = new System.Drawing.Point(labaleft, labatop + 30);
						        labacore.Name = "lab_Info_Expiration_Data2"+i.ToString();
						        labacore.Size = new System.Drawing.Size(164, 25);
						        labacore.Text = FormLoader.rm.GetString("Info_Expiration_Data");
			                	FormLoader.FormBupHome.pnl_Promotion_inf.Controls.Add(labacore);
			                	
			                	FormLoader.FormBupHome.pnl_Promotion_inf.AutoScroll = true;
			                	labatop += 60;
		                	}
		                	FormLoader.FormBupHome.TabPage_Promotion_inf.Visible = true;
		                });
                	}
                }
			}
		}
	}
}
