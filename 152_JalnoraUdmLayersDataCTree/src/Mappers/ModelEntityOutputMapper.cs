/*
 * Handles insert, update, delete, single-key lookup and filtered enumeration of model entity
 * output records by passing each call to the static GXIOWrapper.GXIOModelEntityOutputWrapper. The
 * two enumerating methods are lazy iterators over a cursor held inside that wrapper. A first read
 * starts the scan and each later step reads the next match. The cursor position is saved before
 * each item is handed out and restored before the next read. Because the class derives from
 * MarshalByRefObject, an instance can be used from another application domain through a proxy.
 */
namespace Jalnora.Udm.Layers.Data.CTree.Mappers
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Diagnostics;
	using Jalnora.Udm.Architecture.Common.DataObjects;
	using Jalnora.Udm.Architecture.Common.Keys;
	using Jalnora.Udm.Layers.Data.CTree.Providers;
	public class ModelEntityOutputMapper : MarshalByRefObject
	{
		
		static internal CTreeMappers Mappers
		{
			get
			{
				return m_mappers;
			}
		}
		
		static CTreeMappers m_mappers = new CTreeMappers();
		
		static internal CTreeProviders Providers
		{
			get
			{
				return m_providers;
			}
		}
		
		static CTreeProviders m_providers = new CTreeProviders();
		
		/// <summary>
		/// Returns the same object it was given, after the wrapper has inserted it.
		/// </summary>
		public Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData Insert(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData data)
		{
			GXIOWrapper.GXIOModelEntityOutputWrapper.Insert(data);
			return data;
		}
		
		public void Delete(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData data)
		{
			GXIOWrapper.GXIOModelEntityOutputWrapper.Delete(data);
		}
		
		public void Update(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData data)
		{
			GXIOWrapper.GXIOModelEntityOutputWrapper.Update(data);
		}
		
		public bool Validate(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData data)
		{
			Jalnora.Common.Diagnostics.OutputMessages output = new OutputMessages();
			return Validate(data, output);
		}
		
		public bool Validate(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData data, OutputMessages output)
		{
			return true;
		}
		
		public Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData Get(Jalnora.Udm.Architecture.Common.Keys.ModelEntityOutputKey key)
		{
			return GXIOWrapper.GXIOModelEntityOutputWrapper.Get(key);
		}
		
		/// <summary>
		/// Nothing is read until enumeration starts. If OnReadFirst returns null, the sequence is
		/// empty; otherwise it ends at the first null from OnReadNext.
		/// </summary>
		public System.Collections.Generic.IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData> GetByUdmModelEntityVersion(Jalnora.Udm.Architecture.Common.Keys.UdmModelKey udmModel, Jalnora.Udm.Architecture.Common.Keys.EntityVersionKey entityVersion)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData dataRet = GXIOWrapper.GXIOModelEntityOutputWrapper.OnReadFirst(udmModel, entityVersion);
			while (dataRet != null)
			{
				Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData dataSav = dataRet;
				// Records where the scan stands before control passes to the caller at the yield.
				GXIOWrapper.GXIOModelEntityOutputWrapper.GXIOModelEntityOutputWrapperPosition wrapperPosition = GXIOWrapper.GXIOModelEntityOutputWrapper.SavePosition(dataRet);
				yield return dataSav;
				// Puts back the saved position, so whatever the caller did with the wrapper while
				// holding the item does not change where OnReadNext resumes.
				GXIOWrapper.GXIOModelEntityOutputWrapper.RestorePosition(wrapperPosition);
				dataRet = GXIOWrapper.GXIOModelEntityOutputWrapper.OnReadNext(udmModel, entityVersion);
			}
		}
		
		/// <summary>
		/// Uses the same save, yield and restore loop as above, but filters only by the kB string
		/// through the KB read pair.
		/// </summary>
		public System.Collections.Generic.IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData> GetByKB(string kB)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData dataRet = GXIOWrapper.GXIOModelEntityOutputWrapper.OnReadFirstKB(kB);
			while (dataRet != null)
			{
				Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData dataSav = dataRet;
				GXIOWrapper.GXIOModelEntityOutputWrapper.GXIOModelEntityOutputWrapperPosition wrapperPosition = GXIOWrapper.GXIOModelEntityOutputWrapper.SavePosition(dataRet);
				yield return dataSav;
				GXIOWrapper.GXIOModelEntityOutputWrapper.RestorePosition(wrapperPosition);
				dataRet = GXIOWrapper.GXIOModelEntityOutputWrapper.OnReadNextKB(kB);
			}
		}
	}
}
