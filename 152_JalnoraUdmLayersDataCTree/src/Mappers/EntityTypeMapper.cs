/*
 * Maps entity type records to ISAM storage by handing each operation to GXIOEntityTypeWrapper.
 * Writes and lookups forward directly, and validation always succeeds. GetByKB streams a knowledge
 * base's records lazily and protects the wrapper's read position across each yield.
 */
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
    public class EntityTypeMapper : MarshalByRefObject
    {
        #region Proxy

        /// <summary>
        /// Static, so every EntityTypeMapper shares one CTreeMappers and one CTreeProviders.
        /// </summary>
        private static CTreeMappers m_mappers = new CTreeMappers();
        internal static CTreeMappers Mappers
        {
            get { return EntityTypeMapper.m_mappers; }
        }

        private static CTreeProviders m_providers = new CTreeProviders();
        internal static CTreeProviders Providers
        {
            get { return EntityTypeMapper.m_providers; }
        }

        private static int m_AutonumberId = 0;
        /// <summary>
        /// The counter lives for the process and starts at 0, so the first call returns 1 and the
        /// second returns 2.
        /// </summary>
        internal static int GetNextId()
        {
            ++EntityTypeMapper.m_AutonumberId;
            return EntityTypeMapper.m_AutonumberId;
        }
        #endregion

        #region Operations

        /// <summary>
        /// Returns the same object that was passed in, after the wrapper has written it.
        /// </summary>
        public EntityTypeData Insert(EntityTypeData data)
        {
            GXIOEntityTypeWrapper.Insert(data);

            return data;
        }

        /// <summary>
        /// Delete an EntityTypeData.
        /// </summary>
        /// <param name="data">EntityTypeData to delete.
        /// </param>
        public void Delete(EntityTypeData data)
        {
             GXIOEntityTypeWrapper.Delete(data);
        }

        /// <summary>
        /// Update an EntityTypeData.
        /// </summary>
        /// <param name="data">EntityTypeData to update.
        /// </param>
        public void Update(EntityTypeData data)
        {
                 GXIOEntityTypeWrapper.Update(data);
        }

        /// <summary>
        /// Builds a throwaway OutputMessages, so any messages are discarded and only the flag is
        /// returned.
        /// </summary>
        public bool Validate(EntityTypeData data)
        {
            OutputMessages messages = new OutputMessages();
            return Validate(data, messages);
        }


        /// <summary>
        /// Validate an EntityTypeData.
        /// </summary>
        /// <param name="data">EntityTypeData to validate.
        /// </param>
        /// <param name="output">OutputMessages to save validation messages.
        /// </param>
        /// <returns>Value that indicates if the EntityTypeData is in a valid state to be saved.</returns>
        public bool Validate(EntityTypeData data, OutputMessages output)
        {
            // No checks are made; every input, including null, is reported valid.
            return true;
        }

        public EntityTypeData Get(EntityTypeKey key)
        {
           return  GXIOEntityTypeWrapper.Get(key);
        }

        /// <summary>
        /// Lazy iterator: nothing is read until enumeration starts, and each MoveNext reads one
        /// more record for the given knowledge base.
        /// </summary>
        public IEnumerable<EntityTypeData> GetByKB(string kB)
        {
            GXIOEntityTypeWrapper.GXIOEntityTypeWrapperPosition position;
            EntityTypeData entityType = GXIOEntityTypeWrapper.OnReadFirst(kB);
            while(entityType != null)
            {
                // The caller's code runs at the yield and may move the shared wrapper cursor.
                // Restoring the saved position afterwards lets OnReadNext continue from this
                // record.
                position = GXIOEntityTypeWrapper.SavePosition(entityType);
                yield return entityType;
                GXIOEntityTypeWrapper.RestorePosition(position);
                entityType = GXIOEntityTypeWrapper.OnReadNext(kB);
            }
        }


        #endregion
    }
}
