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
	/// Class resolver.
	/// </summary>
	internal sealed class SDTITEMClassResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// The IDefaultResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <param name="value">The return value.</param>
		/// <returns>True if must assign the returned value to the property.</returns>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Class starts at 2 and stays hidden.
			value = 2;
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
