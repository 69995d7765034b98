/*
 * Positions that name a property, plus a variant that also names the owning object by EntityKey.
 */
namespace Jalnora.Architecture.Common.Location
{
using Jalnora.Architecture.Common.Objects;

using Jalnora.Common.Location;
using Jalnora.Udm.Framework;

public interface IPropertyPosition : IPosition
{
    string PropertyName { get; }
}

public interface IKBObjectPropertyPosition : IPropertyPosition
{
    EntityKey ObjectKey { get; }
}
}
