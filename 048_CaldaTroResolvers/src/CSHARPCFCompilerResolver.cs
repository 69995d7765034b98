using static CaldaTro.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Compiler selected to be used in the generation
	/// </summary>
	internal sealed class CSHARPCFCompilerResolver:CSHARPCFResourceResolverBase
	{
		public string[] GetDependencies()
		{
			// No dependencies, so no other property change makes this one get re-evaluated.
			return null;
		}
	}
}
