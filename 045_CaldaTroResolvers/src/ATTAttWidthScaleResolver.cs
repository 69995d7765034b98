/*
 * Governs the AttWidthScale setting, a fixed three-entry choice that defaults to "UMPV". It is
 * hidden for certain AttType and ControlType codes, for user controls and for data types other
 * than the three character types. It is locked in several cases. Every check reads the property
 * bag through base-class comparisons, and the name/value lookups delegate to base helpers over the
 * same static table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAttWidthScaleResolver :  ATTResourceResolverBase,
													 IDefaultResolver, IReadOnlyResolver,
													 IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Each entry pairs a stored value (first argument) with display text.
		/// GetNonExclusiveValuesSupported returns false, so only one entry is picked at a time.
		/// </summary>
		static ValuesItem[] m_values =
			{
				new ValuesItem("UMPV", "Use Environment property value"),
				new ValuesItem("1", "1x"),
				new ValuesItem("2", "2x"),
			};

		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "Type", "OBJ_TYPE", "IS_DESIGN",
																"IS_SUBTYPE","HAS_DOMAIN", "IsStandardVariable", "OBJ_DATATYPE"};

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}
		#endregion

		#region IReadOnlyResolver Members
		/// <summary>
		/// Read-only when the object is neither "id_OTYPE_VAR" nor "id_OTYPE_SDT" and IS_DESIGN is
		/// false, or when the subtype, domain or standard-variable flag is true. Every branch
		/// returns true, so the order of the tests does not change the result.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 &&
				TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0 &&
				TypedCompare(propertyBag, "IS_DESIGN", false) == 0)
				return true;

			// Restricted for SubTypes
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
				return true;

			// Restricted for Variables with a domain
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
				return true;

			// Restricted for Variables that refers a standard variable
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;

			return false;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Restricted for Blob
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
				return false;

			// Restricted for Audio
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return false;

			// Restricted for User Controls
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			// Restricted for Tables
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
				return false;

			// Restricted for no char type
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0 &&
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0 &&
				TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0)
				return false;

			// Reached only when no check above matched. For example, a DT_VARCHAR field that is
			// not a user control, not ControlType 999 and not one of the excluded AttType codes is
			// visible.
			return true;
		}
		#endregion

		#region IValuesResolver Members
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

		#region IDependencies Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

	}
}
