using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad BorderWidth del formulario.
	/// </summary>
	/// <remarks>
	/// La propiedad determina lo ancho del borde.
	/// </remarks>
	internal sealed class FORMWNDBorderWidthResolver : FORMWNDResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// FormType is named by its literal string here, not through the Properties constant.
		/// </summary>
		private static string[] m_dependencies = new string[] { "FormType" };

		#region IDefaultResolver Members

		/// <summary>
		/// The default width is 1, boxed as an int.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// The property is shown only while the context BorderStyle equals Fixed3D. Any other
		/// border style, including an unset one, hides it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.BorderStyle, Common.Properties.BorderStyle.Fixed3D) != 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// Run-time changes are allowed only when FormType is not the text form type.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			//El pattern no es dinámico, por lo tanto no aplica Apply que actualiza en tiempo de ejecución.
			if (TypedCompare(propertyBag, Properties.FORMWND.FormType, Common.Properties.FormType.FormTypeText) != 0)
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
