/*
 * Resolves the form's Height property: it supplies a default height picked from the form type and
 * reports the value as read-only whenever the context's AutoResize is true.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad Height del formulario.
	/// </summary>
	/// <remarks>
	/// Height del formulario.
	/// </remarks>
	internal sealed class FORMWNDHeightResolver : FORMWNDResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
		private static string[] m_dependencies = new string[] { "FormType", "Font", "BorderStyle", "BorderWidth", "AutoResize", Properties.FORMWND.AttID };

		#region IDefaultResolver Members

		/// <summary>
		/// TypedCompare returns 0 on a match, so text forms get 24, mobile forms 268, and any other
		/// form type falls through to 400.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			//Para mobile el height predeterminado es 268
			if (TypedCompare(propertyBag, Properties.FORMWND.FormType, Common.Properties.FormType.FormTypeText) == 0)
				value = 24;
            else if (TypedCompare(propertyBag, Properties.FORMWND.FormType, Common.Properties.FormType.FormTypeMobile) == 0)
                value = 268;			
			else
				value = 400;
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// AutoResize is read from the context rather than the bag, so only a context value of
			// true locks the height; any other value leaves it editable.
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AutoResize, true) == 0)
				return true;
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
