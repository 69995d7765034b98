/*
 * Creates model parts by asking the global package manager for the descriptor registered under a
 * part-type Guid and letting that descriptor build the instance for the given model.
 */
using System;

using Jalnora.Architecture.Common.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Layers.BL.Factories
{
    public class KBModelPartFactory : IKBModelPartFactory
    {
        #region IKBModelPartFactory Members

        public KBModelPart Create(KBModel kbObject, Guid partType)
        {
            if (PackageManager.Manager != null)
            {
                KBModelPartDescriptor modelPartDescriptor = PackageManager.Manager.GetKBModelPartDescriptor(partType);
                if (modelPartDescriptor != null)
                    return modelPartDescriptor.CreateInstance(kbObject);
                // An unknown part type is logged, not thrown, so callers get null and must check
                // for it.
                ExceptionManager.LogException(new GxException(Messages.FormatModelPartDescriptorNotFound(partType)));
            }
            return null;
        }

        #endregion
    }
}
