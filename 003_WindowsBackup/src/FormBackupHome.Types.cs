/*
 * Holds state and record types nested in the backup home form: static lists and flags shared by
 * every instance of the form, plain pairs of strings for key names, hosts, times and paths, and a
 * browse entry type with a typed collection for a list control. Every record stores its values as
 * strings and does no parsing or checking.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsBackup
{
	public partial class FormBackupHome : Form
	{
		/// <summary>
		/// Static, so one list is shared by all instances of the form and lasts as long as the
		/// process; it starts empty.
		/// </summary>
		public static List<DataKeyNamesItem> dataKeyname = new List<DataKeyNamesItem>();
		public static List<DataPathItem> lstSelFoder = new List<DataPathItem>();
		public static List<DataPathItem> lstMergeFoder = new List<DataPathItem>();
		public static List<string> lstSelFile = new List<string>();
		/// <summary>
		/// Both flags start false and, being static, are shared across all instances of the form.
		/// </summary>
		public static bool systemShutdown = false;
		public static bool isBlocked = false;

		public class DataKeyNamesItem
		{
			public string Name { get; set; }
			public string Base64_name { get; set; }

			public DataKeyNamesItem(string name, string base64_name)
			{
				this.Name = name;
				this.Base64_name = base64_name;
			}
		}

		public class DataHostItem
		{
			public string Id { get; set; }
			public string Display { get; set; }

			/// <summary>
			/// The description argument is stored in Display, not under a property of its own name.
			/// </summary>
			public DataHostItem(string id, string description)
			{
				this.Id = id;
				this.Display = description;
			}
		}

		public class DataTimeItem
		{
			public string Id { get; set; }
			public string Display { get; set; }

			/// <summary>
			/// As with the host item, the description argument ends up in Display.
			/// </summary>
			public DataTimeItem(string id, string description)
			{
				this.Id = id;
				this.Display = description;
			}
		}

		public class DataPathItem
		{
			public string Tag { get; set; }
			public string Str_path { get; set; }

			public DataPathItem(string tag, string str_path)
			{
				this.Tag = tag;
				this.Str_path = str_path;
			}
		}

		/// <summary>
		/// Gives a typed view over the base collection so callers get PathBrowseBaseObject items
		/// without casting.
		/// </summary>
		internal class PathBrowseBaseObjectCollection : LidorSystems.IntegralUI.Collections.ObjectCollection
		{
			public PathBrowseBaseObjectCollection() { }
			public PathBrowseBaseObjectCollection(object owner) : base(owner) { }

			/// <summary>
			/// This indexer hides the base one rather than overriding it, so it applies only
			/// through this type; an element of another type comes back as null because of the as
			/// cast.
			/// </summary>
			public new PathBrowseBaseObject this[int index]
			{
				get { return base[index] as PathBrowseBaseObject; }
			}
		}

		internal class PathBrowseBaseObject
		{
			internal PathBrowseBaseObject() { }

			/// <summary>
			/// The folder flag, time and size are kept as the strings given; nothing is parsed or
			/// converted here.
			/// </summary>
			internal PathBrowseBaseObject(
				string pathID,
				string simpleBase64KeyName,
				string name,
				string isFolder,
				string modifiedTimeMillis,
				string sizeByte,
				string id)
			{

				this._pathID = pathID;
				this._simpleBase64KeyName = simpleBase64KeyName;
				this._name = name;
				this._isFolder = isFolder;
				this._modifiedTimeMillis = modifiedTimeMillis;
				this._sizeByte = sizeByte;
				this._id = id;
			}

			/// <summary>
			/// Fields default to empty strings, so an object from the parameterless constructor has
			/// no null values.
			/// </summary>
			string _pathID = string.Empty;
			string _simpleBase64KeyName = string.Empty;
			string _name = string.Empty;
			string _isFolder = string.Empty;
			string _modifiedTimeMillis = string.Empty;
			string _sizeByte = string.Empty;
			string _id = string.Empty;

			internal string PathID
			{
				get { return _pathID; }
				// The check only skips assigning an equal value; the result matches a plain
				// assignment.
				set { if (_pathID != value) _pathID = value; }
			}

			internal string SimpleBase64KeyName
			{
				get { return _simpleBase64KeyName; }
				set { if (_simpleBase64KeyName != value) _simpleBase64KeyName = value; }
			}

			internal string Name
			{
				get { return _name; }
				set { if (_name != value) _name = value; }
			}

			internal string IsFolder
			{
				get { return _isFolder; }
				set { if (_isFolder != value) _isFolder = value; }
			}

			internal string ModifiedTimeMillis
			{
				get { return _modifiedTimeMillis; }
				set { if (_modifiedTimeMillis != value) _modifiedTimeMillis = value; }
			}

			internal string SizeByte
			{
				get { return _sizeByte; }
				set { if (_sizeByte != value) _sizeByte = value; }
			}

			internal string ID
			{
				get { return _id; }
				set { if (_id != value) _id = value; }
			}
		}

		/// <summary>
		/// Values start at 1, so default(RestoreTreeViewWheelMoveEventEnum), which is 0, matches
		/// none of the named members.
		/// </summary>
		public enum RestoreTreeViewWheelMoveEventEnum
		{
			init = 1,
			scroll = 2,
			scrolled1 = 3,
			scrolled2 = 4,
			scrolled3 = 5,
			none = 6
		}
	}
}
