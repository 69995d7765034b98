/*
 * Controls the border width property. It defaults to 1, is shown only while BorderStyle is 1
 * (Single in the border style list), and does not apply when FormType is Text.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLBorderWidthResolver : FORMSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1; //default
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return 0 == TypedCompare(propertyBag, "BorderStyle", 1);
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return 0 != TypedCompare(propertyBag, "FormType", "Text"); // not applyable if it is inside a table
		}
		#endregion
		#region IResolver Members
		/// <summary>
		/// The two listed names are the properties this class reads through TypedCompare.
		/// </summary>
		static string[] m_dependencies = new string[] {"BorderStyle", "FormType"};
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
}
