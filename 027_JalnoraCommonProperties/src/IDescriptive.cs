/*
 * Describes a property by its type name and description, and whether it is read-only.
 */
namespace Jalnora.Common.Properties
{
    public interface IDescriptive
    {
        string Type { get; }
        string Description { get; }
        bool IsReadOnly { get; }
    }
}
