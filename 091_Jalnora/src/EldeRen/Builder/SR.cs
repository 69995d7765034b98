/*
 * Gives static, typed access to the resources embedded in this assembly under a base name made of
 * the assembly's own name plus ".SR". Every getter goes through GetLoader, which builds one shared
 * SR instance on first use and reuses its ResourceManager afterwards. The constants are the keys
 * callers pass as name, and each key string equals its constant's name. Typed getters fall back to
 * their type's default value, while GetObject and GetString return whatever the ResourceManager
 * yields.
 */
namespace EldeRen.Builder {
	using System.Globalization;
	using System.Reflection;
	using System.Resources;
	
	internal sealed class SR {
		internal const string BadEscape = "BadEscape";
		internal const string BeginWriting = "BeginWriting";
		internal const string CorruptOutput = "CorruptOutput";
		internal const string DeleteOutputFileFailed = "DeleteOutputFileFailed";
		internal const string DoneDot = "DoneDot";
		internal const string DuplicateResourceKey = "DuplicateResourceKey";
		internal const string ErrorCount = "ErrorCount";
		internal const string ErrorOutput = "ErrorOutput";
		internal const string FileNotFound = "FileNotFound";
		internal const string GenericWriteError = "GenericWriteError";
		internal const string INFFileBracket = "INFFileBracket";
		internal const string InvalidResX = "InvalidResX";
		internal const string MalformedCompileString = "MalformedCompileString";
		internal const string NoEquals = "NoEquals";
		internal const string NoEqualsWithNewLine = "NoEqualsWithNewLine";
		internal const string NoName = "NoName";
		internal const string OnlyString = "OnlyString";
		internal const string ReadIn = "ReadIn";
		internal const string SpecificError = "SpecificError";
		internal const string StringsTagObsolete = "StringsTagObsolete";
		internal const string UnknownFileExtension = "UnknownFileExtension";
		internal const string Usage = "Usage";
		internal const string WarningOutput = "WarningOutput";
		internal const string WriteError = "WriteError";

		static SR loader = null;
		ResourceManager resources;
		internal SR() {
			// The base name must match the embedded resources' name. For an assembly named Tool it
			// is "Tool.SR", looked up in the assembly that defines SR.
			string resourceFile = this.GetType().Assembly.GetName().Name + ".SR";
			this.resources = new ResourceManager(resourceFile, this.GetType().Module.Assembly);
		}
		
		public static bool GetBoolean(string name) {
			return GetBoolean(null, name);
		}
		/// <summary>
		/// A null culture makes the ResourceManager use the current UI culture. The result is false
		/// when the key is missing or when its value is not a boxed bool.
		/// </summary>
		public static bool GetBoolean(System.Globalization.CultureInfo culture, string name) {
			bool resourceValue = default(bool);
			SR sys = GetLoader();
			if (sys != null) {
				object obj = sys.resources.GetObject(name, culture);
				// The is test matches only the exact boxed type, and each typed getter follows
				// this pattern, so convertible values are rejected rather than converted: a
				// resource holding the int 1 yields 0 from GetLong and false from GetBoolean.
				if (obj is bool) {
					resourceValue = (bool)obj;
				}
			}
			return resourceValue;
		}
		public static byte GetByte(string name) {
			return GetByte(null, name);
		}
		public static byte GetByte(System.Globalization.CultureInfo culture, string name) {
			byte resourceValue = default(byte);
			SR sys = GetLoader();
			if (sys != null) {
				object obj = sys.resources.GetObject(name, culture);
				if (obj is byte) {
					resourceValue = (byte)obj;
				}
			}
			return resourceValue;
		}
		public static char GetChar(string name) {
			return GetChar(null, name);
		}
		public static char GetChar(System.Globalization.CultureInfo culture, string name) {
			char resourceValue = default(char);
			SR sys = GetLoader();
			if (sys != null) {
				object obj = sys.resources.GetObject(name, culture);
				if (obj is char) {
					resourceValue = (char)obj;
				}
			}
			return resourceValue;
		}
		public static double GetDouble(string name) {
			return GetDouble(null, name);
		}
		public static double GetDouble(System.Globalization.CultureInfo culture, string name) {
			double resourceValue = 0;
			SR sys = GetLoader();
			if (sys != null) {
				object obj = sys.resources.GetObject(name, culture);
				if (obj is double) {
					resourceValue = (double)obj;
				}
			}
			return resourceValue;
		}
		public static float GetFloat(string name) {
			return GetFloat(null, name);
		}
		public static float GetFloat(System.Globalization.CultureInfo culture, string name) {
			float resourceValue = 0.0f;
			SR sys = GetLoader();
			if (sys != null) {
				object obj = sys.resources.GetObject(name, culture);
				if (obj is float) {
					resourceValue = (float)obj;
				}
			}
			return resourceValue;
		}
		public static int GetInt(string name) {
			return GetInt(null, name);
		}
		public static int GetInt(System.Globalization.CultureInfo culture, string name) {
			int resourceValue = default(int);
			SR sys = GetLoader();
			if (sys != null) {
				object obj = sys.resources.GetObject(name, culture);
				if (obj is int) {
					resourceValue = (int)obj;
				}
			}
			return resourceValue;
		}
		/// <summary>
		/// Creates the shared instance lazily with a double check. The unlocked test skips locking
		/// once loader is set. The second test inside the lock stops two threads that both saw null
		/// from each building an instance.
		/// </summary>
		static SR GetLoader() {
			if (loader == null) {
				lock (typeof(SR)) {
					if (loader == null) {
						loader = new SR();}}}return loader;
		}
		public static long GetLong(string name) {
			return GetLong(null, name);
		}
		public static long GetLong(System.Globalization.CultureInfo culture, string name) {
			long resourceValue = 0;
			SR sys = GetLoader();
			if (sys != null) {
				object obj = sys.resources.GetObject(name, culture);
				if (obj is long) {
					resourceValue = (long)obj;
				}
			}
			return resourceValue;
		}
		public static object GetObject(string name) {
			return GetObject(null, name);
		}
		/// <summary>
		/// Returns the raw resource object without any type check, so callers must cast it
		/// themselves.
		/// </summary>
		public static object GetObject(System.Globalization.CultureInfo culture, string name) {
			SR sys = GetLoader();
			if (sys == null) {
				return null;
			}
			return sys.resources.GetObject(name, culture);
		}
		public static short GetShort(string name) {
			return GetShort(null, name);
		}
		public static short GetShort(System.Globalization.CultureInfo culture, string name) {
			short resourceValue = default(short);
			SR sys = GetLoader();
			if (sys != null) {
				object obj = sys.resources.GetObject(name, culture);
				if (obj is short) {
					resourceValue = (short)obj;
				}
			}
			return resourceValue;
		}
		public static string GetString(string name) {
			return GetString(null, name);
		}
		public static string GetString(System.Globalization.CultureInfo culture, string name) {
			SR sys = GetLoader();
			if (sys == null) {
				return null;
			}
			// Culture fallback is left to the ResourceManager, and a key found in no culture gives
			// null.
			return sys.resources.GetString(name, culture);
		}
		public static string GetString(string name, params object[] args) {
			return GetString(null, name, args);
		}
		public static string GetString(System.Globalization.CultureInfo culture, string name, params object[] args) {
			SR sys = GetLoader();
			if (sys == null) {
				return null;
			}
			string res = sys.resources.GetString(name, culture);
			// Formatting happens only when at least one argument is given, so a message without
			// arguments is returned verbatim with its braces intact. string.Format here uses the
			// current culture, not the culture used for the lookup.
			if ((args != null) && (args.Length > 0)) {
				return string.Format(res, args);
			}
			else {
				return res;
				}
		}
	}
}
