/*
 * Supplies RunBaseAs with the AS_* transfer settings of the current environment. Its gxastrf.exe
 * launches therefore use generator number 6 and this environment's mode, server, credentials,
 * remember flag and timeout.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Run;
using CaldaTro.Common.Entities;
using static CaldaTro.Common.Properties.CBL;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunCBL : RunBaseAs
    {
        public RunCBL(GxEnvironment environment) : base(environment) { }

        protected override int GenNum
        {
            // This value becomes the seventh argument on the gxastrf.exe command line.
            get { return 6; }
        }

        protected override int GetTrfMode(GxEnvironment environment)
        {
            // The TransferMode_Enum value is cast to its integer code, which becomes the first
            // command-line argument.
            return (int)environment.Properties.GetPropertyValue<TransferMode_Enum>("AS_MODE");
        }
        protected override string GetServerName(GxEnvironment environment)
        {
            return environment.Properties.GetPropertyValue<string>("AS_SERVNAME");
        }

        protected override string GetUser(GxEnvironment environment)
        {
            return environment.Properties.GetPropertyValue<string>("AS_USER");
        }

        protected override string GetPassword(GxEnvironment environment)
        {
            return environment.Properties.GetPropertyValue<string>("AS_PASS");
        }

        protected override bool GetRememberPassword(GxEnvironment environment)
        {
            // Sent to the transfer tool as "1" or "0" in the fifth argument.
            return environment.Properties.GetPropertyValue<bool>("AS_REMEMPASS");
        }

        protected override int GetTimeout(GxEnvironment environment)
        {
            // Sent as the sixth argument.
            return environment.Properties.GetPropertyValue<int>("AS_TIMEOUT");
        }
    }
}
