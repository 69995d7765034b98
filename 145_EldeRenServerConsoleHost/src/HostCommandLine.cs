/*
 * Declares the required EldeRen server base URL option, with the alias "s", for CommandLineParser
 * to fill.
 */
using Jalnora.Common.Helpers;

namespace EldeRen.Server.ConsoleHost
{
    public class HostCommandLine : CommandLineParser
    {
        [ValueUsage("EldeRen Server URL", Optional = false, AlternateName1 = "s")]
        public string ServerUrl;

        public string GetLogo()
        {
            return base.GetLogo();
        }
    }
}
