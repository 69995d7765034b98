/*
 * Predicate that decides, from a generator name and model data, whether the generator applies.
 */
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Generators
{
    public delegate bool FilterGenerator(string genName, IModelData modelData);

}
