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
	/// ContextualTitle resolver.
	/// </summary>
	internal sealed class SDTITEMContextualTitleResolver : SDTITEMResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Hidden for VAR, DOM and SDT object types; shown for all others.
		/// </summary>
		private static string[] m_dependencies = new string[] {"OBJ_TYPE" };

		/// <summary>
		/// The IVisibleResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is visible.</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The IResolver method used to get the dependency list.
		/// </summary>
		/// <value>A string[] array with the dependencies.</value>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
