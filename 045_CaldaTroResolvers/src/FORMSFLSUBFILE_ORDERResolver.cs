/*
 * Offers the SUBFILE_ORDER property as one of three stored strings: UMPV (use environment property
 * value), Y (enabled) and N (disabled). UMPV is the default. It applies only when UserMode is not
 * Naming and FormType is not Text, and FormType is declared as its dependency. Name and value
 * conversions use the base helpers over the static list.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLSUBFILE_ORDERResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// UMPV is the entry shown as Use Environment property value in m_values.
			value = "UMPV";
			return true;
		}
		#endregion

		
		#region IValuesResolver Members
		static ValuesItem[] m_values = new ValuesItem[]{
						new ValuesItem("UMPV", "Use Environment property value"),
						new ValuesItem("Y", "Enabled"),
						new ValuesItem("N", "Disabled")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		/// <summary>
		/// Only one of the three entries can be selected at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IApplyResolver interface
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// SUBFILE_ORDER not applyable when in the naming designer and in a style sheet
			return 0 != TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming) && 
					0 != TypedCompare(propertyBag, "FormType", "Text");
		}
		#endregion

		#region IResolver Members
		static string[] m_dependencies = new string[] { "FormType" };
		public string[] GetDependencies() { return m_dependencies; }

		#endregion
	}
}
