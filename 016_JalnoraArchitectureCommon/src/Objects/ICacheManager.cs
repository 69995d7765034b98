/*
 * Creates a cache and returns an IDisposable to be disposed when the cache is no longer needed.
 */
namespace Jalnora.Architecture.Common.Objects
{
using System;
using Jalnora.Common.Framework.Managers;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Cache;

public interface ICacheManager
{
    IDisposable CreateCache();
}
}
