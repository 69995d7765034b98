/*
 * A position that names an object by its EntityKey and one of its parts by Guid.
 */
namespace Jalnora.Architecture.Common.Location
{
using System;

using Jalnora.Architecture.Common.Objects;

using Jalnora.Common.Location;
using Jalnora.Udm.Framework;

public interface IKBObjectPosition : IPosition
{
    EntityKey Object { get; }
    Guid Part { get; }
}
}
