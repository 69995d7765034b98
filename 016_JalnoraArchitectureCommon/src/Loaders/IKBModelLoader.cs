/*
 * Declares a loader that returns the part collection of a given model.
 */
namespace Jalnora.Architecture.Common.Loaders
{
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Collections;

public interface IKBModelLoader
{
    KBModelPartCollection GetParts(KBModel kbModel);
}
}
