/*
 * Source of items for generation: selections by list command and context, the main items among
 * them, sub-selections relative to one main object, and a model name.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Commands;

namespace Jalnora.Generators
{
    public interface IModelData
    {
        IEnumerable<object> Select(IObjectListCommand query, IDictionary<string, object> context);
        IEnumerable<object> SelectMains(IObjectListCommand query, IDictionary<string, object> context);
        IEnumerable<object> Select(object main, object query, IDictionary<string, object> context);
        string Name { get; }
    }
}
