/*
 * Tells a deployment item that is a directory from one that is a file.
 */
namespace Jalnora.Architecture.Common.Deployment
{

    public enum ItemKind
    {
        Directory,
        File
    }
}
