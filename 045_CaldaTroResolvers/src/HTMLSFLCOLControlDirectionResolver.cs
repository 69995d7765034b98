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
		/// Single choice between "Horizontal" (0) and "Vertical" (1) for ControlType 1 columns that
		/// are not user controls.
		/// </summary>
		[ResolversImplConnector("4424e7c1-4513-4635-9965-316efbd3802c", typeof(IDefaultResolver), typeof(IValuesResolver), typeof(IVisibleResolver), typeof(IApplyResolver))]
		internal sealed class HTMLSFLCOLControlDirectionResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
		{
			/// <summary>
			/// Shared by every call, so callers must not modify the returned array. The integer is
			/// the stored value.
			/// </summary>
			static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem(0, "Horizontal"),
				new ValuesItem(1, "Vertical")
			};
			static string[] m_dependencies = new string[] { "ControlType", "IsUserControl", "isVariable" };

			#region IDefaultResolver Members

			/// <summary>
			/// Offers 1 ("Vertical") as a default only when isVariable is true. Otherwise the value
			/// is assigned, as C# requires, but the false return marks it unused.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				if (this.TypedCompare(propertyBag, "isVariable", true) == 0)
				{
					value = 1;
					return true;
				}
				value = 1;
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
				// All three must hold: ControlType 1, UserMode 1, not a user control.
				if(this.TypedCompare(propertyBag, "ControlType",1) == 0 && this.TypedCompareFromContext(propertyBag,"UserMode", 1) == 0 && this.TypedCompare(propertyBag, "IsUserControl",false) == 0) {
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
