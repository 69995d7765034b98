/*
 * Limits PROP_OBJ_CTRL_PGMDESC on HTMLCONTHOLDER to one UserMode case: IsApplicable returns true
 * only when TypedCompareFromContext returns 0 for UserMode against 0, whereas the ControlName
 * resolver compares against 1. GetDependencies returns null, so this class names no dependencies
 * of its own.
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
	internal sealed class HTMLCONTHOLDERPROP_OBJ_CTRL_PGMDESCResolver : HTMLCONTHOLDERResourceResolverBase, IApplyResolver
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
