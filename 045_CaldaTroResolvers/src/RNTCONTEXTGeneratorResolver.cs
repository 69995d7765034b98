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
	/// Generator resolver.
	/// </summary>
	internal sealed class RNTCONTEXTGeneratorResolver : RNTCONTEXTResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// The IDefaultResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <param name="value">The return value.</param>
		/// <returns>True if must assign the returned value to the property.</returns>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A string, not a number, because the property type is a custom type whose stored
			// value is text; it matches the loader's "-1".
			value = "-1";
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
