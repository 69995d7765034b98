/*
 * Resolves the form's Width property the same way as the height resolver: a default width chosen
 * by form type, and read-only while the context's AutoResize is true.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad Width del formulario.
	/// </summary>
	/// <remarks>
	/// Width del formulario.
	/// </remarks>
	internal sealed class FORMWNDWidthResolver : FORMWNDResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
		private static string[] m_dependencies = new string[] { "FormType", "Font", "BorderStyle", "BorderWidth", "AutoResize", Properties.FORMWND.AttID };
		
		#region IDefaultResolver Members

		/// <summary>
		/// A zero from TypedCompare means a match: text forms default to 80, mobile forms to 240,
		/// and every other form type to 400.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			//Para mobile el width predeterminado es 240
			if (TypedCompare(propertyBag, Properties.FORMWND.FormType, Common.Properties.FormType.FormTypeText) == 0)
				value = 80;
            else if (TypedCompare(propertyBag, Properties.FORMWND.FormType, Common.Properties.FormType.FormTypeMobile) == 0)
                value = 240;			
			else
				value = 400;
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Only an AutoResize context value of true makes the width read-only; any other value
			// leaves it editable.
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
