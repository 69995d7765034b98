/*
 * Lists operation descriptors; IGxPackage.GetOperationTypeProvider returns this type.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IOperationTypeProvider
	{
		IEnumerable<KBOperationDescriptor> GetOperationDescriptors();
	}
}
