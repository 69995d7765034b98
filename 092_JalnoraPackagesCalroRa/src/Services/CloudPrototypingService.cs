/*
 * Gathers cloud servers from registered server managers and resolves one by name to get or
 * validate its connection settings. Managers are kept by Id in a dictionary that is created on
 * first access. GetServers walks the managers and chains their servers together. GetServer
 * searches that sequence and, when no name matches, falls back to a new GXtechnicalCloudServer
 * built from the requested name.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Constants;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.EventsArgsReturnValue;
using Jalnora.Architecture.Common.Log;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Language;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
namespace Jalnora.Packages.CalroRa.Services
{
    internal class CloudPrototypingService : AbstractService, ICloudPrototypingService
    {
        private Dictionary<Guid, ICloudServerManager> m_ServerManagers;
        private Dictionary<Guid, ICloudServerManager> ServerManagers
        {
            get
            {
                if (m_ServerManagers == null)
                {
                    m_ServerManagers = new Dictionary<Guid, ICloudServerManager>();
                }
                return m_ServerManagers;
            }
        }
        public override Guid Id
        {
            get
            {
                return BLServicesGuid.SCloudPrototypingService;
            }
        }

        /// <summary>
        /// A manager whose Id is already registered is ignored, so the first registration is kept;
        /// true is returned either way.
        /// </summary>
        public bool RegisterServers(ICloudServerManager srvManager)
        {
            if (!ServerManagers.ContainsKey(srvManager.Id))
                ServerManagers.Add(srvManager.Id, srvManager);
            return true;
        }

        public bool GetConnectionString(KBModel model, string serverName, ref CloudConnectionData connection)
        {
            // The short overload is the same call with force set to false.
            return GetConnectionString(model, serverName, ref connection, false);
        }

        public bool GetConnectionString(KBModel model, string serverName, ref CloudConnectionData connection, bool force)
        {
            CloudServer server = GetServer(model, serverName);
            // Gives false when no server resolves or when the server's own GetConnectionString
            // reports failure; connection is passed on by reference to that server call.
            return (server != null && server.GetConnectionString(model, ref connection, force));
        }

        public IEnumerable<CloudServer> GetServers(KBModel model)
        {
            // Runs lazily on enumeration, so managers registered before enumeration starts are
            // included; managers that return null are skipped.
            foreach (ICloudServerManager srvManager in ServerManagers.Values)
            {
                IEnumerable<CloudServer> srvs = srvManager.GetServers(model);
                if (srvs != null)
                    foreach (CloudServer srv in srvs)
                        yield return srv;
            }
        }

        public bool ValidateConnectionString(KBModel model, string appHost, string appUrl)
        {
            CloudServer server = GetServer(model, appHost);
            return (server != null && server.ValidateSettings(model, appUrl));
        }

        private CloudServer GetServer(KBModel model, string serverName)
        {
            string key = GetServerKey(serverName);
            foreach (CloudServer srv in GetServers(model))
            {
                // Names are compared ignoring case under the invariant culture, so a request for
                // "srv1" matches a server named "SRV1"; the first match in enumeration order wins.
                if (string.Compare(serverName, srv.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                    return srv;
            }
            // Reached when no registered manager lists a server with this name.
            return new GXtechnicalCloudServer(serverName);
        }

        private String GetServerKey(string serverName)
        {
            return serverName.ToLower();
        }
    }
}
