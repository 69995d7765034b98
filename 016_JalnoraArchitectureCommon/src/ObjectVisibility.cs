/*
 * Marks an object as public or private; Public is zero, so it is the default value.
 */
namespace Jalnora.Architecture.Common
{

    public enum ObjectVisibility
    {
        Public = 0,
        Private = 1
    }
}
