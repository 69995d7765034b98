using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad BackColor del formulario
	/// </summary>
	/// <remarks>
	/// El color de fondo del formulario se aplica al fondo de la ventana del mismo.
	/// </remarks>
	internal sealed class FORMWNDBackColorResolver : FORMWNDResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Any change to AttID or FormType makes this property be worked out again. IsApplicable
		/// reads FormType.
		/// </summary>
		private static string[] m_dependencies = new string[] { Properties.FORMWND.AttID, Properties.FORMWND.FormType };

		#region IDefaultResolver Members

		/// <summary>
		/// The default is the system colour "Control", resolved by name through ColorConverter, so
		/// it follows the operating system theme.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			//El control muestra el color predeterminado del SO
			value = new ColorConverter().ConvertFromInvariantString("Control");
			// Returning true means a default is always supplied, whatever the property bag holds.
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// The colour is hidden for image and video attributes, for abstract layout controls in
		/// protected mode, and for SDT and compound SDT attributes. It is visible in every other
		/// case.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.Image) == 0
				|| TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.Video) == 0)
				return false;
			// Both conditions must hold. An abstract layout control outside protected mode still
			// shows the colour.
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.IsAbstractLayoutControl, true) == 0 &&
				TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.UserMode, Common.Properties.WebMode.PROTECTED) == 0)
			{
				return false;
			}
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.SDT) == 0)
				return false;
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.AttType, Common.Properties.AttributeType.CompoundSDT) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// The colour can change at run time only on forms that are not text forms.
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
