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
    /// Thin pass-through to GXIOModelEntityVersionWrapper; unlike the other mappers it has no id
    /// counter.
    /// </summary>
    public class ModelEntityVersionMapper : MarshalByRefObject
    {
        #region Proxy
        private static CTreeMappers m_mappers = new CTreeMappers();
        internal static CTreeMappers Mappers
        {
            get { return ModelEntityVersionMapper.m_mappers; }
        }
        private static CTreeProviders m_providers = new CTreeProviders();
        internal static CTreeProviders Providers
        {
            get { return ModelEntityVersionMapper.m_providers; }
        }
        #endregion

        #region Operations
        public ModelEntityVersionData Insert(ModelEntityVersionData data)
        {
            GXIOModelEntityVersionWrapper.Insert(data);

            return data;
        }

        /// <summary>
        /// Delete an ModelEntityVersionData.
        /// </summary>
        /// <param name="data">ModelEntityVersionData to delete.
        /// </param>
        public void Delete(ModelEntityVersionData data)
        {
            GXIOModelEntityVersionWrapper.Delete(data);
        }

        /// <summary>
        /// Removes every model entity version belonging to the given model in one wrapper call.
        /// </summary>
        public void DeleteByUdmModel(UdmModelKey udmModel)
        {
            GXIOModelEntityVersionWrapper.DeleteByUdmModel(udmModel);
        }

        /// <summary>
        /// Copies all model entity versions of the source model so they belong to the destination
        /// model; the copying is done inside the wrapper.
        /// </summary>
        public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
        {
            GXIOModelEntityVersionWrapper.CopyByUdmModel(srcUdmModel, destUdmModel);
        }
        
        /// <summary>
        /// Update an ModelEntityVersionData.
        /// </summary>
        /// <param name="data">ModelEntityVersionData to update.
        /// </param>
        public void Update(ModelEntityVersionData data)
        {
            GXIOModelEntityVersionWrapper.Update(data);
        }

        /// <summary>
        /// Messages collected here are discarded; only the boolean is returned.
        /// </summary>
        public bool Validate(ModelEntityVersionData data)
        {
            OutputMessages messages = new OutputMessages();
            return Validate(data, messages);
        }


        /// <summary>
        /// Validate an ModelEntityVersionData.
        /// </summary>
        /// <param name="data">ModelEntityVersionData to validate.
        /// </param>
        /// <param name="output">OutputMessages to save validation messages.
        /// </param>
        /// <returns>Value that indicates if the ModelEntityVersionData is in a valid state to be saved.</returns>
        public bool Validate(ModelEntityVersionData data, OutputMessages output)
        {
            return true;
        }

        /// <summary>
        /// Gets an existen ModelEntityVersionData by its primary key.
        /// </summary>
        /// <param name="key">Data key.</param>
        /// <returns>ModelEntityVersionData with the specified primary key. null when no entity version exists.</returns>
        public ModelEntityVersionData Get(ModelEntityVersionKey key)
        {
            ModelEntityVersionData mevd = GXIOModelEntityVersionWrapper.Get(key);

            return mevd;
        }

        /// <summary>
        /// Lazy iterator; reading starts only when the first item is requested.
        /// </summary>
        public IEnumerable<ModelEntityVersionData> GetByKB(string kB)
        {
            GXIOModelEntityVersionWrapper.GXIOModelEntityVersionWrapperPosition position;
            ModelEntityVersionData mev = GXIOModelEntityVersionWrapper.OnReadFirstKB(kB);
            while(mev != null)
            {
                // The cursor is saved before yielding and restored afterwards, so the next read
                // continues from this record even if the consumer moved the cursor in between.
                position = GXIOModelEntityVersionWrapper.SavePosition(mev);
                yield return mev;
                GXIOModelEntityVersionWrapper.RestorePosition(position);
                mev = GXIOModelEntityVersionWrapper.OnReadNextKB(kB);
            }
        }

        #endregion
    }
}
