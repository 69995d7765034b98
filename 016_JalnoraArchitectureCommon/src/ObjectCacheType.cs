/*
 * Lists the object caching modes, from no cache at all to always cached.
 */
namespace Jalnora.Architecture.Common
{

    public enum ObjectCacheType
    {
        NoCache,
        SingleInstance,
        Persistent,
        Full,
        Disk,
        Always
    }
}
