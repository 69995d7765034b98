/*
 * Maps entity property records to storage by passing each delete, get, insert and update straight
 * to the static GXIOEntityPropertyWrapper. GetByKB walks the records for one kB value with the
 * wrapper's read-first and read-next cursor. It saves the cursor position around each yielded
 * item. One CTreeMappers and one CTreeProviders instance are held statically and shared by every
 * mapper.
 */
namespace Jalnora.Udm.Layers.Data.CTree.Mappers
{
    using Jalnora.Common.Diagnostics;
    using Jalnora.Udm.Architecture.Common.DataObjects;
    using Jalnora.Udm.Architecture.Common.Keys;
    using GXIOWrapper;
    using Jalnora.Udm.Layers.Data.CTree.Providers;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain use an instance
    /// by reference.
    /// </summary>
    public class EntityPropertyMapper : MarshalByRefObject
    {
        /// <summary>
        /// Static, so created once and shared by all instances through the internal Mappers
        /// property.
        /// </summary>
        private static CTreeMappers m_mappers = new CTreeMappers();
        private static CTreeProviders m_providers = new CTreeProviders();

        public EntityPropertyMapper()
        {
        }

        public void Delete(EntityPropertyData data)
        {
            GXIOEntityPropertyWrapper.Delete(data);
        }

        public void DeleteByUdmModel(UdmModelKey udmModel)
        {
            GXIOEntityPropertyWrapper.DeleteByUdmModel(udmModel);
        }

        public void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
        {
            GXIOEntityPropertyWrapper.DeleteByUdmModel_UdmEntity(udmModel, udmEntity);
        }

        public EntityPropertyData Get(EntityPropertyKey key)
        {
            return GXIOEntityPropertyWrapper.Get(key);
        }

        /// <summary>
        /// An iterator, so no record is read until enumeration starts, and each record is read as
        /// the caller moves to it.
        /// </summary>
        public IEnumerable<EntityPropertyData> GetByKB(string kB)
        {
            EntityPropertyData entityPropertyData = GXIOEntityPropertyWrapper.OnReadFirstKB(kB);
            while (entityPropertyData != null)
            {
                // The position is saved before handing the record out, so that wrapper calls made
                // by the caller between items do not change where OnReadNextKB resumes.
                GXIOEntityPropertyWrapper.GXIOEntityPropertyWrapperPosition gXIOEntityPropertyWrapperPosition = GXIOEntityPropertyWrapper.SavePosition(entityPropertyData);
                yield return entityPropertyData;
                GXIOEntityPropertyWrapper.RestorePosition(gXIOEntityPropertyWrapperPosition);
                entityPropertyData = GXIOEntityPropertyWrapper.OnReadNextKB(kB);
            }
        }

        public EntityPropertyData Insert(EntityPropertyData data)
        {
            GXIOEntityPropertyWrapper.Insert(data);
            // Returns the same object that was passed in.
            return data;
        }

        public void Update(EntityPropertyData data)
        {
            GXIOEntityPropertyWrapper.Update(data);
        }

        public bool Validate(EntityPropertyData data)
        {
            // Uses a new OutputMessages that the caller never sees, so only the boolean result is
            // kept.
            return this.Validate(data, new OutputMessages());
        }

        public bool Validate(EntityPropertyData data, OutputMessages output)
        {
            return true;
        }

        internal static CTreeMappers Mappers
        {
            get
            {
                return m_mappers;
            }
        }

        internal static CTreeProviders Providers
        {
            get
            {
                return m_providers;
            }
        }
    }
}
