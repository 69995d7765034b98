using System.Drawing.Design;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects.Commons;
using CaldaTro.Common.Objects.Properties;
using CaldaTro.Common.Objects.DynamicTypes;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Key resolver.
	/// </summary>
	internal sealed class SDTKeyResolver : SDTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// The IReadOnlyResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is read-only.</returns>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Always read-only and hidden: the key is never set from the grid.
			return true;
		}

		/// <summary>
		/// The IVisibleResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is visible.</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// The IResolver method used to get the dependency list.
		/// </summary>
		/// <value>A string[] array with the dependencies.</value>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
