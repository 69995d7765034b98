/*
 * Maps UDM model records to storage through the static GXIOUdmModelWrapper and provides a lazy
 * iterator over the models of a KB string. Unlike the entity mapper, it takes new ids from a
 * counter held in memory rather than from the wrapper.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Layers.Data.CTree.Providers;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.PersistenceCommon;
using Jalnora.Udm.Framework;
using GXIOWrapper;

namespace Jalnora.Udm.Layers.Data.CTree.Mappers
{
	public  class UdmModelMapper : MarshalByRefObject 
	{
		internal static CTreeMappers Mappers
		{ 
			get { return UdmModelMapper.m_mappers; }
		}

		internal static CTreeProviders Providers
		{ 
			get { return UdmModelMapper.m_providers; }
		}


		static CTreeMappers m_mappers = new CTreeMappers();
		static CTreeProviders m_providers = new CTreeProviders();

		/// <summary>
		/// Shared by all instances. Only GetNextId changes it, so it starts again at zero each time
		/// the type loads.
		/// </summary>
		static int m_AutonumberId = 0;

		public UdmModelMapper()
		{
		}

		internal static int GetNextId ()
		{
			// The pre-increment makes the first call return 1, then 2, 3 and so on. Past
			// int.MaxValue it wraps to int.MinValue under default unchecked arithmetic.
			return ++UdmModelMapper.m_AutonumberId;
		}
		public UdmModelData Insert(UdmModelData data)
		{
			GXIOUdmModelWrapper.Insert(data);
			return data;
		}

		public void Delete(UdmModelData data)
		{
			GXIOUdmModelWrapper.Delete(data);
		}

		public void Update(UdmModelData data)
		{
			GXIOUdmModelWrapper.Update(data);
		}

		public bool Validate(UdmModelData data) 
		{
			return this.Validate(data, new OutputMessages());
		}
		public bool Validate(UdmModelData data, OutputMessages output)
		{
			return true;
		}

		public UdmModelData Get(UdmModelKey key)
		{
			return GXIOUdmModelWrapper.Get(key);
		}

		public IEnumerable<UdmModelData> GetByKB(string kB)
		{
			GXIOUdmModelWrapper.GXIOUdmModelWrapperPosition __pos;
			UdmModelData __item=null;

			__item = GXIOUdmModelWrapper.OnReadFirst( kB);
			while (__item != null)
			{
 				__pos=GXIOUdmModelWrapper.SavePosition(__item);
				yield return __item;
				GXIOUdmModelWrapper.RestorePosition(__pos);
 				__item = GXIOUdmModelWrapper.OnReadNext( kB);
			}
		}

	}
}
