/*
 * Makes PROP_OBJ_CTRL_PGMNAME applicable only when TypedCompareFromContext returns 0 for UserMode
 * against 0, the same test the PGMDESC resolver uses and the opposite value to ControlName's. It
 * returns null from GetDependencies, so it adds no dependencies itself.
 */
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Services;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Helpers;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using CaldaTro.Common.Exceptions;
using Jalnora.Architecture.Common.Types;
using Jalnora.Architecture.Common.Layout;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLCONTHOLDERPROP_OBJ_CTRL_PGMNAMEResolver : HTMLCONTHOLDERResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0)==0)
				return true;
			else
				return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
