/*
 * Resolves BackStyle. Its default is true, and it is applicable only when the context UserMode is
 * GxUserMode.INSERT. It is visible only for certain control types whose attribute type is not a
 * blob.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTBackStyleResolver : HTMLATTResourceResolverBase,
		IDefaultResolver,
		IVisibleResolver,
		IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden unless ControlType matches one of Edit, CheckBox, ComboBox, Html,
			// Programmable, Radio or Text. For example, a ControlType outside that set returns
			// false here before AttType is examined.
			if ((this.TypedCompare(propertyBag, "ControlType", ControlType.Edit) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.CheckBox) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.ComboBox) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.Html) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.CheckBox) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.Programmable) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.Radio) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.Text) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.CheckBox) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.Edit) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.Html) != 0) 
				&& (this.TypedCompare(propertyBag, "ControlType", ControlType.Programmable) != 0))
				return false;
			// Even an allowed control type is hidden when AttType is IsBlob or IsBlobFile, for
			// example an Edit control over a blob attribute.
			if (((this.TypedCompare(propertyBag, "AttType", AttributeBasicType.IsBlob) == 0) 
						|| (this.TypedCompare(propertyBag, "AttType", AttributeBasicType.IsBlobFile) == 0)))
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// This is the reverse of the AttID rule, which applies outside insert mode.
			if ((this.TypedCompareFromContext(propertyBag, "UserMode", GxUserMode.INSERT) == 0))
				return true;
			return false;
		}
		/// <summary>
		/// Both listed properties are read by IsVisible; UserMode comes from context and is not
		/// listed.
		/// </summary>
		private static string[] m_dependencies = new string[] {"ControlType", "AttType"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}				
	}
}
