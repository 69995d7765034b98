using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Summary description for GXClassInfo.
	/// </summary>
	public sealed class GXClassInfo : IComparable
	{
		/// <summary>
		/// Class ids run from k_MinClass to k_MaxClass; the static constructor must create exactly
		/// one entry per id, in id order, because m_Classes is indexed by position.
		/// </summary>
		public const int k_MinClass = 0;
		public const int k_MaxClass = 28;

		// members
		GXClass m_Id;
		string m_Name;
		string m_ShortName;
		string m_ClassPrefix;
		string m_ProgramPrefix;
		bool m_IsObject;
		bool m_CanSpecify;
		Icon m_Icon;
		Icon m_SmallIcon;

		// static members
		private static ArrayList m_Classes; // index by Id
		private static ArrayList m_RealClasses;
		private static ArrayList m_ObjectClasses;
		/// <summary>
		/// Keys are class prefixes such as "trn"; classes with an empty prefix are never added.
		/// </summary>
		private static IDictionary m_ClassesByPrefix; // index by prefix

		// standard classes
		private static GXClassInfo m_Transaction;
		private static GXClassInfo m_Procedure;
		private static GXClassInfo m_Report;
		private static GXClassInfo m_Menu;
		private static GXClassInfo m_WorkPanel;
		private static GXClassInfo m_Attribute;
		private static GXClassInfo m_DataView;
		private static GXClassInfo m_Table;
		private static GXClassInfo m_Folder;
		private static GXClassInfo m_Model;
		private static GXClassInfo m_SubtypeGroup;
		private static GXClassInfo m_Domain;
		private static GXClassInfo m_Prompt;
		private static GXClassInfo m_WebPanel;
		private static GXClassInfo m_ExternalProgram;
		private static GXClassInfo m_Module;
		private static GXClassInfo m_FormClass;
		private static GXClassInfo m_MenuBar;
		private static GXClassInfo m_StyleTransaction;
		private static GXClassInfo m_StyleProcedure;
		private static GXClassInfo m_StyleReport;
		private static GXClassInfo m_StyleWorkPanel;
		private static GXClassInfo m_StylePrompt;
		private static GXClassInfo m_StyleWebPanel;
		private static GXClassInfo m_StyleMenuBar;
		private static GXClassInfo m_Theme;
		private static GXClassInfo m_SDT;
		private static GXClassInfo m_WebPrompt;
		private static GXClassInfo m_Language;

		/// <summary>
		/// Private constructor to ensure that the only way to create new objects of this class is internally.
		/// </summary>
		private GXClassInfo()
		{
		}

		#region Properties
		/// <summary>
		/// Object class identifier.
		/// </summary>
		public GXClass Id
		{
			get { return m_Id; }
		}

		/// <summary>
		/// Object class human readable name.
		/// </summary>
		public string Name
		{
			get { return m_Name; }
		}

		/// <summary>
		/// Short name for this class.
		/// </summary>
		public string ShortName
		{
			get { return m_ShortName; }
		}

		/// <summary>
		/// Object class prefix.
		/// </summary>
		public string ClassPrefix
		{
			get { return m_ClassPrefix; }
		}

		/// <summary>
		/// Class prefix used in .bmp, .ico and .ws? file names.
		/// </summary>
		public string ProgramPrefix
		{
			get { return m_ProgramPrefix; }
		}

		/// <summary>
		/// True if it is an actual object class.
		/// </summary>
		public bool IsObject
		{
			get { return m_IsObject; }
		}

		/// <summary>
		/// True if it is possible to specify object of this class.
		/// </summary>
		public bool CanSpecify
		{
			get { return m_CanSpecify; }
		}

		/// <summary>
		/// Object class associated icon.
		/// </summary>
		public Icon Icon
		{
			get 
			{
				if (m_Icon == null)
				{
					m_Icon = LoadIcon(32);
				}
				return m_Icon;
			}
		}

		/// <summary>
		/// Object class associated small icon.
		/// </summary>
		public Icon SmallIcon
		{
			get
			{
				if (m_SmallIcon == null)
				{
					m_SmallIcon = LoadIcon(16);
				}
				return m_SmallIcon;
			}
		}
		#endregion
		
		#region Icon Loading

		/// <summary>
		/// Looks up the embedded icon named after the two-digit class id, e.g. id 7 gives
		/// "ObjClass-07.ico", and falls back to "ObjClass-none.ico". Any failure, including a
		/// missing fallback stream, yields null, so the Icon properties retry the load on the next
		/// access.
		/// </summary>
		private Icon LoadIcon(int size)
		{
			try
			{
				// Build resource name.
				string resourceName = string.Format("GXKnowledgeBase.Resources.ObjClass-{0:00}.ico", (int) m_Id);

				// Load it.
				Stream st = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
				if (st == null)
				{
					st = Assembly.GetExecutingAssembly().GetManifestResourceStream("GXKnowledgeBase.Resources.ObjClass-none.ico");
				}
				try
				{
					return new Icon(st, size, size);
				}
				finally
				{
					if (st != null)
					{
						st.Close();
					}
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
		#endregion

		#region System.Object overrides & interfaces
		public override string ToString()
		{
			return Name;
		}

		public override bool Equals(object obj)
		{
			// Equality and hashing use only Id, so two instances with the same class id compare
			// equal.
			return (obj != null) && (obj is GXClassInfo) && Id.Equals(((GXClassInfo) obj).Id);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		#region System.IComparable
		/// <summary>
		/// A null argument sorts before this instance; a non-GXClassInfo argument throws.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			if (!(obj is GXClassInfo))
			{
				throw (new ArgumentException("The object is of the wrong type", "obj"));
			}
			return Id.CompareTo(((GXClassInfo) obj).Id);
		}
		#endregion

		#endregion

		#region Static

		#region Object List and Initialization

		/// <summary>
		/// The order of the calls below matters: CreateClass appends to m_Classes, and FromId reads
		/// m_Classes[id], so the position of each call must equal its GXClass value. Inserting,
		/// removing or reordering a line shifts every later lookup.
		/// </summary>
		static GXClassInfo()
		{
			// create arrays
			m_Classes = new ArrayList(k_MaxClass + 1);
			m_RealClasses = new ArrayList();
			m_ObjectClasses = new ArrayList();
			// Hashtable.Add throws on a duplicate key, so two standard classes sharing a class
			// prefix would make the type initializer fail.
			m_ClassesByPrefix = new Hashtable(k_MaxClass);

			// create classes
			m_Transaction	= CreateStandardClass(GXClass.Transaction, "Transaction", "trn", "T", true, true);
			m_Procedure		= CreateStandardClass(GXClass.Procedure, "Procedure", "prc", "P", true, true);
			m_Report		= CreateStandardClass(GXClass.Report, "Report", "rpt", "R", true, true);
			m_Menu			= CreateStandardClass(GXClass.Menu, "Menu", "mnu", "M", true, true);
			m_WorkPanel		= CreateStandardClass(GXClass.WorkPanel, "Work Panel", "wkp", "W", true, true);
			m_Attribute		= CreateStandardClass(GXClass.Attribute, "Attribute", "att", "", false, false);
			m_DataView		= CreateStandardClass(GXClass.DataView, "Data View", "dv", "F", true, true);
			m_Table			= CreateStandardClass(GXClass.Table, "Table", "tbl", "B", true, false);
			m_Folder		= CreateStandardClass(GXClass.Folder, "Folder", "fld", "O", true, false);
			m_Model			= CreateStandardClass(GXClass.Model, "Model", "mdl", "D", false, false);
			m_SubtypeGroup	= CreateStandardClass(GXClass.SubtypeGroup, "Subtype Group", "grp", "G", true, false);
			m_Domain		= CreateStandardClass(GXClass.Domain, "Domain", "dom", "", false, false);
			m_Prompt		= CreateStandardClass(GXClass.Prompt, "Prompt", "pmt", "W", true, true);
			m_WebPanel		= CreateStandardClass(GXClass.WebPanel, "Web Panel", "wbp", "H", true, true);
			m_ExternalProgram  = CreateStandardClass(GXClass.ExternalProgram, "External Program", "xpg", "X", false, false);
			// Filler classes only occupy their id slot; they get no prefix and are absent from
			// AllClasses and ObjectClasses, so FromString and FromName cannot find them by name.
			m_Module		= CreateFillerClass(GXClass.Module, "Module");
			m_FormClass		= CreateFillerClass(GXClass.FormClass, "Form Class");
			m_MenuBar		= CreateStandardClass(GXClass.MenuBar, "Menu Bar", "mbr", "B", true, true);
			m_StyleTransaction	= CreateStandardClass(GXClass.StyleTransaction, "Style Transaction", "strn", "", true, true);
			m_StyleProcedure	= CreateStandardClass(GXClass.StyleProcedure, "Style Procedure", "sprc", "", true, true);
			m_StyleReport		= CreateStandardClass(GXClass.StyleReport, "Style Report", "srpt", "", true, true);
			m_StyleWorkPanel	= CreateStandardClass(GXClass.StyleWorkPanel, "Style Work Panel", "swkp", "", true, true);
			m_StylePrompt		= CreateStandardClass(GXClass.StylePrompt, "Style Prompt", "spmt", "", true, true);
			m_StyleWebPanel		= CreateStandardClass(GXClass.StyleWebPanel, "Style Web Panel", "swbp", "", true, true);
			m_StyleMenuBar			= CreateStandardClass(GXClass.StyleMenuBar, "Style Menu Bar", "smbr", "", true, true);
			m_Theme						= CreateStandardClass(GXClass.Theme, "Theme", "thm", "", true, false);
			m_SDT				= CreateStandardClass(GXClass.SDT, "Structured Data Type", "sdt", "", true, false);
			m_WebPrompt			= CreateFillerClass(GXClass.WebPrompt, "Web Prompt");
			m_Language			= CreateStandardClass(GXClass.Language, "Language", "lng", "", true, false);
		}

		/// <summary>
		/// Registers a class in every lookup list. isRealObject only controls membership in
		/// ObjectClasses; all standard classes go into m_RealClasses.
		/// </summary>
		private static GXClassInfo CreateStandardClass(GXClass classId, string name, string classPrefix, string programPrefix, bool isRealObject, bool canSpecify)
		{
			GXClassInfo cls = CreateClass(classId, name, classPrefix, programPrefix, isRealObject, canSpecify);
			m_RealClasses.Add(cls);
			if (isRealObject)
			{
				m_ObjectClasses.Add(cls);
			}
			if (classPrefix != "")
			{
				m_ClassesByPrefix.Add(classPrefix, cls);
			}
			return cls;
		}

		private static GXClassInfo CreateFillerClass(GXClass classId, string name)
		{
			return CreateClass(classId, name, "", "", false, false);
		}

		private static GXClassInfo CreateClass(GXClass classId, string name, string classPrefix, string programPrefix,
												bool isRealObject, bool canSpecify)
		{
			GXClassInfo cls = new GXClassInfo();
			cls.m_Id = classId;
			cls.m_Name = name;
			// The short name drops spaces, e.g. "Data View" becomes "DataView"; FromName accepts
			// either form.
			cls.m_ShortName = name.Replace(" ", "");
			cls.m_ClassPrefix = classPrefix;
			cls.m_ProgramPrefix = programPrefix;
			cls.m_IsObject = isRealObject;
			cls.m_CanSpecify = canSpecify;
			m_Classes.Add(cls);
			return cls;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when the value lies outside k_MinClass..k_MaxClass.
		/// </summary>
		public static GXClassInfo GetInfo(GXClass gxClass)
		{
			return FromId((int) gxClass, true);
		}
		#endregion

		#region Lookup

		/// <summary>
		/// Returns the class object corresponding to the input string. The input string is either
		/// the number of the class, the class prefix or the name of the class.
		/// </summary>
		/// <param name="str">String to convert to object class</param>
		/// <returns>Class object corresponding to the input string. If not found, a null reference.</returns>
		public static GXClassInfo FromString(string str)
		{
			GXClassInfo cls = null;
			// Try as a number.
			try 
			{
				int i = Int32.Parse(str);
				cls = FromId(i, false);
			}
			catch (FormatException)
			{
			}
			if (cls == null)
			{
				cls = FromClassPrefix(str);
			}
			if (cls == null)
			{
				cls = FromName(str, false);
			}
			return cls;
		}

		/// <summary>
		/// Returns the class object corresponding to the input class identifier.
		/// </summary>
		/// <param name="id">Class identifier. Must be between k_MinClass and k_MaxClass.</param>
		/// <param name="mustMatch">True on error throw</param>
		/// <returns>Class object corresponding to the given identifier. If mustMatch is false may return a null reference.</returns>
		/// <exception cref="ArgumentOutOfRangeException">If class identifier is out of bounds and mustMatch is true.</exception>
		private static GXClassInfo FromId(int id, bool mustMatch)
		{
			if (id < k_MinClass || id > k_MaxClass)
			{
				if (mustMatch)
				{
					throw (new ArgumentOutOfRangeException("id", id, "Invalid class id"));
				}
				else 
				{
					return null;
				}
			}
			// Relies on m_Classes having an entry for every id up to k_MaxClass; a shorter list
			// would throw here.
			GXClassInfo cls = (GXClassInfo) m_Classes[id];

			return cls;
		}

		/// <summary>
		/// Returns the class object corresponding to the input class prefix.
		/// </summary>
		/// <param name="clsPrefix">Class prefix (i.e.: "trn");</param>
		/// <returns>Class object matching the prefix. If not found, a null reference.</returns>
		public static GXClassInfo FromClassPrefix(string clsPrefix)
		{
			// Matching is case-sensitive because the Hashtable uses default string comparison.
			return (GXClassInfo) m_ClassesByPrefix[clsPrefix];
		}

		/// <summary>
		/// Returns the class object corresponding to the input class name.
		/// </summary>
		/// <param name="name">Class name or short name (i.e.: "Data View" or "DataView");</param>
		/// <param name="mustMatch">True on error throw.</param>
		/// <returns>Class object matching the name or short name. If not found and mustMatch is false
		/// a null reference, otherwise an exception.</returns>
		/// <exception cref="ArgumentException">If name is invalid and mustMatch is true.</exception>
		private static GXClassInfo FromName(string name, bool mustMatch)
		{
			foreach (GXClassInfo cls in m_RealClasses)
			{
				// Comparison is exact and case-sensitive. Names are checked in creation order, so
				// the first class with a match wins.
				if (cls.Name == name || cls.ShortName == name)
				{
					return cls;
				}
			}
			if (mustMatch)
			{
				throw (new ArgumentException(string.Format("Invalid class name '{0}'", name), "name"));
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a collection of informational object classes.
		/// </summary>
		public static IEnumerable AllClasses
		{
			get
			{
				// Returns a read-only wrapper so that callers cannot alter the shared static
				// lists.
				return ArrayList.ReadOnly(m_RealClasses);
			}
		}

		/// <summary>
		/// Returns a collection of object classes that are real objects.
		/// (i.e.: not modules or domains).
		/// </summary>
		public static IEnumerable ObjectClasses
		{
			get
			{
				return ArrayList.ReadOnly(m_ObjectClasses);
			}
		}
		#endregion

		#region Standard classes

		public static GXClassInfo Transaction
		{
			get
			{
				return m_Transaction;
			}
		}

		public static GXClassInfo Procedure
		{
			get
			{
				return m_Procedure;
			}
		}

		public static GXClassInfo Report
		{
			get
			{
				return m_Report;
			}
		}

		public static GXClassInfo Menu
		{
			get
			{
				return m_Menu;
			}
		}

		public static GXClassInfo WorkPanel
		{
			get
			{
				return m_WorkPanel;
			}
		}

		public static GXClassInfo Attribute
		{
			get
			{
				return m_Attribute;
			}
		}

		public static GXClassInfo DataView
		{
			get
			{
				return m_DataView;
			}
		}

		public static GXClassInfo Table
		{
			get
			{
				return m_Table;
			}
		}

		public static GXClassInfo Folder
		{
			get
			{
				return m_Folder;
			}
		}

		public static GXClassInfo Model
		{
			get
			{
				return m_Model;
			}
		}

		public static GXClassInfo SubtypeGroup
		{
			get
			{
				return m_SubtypeGroup;
			}
		}

		public static GXClassInfo Domain
		{
			get
			{
				return m_Domain;
			}
		}

		public static GXClassInfo Prompt
		{
			get
			{
				return m_Prompt;
			}
		}

		public static GXClassInfo WebPanel
		{
			get
			{
				return m_WebPanel;
			}
		}

		public static GXClassInfo ExternalProgram
		{
			get
			{
				return m_ExternalProgram;
			}
		}

		public static GXClassInfo Module
		{
			get
			{
				return m_Module;
			}
		}

		public static GXClassInfo MenuBar
		{
			get
			{
				return m_MenuBar;
			}
		}

		public static GXClassInfo StyleTransaction
		{
			get
			{
				return m_StyleTransaction;
			}
		}

		public static GXClassInfo StyleProcedure
		{
			get
			{
				return m_StyleProcedure;
			}
		}

		public static GXClassInfo StyleReport
		{
			get
			{
				return m_StyleReport;
			}
		}

		public static GXClassInfo StyleWorkPanel
		{
			get
			{
				return m_StyleWorkPanel;
			}
		}

		public static GXClassInfo StylePrompt
		{
			get
			{
				return m_StylePrompt;
			}
		}

		public static GXClassInfo StyleWebPanel
		{
			get
			{
				return m_StyleWebPanel;
			}
		}

		public static GXClassInfo StyleMenuBar
		{
			get
			{
				return m_StyleMenuBar;
			}
		}
		public static GXClassInfo Theme
		{
			get
			{
				return m_Theme;
			}
		}

		public static GXClassInfo SDT
		{
			get
			{
				return m_SDT;
			}
		}

		public static GXClassInfo Language
		{
			get
			{
				return m_Language;
			}
		}
		#endregion
		#endregion
	}
}
