/*
 * Answers model-level questions by delegating to ModelFunctions. GetDate, given a selector
 * constant, returns a model's last reorganization, table-change or object-change date, and object
 * classes are converted to and from type GUIDs. NeedReorg and GetObjectKey combine these calls,
 * and the class keeps no state of its own.
 */
using System;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using GenexusWrappers;
using Jalnora.Packages.CalroRa.Core.Repository;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts;

namespace Jalnora.Packages.CalroRa.Services
{
	public class ModelInformationService : AbstractService, IModelInformationService
	{
		//Dates
		const int DATE_ID_REORG = 1;
		/// <summary>
		/// These selector values are passed to ModelFunctions.GetDate, and each method below reads
		/// one of them.
		/// </summary>
		const int DATE_ID_TABLE = 2;
		const int DATE_ID_OBJECT = 3;

		public override Guid Id
		{
			get { return CalroRaServicesGuid.SModelInformationService; }
		}

		/// <summary>
		/// Returns true only when fromModel's last table change is strictly later than toModel's
		/// last reorganization, so equal timestamps mean no reorganization is needed.
		/// </summary>
		public bool NeedReorg(KBModel fromModel, KBModel toModel)
		{
			DateTime fromDate = GetLastModifiedTableTimestamp(fromModel);
			DateTime toDate = GetLastReorgTimestamp(toModel);

			return fromDate > toDate;
		}

		public DateTime GetLastReorgTimestamp(KBModel model)
		{
			return GenexusWrappers.ModelFunctions.GetDate(model, DATE_ID_REORG);
		}

		public DateTime GetLastModifiedTableTimestamp(KBModel model)
		{
			return GenexusWrappers.ModelFunctions.GetDate(model, DATE_ID_TABLE);
		}

		public DateTime GetLastModifiedObjectTimestamp(KBModel model)
		{
			return GenexusWrappers.ModelFunctions.GetDate(model, DATE_ID_OBJECT);
		}

		public int ObjClass_from_GUID(Guid guid)
		{
			return GenexusWrappers.ModelFunctions.ObjClass_from_GUID(guid);
		}

		public Guid ObjClass_to_GUID(int objClass)
		{
			return GenexusWrappers.ModelFunctions.ObjClass_to_GUID(objClass);
		}


		/// <summary>
		/// The class number is first turned into its subtype GUID, so the key pairs that GUID with
		/// objId.
		/// </summary>
		public EntityKey GetObjectKey(int objClass, int objId)
		{
			Guid subTypeGuid = this.ObjClass_to_GUID(objClass);
			return new EntityKey(subTypeGuid, objId);
		}
	}
}
