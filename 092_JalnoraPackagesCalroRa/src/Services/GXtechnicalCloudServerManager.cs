/*
 * Supplies the cloud servers for a model's generator, fetching them through a web service helper
 * and caching the wrapped results per generator id. The cache is created lazily on the first call
 * and kept for the life of this manager.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using static Jalnora.Common.Cloud.GXtechnicalCloud;
using Jalnora.Packages.CalroRa.Helpers;

namespace Jalnora.Packages.CalroRa.Services
{
    class GXtechnicalCloudServerManager : ICloudServerManager
    {
        public GXtechnicalCloudServerManager(Guid id, string name)
        {
            Id = id;
            Name = name;
        }

        private Dictionary<int, List<CloudServer>> ServersCache { get; set; }

        //ICloudServerManager Members
        public Guid Id { get; private set; }

        public string Name { get; private set; }

        public IEnumerable<CloudServer> GetServers(KBModel model)
        {
            if (ServersCache == null)
            {
                ServersCache = new Dictionary<int, List<CloudServer>>();
            }

            // The generator number from the model's environment is the cache key, so models
            // sharing a generator share one server list.
            int generatorId = model.GetAs<CaldaTro.Common.GxModel>().Environment.Generator;

            if (!ServersCache.ContainsKey(generatorId))
            {                
                List<ServerData> serversData = new List<ServerData>();
                // A failed fetch or an empty result returns null and caches nothing, so the next
                // call tries again; callers must handle null.
                if (WebServicesHelper.GetCloudServersList(generatorId, serversData) && serversData.Count > 0)
                {
                    ServersCache.Add(generatorId, new List<CloudServer>());

                    foreach (ServerData serverData in serversData)
                    {
                        ServersCache[generatorId].Add(new GXtechnicalCloudServer(serverData));
                    }                    
                }
                else
                {
                    return null;
                }
            }

            // Returns the cached list itself, not a copy.
            return ServersCache[generatorId];
        }
    }
}
