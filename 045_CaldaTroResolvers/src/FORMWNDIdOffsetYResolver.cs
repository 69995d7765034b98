using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad IdOffsetY del formulario.
	/// </summary>
	/// <remarks>
	/// La propiedad determina el desplazamiento sobre el eje Y que se aplica a la primera secuencia de id de los objetos del formulario.
	/// </remarks>
	internal sealed class FORMWNDIdOffsetYResolver : FORMWNDResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		/// <summary>
		/// Any user mode other than WEB allows run-time changes, the same rule as IdOffsetX.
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
