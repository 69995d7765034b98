/*
 * Checks that the build server's settings and the queue client's settings survive a restart. Both
 * singletons start with no saved file, are filled in and saved, then are dropped and loaded again
 * from disk. The test deletes the configuration files next to the assembly and clears each
 * singleton's private static instance through reflection, so the next Instance access reads from
 * disk. Membership in the shared collection keeps it from running alongside other tests that touch
 * the same files.
 */
using System.IO;
using System.Reflection;
using BuildServer;
using QClient;
using Xunit;

namespace Jalnora.Tests
{
    [Collection("Build agent settings")]
    public class BuildServerTests
    {
        /// <summary>
        /// Sets a private static field to null by its name; if the field is renamed, GetField
        /// returns null and the call throws.
        /// </summary>
        static void Forget<T>(string field)
        {
            typeof(T).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        [Fact]
        public void SettingsAreSavedAndReadBackOnTheNextStart()
        {
            string root = Path.GetDirectoryName(typeof(BuildServerConfig).Assembly.Location);
            File.Delete(Path.Combine(root, "BuildServerConfiguration.xml"));
            File.Delete(Path.Combine(root, "QueueClientConfiguration.xml"));
            Forget<BuildServerConfig>("m_instance");
            Forget<ClientConfiguration>("m_instance");
            // With both files deleted and the cached instance gone, the first load reports the
            // configuration as missing.
            Assert.True(BuildServerConfig.Instance.MissingConfig);

            ClientConfiguration.Instance.Uri = "http://127.0.0.1:8099/queue";
            ClientConfiguration.Instance.SaveConfig();
            BuildServerConfig.Instance.WorkingDirectory = "/tmp/bswork";
            BuildServerConfig.Instance.DBServerAddress = "127.0.0.1";
            BuildServerConfig.Instance.ServerId = "S1";
            BuildServerConfig.Instance.ForceCredentials = true;
            BuildServerConfig.Instance.DBUser = "builder";
            BuildServerConfig.Instance.SaveConfig();

            Forget<BuildServerConfig>("m_instance");
            Forget<ClientConfiguration>("m_instance");
            Assert.False(BuildServerConfig.Instance.MissingConfig);
            Assert.False(ClientConfiguration.Instance.MissingConfig);
            // The expected values end in a separator that the test never set, so saving or loading
            // adds one.
            Assert.Equal("http://127.0.0.1:8099/queue/", ClientConfiguration.Instance.Uri);
            Assert.Equal(@"/tmp/bswork\", BuildServerConfig.Instance.WorkingDirectory);
            Assert.Equal("127.0.0.1", BuildServerConfig.Instance.DBServerAddress);
            Assert.Equal("S1", BuildServerConfig.Instance.ServerId);
            Assert.True(BuildServerConfig.Instance.ForceCredentials);
            Assert.Equal("builder", BuildServerConfig.Instance.DBUser);
        }
    }
}
