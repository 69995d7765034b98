/*
 * Tells whether a merge conflict concerns an object part, a property, a string or something else.
 */
namespace Jalnora.Architecture.Common.Events.Merge
{
    public enum ConflictContext
    {
        Other,
        KBObjectPart,
        Property,
        String
    }
}
