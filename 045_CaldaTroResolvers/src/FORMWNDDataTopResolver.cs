using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad DataTop del formulario.
	/// </summary>
	/// <remarks>
	/// La propiedad determina el márgen superior del formulario en caso de que el mismos sea un formulario multiple
	/// </remarks>
	internal sealed class FORMWNDDataTopResolver : FORMWNDResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		/// <summary>
		/// Always hidden, whatever the context. The value can still be held in the property bag.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			//Nunca se muestra
			return false;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Null means no dependencies, because visibility never changes.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
