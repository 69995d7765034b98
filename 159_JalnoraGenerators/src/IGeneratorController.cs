/*
 * Exposes the model that selects items, takes the template base path and relative output path, and
 * generates one strategy definition for one item.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Generators.Definitions;

namespace Jalnora.Generators
{
    public interface IGeneratorController
    {
        IModelData Model { get; }
        void SetBasePath(string path);
        void SetRelativeOutput(string path);
        GeneratorEngine Site { get; set; }
        void Generate(GeneratorSpecificationStrategy genStrategy, object item, IDictionary<string, object> context);
    }
}
