/*
 * Always hides the collection flag and declares no dependencies (null). The hidden value still
 * matters: EXOPROPExoItemCollectionItemNameResolver reads it to decide whether the item name is
 * shown.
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
	internal sealed class EXOPROPExoItemIsCollectionResolver : EXOPROPResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
