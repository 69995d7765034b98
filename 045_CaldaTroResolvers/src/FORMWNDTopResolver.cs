using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Proporciona la definición de la propiedad Top del formulario.
	/// </summary>
	/// <remarks>
	/// Coordenada Top del formulario.
	/// </remarks>
	internal sealed class FORMWNDTopResolver : FORMWNDResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// The default top coordinate is 10, the same as the default Left.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// The coordinate is hidden only in protected user mode.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, Properties.FORMWND.Context.UserMode, Common.Properties.WebMode.PROTECTED) == 0)
				return false;
			return true;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Null means this property lists no dependencies, so the default is fixed.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
