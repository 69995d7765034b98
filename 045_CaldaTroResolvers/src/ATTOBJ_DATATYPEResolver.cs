/*
 * Defines the data-type property as a hidden, read-only choice from a fixed table of twelve codes.
 * Its default is the first entry. Name/value conversion is delegated to the base class lookups
 * over the same table.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTOBJ_DATATYPEResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The string must match a code in m_values, here the first entry "DT_NUMERIC".
			value = "DT_NUMERIC";
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// Each item pairs a stored code, first, with a display name, second. The array is static
		/// and returned directly by GetValues, so callers share it.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("DT_NUMERIC", "Numeric"),
			new ValuesItem("DT_CHARACTER", "Character"),
			new ValuesItem("DT_VARCHAR", "VarChar"),
			new ValuesItem("DT_LONGVARCHAR", "Long Varchar"),
			new ValuesItem("DT_DATE", "Date"),
			new ValuesItem("DT_DATETIME", "DateTime"),
			new ValuesItem("DT_OBJECT", "Object"),
			new ValuesItem("DT_BLOB", "BLOB"),
			new ValuesItem("DT_BITMAP", "Bitmap"),
			new ValuesItem("DT_GUID", "GUID"),
			new ValuesItem("DT_VIDEO", "Video"),
			new ValuesItem("DT_AUDIO", "Audio")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Looks up the table by name through the base helper, and GetNameFromValue does the
			// reverse.
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			// Returns false for non-exclusive values.
			return false;
		}

		/// <summary>
		/// "Type" is the single dependency.
		/// </summary>
		static private string[] m_dependencies = new string[] { "Type" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTOBJ_DATATYPEResolver
} //CaldaTro.Resolvers
