/*
 * Chooses the caption of the single context-menu command from the current thread culture, with
 * English for any culture not listed. The caption also serves as the identity of the command:
 * WeldeTro compares the clicked item's caption with lang_Add_To_Backup_Path. So SetLanguageTxt
 * must run before that comparison, and both must see the same culture.
 */
using System;
using System.Threading;

namespace WeldeTro
{
    class Language
    {
        /// <summary>
        /// Stays empty until SetLanguageTxt runs.
        /// </summary>
        public static string lang_Add_To_Backup_Path = string.Empty;

        public static void SetLanguageTxt()
        {

            string CurrentLanguage = string.Empty;
            // A culture name like "zh-TW" becomes "zh-tw" to match the cases. Neutral or other
            // regional names, such as "en-GB" or "pt-BR", fall to the default.
            CurrentLanguage = GetLang().ToLower();
            switch (CurrentLanguage)
            {
                case "zh-tw":
                    {
                        lang_Add_To_Backup_Path = "新增至備份路徑";
                        break;
                    }
                case "zh-cn":
                    {
                        lang_Add_To_Backup_Path = "新增至备份路径";
                        break;
                    }
                case "ko-kr":
                    {
                        lang_Add_To_Backup_Path = "백업 경로에 추가";
                        break;
                    }
                case "en-us":
                    {
                        lang_Add_To_Backup_Path = "Add to backup path";
                        break;
                    }
                case "ja-jp":
                    {
                        lang_Add_To_Backup_Path = "バックアップパスに追加";
                        break;
                    }
                case "it-it":
                    {
                        lang_Add_To_Backup_Path = "Aggiungi al percorso di backup";
                        break;
                    }
                case "fr-fr":
                    {
                        lang_Add_To_Backup_Path = "Ajouter au chemin de sauvegarde";
                        break;
                    }
                case "de-de":
                    {
                        lang_Add_To_Backup_Path = "Zum Sicherungspfad hinzufügen";
                        break;
                    }
                case "pt-pt":
                    {
                        lang_Add_To_Backup_Path = "Adicionar ao caminho de backup";
                        break;
                    }
                case "es-es":
                    {
                        lang_Add_To_Backup_Path = "Agregar a la ruta de la copia de seguridad";
                        break;
                    }
                case "ru-ru":
                    {
                        lang_Add_To_Backup_Path = "Добавить в резервный путь";
                        break;
                    }
               
                default:
                    {
                        lang_Add_To_Backup_Path = "Add to backup path";
                        break;
                    }
            }

        }

        /// <summary>
        /// CultureInfo.ToString returns the culture name, for example "en-US", not a display name.
        /// </summary>
        public static string GetLang()
        {
            return (Thread.CurrentThread.CurrentCulture.ToString());
        }
    }
}
