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
	/// VERTICAL_DESCRIPTION resolver.
	/// </summary>
	internal sealed class SDTITEMVERTICAL_DESCRIPTIONResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// Same set as the horizontal variant in a different order; order does not change the
		/// rules.
		/// </summary>
		private static string[] m_dependencies = new string[] {"Description", "OBJ_DATATYPE", "OBJ_TYPE", "IsStandardVariable", "IS_DESIGN" };

		/// <summary>
		/// The IReadOnlyResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is read-only.</returns>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only when IS_DESIGN is false.
			if (TypedCompare(propertyBag, "IS_DESIGN", false) == 0) { return true; }
			return false;
		}

		/// <summary>
		/// The IVisibleResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is visible.</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Unlike the horizontal variant, VAR objects still show it.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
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
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0) { return false; }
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
