/*
 * Resolves two log settings. The first is a severity threshold with seven ordered levels that
 * defaults to OFF. The second is the log output target, which hides itself while the threshold is
 * OFF. Its IsValid filters the target list by IS_WEB_GEN: console output is dropped when the flag
 * is true, and ASP.NET trace output is dropped when it is false. TRACE_FILE reads both of these
 * properties for its own visibility.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Diff;
using Jalnora.Common.Framework.Help;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Fixed list of levels with no validity or visibility rule.
	/// </summary>
	internal sealed class CSHARPCFthresholdResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "OFF";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// A numeric prefix on each label keeps the levels in order from OFF at 0 to ALL at 6.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("OFF","0. Off"),
			new ValuesItem("FATAL","1. Fatal"),
			new ValuesItem("ERROR","2. Error"),
			new ValuesItem("WARN","3. Warn"),
			new ValuesItem("INFO","4. Info"),
			new ValuesItem("DEBUG","5. Debug"),
			new ValuesItem("ALL","6. All"),
		};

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

		#region IDependentResolver Members

		/// <summary>
		/// Returns null because the level list does not read any other property.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Defaults to RollingFile, which IsValid accepts for either IS_WEB_GEN value, so the default
	/// survives filtering.
	/// </summary>
	internal sealed class CSHARPCFLOG_OUTPUTResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "RollingFile";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		/// <summary>
		/// A threshold of OFF hides the output choice, and any other level shows it. The default
		/// OFF therefore starts it hidden.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "threshold", "OFF") == 0)
				return false;

			return true;
		}

		#endregion

		#region IValidResolver Members
		/// <summary>
		/// Example: with IS_WEB_GEN true, ConsoleAppender is rejected, and with it false,
		/// ASPNetTraceAppender is rejected. RollingFile and EventLogAppender are accepted in both
		/// cases.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "ConsoleAppender") == 0 &&
				TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
			{
				return false;
			}
			else if (TypedCompare(propertyBag, value, "ASPNetTraceAppender") == 0 &&
				TypedCompare(propertyBag, "IS_WEB_GEN", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("RollingFile","File"),
			new ValuesItem("ASPNetTraceAppender","ASP.NET trace"),
			new ValuesItem("EventLogAppender","Event viewer"),
			new ValuesItem("ConsoleAppender","Console"),
		};

		#region IValuesResolver Members
		/// <summary>
		/// Yields only the targets that IsValid accepts for the current IS_WEB_GEN value, which is
		/// always three of the four.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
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

		/// <summary>
		/// threshold drives IsVisible and IS_WEB_GEN drives IsValid.
		/// </summary>
		static string[] m_dependencies = new string[]
		{
			"threshold", "IS_WEB_GEN",
		};

		#region IDependentResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
