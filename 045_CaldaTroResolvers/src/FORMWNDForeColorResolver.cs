using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad ForeColor del formulario.
	/// </summary>
	/// <remarks>
	/// El color del borde del formulario se aplica al borde de la ventana del mismo.
	/// </remarks>
	internal sealed class FORMWNDForeColorResolver : FORMWNDResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Any change to AttID or FormType makes this property be worked out again.
		/// </summary>
		private static string[] m_dependencies = new string[] { Properties.FORMWND.AttID, Properties.FORMWND.FormType };

		#region IDefaultResolver Members

		/// <summary>
		/// The default is the system colour "WindowText", resolved by name, so it follows the
		/// operating system theme.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			//El control muestra el color predeterminado del SO
			value = new ColorConverter().ConvertFromInvariantString("WindowText");
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// The early exits hide the property for image and video attributes, for abstract layout
		/// controls in protected mode, and for SDT attributes.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.Image) == 0
				|| TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.Video) == 0)
				return false;
			// Both conditions must hold for this exit to hide the property.
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.IsAbstractLayoutControl, true) == 0 &&
				TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.UserMode, Common.Properties.WebMode.PROTECTED) == 0)
			{
				return false;
			}
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.SDT) == 0)
				return false;
			return TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.CompoundSDT) != 0;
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
