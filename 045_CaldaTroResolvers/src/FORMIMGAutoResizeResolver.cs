/*
 * Decides the AutoResize property of an image control. Its default is true. A value of false is
 * invalid when FormType is "Text". The property applies only in context UserMode 1 for forms whose
 * FormType is not "Text". FormType is its declared dependency because two of these checks read it.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMIMGAutoResizeResolver : FORMIMGResourceResolverBase, IDefaultResolver, IValidResolver, IApplyResolver
	{

        private static string[] m_dependencies = new string[] {
"FormType" };

		#region IValidResolver Members


		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A zero comparison result counts as a match, so the only invalid combination is the
			// value false together with FormType "Text".
			if ((0 == this.TypedCompare(propertyBag, value, false))
				&& (0 == this.TypedCompare(propertyBag, "FormType", "Text")))
			{
				return false;
			}

			return true;
		}

		#endregion
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((0 == this.TypedCompareFromContext(propertyBag, "UserMode", 1)) &&
				(0 != this.TypedCompare(propertyBag, "FormType", "Text")))
			{
				return true;
			}

			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
