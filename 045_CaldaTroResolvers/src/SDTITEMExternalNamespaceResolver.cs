using System;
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
	/// ExternalNamespace resolver.
	/// </summary>
	internal sealed class SDTITEMExternalNamespaceResolver : SDTITEMResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] {"ATTCUSTOMTYPE", "OBJ_TYPE", "Type", "AttCollection" };

		/// <summary>
		/// The IVisibleResolver resolver method.
		/// </summary>
		/// <param name="propertyBag">The property bag.</param>
		/// <returns>True if the property is visible.</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Same rule as the exposed name; keep the two code lists equal so name and namespace
			// show together.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0 ||
				(Compare(propertyBag, "Type", "4") != 0 && 
				Compare(propertyBag, "Type", "5") != 0 && 
				Compare(propertyBag, "Type", "13") != 0 && 
				Compare(propertyBag, "Type", "8") != 0 && 
				Compare(propertyBag, "Type", "6") != 0 && 
				Compare(propertyBag, "Type", "12") != 0 && 
				Compare(propertyBag, "Type", "14") != 0 && 
				Compare(propertyBag, "Type", "7") != 0 && 
				Compare(propertyBag, "Type", "15") != 0 && 
				Compare(propertyBag, "Type", "254") != 0) || 
				TypedCompare(propertyBag, "AttCollection", false) == 0)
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
