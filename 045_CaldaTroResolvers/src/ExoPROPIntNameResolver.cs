/*
 * Inherits resource manager support and adds only a null dependency list, so the internal name
 * property gets no default, visibility or value rule from here.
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
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.ExternalObject;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOPROPIntNameResolver : EXOPROPResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
