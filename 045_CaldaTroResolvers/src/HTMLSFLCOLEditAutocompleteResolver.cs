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
		/// Single choice among "No" (0), "OnRequest" (1) and "Incremental" (2).
		/// </summary>
		[ResolversImplConnector("9a3a57ee-3cad-4b9d-be99-ca9ae0e14e9e", typeof(IDefaultResolver), typeof(IValuesResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLEditAutocompleteResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
		{
			/// <summary>
			/// Other resolvers treat any value but 0 as autocomplete being on. FilterOperator,
			/// MaxItems and CaseSensitive apply only then, so renumbering these entries changes
			/// their behaviour.
			/// </summary>
			static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem(0, "No"),
				new ValuesItem(1, "OnRequest"),
				new ValuesItem(2, "Incremental")
			};
			static string[] m_dependencies = new string[] { "AttID", "InputType", "ControlItemDescription", "ControlType", "IsUserControl" };

			#region IDefaultResolver Members

			/// <summary>
			/// Always 0 ("No") and always reported as a usable default, whatever the bag holds.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value = 0;
				return true;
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
				// Same four conditions as InputType: ControlType 2, idATTISFORMULA not true,
				// UserMode 1, not a user control.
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
			public bool GetNonExclusiveValuesSupported() { return false;  }
			#endregion
			#region IResolver Members
			public string[] GetDependencies() { return m_dependencies; }
			#endregion
		}

}
