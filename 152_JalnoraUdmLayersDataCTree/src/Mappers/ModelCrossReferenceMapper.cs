/*
 * Stores, removes, copies and lists model cross-reference records by forwarding each call to the
 * static GXIOModelCrossReferenceWrapper. The write methods are single forwards, and none of them
 * checks its input first. The read methods are lazy iterators that share one scan pattern: read a
 * first record, then loop until the wrapper returns null. Inside the loop, each record is
 * bracketed by SavePosition before it is yielded and RestorePosition after the caller resumes. The
 * next OnReadNext call therefore continues from the yielded record.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Common.Helpers.Structures;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Data.CTree.Structures;
using Jalnora.Udm.Architecture.Common.Helpers.Repository;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Layers.Data.CTree.Providers;
using Jalnora.Common.Diagnostics;
using GXIOWrapper;

namespace Jalnora.Udm.Layers.Data.CTree.Mappers
{
	public class ModelCrossReferenceMapper : MarshalByRefObject
	{
		static CTreeMappers m_mappers = new CTreeMappers();
		internal static CTreeMappers Mappers { get { return m_mappers; } }

		static CTreeProviders m_providers = new CTreeProviders();
		internal static CTreeProviders Providers { get { return m_providers; } }

		public ModelCrossReferenceMapper()
		{
		}

		/// <summary>
		/// Returns the very instance it was given, after the wrapper has processed it.
		/// </summary>
		public Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData Insert(Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data)
		{	
			GXIOModelCrossReferenceWrapper.Insert(data);
			return data;
		}

		public void Delete(Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data)
		{	
			GXIOModelCrossReferenceWrapper.Delete(data);
		}

		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			GXIOModelCrossReferenceWrapper.DeleteByUdmModel(udmModel);
		}

		public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			GXIOModelCrossReferenceWrapper.CopyByUdmModel(srcUdmModel, destUdmModel);
		}

		public void DeleteByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			GXIOModelCrossReferenceWrapper.DeleteByUdmModel_ToEntity(udmModel, toEntity);
		}

		public void DeleteByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			GXIOModelCrossReferenceWrapper.DeleteByUdmModel_FromEntity(udmModel, fromEntity);
		}

		public void Update(Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data)
		{	
			GXIOModelCrossReferenceWrapper.Update(data);
		}

		/// <summary>
		/// Supplies a fresh OutputMessages to the two-argument overload. The messages are dropped,
		/// so callers of this overload see only the boolean.
		/// </summary>
		public bool Validate(Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data)
		{
			OutputMessages outputMessages = new OutputMessages();
			return Validate(data, outputMessages);
		}

		public bool Validate(Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data, Jalnora.Common.Diagnostics.OutputMessages output)
		{
			return true;
		}

		public Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData Get(ModelCrossReferenceKey key)
		{	
			return GXIOModelCrossReferenceWrapper.Get(key);
		}

		/// <summary>
		/// Nothing is read until enumeration begins, and each new enumeration restarts with
		/// OnReadFirst. Every record the wrapper returns is yielded without any filtering here.
		/// </summary>
		public IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData> GetByUdmModelToEntityFromEntity(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data = GXIOModelCrossReferenceWrapper.OnReadFirst(udmModel, toEntity, fromEntity);
			while( data != null)
			{
				GXIOModelCrossReferenceWrapper.GXIOModelCrossReferenceWrapperPosition position1;
				// Captures where the wrapper's scan stands at this record before control passes to
				// the caller.
				position1 = GXIOModelCrossReferenceWrapper.SavePosition(data);
				// The caller's loop body runs during this yield and may use the wrapper in the
				// meantime.
				yield return data;
				// Returns the scan to the saved record so that OnReadNext advances from it, not
				// from wherever the caller's work left the wrapper.
				GXIOModelCrossReferenceWrapper.RestorePosition(position1);
				data = GXIOModelCrossReferenceWrapper.OnReadNext(udmModel, toEntity, fromEntity);
			}
		}

		/// <summary>
		/// Yields only records whose UdmModelKey equals udmModel, reading onward until the wrapper
		/// returns null.
		/// </summary>
		public IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData> GetByUdmModel(UdmModelKey udmModel)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data = GXIOModelCrossReferenceWrapper.OnReadFirstUdmModel(udmModel);
			while( data != null)
			{
				// A non-matching record is skipped but does not end the scan. For example, if
				// reads return models A, B, A for a request of A, the first and third records are
				// yielded.
				if (data.UdmModelKey.Equals(udmModel))
				{
					GXIOModelCrossReferenceWrapper.GXIOModelCrossReferenceWrapperPosition position1;
					position1 = GXIOModelCrossReferenceWrapper.SavePosition(data);
					yield return data;
					GXIOModelCrossReferenceWrapper.RestorePosition(position1);
				}
				// This read sits outside the match check, so the scan advances after every record,
				// whether it matched or not.
				data = GXIOModelCrossReferenceWrapper.OnReadNextUdmModel(udmModel);
			}
		}

		/// <summary>
		/// Yields records matching both udmModel and toEntity, using the same skip-and-continue
		/// loop as GetByUdmModel.
		/// </summary>
		public IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData> GetByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data = GXIOModelCrossReferenceWrapper.OnReadFirstUdmModel_ToEntity(udmModel, toEntity);
			while( data != null)
			{
				// Both keys must be equal. A record that matches on only one of them is passed
				// over, and the scan continues.
				if (data.UdmModelKey.Equals(udmModel) && data.ToEntityKey.Equals(toEntity))
				{
					GXIOModelCrossReferenceWrapper.GXIOModelCrossReferenceWrapperPosition position1;
					position1 = GXIOModelCrossReferenceWrapper.SavePosition(data);
					yield return data;
					GXIOModelCrossReferenceWrapper.RestorePosition(position1);
				}
				data = GXIOModelCrossReferenceWrapper.OnReadNextUdmModel_ToEntity(udmModel, toEntity);
			}
		}

		/// <summary>
		/// Yields records matching both udmModel and fromEntity. It has the same shape as the
		/// to-entity query, but checks FromEntityKey.
		/// </summary>
		public IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData> GetByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data = GXIOModelCrossReferenceWrapper.OnReadFirstUdmModel_FromEntity(udmModel, fromEntity);
			while( data != null)
			{
				if (data.UdmModelKey.Equals(udmModel) && data.FromEntityKey.Equals(fromEntity))
				{
					GXIOModelCrossReferenceWrapper.GXIOModelCrossReferenceWrapperPosition position1;
					position1 = GXIOModelCrossReferenceWrapper.SavePosition(data);
					yield return data;
					GXIOModelCrossReferenceWrapper.RestorePosition(position1);
				}
				data = GXIOModelCrossReferenceWrapper.OnReadNextUdmModel_FromEntity(udmModel, fromEntity);
			}
		}

		/// <summary>
		/// Yields every record the KB reads return, with no key check in this loop.
		/// </summary>
		public IEnumerable<Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData> GetByKB(String kB)
		{
			Jalnora.Udm.Architecture.Common.DataObjects.ModelCrossReferenceData data = GXIOModelCrossReferenceWrapper.OnReadFirstKB(kB);
			while( data != null)
			{
				GXIOModelCrossReferenceWrapper.GXIOModelCrossReferenceWrapperPosition position1;
				position1 = GXIOModelCrossReferenceWrapper.SavePosition(data);
				yield return data;
				GXIOModelCrossReferenceWrapper.RestorePosition(position1);
				data = GXIOModelCrossReferenceWrapper.OnReadNextKB(kB);
			}
		}

	}
}
