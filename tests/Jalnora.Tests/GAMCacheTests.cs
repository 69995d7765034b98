/*
 * Exercises the static GAMCache: named caches kept apart, removal by key pattern and first-in
 * first-out eviction. The cache state is static and shared, so each test uses its own cache names.
 */
using Jalnora.Security.API.Cache;
using Xunit;

namespace Jalnora.Tests
{
    public class GAMCacheTests
    {
        [Fact]
        public void NamedCachesAreKeptApart()
        {
            GAMCache.addCache("sessions", "user:1", "alice");
            GAMCache.addCache("roles", "user:1", "admin");
            GAMCache.addCache("sessions", "user:12", "bob");

            Assert.Equal("alice", GAMCache.getCached("sessions", "user:1"));
            Assert.Equal("admin", GAMCache.getCached("roles", "user:1"));

            GAMCache.removeCachePattern("sessions", "user:1");
            // Removing the pattern user:1 also drops user:12, which the pattern matches, while the
            // roles cache keeps its entry.
            Assert.Equal(string.Empty, GAMCache.getCached("sessions", "user:12"));
            Assert.Equal("admin", GAMCache.getCached("roles", "user:1"));
        }

        [Fact]
        public void TheOldestItemLeavesFirstAndTheLimitStaysAtLeastAHundred()
        {
            GAMCache.setmaxitems("fifo", 50);
            for (int i = 0; i <= 100; i++)
                GAMCache.addCache("fifo", "k" + i, "v" + i);

            // The limit of 50 is raised to 100, so the 101 inserts k0 to k100 evict only the
            // oldest key, k0.
            Assert.Equal(string.Empty, GAMCache.getCached("fifo", "k0"));
            Assert.Equal("v1", GAMCache.getCached("fifo", "k1"));
            Assert.Equal("v100", GAMCache.getCached("fifo", "k100"));
        }
    }
}
