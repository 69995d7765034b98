/*
 * Creates a model part of a given part type Guid for a KBModel, and lists the model part
 * descriptors the provider offers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IModelPartTypeProvider
	{
		KBModelPart CreateModelPart(KBModel kbModel, Guid partType);
		IEnumerable<KBModelPartDescriptor> GetKBModelPartDescriptors();
	}
}
