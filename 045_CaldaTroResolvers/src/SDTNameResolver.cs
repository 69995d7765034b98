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
	/// Name resolver.
	/// </summary>
	internal sealed class SDTNameResolver : SDTResourceResolverBase, IValidResolver
	{

		/// <summary>
		/// The IValidResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <param name="value">The string attribute value to validate.</param>
		/// <returns>True if the value is valid.</returns>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null and empty names are both rejected, so a structure type always has a name.
			if (Compare(propertyBag, value, null) == 0) { return false; }
			if (TypedCompare(propertyBag, value, "") == 0) { return false; }
			return true;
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
