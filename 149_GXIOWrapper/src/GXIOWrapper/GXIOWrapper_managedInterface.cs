/*
 * Managed entry points into the native ISAM layer. ISAMManager adds convenience overloads and
 * forwards transaction calls to Module1. Each wrapper class offers SavePosition, which pairs a
 * data object with the offset returned by its native SavePos call. Two wrappers add GetNextId,
 * which sets the current KB location first because the native id calls take no knowledge base
 * argument. The cross-reference wrapper narrows OnReadFirst and OnReadNext by passing null for the
 * entity arguments it does not use, and Dispose on every wrapper only suppresses finalization.
 */
using System;
using Jalnora.Udm.Architecture.Common.CTree;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
namespace GXIOWrapper
{
	public partial class ISAMManager
	{
		/// <summary>
		/// Calls the four-argument overload with the fixed values 50, 60 and 64; callers that need
		/// other values must use that overload.
		/// </summary>
		public static int Initialize(string kbLocation)
		{
			return Initialize(kbLocation, 50, 60, 64);
		}
		/// <summary>
		/// Passes IntPtr.Zero as the second argument of RegisterSchema and returns its handle
		/// unchanged.
		/// </summary>
		public static IntPtr RegisterLocalSchema(string kbSchema)
		{
			return RegisterSchema(kbSchema, IntPtr.Zero);
		}
		/// <summary>
		/// The native status code is returned as is; nothing here throws on a failure code, so
		/// callers must check it.
		/// </summary>
		public static int CommitTransaction()
		{
			return Module1.CommitTransaction();
		}
		public static int RollbackTransaction()
		{
			return Module1.RollbackTransaction();
		}
		public static int CleanUpTransaction()
		{
			return Module1.CleanUpTransaction();
		}
	}
	public partial class GXIOEntityPropertyWrapper : IDisposable
	{
		public GXIOEntityPropertyWrapper()
		{
		}
		/// <summary>
		/// Data holds the object that CreateEntityPropertyData builds from data, and Offset holds
		/// the value from entprop_SavePos at the moment of the call.
		/// </summary>
		public static GXIOEntityPropertyWrapper.GXIOEntityPropertyWrapperPosition SavePosition(EntityPropertyData data)
		{
			GXIOEntityPropertyWrapper.GXIOEntityPropertyWrapperPosition position = new GXIOEntityPropertyWrapper.GXIOEntityPropertyWrapperPosition();
			position.Data = EntityPropertyData.CreateEntityPropertyData(data);
			position.Offset = Module1.entprop_SavePos();
			return position;
		}

		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// A plain pair of public fields returned by SavePosition, with no behaviour of its own.
		/// </summary>
		public class GXIOEntityPropertyWrapperPosition
		{
			public EntityPropertyData Data;
			public int Offset;
		}
	}
	public partial class GXIOEntityTypeWrapper : IDisposable
	{
		public GXIOEntityTypeWrapper()
		{
		}
		public static GXIOEntityTypeWrapper.GXIOEntityTypeWrapperPosition SavePosition(EntityTypeData data)
		{
			GXIOEntityTypeWrapper.GXIOEntityTypeWrapperPosition position = new GXIOEntityTypeWrapper.GXIOEntityTypeWrapperPosition();
			position.Data = EntityTypeData.CreateEntityTypeData(data);
			position.Offset = Module1.type_SavePos();
			return position;
		}
		/// <summary>
		/// The KB location must be set before ioc_GetNextEntityTypeId, because that call receives
		/// no KB; the key's Id is not used.
		/// </summary>
		public static int GetNextId(EntityTypeKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.KB);
			return Module1.ioc_GetNextEntityTypeId();
		}

		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		public class GXIOEntityTypeWrapperPosition
		{
			public EntityTypeData Data;
			public int Offset;
		}
	}
	public partial class GXIOEntityVersionCompositionWrapper : IDisposable
	{
		public GXIOEntityVersionCompositionWrapper()
		{
		}
		public static GXIOEntityVersionCompositionWrapper.GXIOEntityVersionCompositionWrapperPosition SavePosition(EntityVersionCompositionData data)
		{
			GXIOEntityVersionCompositionWrapper.GXIOEntityVersionCompositionWrapperPosition position = new GXIOEntityVersionCompositionWrapper.GXIOEntityVersionCompositionWrapperPosition();
			position.Data = EntityVersionCompositionData.CreateEntityVersionCompositionData(data);
			position.Offset = Module1.entvercomp_SavePos();
			return position;
		}

		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		public class GXIOEntityVersionCompositionWrapperPosition
		{
			public EntityVersionCompositionData Data;
			public int Offset;
		}
	}
	public partial class GXIOEntityVersionWrapper : IDisposable
	{
		public GXIOEntityVersionWrapper()
		{
		}
		public static GXIOEntityVersionWrapper.GXIOEntityVersionWrapperPosition SavePosition(EntityVersionData data)
		{
			GXIOEntityVersionWrapper.GXIOEntityVersionWrapperPosition position = new GXIOEntityVersionWrapper.GXIOEntityVersionWrapperPosition();
			position.Data = EntityVersionData.CreateEntityVersionData(data);
			position.Offset = Module1.entityversion_SavePos();
			return position;
		}
		/// <summary>
		/// Same order as the entity type version: the native call is scoped by the entity type id
		/// and entity id, and the key's own version Id is ignored.
		/// </summary>
		public static int GetNextId(EntityVersionKey key)
		{
			ISAMManager.SetCurrentKBLocation(key.UdmEntityKey.TypeKey.KB);
			return Module1.ioc_GetNextEntityVersionId(key.UdmEntityKey.TypeKey.Id, key.UdmEntityKey.Id);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		public class GXIOEntityVersionWrapperPosition
		{
			public EntityVersionData Data;
			public int Offset;
		}
	}
	public partial class GXIOModelCrossReferenceWrapper : IDisposable
	{
		public GXIOModelCrossReferenceWrapper()
		{
		}
		public static GXIOModelCrossReferenceWrapper.GXIOModelCrossReferenceWrapperPosition SavePosition(ModelCrossReferenceData data)
		{
			GXIOModelCrossReferenceWrapper.GXIOModelCrossReferenceWrapperPosition position = new GXIOModelCrossReferenceWrapper.GXIOModelCrossReferenceWrapperPosition();
			position.Data = ModelCrossReferenceData.CreateModelCrossReferenceData(data);
			position.Offset = Module1.mdlxref_SavePos();
			return position;
		}
		/// <summary>
		/// Passes null for both entity arguments, so only the model is given.
		/// </summary>
		public static ModelCrossReferenceData OnReadFirstUdmModel(UdmModelKey udmModel)
		{
			return OnReadFirst(udmModel, null, null);
		}
		public static ModelCrossReferenceData OnReadNextUdmModel(UdmModelKey udmModel)
		{
			return OnReadNext(udmModel, null, null);
		}
		/// <summary>
		/// Supplies the target entity and leaves the third argument null; the matching Next method
		/// passes the same values.
		/// </summary>
		public static ModelCrossReferenceData OnReadFirstUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			return OnReadFirst(udmModel, toEntity, null);
		}
		public static ModelCrossReferenceData OnReadNextUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			return OnReadNext(udmModel, toEntity, null);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		public class GXIOModelCrossReferenceWrapperPosition
		{
			public ModelCrossReferenceData Data;
			public int Offset;
		}
	}
}
