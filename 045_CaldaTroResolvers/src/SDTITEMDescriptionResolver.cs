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
	/// Description resolver.
	/// </summary>
	internal sealed class SDTITEMDescriptionResolver : SDTITEMResourceResolverBase, IReadOnlyResolver
	{
		/// <summary>
		/// AttEditReadonly comes from context and is not listed; only the listed properties trigger
		/// re-evaluation.
		/// </summary>
		private static string[] m_dependencies = new string[] {"Name", "IsStandardVariable" };

		/// <summary>
		/// The IReadOnlyResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is read-only.</returns>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Same read-only rules as Name except edit-name protection.
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0) { return true; }
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0) { return true; }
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
