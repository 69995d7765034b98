/*
 * Generates output for an input, optionally paired with a main object, into a directory using a
 * chosen encoding.
 */
using System.Text;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Generators
{
    public interface IGenerator
    {
        void Generate(object main, object input, string outputDirectory);
        void Generate(object input, string outputDirectory);
        Encoding TextEncoding { get; set; }
    }
}
