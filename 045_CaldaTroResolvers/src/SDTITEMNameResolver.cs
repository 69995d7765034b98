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
	internal sealed class SDTITEMNameResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IValidResolver
	{
		/// <summary>
		/// Lists the two properties read in IsReadOnly, so the state refreshes when either changes.
		/// </summary>
		private static string[] m_dependencies = new string[] {"AttEditNameProtected", "IsStandardVariable" };

		/// <summary>
		/// The IReadOnlyResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is read-only.</returns>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only if edit-name protection is on, the context's AttEditReadonly equals "-1",
			// or it is a standard variable; any one suffices.
			if (TypedCompare(propertyBag, "AttEditNameProtected", true) == 0) { return true; }
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0) { return true; }
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0) { return true; }
			return false;
		}
		/// <summary>
		/// The IValidResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <param name="value">The string attribute value to validate.</param>
		/// <returns>True if the value is valid.</returns>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null and empty names are rejected, as for the structure name.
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
			return m_dependencies;
		}
	}
}
