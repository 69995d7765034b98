using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad Fill del formulario.
	/// </summary>
	/// <remarks>
	/// La propiedad determina si el color del fondo del formulario se muestra usando formas especiales.
	/// </remarks>
	internal sealed class FORMWNDFillResolver : FORMWNDResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Any change to AttID or FormType makes this property be worked out again.
		/// </summary>
		private static string[] m_dependencies = new string[] { Properties.FORMWND.AttID, Properties.FORMWND.FormType };

		#region IDefaultResolver Members

		/// <summary>
		/// By default the background is filled.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			//El control muestra el color de relleno
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// Unlike the colour properties, there is no abstract-layout or protected-mode check here.
		/// Only the attribute type is tested.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.Image) == 0
				|| TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.Video) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.SDT) == 0)
				return false;
			return TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.CompoundSDT) != 0;

		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// Both conditions are needed: protected user mode, and a form type other than text. Every
		/// other combination returns false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			//El pattern no es dinámico, por lo tanto no aplica Apply que actualiza en tiempo de ejecución.
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.UserMode, Common.Properties.WebMode.PROTECTED) == 0
			 && TypedCompare(propertyBag, Properties.FORMWND.FormType, Common.Properties.FormType.FormTypeText) != 0)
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
