/*
 * Maps UDM entity records to storage by forwarding each operation to the static
 * GXIOUdmEntityWrapper. Beyond that, it adds a lazy iterator over the entities of a KB string and
 * an internal passthrough that gets the next id for an entity key. As in the composition mapper,
 * the iterator saves and restores the wrapper position around each yielded record.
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
	public class UdmEntityMapper : MarshalByRefObject 
	{
		internal static CTreeMappers Mappers
		{ 
			get { return UdmEntityMapper.m_mappers; }
		}

		internal static CTreeProviders Providers
		{ 
			get { return UdmEntityMapper.m_providers; }
		}


		static CTreeMappers m_mappers = new CTreeMappers();
		static CTreeProviders m_providers = new CTreeProviders();

		public UdmEntityMapper()
		{
		}

		/// <summary>
		/// Id allocation is left to the wrapper and depends on the given entity key. Because the
		/// method is internal, only this assembly can request ids through it.
		/// </summary>
		internal static int GetNextId (UdmEntityKey key)
		{
			return GXIOUdmEntityWrapper.GetNextId(key);
		}
		public UdmEntityData Insert(UdmEntityData data)
		{
			GXIOUdmEntityWrapper.Insert(data);
			return data;
		}

		public void Delete(UdmEntityData data)
		{
			GXIOUdmEntityWrapper.Delete(data);
		}

		public void Update(UdmEntityData data)
		{
			GXIOUdmEntityWrapper.Update(data);
		}

		public bool Validate(UdmEntityData data) 
		{
			return this.Validate(data, new OutputMessages());
		}
		public bool Validate(UdmEntityData data, OutputMessages output)
		{
			// Returns true for any input, and output receives no messages.
			return true;
		}

		public UdmEntityData Get(UdmEntityKey key)
		{
			return GXIOUdmEntityWrapper.Get(key);
		}

		public IEnumerable<UdmEntityData> GetByKB(string kB)
		{
			GXIOUdmEntityWrapper.GXIOUdmEntityWrapperPosition __pos;
			UdmEntityData __item=null;

			__item = GXIOUdmEntityWrapper.OnReadFirstKB( kB);
			while (__item != null)
			{
 				__pos=GXIOUdmEntityWrapper.SavePosition(__item);
				yield return __item;
				GXIOUdmEntityWrapper.RestorePosition(__pos);
 				__item = GXIOUdmEntityWrapper.OnReadNextKB( kB);
			}
		}
	}
}
