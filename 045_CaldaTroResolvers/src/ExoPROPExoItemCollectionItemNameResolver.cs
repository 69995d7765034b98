/*
 * Shows the collection item name only while ExoItemIsCollection is set. It is hidden just when
 * that property compares equal to false; any other comparison result keeps it visible. It lists
 * ExoItemIsCollection as its one dependency.
 */
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Text;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Patterns;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Framework.Context;
using CaldaTro.Common.Parts.ExternalObject.FunctionsAndProcedures;
using CaldaTro.Common.Parts.ExternalObject.Standard;
using CaldaTro.Common.Parts.ExternalObject;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Data;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOPROPExoItemCollectionItemNameResolver : EXOPROPResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ExoItemIsCollection", false) == 0) return false;

			return true;
		}

		private static string[] m_dependencies = new string[] { "ExoItemIsCollection" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
