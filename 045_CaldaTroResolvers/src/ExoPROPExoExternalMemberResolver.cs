/*
 * Supplies a single-choice, three-option value list whose default is "idExoExternalMemberDefault".
 * The list applies only when the bag's ExoTypeRef is Method or Constructor.
 */
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Text;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Patterns;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Framework.Context;
using CaldaTro.Common.Parts.ExternalObject.FunctionsAndProcedures;
using CaldaTro.Common.Parts.ExternalObject.Standard;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using CaldaTro.Common.Parts.ExternalObject.Standard.Method;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOPROPExoExternalMemberResolver : EXOPROPResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idExoExternalMemberDefault";
			return true;
		}
		
		/// <summary>
		/// TypedCompare returns 0 on a match, so for ExoTypeRef = (int)ExternalObjectTypes.Method
		/// the first test succeeds and the result is true; any type that matches neither test gives
		/// false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ExoTypeRef", (int)ExternalObjectTypes.Method) == 0 ||
				TypedCompare(propertyBag, "ExoTypeRef", (int)ExternalObjectTypes.Constructor) == 0)
				return true;

			return false;
		}

		/// <summary>
		/// Static and shared by every instance; the default id above equals the first item's id,
		/// and both lookup methods below map between the two strings of an item through this one
		/// table.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("idExoExternalMemberDefault", "Default"),
				new ValuesItem("idExoExternalMemberStatic", "Static"),
				new ValuesItem("idExoExternalMemberInstance", "Instance"),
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
		/// <summary>
		/// False limits the property to one value at a time rather than a combination.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		/// <summary>
		/// Names ExoTypeRef, the only property IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ExoTypeRef" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
