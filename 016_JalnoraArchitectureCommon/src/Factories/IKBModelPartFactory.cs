/*
 * Declares a factory that builds a model part of a given part type Guid for a model.
 */
namespace Jalnora.Architecture.Common.Factories
{
using System;
using Jalnora.Architecture.Common.Objects;

public interface IKBModelPartFactory
{
    KBModelPart Create(KBModel kbObject, Guid parttype);
}
}
