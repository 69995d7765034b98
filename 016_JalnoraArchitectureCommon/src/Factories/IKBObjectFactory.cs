/*
 * Declares a factory that builds, within a model, an object of a given class Guid.
 */
namespace Jalnora.Architecture.Common.Factories
{
using System;
using Jalnora.Architecture.Common.Objects;

public interface IKBObjectFactory
{
    KBObject Create(KBModel model, Guid objclass);
}
}
