/*
 * Lets a package contribute a sequence of KBModelDescriptor instances.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IGxPackageBLModelDescriptoDefiner
	{
		IEnumerable<KBModelDescriptor> GetModelDescriptors();
	}
}
