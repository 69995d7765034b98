using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad IdOffsetX del formulario.
	/// </summary>
	/// <remarks>
	/// La propiedad determina el desplazamiento sobre el eje X que se aplica a la primera secuencia de id de los objetos del formulario.
	/// </remarks>
	internal sealed class FORMWNDIdOffsetXResolver : FORMWNDResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		/// <summary>
		/// Any user mode other than WEB allows run-time changes. This includes a mode that is
		/// unset.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.UserMode, Common.Properties.WebMode.WEB) != 0)
				return true;
			return false;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Null means this property lists no dependencies.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
