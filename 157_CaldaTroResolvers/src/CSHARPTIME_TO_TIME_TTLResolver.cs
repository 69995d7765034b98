/*
 * Defines a set of resolver classes, one per configuration property, that supply the property's
 * default, its allowed values, whether a candidate value is accepted and whether the property is
 * shown. Each rule reads other entries from the IPropertyBag through comparison helpers inherited
 * from CSHARPResourceResolverBase. GetDependencies names the properties a rule reads, which links
 * them into chains: LOG_OUTPUT reads threshold and IS_WEB_GEN, TRACE_FILE reads threshold and
 * LOG_OUTPUT, and the three CS_PUB_DISTR resolvers read CS_REORG. Value tables are static arrays
 * of stored value and display text. Where IsValid exists, GetValues runs every entry through it,
 * while the name/value lookups use the full table.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Supplies an integer default and hides the property while CACHING is set to "0"; it offers no
	/// value list and has no validity rule.
	/// </summary>
	internal sealed class CSHARPTIME_TO_TIME_TTLResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Lists CACHING because IsVisible reads it. The array is static and returned as is, so any
		/// writer to the returned array would change it for every later caller.
		/// </summary>
		private static string[] m_dependencies = {"CACHING"};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the boxed int 60, not a string, unlike most defaults in this file.
			value = 60;
			return true;
		}
		#endregion

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A result of 0 from TypedCompare is taken as equality. So the property is hidden only
			// when CACHING matches "0", and any other CACHING value leaves it visible.
			if(TypedCompare(propertyBag, "CACHING", "0") == 0)
				return false;

			return true;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
    /// <summary>
    /// Holds the logging level chosen from a fixed list of seven. LOG_OUTPUT and TRACE_FILE hide
    /// themselves when this level is "OFF".
    /// </summary>
    internal sealed class CSHARPthresholdResolver : CSHARPResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        #region IDefaultResolver
        /// <summary>
        /// The first string of each entry is the stored value and the second is the display text.
        /// The numeric prefixes only order the texts for display, from OFF up to ALL.
        /// </summary>
        private static ValuesItem[] m_values = {new ValuesItem( "OFF", "0. Off" ),
											    new ValuesItem( "FATAL", "1. Fatal" ),
											    new ValuesItem( "ERROR", "2. Error" ),
											    new ValuesItem( "WARN", "3. Warn" ),
											    new ValuesItem( "INFO", "4. Info" ),
											    new ValuesItem( "DEBUG", "5. Debug" ),
											    new ValuesItem( "ALL", "6. All" )};
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Defaults to "OFF", which in turn hides LOG_OUTPUT and TRACE_FILE until a level is
            // picked.
            value = "OFF";
            return true;
        }
        #endregion

        #region IValuesResolver
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // The class has no IsValid rule, so the whole table is returned unfiltered, and the
            // shared static array itself is handed out.
            return m_values;
        }

        /// <summary>
        /// Maps a stored value back through the same table that GetValues returns.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        /// <summary>
        /// Returning false marks the list as single-choice: exactly one entry is held, not a
        /// combination.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        #endregion

        #region IResolver

        public string[] GetDependencies()
        {
            // The level reads no other property, so there is nothing to list; null is returned
            // rather than an empty array.
            return null;
        }
        #endregion
    }
	/// <summary>
	/// Chooses where log output goes. The offered outputs depend on IS_WEB_GEN, and the whole
	/// property is hidden while threshold is "OFF".
	/// </summary>
	internal sealed class CSHARPLOG_OUTPUTResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = { new ValuesItem( "RollingFile", "File" ),
                                               new ValuesItem( "ASPNetTraceAppender", "ASP.NET trace" ),
                                               new ValuesItem( "EventLogAppender", "Event viewer" ),
                                               new ValuesItem("ConsoleAppender", "Console")  };

        /// <summary>
        /// Both names are read by the rules below: threshold by IsVisible, IS_WEB_GEN by IsValid
        /// and so by GetValues.
        /// </summary>
        private static string[] m_dependencies = { "threshold", "IS_WEB_GEN"};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "RollingFile";
			return true;
		}
		#endregion

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// With logging off, the output target is meaningless, so the property is hidden. Any
			// other threshold, including a missing one that does not compare equal, shows it.
			if(TypedCompare(propertyBag, "threshold", "OFF") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValidResolver
		/// <summary>
		/// Rejects the console output for web generation and the ASP.NET trace output for non-web
		/// generation. For example, with IS_WEB_GEN true the accepted values are RollingFile,
		/// ASPNetTraceAppender and EventLogAppender. With it false they are RollingFile,
		/// EventLogAppender and ConsoleAppender. RollingFile and EventLogAppender pass in both
		/// cases.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The first comparison checks the candidate value itself and the second reads
			// IS_WEB_GEN from the bag, so both must match before the value is refused.
			if( TypedCompare(propertyBag, value, "ConsoleAppender") == 0 &&
				TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
				return false;

			if( TypedCompare(propertyBag, value, "ASPNetTraceAppender") == 0 &&
				TypedCompare(propertyBag, "IS_WEB_GEN", false) == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The list is filtered through IsValid with the same property bag, so the offered
			// choices follow IS_WEB_GEN without a second copy of the rules.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			// Lookups use the unfiltered table, so a stored value that IsValid now rejects can
			// still be mapped to its name.
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	/// <summary>
	/// Holds the log file name. It is shown only when logging is on and the output is the rolling
	/// file.
	/// </summary>
	internal sealed class CSHARPTRACE_FILEResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		private static string[] m_dependencies = {"threshold", "LOG_OUTPUT"};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Default file name used when nothing else is set.
			value = "client.log";
			return true;
		}
		#endregion

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The two checks run in order and either one hides the property. For example,
			// threshold "INFO" with LOG_OUTPUT "EventLogAppender" passes the first check and fails
			// the second, so the property is hidden.
			if(TypedCompare(propertyBag, "threshold", "OFF") == 0)
				return false;

			// Note the != here: any output other than RollingFile hides the file name, including a
			// LOG_OUTPUT that does not compare equal at all.
			if (TypedCompare(propertyBag, "LOG_OUTPUT", "RollingFile") != 0)
				return false;

			return true;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	/// <summary>
	/// Chooses a reorganization mode from four entries. The mode decides whether the three
	/// CS_PUB_DISTR resolvers below are shown.
	/// </summary>
	internal sealed class CSHARPCS_REORGResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {new ValuesItem("Yes", "Yes"),
											    new ValuesItem("No", "No"),
											    new ValuesItem("Published", "Yes (published database)"),
											    new ValuesItem("Subscribed", "Yes (subscribed database)")};

		/// <summary>
		/// MAIN_DBMS is read by IsValid for the "Published" entry.
		/// </summary>
		private static string[] m_dependencies = {"MAIN_DBMS"};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "Yes" passes IsValid for every MAIN_DBMS, so the default is always among the offered
			// values.
			value = "Yes";
			return true;
		}
		#endregion

		#region IValidResolver
		/// <summary>
		/// "Published" is accepted only when MAIN_DBMS compares equal to 12, and "Subscribed" is
		/// never accepted. So GetValues offers Yes, No and Published when MAIN_DBMS matches 12, and
		/// only Yes and No otherwise.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "Published") == 0 &&
				TypedCompare(propertyBag, "MAIN_DBMS", 12) != 0)
				return false;

			// This check does not look at any other property, so "Subscribed" stays in the table
			// only for name/value lookups.
			if (TypedCompare(propertyBag, value, "Subscribed") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The filter reuses IsValid, so the published entry appears or disappears with
			// MAIN_DBMS.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	/// <summary>
	/// Shown only while CS_REORG holds "Published"; it supplies no default or value list.
	/// </summary>
	internal sealed class CSHARPCS_PUB_DISTRResolver : CSHARPResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"CS_REORG"};

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Because CS_REORG offers "Published" only when MAIN_DBMS matches 12, this property
			// can normally appear only in that setup.
			if (TypedCompare(propertyBag, "CS_REORG", "Published") != 0)
				return false;

			return true;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	/// <summary>
	/// Same visibility rule as CS_PUB_DISTR, keyed on CS_REORG being "Published".
	/// </summary>
	internal sealed class CSHARPCS_PUB_DISTR_USERResolver : CSHARPResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"CS_REORG"};

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Published") != 0)
				return false;

			return true;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	/// <summary>
	/// Same visibility rule again; the three CS_PUB_DISTR resolvers must be kept in step if the
	/// rule changes.
	/// </summary>
	internal sealed class CSHARPCS_PUB_DISTR_PASSResolver : CSHARPResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = {"CS_REORG"};

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CS_REORG", "Published") != 0)
				return false;

			return true;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	/// <summary>
	/// Chooses where joins run. The "UMPV" entry is kept in the table but never offered.
	/// </summary>
	internal sealed class CSHARPDBMS_JOINSResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {new ValuesItem("UMPV", "Use Environment property value"),
											    new ValuesItem("Yes", "Join tables on the server"),
											    new ValuesItem("No", "Join tables on the client")};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Rejects only "UMPV", which removes it from GetValues. Stored "UMPV" values can still
			// be named through GetNameFromValue.
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			// Uses the full table, including "UMPV", unlike GetValues.
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Chooses the join type. As with DBMS_JOINS, "UMPV" is listed in the table but filtered out of
	/// the offered values.
	/// </summary>
	internal sealed class CSHARPJOIN_TYPEResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {new ValuesItem("UMPV", "Use Environment property value"),
											    new ValuesItem("Default", "Use default for server"),
											    new ValuesItem("Natural", "Natural join"),
											    new ValuesItem("Outer", "Outer join")};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "Default" passes IsValid, so it always appears in GetValues.
			value = "Default";
			return true;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Chooses which files are committed. The "GX" entry is kept for lookups but refused by
	/// IsValid.
	/// </summary>
	internal sealed class CSHARPCOMMITMENTResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {new ValuesItem("Yes", "All files"),
											    new ValuesItem("GX", "All files except Data Views"),
											    new ValuesItem("No", "No files")};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Unlike the other resolvers, the refused entry here is "GX", not "UMPV". GetValues
			// therefore offers only "Yes" and "No".
			if (TypedCompare(propertyBag, value, "GX") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Offers two isolation levels with no validity rule, so both are always listed.
	/// </summary>
	internal sealed class CSHARPISOLATION_LEVELResolver : CSHARPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Stored values "CR" and "UR" map to the display texts beside them.
		/// </summary>
		private static ValuesItem[] m_values = {new ValuesItem("CR", "Read Committed"),
											    new ValuesItem("UR", "Read Uncommitted")};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "CR";
			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Yes/No choice whose "UMPV" entry is refused by IsValid, so only "Yes" and "No" are offered.
	/// </summary>
	internal sealed class CSHARPINITIALIZE_NEWResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {new ValuesItem("Yes", "Yes"),
											    new ValuesItem("No", "No"),
											    new ValuesItem("UMPV", "Use Environment property value")};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Same shape as INITIALIZE_NEW, but it defaults to "No" and lists "No" first.
	/// </summary>
	internal sealed class CSHARPNULLVALUE_AS_NULLResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {new ValuesItem("No", "No"),
											    new ValuesItem("Yes", "Yes"),
											    new ValuesItem("UMPV", "Use Environment property value")};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "No" passes IsValid, so the default is offered.
			value = "No";
			return true;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Implements only GetDependencies, so the property gets no default, value list or visibility
	/// rule from this class.
	/// </summary>
	internal sealed class CSHARPCS_NAMESPACE_RPC400Resolver : CSHARPResourceResolverBase
	{
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Supplies only a fixed text default; there is no value list or validation.
	/// </summary>
	internal sealed class CSHARPCS_BLOB_PATHResolver : CSHARPResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "PublicTempStorage";
			return true;
		}
		#endregion
				
		#region IResolver

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Yes/No choice stored as upper-case "NO"/"YES", unlike the mixed-case "Yes"/"No" used by
	/// other resolvers, so comparisons must use these exact strings.
	/// </summary>
	internal sealed class CSHARPLOGIN_AS_USERIDResolver : CSHARPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = { new ValuesItem("NO", "No"),
												 new ValuesItem("YES", "Yes") };

		#region IDefaultResolver	
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NO";
			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Supplies an integer default of 100 and nothing else.
	/// </summary>
	internal sealed class CSHARPMAX_CURSORResolver : CSHARPResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver	
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 100;
			return true;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Chooses when copies are optimized. The stored value strings are the first column exactly as
	/// written, and "UMPV" is refused by IsValid.
	/// </summary>
	internal sealed class CSHARPOptimize_copyResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {new ValuesItem("IfNoUniqueIndex", "If no unique index"),
											    new ValuesItem("Alway", "Always"),
											    new ValuesItem("Never", "Never"),
											    new ValuesItem("UMPV", "Use Environment property value")};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "IfNoUniqueIndex";
			return true;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Offers IfNoUniqueIndex, Alway and Never; the default IfNoUniqueIndex is among them.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Yes/No choice with "UMPV" refused, defaulting to "Yes".
	/// </summary>
	internal sealed class CSHARPHint_firstrowsResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {new ValuesItem("Yes", "Yes"),
											    new ValuesItem("No", "No"),
											    new ValuesItem("UMPV", "Use Environment property value")};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// Like the other EVENT_ resolvers below, it declares only GetDependencies and adds no default,
	/// values or visibility.
	/// </summary>
	internal sealed class CSHARPEVENT_BEFORE_COMMITResolver : CSHARPResourceResolverBase
	{
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	internal sealed class CSHARPEVENT_AFTER_COMMITResolver : CSHARPResourceResolverBase
	{
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	internal sealed class CSHARPEVENT_BEFORE_ROLLBACKResolver : CSHARPResourceResolverBase
	{
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	internal sealed class CSHARPEVENT_AFTER_ROLLBACKResolver : CSHARPResourceResolverBase
	{
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	internal sealed class CSHARPEVENT_BEFORE_CONNECTResolver : CSHARPResourceResolverBase
	{
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	internal sealed class CSHARPEVENT_AFTER_CONNECTResolver : CSHARPResourceResolverBase
	{
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Yes/No choice with upper-case stored values and no validity rule, so both entries are always
	/// offered.
	/// </summary>
	internal sealed class CSHARPENABLE_MANAGEMENTResolver : CSHARPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = { new ValuesItem("NO", "No"),
												 new ValuesItem("YES", "Yes") };

		#region IDefaultResolver	
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaults to "NO", matching the stored value in the table, not the display text "No".
			value = "NO";
			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Chooses prompting behaviour. Its default depends on IS_WEB_GEN and its visibility on a
	/// context flag.
	/// </summary>
	internal sealed class CSHARPConfirmTransactionResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = {new ValuesItem("UMPV", "Use Environment property value"),
											    new ValuesItem("All", "Always prompt"),
											    new ValuesItem("None", "Never prompt"),
											    new ValuesItem("NoFirst", "Do not prompt on first level")};

		/// <summary>
		/// IS_WEB_GEN is listed because GetDefaultValue reads it; IsVisible reads through
		/// CompareFromContext instead of a bag property name.
		/// </summary>
		private static string[] m_dependencies = {"IS_WEB_GEN"};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// When IS_WEB_GEN compares equal to false, the default is "All" and the call reports
			// success.
			if(TypedCompare(propertyBag, "IS_WEB_GEN", false) == 0)
			{
				value = "All";
				return true;
			}

			// Otherwise the out value is still set, as C# requires, but false is returned, so
			// callers that honour the return value do not take "None" as a default.
			value = "None";
			return false;
		}
		#endregion

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The property is hidden when the CFMTRN entry read through CompareFromContext matches
			// "Yes"; any other result keeps it visible.
			if(CompareFromContext(propertyBag, "CFMTRN", "Yes") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// "UMPV" is filtered out, leaving All, None and NoFirst as the offered choices.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
