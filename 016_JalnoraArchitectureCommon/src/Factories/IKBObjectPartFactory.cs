/*
 * Declares a factory that builds a part of a given part type Guid for an object.
 */
namespace Jalnora.Architecture.Common.Factories
{
using System;
using Jalnora.Architecture.Common.Objects;

public interface IKBObjectPartFactory
{
    KBObjectPart Create(KBObject kbObject, Guid parttype);
}
}
