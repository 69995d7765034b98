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
	/// Formula resolver.
	/// </summary>
	internal sealed class SDTITEMFormulaResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IApplyResolver
	{
		/// <summary>
		/// Read-only for subtypes; applies only to the ATT object type.
		/// </summary>
		private static string[] m_dependencies = new string[] {"OBJ_TYPE", "IS_SUBTYPE" };

		/// <summary>
		/// The IReadOnlyResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is read-only.</returns>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// A subtype cannot edit its formula.
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0) { return true; }
			return false;
		}

		/// <summary>
		/// The IApplyResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property applies.</returns>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// For every other object type the property does not apply.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0)
			{
				return true;
			}
			return false;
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
