/*
 * Builds a KBObject by looking up the type's descriptor in the global PackageManager and letting
 * that descriptor create the instance for the model.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Factories;

namespace Jalnora.Layers.BL.Factories
{
	public class KBObjectFactory : IKBObjectFactory
	{
		public KBObject Create(KBModel model, Guid type)
		{
            // Without a package manager there are no descriptors to look up, so null is returned.
            if (PackageManager.Manager == null)
            {
                return null;
            }
			KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(type);

			// A type with no descriptor also yields null.
			if (descriptor != null)
				return descriptor.CreateInstance(model);

			return null;
		}
	}
}
