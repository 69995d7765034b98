using System;
using System.Collections.Generic;

using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Layers.Data.CTree.Providers;

using Jalnora.Common.Diagnostics;
using Jalnora.Common;

using GXIOWrapper;

namespace Jalnora.Udm.Layers.Data.CTree.Mappers
{
    /// <summary>
    /// Thin pass-through to GXIOEntityVersionWrapper; MarshalByRefObject lets it be used through a
    /// remoting proxy.
    /// </summary>
    public class EntityVersionMapper : MarshalByRefObject
    {
        #region Proxy

        private static CTreeMappers m_mappers = new CTreeMappers();
        internal static CTreeMappers Mappers
        {
            get { return EntityVersionMapper.m_mappers; }
        }

        private static CTreeProviders m_providers = new CTreeProviders();
        internal static CTreeProviders Providers
        {
            get { return EntityVersionMapper.m_providers; }
        }

        private static int m_AutonumberId = 0;
        /// <summary>
        /// Process-wide counter separate from the other mappers' counters, starting at 1 on first
        /// call and reset when the process restarts; the increment is not synchronized.
        /// </summary>
        internal static int GetNextId()
        {
            ++EntityVersionMapper.m_AutonumberId;
            return EntityVersionMapper.m_AutonumberId;
        }
        #endregion

        #region Operations

        public EntityVersionData Insert(EntityVersionData data)
        {
            GXIOEntityVersionWrapper.Insert(data);

            return data;
        }

        /// <summary>
        /// Delete an EntityVersionData.
        /// </summary>
        /// <param name="data">EntityVersionData to delete.
        /// </param>
        public void Delete(EntityVersionData data)
        {
            GXIOEntityVersionWrapper.Delete(data);
        }

        /// <summary>
        /// Removes every entity version belonging to the given entity in one wrapper call.
        /// </summary>
        public void DeleteByUdmEntity(UdmEntityKey udmEntity)
        {
            GXIOEntityVersionWrapper.DeleteByUdmEntity(udmEntity);
        }


        /// <summary>
        /// Update an EntityVersionData.
        /// </summary>
        /// <param name="data">EntityVersionData to update.
        /// </param>
        public void Update(EntityVersionData data)
        {
            GXIOEntityVersionWrapper.Update(data);
        }

        /// <summary>
        /// Messages collected here are discarded; only the boolean is returned.
        /// </summary>
        public bool Validate(EntityVersionData data)
        {
            OutputMessages messages = new OutputMessages();
            return Validate(data, messages);
        }


        /// <summary>
        /// Validate an EntityVersionData.
        /// </summary>
        /// <param name="data">EntityVersionData to validate.
        /// </param>
        /// <param name="output">OutputMessages to save validation messages.
        /// </param>
        /// <returns>Value that indicates if the EntityVersionData is in a valid state to be saved.</returns>
        public bool Validate(EntityVersionData data, OutputMessages output)
        {
            return true;
        }

        /// <summary>
        /// Gets an existen EntityVersionData by its primary key.
        /// </summary>
        /// <param name="key">Data key.</param>
        /// <returns>EntityVersionData with the specified primary key. null when no entity version exists.</returns>
        public EntityVersionData Get(EntityVersionKey key)
        {

            EntityVersionData evd = GXIOEntityVersionWrapper.Get(key);
            
            return evd;
        }

        /// <summary>
        /// Lazy iterator; enumeration ends at the first null read, so an empty store yields
        /// nothing.
        /// </summary>
        public IEnumerable<EntityVersionData> GetByKB(string kB)
        {
            GXIOEntityVersionWrapper.GXIOEntityVersionWrapperPosition position;
            EntityVersionData ev = GXIOEntityVersionWrapper.OnReadFirstKB(kB);
            while(ev != null)
            {
                // The cursor is saved before yielding and restored afterwards because the consumer
                // may move it with other reads on the same table.
                position = GXIOEntityVersionWrapper.SavePosition(ev);
                yield return ev;
                GXIOEntityVersionWrapper.RestorePosition(position);
                ev = GXIOEntityVersionWrapper.OnReadNextKB(kB);
            }
           
        }

        #endregion
    }
}
