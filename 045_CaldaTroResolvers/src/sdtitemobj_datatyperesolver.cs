/*
 * Defines the data type property of an item. Its default is DT_NUMERIC, it is always read-only and
 * hidden, and its allowed values come from a fixed table of twelve codes with display names. That
 * one table serves listing and both directions of name and value lookup. The codes it holds are
 * the same ones the other resolvers compare OBJ_DATATYPE against when deciding their visibility,
 * applicability and defaults.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMOBJ_DATATYPEResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)		{
			// This matches the first entry of m_values, so the default is always a code the table
			// can resolve to a display name.
			value = "DT_NUMERIC";
			return true;
		}

        			/// <summary>
        			/// Returns true for every bag, so the data type cannot be edited through this
        			/// property.
        			/// </summary>
        			public bool IsReadOnly(IPropertyBag propertyBag)		{
			return true;
		}

        			/// <summary>
        			/// Hidden in every case, whatever the bag holds.
        			/// </summary>
        			public bool IsVisible(IPropertyBag propertyBag)		{
			return false;
		}

		/// <summary>
		/// The only dependency reported is Type.
		/// </summary>
		private static string[] m_dependencies = new string[] {
																   "Type"
															   };

		/// <summary>
		/// Pairs each stored code with its display name. The array is static and shared by every
		/// caller of the methods below.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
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
			// Returns the shared array itself for any bag, so every item is offered the same
			// twelve choices.
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Passes m_values and the name to the base GetValue, so only names present in this
			// table can be resolved.
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			// The reverse lookup over the same table, through the base GetName.
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			// Returns false, so only one entry from the table is reported as selectable at a time.
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
