namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using Jalnora.Common.Helpers.Types;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Framework.Commands;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Descriptors;
	using Jalnora.Architecture.Common.Framework.Commands;
	using Jalnora.Common.Framework.Selection;
	using System.Collections.Generic;
		/// <summary>
		/// Single choice between "Values" (0) and "Descriptions" (1), for ControlType 2 columns
		/// that are not user controls.
		/// </summary>
		[ResolversImplConnector("ef1bbee0-b0af-409b-b9a4-7035851a6240", typeof(IDefaultResolver), typeof(IValuesResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLInputTypeResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
		{
			/// <summary>
			/// Shared by every call, so callers must not modify the array GetValues returns. The
			/// integer is the stored value and the text is its name.
			/// </summary>
			static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem(0, "Values"),
				new ValuesItem(1, "Descriptions")
			};
			static string[] m_dependencies = new string[] { "AttID", "ControlType", "IsUserControl", "isVariable" };

			#region IDefaultResolver Members

			/// <summary>
			/// Offers 0 ("Values") as a default only when isVariable is true. A false return tells
			/// the caller no default applies. The out value is still assigned because C# requires
			/// it on every path.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				if (this.TypedCompare(propertyBag, "isVariable", true) == 0)
				{
					value = 0;
					return true;
				}
				value = 0;
				return false;
			}
			#endregion
			#region IVisibleResolver Members
			public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
			{
				if (this.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || this.CompareFromContext(propertyBag, "FormType", "Text") == 0)
				{
					return false;
				}
				// <summary>Default value true</summary>
				return true;
			}
			#endregion
			#region IApplyResolver Members
			public bool IsApplicable(IPropertyBag propertyBag)
			{
				// All four must hold: ControlType 2, a context idATTISFORMULA that is not true,
				// UserMode 1, and not a user control.
				if (this.TypedCompare(propertyBag, "ControlType",2) == 0 && this.TypedCompareFromContext(propertyBag,"idATTISFORMULA", (true)) != 0 && this.TypedCompareFromContext(propertyBag,"UserMode", 1) == 0 && this.TypedCompare(propertyBag, "IsUserControl",false) == 0) {
					return true;}
				// <summary> Default value False </summary>
				return false;
			}
			#endregion
		
			#region IValuesResolver Members
			public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
			{
				return m_values; 
			}
			public object GetValueFromName(string name) { return GetValue(m_values, name); }
			public string GetNameFromValue(object value) { return GetName(m_values, value); }
			/// <summary>
			/// One value at a time, never a combination.
			/// </summary>
			public bool GetNonExclusiveValuesSupported() { return false;  }
			#endregion
			#region IResolver Members
			public string[] GetDependencies() { return m_dependencies; }
			#endregion
		}

}
