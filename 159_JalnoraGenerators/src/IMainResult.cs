/*
 * Lets a main item report success; GeneratorInstance ANDs this flag into its result.
 */
namespace Jalnora.Generators
{
    public interface IMainResult
    {
        bool Succeeded { get; }
    }
}
