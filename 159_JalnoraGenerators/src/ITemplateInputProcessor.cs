/*
 * Turns a template input object into a dictionary of named parameters.
 */
using System.Collections.Generic;
using Jalnora.Generators.Definitions;

namespace Jalnora.Generators
{
    public interface ITemplateInputProcessor
    {
        Dictionary<string, object> GetParameters(object input);
    }
}
