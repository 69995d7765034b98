/*
 * The basic resolver for IncludeInForms, which adds only a null dependency list to its base class.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TransactionAttributeIncludeInFormsResolver : TransactionAttributeResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
}
