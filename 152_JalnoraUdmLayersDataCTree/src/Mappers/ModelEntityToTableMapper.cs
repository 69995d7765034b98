/*
 * Handles model-entity-to-table records by passing calls to the static
 * GXIOWrapper.GXIOModelEntityToTableWrapper. The calls cover single-record insert, update, delete
 * and key lookup, bulk delete by model or by model and entity, copying one model's records to
 * another, and three lazy filtered enumerations. Each enumeration pairs a first-read and a
 * next-read call on the wrapper. It saves the wrapper's position before yielding an item and
 * restores it before reading on, so the scan resumes where it stopped even if the caller used the
 * wrapper in between. Deriving from MarshalByRefObject lets instances be reached across
 * application domains by proxy.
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
	public class ModelEntityToTableMapper : MarshalByRefObject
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
		/// Returns the same object that was passed in, once the wrapper has inserted it.
		/// </summary>
		public Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData Insert(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData data)
		{
			GXIOWrapper.GXIOModelEntityToTableWrapper.Insert(data);
			return data;
		}
		
		public void Delete(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData data)
		{
			GXIOWrapper.GXIOModelEntityToTableWrapper.Delete(data);
		}
		
		/// <summary>
		/// Removes records by model key alone in one wrapper call, unlike Delete, which takes a
		/// whole record.
		/// </summary>
		public void DeleteByUdmModel(Jalnora.Udm.Architecture.Common.Keys.UdmModelKey udmModel)
		{
			GXIOWrapper.GXIOModelEntityToTableWrapper.DeleteByUdmModel(udmModel);
		}
		
		/// <summary>
		/// Passes srcUdmModel and destUdmModel to the wrapper in that order, so callers must not
		/// swap them.
		/// </summary>
		public void CopyByUdmModel(Jalnora.Udm.Architecture.Common.Keys.UdmModelKey srcUdmModel, Jalnora.Udm.Architecture.Common.Keys.UdmModelKey destUdmModel)
		{
			GXIOWrapper.GXIOModelEntityToTableWrapper.CopyByUdmModel(srcUdmModel, destUdmModel);
		}
		
		/// <summary>
		/// Narrower than DeleteByUdmModel: both the model key and the entity key go to the wrapper.
		/// </summary>
		public void DeleteByUdmModel_UdmEntity(Jalnora.Udm.Architecture.Common.Keys.UdmModelKey udmModel, Jalnora.Udm.Architecture.Common.Keys.UdmEntityKey udmEntity)
		{
			GXIOWrapper.GXIOModelEntityToTableWrapper.DeleteByUdmModel_UdmEntity(udmModel, udmEntity);
		}
		
		public void Update(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData data)
		{
			GXIOWrapper.GXIOModelEntityToTableWrapper.Update(data);
		}
		
		public bool Validate(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData data)
		{
			Jalnora.Common.Diagnostics.OutputMessages output = new OutputMessages();
			return Validate(data, output);
		}
		
		public bool Validate(Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData data, OutputMessages output)
		{
			return true;
		}
		
		public Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData Get(Jalnora.Udm.Architecture.Common.Keys.ModelEntityToTableKey key)
		{
			return GXIOWrapper.GXIOModelEntityToTableWrapper.Get(key);
		}
		
		/// <summary>
		/// Nothing is read until enumeration starts. A null from OnReadFirst gives an empty
		/// sequence, and the loop ends at the first null from OnReadNext, which uses the same model
		/// and entity keys.
		/// </summary>
		public System.Collections.Generic.IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData> GetByUdmModelUdmEntity(Jalnora.Udm.Architecture.Common.Keys.UdmModelKey udmModel, Jalnora.Udm.Architecture.Common.Keys.UdmEntityKey udmEntity)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData dataRet = GXIOWrapper.GXIOModelEntityToTableWrapper.OnReadFirst(udmModel, udmEntity);
			while (dataRet != null)
			{
				Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData dataSav = dataRet;
				GXIOWrapper.GXIOModelEntityToTableWrapper.GXIOModelEntityToTableWrapperPosition wrapperPosition = GXIOWrapper.GXIOModelEntityToTableWrapper.SavePosition(dataRet);
				yield return dataSav;
				// Restoring the position saved before the yield keeps the scan in place even if
				// the caller moved the wrapper while handling the item.
				GXIOWrapper.GXIOModelEntityToTableWrapper.RestorePosition(wrapperPosition);
				dataRet = GXIOWrapper.GXIOModelEntityToTableWrapper.OnReadNext(udmModel, udmEntity);
			}
		}
		
		/// <summary>
		/// Filters by udmModel, tableId and tablePK, passing the same three arguments to both the
		/// first read and each next read.
		/// </summary>
		public System.Collections.Generic.IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData> GetByUdmModel_TableId_TablePK(Jalnora.Udm.Architecture.Common.Keys.UdmModelKey udmModel, int tableId, string tablePK)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData dataRet = GXIOWrapper.GXIOModelEntityToTableWrapper.OnReadFirstUdmModel_TableId_TablePK(udmModel, tableId, tablePK);
			while (dataRet != null)
			{
				Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData dataSav = dataRet;
				GXIOWrapper.GXIOModelEntityToTableWrapper.GXIOModelEntityToTableWrapperPosition wrapperPosition = GXIOWrapper.GXIOModelEntityToTableWrapper.SavePosition(dataRet);
				yield return dataSav;
				GXIOWrapper.GXIOModelEntityToTableWrapper.RestorePosition(wrapperPosition);
				dataRet = GXIOWrapper.GXIOModelEntityToTableWrapper.OnReadNextUdmModel_TableId_TablePK(udmModel, tableId, tablePK);
			}
		}
		
		/// <summary>
		/// Filters by the kB string alone, using the KB read pair. If the caller stops enumerating
		/// early, the remaining records are never read.
		/// </summary>
		public System.Collections.Generic.IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData> GetByKB(string kB)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData dataRet = GXIOWrapper.GXIOModelEntityToTableWrapper.OnReadFirstKB(kB);
			while (dataRet != null)
			{
				Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityToTableData dataSav = dataRet;
				GXIOWrapper.GXIOModelEntityToTableWrapper.GXIOModelEntityToTableWrapperPosition wrapperPosition = GXIOWrapper.GXIOModelEntityToTableWrapper.SavePosition(dataRet);
				yield return dataSav;
				GXIOWrapper.GXIOModelEntityToTableWrapper.RestorePosition(wrapperPosition);
				dataRet = GXIOWrapper.GXIOModelEntityToTableWrapper.OnReadNextKB(kB);
			}
		}
	}
}
