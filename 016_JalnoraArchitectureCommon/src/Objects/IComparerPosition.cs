/*
 * A position that holds the left and right sides of a comparison as side keys.
 */
namespace Jalnora.Architecture.Common.Objects
{
using Jalnora.Common.Location;

public interface IComparerPosition : IPosition
{
    ComparerSideKey LeftSide { get; }
    ComparerSideKey RightSide { get; }
}
}
