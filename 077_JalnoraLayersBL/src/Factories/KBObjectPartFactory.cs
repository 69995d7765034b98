/*
 * Creates object parts the same way as model parts, but returns null without logging anything when
 * no package manager is set or the part type has no descriptor.
 */
using System;

using Jalnora.Architecture.Common.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Layers.BL.Factories
{
	public class KBObjectPartFactory : IKBObjectPartFactory
	{
		#region IKBObjectPartFactory Members

		public KBObjectPart Create(KBObject kbObject, Guid partType)
		{
			if (PackageManager.Manager != null)
            {
                KBObjectPartDescriptor objectPartDescriptor = PackageManager.Manager.GetKBObjectPartDescriptor(partType);
                if (objectPartDescriptor != null)
                    return objectPartDescriptor.CreateInstance(kbObject);
            }
			return null;
		}

		#endregion
	}
}
