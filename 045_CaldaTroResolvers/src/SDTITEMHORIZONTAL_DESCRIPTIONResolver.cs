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
	/// HORIZONTAL_DESCRIPTION resolver.
	/// </summary>
	internal sealed class SDTITEMHORIZONTAL_DESCRIPTIONResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// Lists every property the visibility and read-only rules read, plus Description.
		/// </summary>
		private static string[] m_dependencies = new string[] {"Description", "IS_DESIGN", "OBJ_TYPE", "OBJ_DATATYPE", "IsStandardVariable" };

		/// <summary>
		/// The IReadOnlyResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is read-only.</returns>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Editable only while IS_DESIGN is true; false locks it.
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
			// Hidden for the VAR, DOM and SDT object types, BLOB data, and standard variables; any
			// match hides it.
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
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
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
