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
		/// Single choice between "Begins with" (0) and "Contains" (1) for ControlType 2 columns
		/// with autocomplete on.
		/// </summary>
		[ResolversImplConnector("5f93f2c7-d1d1-4c02-b571-edda067b857a", typeof(IDefaultResolver), typeof(IValuesResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLFilterOperatorResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
		{
			/// <summary>
			/// Shared by every call, so callers must not modify the returned array. The integer is
			/// the stored value.
			/// </summary>
			static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem(0, "Begins with"),
				new ValuesItem(1, "Contains")
			};
			static string[] m_dependencies = new string[] { "ControlType", "EditAutocomplete", "IsUserControl", "isVariable" };

			#region IDefaultResolver Members

			/// <summary>
			/// Offers 0 ("Begins with") as a default only when isVariable is true. Otherwise the
			/// value is assigned, as C# requires, but the false return marks it unused.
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
				// All four must hold: ControlType 2, EditAutocomplete not 0 ("No"), UserMode 1,
				// not a user control. MaxItems and CaseSensitive use the same test.
				if (this.TypedCompare(propertyBag, "ControlType",2) == 0 && this.TypedCompare(propertyBag, "EditAutocomplete",0) != 0 && this.TypedCompareFromContext(propertyBag,"UserMode", 1) == 0 && this.TypedCompare(propertyBag, "IsUserControl",false) == 0) {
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
