/*
 * Maps entity-version composition records to storage through the static
 * GXIOEntityVersionCompositionWrapper. Insert, update, delete and key lookup each hand off to a
 * single wrapper call. The three GetBy methods are lazy iterators over the wrapper's
 * read-first/read-next scans. Each iterator saves the wrapper's position before yielding a record
 * and restores it when the loop resumes, so the cursor the scan depends on is kept while the
 * consumer works.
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
	/// <summary>
	/// Deriving from MarshalByRefObject lets callers in another AppDomain use an instance through a
	/// proxy rather than a copy.
	/// </summary>
	public class EntityVersionCompositionMapper : MarshalByRefObject 
	{
		internal static CTreeMappers Mappers
		{ 
			get { return m_mappers; }
		}

		internal static CTreeProviders Providers
		{ 
			get { return m_providers; }
		}


		/// <summary>
		/// Created once, when the type is initialized, and shared by every instance of this mapper.
		/// </summary>
		static CTreeMappers m_mappers = new CTreeMappers();
		static CTreeProviders m_providers = new CTreeProviders();

		public EntityVersionCompositionMapper()
		{
		}
		public EntityVersionCompositionData Insert(EntityVersionCompositionData data)
		{
			GXIOEntityVersionCompositionWrapper.Insert(data);
			return data;
		}

		public void Delete(EntityVersionCompositionData data)
		{
			GXIOEntityVersionCompositionWrapper.Delete(data);
		}

		public void Update(EntityVersionCompositionData data)
		{
			GXIOEntityVersionCompositionWrapper.Update(data);
		}

		public bool Validate(EntityVersionCompositionData data) 
		{
			return this.Validate(data, new OutputMessages());
		}
		public bool Validate(EntityVersionCompositionData data, OutputMessages output)
		{
			// Accepts any record: nothing is checked and output receives no messages.
			return true;
		}

		public EntityVersionCompositionData Get(EntityVersionCompositionKey key)
		{
			return GXIOEntityVersionCompositionWrapper.Get(key);
		}


		public IEnumerable<EntityVersionCompositionData> GetByComponentEntityVersion(EntityVersionKey componentEntityVersion)
		{
			GXIOEntityVersionCompositionWrapper.GXIOEntityVersionCompositionWrapperPosition __pos;
			EntityVersionCompositionData __item=null;

			// Nothing runs until enumeration starts, and each new enumeration restarts the scan
			// with OnReadFirst.
			__item = GXIOEntityVersionCompositionWrapper.OnReadFirst( componentEntityVersion);
			while (__item != null)
			{
 				__pos=GXIOEntityVersionCompositionWrapper.SavePosition(__item);
				yield return __item;
				GXIOEntityVersionCompositionWrapper.RestorePosition(__pos);
 				__item = GXIOEntityVersionCompositionWrapper.OnReadNext( componentEntityVersion);
			}
		}

		public IEnumerable<EntityVersionCompositionData> GetByCompoundEntityVersion(EntityVersionKey compoundEntityVersion)
		{
			GXIOEntityVersionCompositionWrapper.GXIOEntityVersionCompositionWrapperPosition __pos;
			EntityVersionCompositionData __item=null;

			__item = GXIOEntityVersionCompositionWrapper.OnReadFirstCompoundEntityVersion( compoundEntityVersion);
			while (__item != null)
			{
 				// A record from the compound scan whose CompoundEntityVersionKey is null or not
 				// Equal to the argument is skipped without ending the loop, so only exact matches
 				// are yielded.
 				if (!((( __item.CompoundEntityVersionKey!= null) && ( __item.CompoundEntityVersionKey.Equals(compoundEntityVersion)))))
				{
				}
				else
				{
					__pos=GXIOEntityVersionCompositionWrapper.SavePosition(__item);
					yield return __item;
					GXIOEntityVersionCompositionWrapper.RestorePosition(__pos);
				}
				__item = GXIOEntityVersionCompositionWrapper.OnReadNextCompoundEntityVersion( compoundEntityVersion);
			}
		}


		public IEnumerable<EntityVersionCompositionData> GetByKB(string kB)
		{
			GXIOEntityVersionCompositionWrapper.GXIOEntityVersionCompositionWrapperPosition __pos;
			EntityVersionCompositionData __item=null;

			// The kB string goes to the wrapper unchanged, and the loop stops once OnReadNextKB
			// returns null.
			__item = GXIOEntityVersionCompositionWrapper.OnReadFirstKB( kB);
			while (__item != null)
			{
 				__pos=GXIOEntityVersionCompositionWrapper.SavePosition(__item);
				yield return __item;
				GXIOEntityVersionCompositionWrapper.RestorePosition(__pos);
 				__item = GXIOEntityVersionCompositionWrapper.OnReadNextKB( kB);
			}
		}

	}
}
