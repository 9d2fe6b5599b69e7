/*
 * Validates registration input and fills the combo boxes and registration fields on the shared
 * FormLoader.CP. CheckEmail and IsEmail return true when an address is wrong, and
 * CheckSubscription turns two check boxes into "1"/"0" flags. JSON_ParseCountryList builds
 * (display name, "code|agelimit") pairs from list_country_info.json on a pool thread, keeping only
 * codes that an installed culture maps to, and binds them to both register combo boxes.
 * Judging16thBDCountry later splits such a value to set the country and a birthday that is clamped
 * for age-16 countries.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Globalization;
using System.Text.RegularExpressions;
using LidorSystems.IntegralUI.Controls;
using Newtonsoft.Json;
using WindowsBackup.Views;

namespace WindowsBackup.Controller
{
	class ErrorValidation
	{
		// Email errors
		public static bool CheckEmail(string strEmail)
		{
			// True means the address is rejected: empty after trimming, no "@", no ".", or failing
			// IsEmail; strEmail must not be null, since Trim is called on it.
			bool isMistake = false; // 預防錯誤參數

			string trimmedEmail = strEmail.Trim();
			if (trimmedEmail == "" || trimmedEmail.Length == 0)
			{
				isMistake = true;
			}
			else
			{
				if (trimmedEmail.IndexOf("@") < 0)
				{
					isMistake = true;
					return isMistake;
				}
				else if (trimmedEmail.IndexOf(".") < 0)
				{
					isMistake = true;
					return isMistake;
				}
				else if(IsEmail(strEmail))
        		{
        			// IsEmail gets the untrimmed string, but the unanchored pattern can still
        			// match inside surrounding spaces.
        			isMistake = true;
					return isMistake;
        		}
			}
			return isMistake;
		}
		
		// Regularly inspect mailbox format in the rules
		public static bool IsEmail(string str_Email)
        {
            bool flagMistake = false;;
			string temp = System.Convert.ToString(str_Email);
			string pattern = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
			Regex reg = new Regex(pattern);
			Match match = reg.Match(temp);

			if(!match.Success)
			{
				flagMistake = true;
			}
			
			return flagMistake;
        }
		
		// Register page EDM conduct Subscription
		public static void CheckSubscription(LidorSystems.IntegralUI.Controls.CheckBox checkBox1, LidorSystems.IntegralUI.Controls.CheckBox checkBox2)
		{
			if (checkBox1.Checked == true)
			{
				FormLoader.CP.Reg_isnewssubscribed = "1";
			}
			else
			{
				FormLoader.CP.Reg_isnewssubscribed = "0";
			}
			
			if (checkBox2.Checked == true)
			{
				FormLoader.CP.Reg_edmforasus = "1";
			}
			else
			{
				FormLoader.CP.Reg_edmforasus = "0";
			}
		}
	}
	
	public class CountryInfo
	{
		public CultureInfo Culture
		{
			get;
			set;
		}
		
		public RegionInfo Region
		{
			get;
			set;
		}
	}
	
	class GetCountry
	{
		public static void GetCountryList()
		{
			// Only delegates; the work and its threading rules are in JSON_ParseCountryList.
			JSON_ParseCountryList();
		}
		
		/// <summary>
		/// Builds the country list on a pool thread and binds both register combo boxes on the
		/// caller's thread.
		/// The outer try covers only the queueing, so failures inside the worker are not logged.
		/// </summary>
		public static void JSON_ParseCountryList()
		{
			try
			{
				// Turns off WinForms cross-thread checks for every control in the process, not
				// just the ones touched here.
				System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
				// Captured before queueing, so this must run on the UI thread; from a thread
				// without a context it is null and the later Send has nothing to post to.
				System.Threading.SynchronizationContext uiContext = System.Threading.SynchronizationContext.Current;
				System.Threading.ThreadPool.QueueUserWorkItem(delegate
		                                                      {
		                                                      	string path = Application.StartupPath + "\\Resources\\list_country_info.json";
					if(File.Exists(path))
		            {
		            	string jsonParm = File.ReadAllText(path);
		                if (!string.IsNullOrEmpty(jsonParm))
		                {
		                	IList<SyncRequest.countrydata> cinfo = new JavaScriptSerializer().Deserialize<SyncRequest.Response_countryInfo>(jsonParm).countryInfo;
		                	if (cinfo != null)
		                	{
								// Get the current region
					            string currentRegionStr = RegionInfo.CurrentRegion.DisplayName;
					            
					            // Check CountryList is a full list or a list for specific region
					            SortedList validcd = null;
					            
					            // Get Countries list
					            SortedList countries = new SortedList();
					            foreach(CultureInfo cultrueInfo in CultureInfo.GetCultures(CultureTypes.SpecificCultures | CultureTypes.InstalledWin32Cultures))
					            {
					                try
					                {
					                    // A culture whose LCID has no region, or a code already
					                    // present, makes new RegionInfo or SortedList.Add throw;
					                    // the empty catch skips that culture.
					                    RegionInfo region = new RegionInfo(cultrueInfo.LCID);
					                    if(validcd != null)
					                    {
					                        if(validcd.ContainsKey(region.TwoLetterISORegionName.ToUpper()))
					                        {
					                            if(!countries.Contains(region.DisplayName)) //Possible duplicates existing (in which case, avoid adding twice)
					                                countries.Add(region.TwoLetterISORegionName,region.DisplayName);
					                        }
					                    }
					                    else
					                    {
					                        if(!countries.Contains(region.EnglishName)) //Possible duplicates existing (in which case, avoid adding twice)
					                            countries.Add(region.TwoLetterISORegionName,region.DisplayName);
					                    }
					                }
					                catch(Exception)
					                {
					                }
					            }
					            string country_name = "";
					            string Country;
					            ArrayList list = new ArrayList();
					            // Keeps the JSON order, drops the eight listed codes and any code
					            // absent from the installed-culture keys; each kept entry stores
					            // "code|agelimit", e.g. "DE|16", which Judging16thBDCountry
					            // splits.
					            for (int i = 0; i < cinfo.Count; i++)
								{
					            	string country_alpha2 = cinfo[i].country_alpha2;
					            	
					            	if(country_alpha2 == "AQ" || country_alpha2 == "BV" || country_alpha2 == "EH" || country_alpha2 == "GS" || country_alpha2 == "HM" || country_alpha2 == "TF" || country_alpha2 == "TP" || country_alpha2 == "ZR")
					            	{
					            		// No adaption country
					            	}
					            	else
					            	{
					            		foreach(string key in countries.Keys)
						            	{
						            		// Excepting null
						            		if(key!="")
						            		{
						            			// Filter data
							            	    if(key == country_alpha2)
							            		{
							            			RegionInfo ri = new RegionInfo(country_alpha2);
							            			// The shown name is the region's DisplayName, the
							            			// same kind of name as currentRegionStr, which
							            			// FindStringExact compares against below.
							            			country_name = ri.DisplayName;
												    
							            			if(ri != null)
							            			{
							            				list.Add(new System.Collections.DictionaryEntry(country_name, cinfo[i].country_alpha2+"|"+cinfo[i].agelimit));
							            			}
							            		}
						            		}
						            	}
					            	}
								}
					            
					            // Send runs the binding on the UI thread and blocks the worker
					            // until it finishes.
					            uiContext.Send(delegate
					            {
					            // Set combo box "Country"
					            FormLoader.FormReg.CB_Register_CountryList.DisplayMember = "Key";
					            FormLoader.FormReg.CB_Register_CountryList.ValueMember = "Value";
								FormLoader.FormReg.CB_Register_CountryList.DataSource = list;
					            FormLoader.FormReg.CB_Register_CountryList.SelectedIndex = FormLoader.FormReg.CB_Register_CountryList.FindStringExact(currentRegionStr);
					            View_SetUIStyle.SetUIDropDownClosed(FormLoader.FormReg.CB_Register_CountryList);
					            
					            // Set combo box "Country"
					            FormLoader.FormOIDCRegister.CB_OIDC_Register_CountryList.DisplayMember = "Key";
					            FormLoader.FormOIDCRegister.CB_OIDC_Register_CountryList.ValueMember = "Value";
								FormLoader.FormOIDCRegister.CB_OIDC_Register_CountryList.DataSource = list;
					            // The OIDC box's index comes from searching the register box,
					            // which holds the same list; -1 clears the selection when the
					            // current region is not listed.
					            FormLoader.FormOIDCRegister.CB_OIDC_Register_CountryList.SelectedIndex = FormLoader.FormReg.CB_Register_CountryList.FindStringExact(currentRegionStr);
					            View_SetUIStyle.SetUIDropDownClosed(FormLoader.FormOIDCRegister.CB_OIDC_Register_CountryList);
					            }, null);
		                	}
		                }
		            }
		                                                      });
			}
			catch(Exception er)
			{
				SyncCore.WriteLogUiError("ExceptionError-JSON_ParseCountryList_"+er.ToString());
			}
		}
		
		/// <summary>
		/// value is a combo box value "code|agelimit"; an empty value or one without "|" changes
		/// nothing. Only an age limit of exactly "16" triggers clamping: the cutoff is today minus
		/// 16 years, and a birthday after it is replaced by the cutoff, so someone born two years
		/// after the cutoff is recorded as born on the cutoff. Other countries take the birthday
		/// from FormReg.dtp_birthday2 instead of dtp_birthday.
		/// </summary>
		public static void Judging16thBDCountry(string value, LidorSystems.IntegralUI.Controls.DateTimePicker dtp_birthday)
		{
			if (!string.IsNullOrEmpty(value))
			{
				string[] country = value.ToString().Split('|');

				if (country.Length >= 2)
				{
					// Finish 16-year-old Judging
					if (country[1] == "16")
					{
						FormLoader.CP.Reg_Country = country[0];

						Int16 iAge = Convert.ToInt16(country[1]);
						DateTime DateOfBirth = dtp_birthday.Value;

						// User currently date
						DateTime _dtCurrent = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));

						// Reset date format
						DateTime dt = new DateTime(_dtCurrent.Year - 16, _dtCurrent.Month, _dtCurrent.Day);

						TimeSpan sp = DateOfBirth.Subtract(dt);
						if (sp.TotalSeconds > 0) // Birthday later than the date 16 years ago
						{
							FormLoader.CP.Reg_Birthday = dt.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
						}
						else
						{
							FormLoader.CP.Reg_Birthday = DateOfBirth.ToString("yyyy/MM/dd");
						}
					}
					else
					{
						FormLoader.CP.Reg_Birthday = FormLoader.FormReg.dtp_birthday2.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
						FormLoader.CP.Reg_Country = country[0];
					}

					// Set birthday datetimepicker
					dtp_birthday.Value = Convert.ToDateTime(FormLoader.CP.Reg_Birthday);
				}
			}
		}
	}
}
