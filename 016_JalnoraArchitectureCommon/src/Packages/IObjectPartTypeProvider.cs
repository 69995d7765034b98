/*
 * Creates a KBObjectPart of a given part type Guid for an owning KBObject and lists the part
 * descriptors. IObjectPartTypeProvider2 extends it with a name, description and icon per part.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IObjectPartTypeProvider
	{
        KBObjectPart Create(KBObject kbObject, Guid partType);

		IEnumerable<KBObjectPartDescriptor> GetKBObjectPartDescriptors();
    }
}
