// Generated named queries of the KB tables (written from the mappers that use them): readers whose
// Open takes the query's values in the order the mappers pass them.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Entity versions come with their entity's columns (EntityGuid, EntityLastVersionId), which
	/// EntityVersionMapper reads through UdmEntityMapper.ReadData.
	/// </summary>
	internal static class EntityVersionQueries
	{
		internal const string Select = "SELECT ev.*, e.[EntityGuid], e.[EntityLastVersionId] FROM [EntityVersion] ev INNER JOIN [Entity] e ON e.[EntityTypeId] = ev.[EntityTypeId] AND e.[EntityId] = ev.[EntityId]";
	}

	/// <summary>
	/// Model entity versions come with their entity's columns as well (ModelEntityVersionMapper reads
	/// them through UdmEntityMapper.ReadData), as one table named like the model's so the readers'
	/// conditions stay as they are.
	/// </summary>
	internal static class ModelEntityVersionQueries
	{
		internal const string Select = "SELECT * FROM (SELECT mev.*, e.[EntityGuid], e.[EntityLastVersionId] FROM [ModelEntityVersion] mev INNER JOIN [Entity] e ON e.[EntityTypeId] = mev.[EntityTypeId] AND e.[EntityId] = mev.[EntityId]) ModelEntityVersion";
	}

	/// <summary>
	/// Versions of an entity type whose name starts with the given text.
	/// </summary>
	public class GetByPartialEntityType_EntityVersionNameDataReader : GxDataReader
	{
		protected override string TableName { get { return "EntityVersion"; } }

		public IDataReader Open(int entityTypeId, string entityVersionName)
		{
			return OpenQuery(EntityVersionQueries.Select + " WHERE ev.[EntityTypeId] = @p0 AND ev.[EntityVersionName] LIKE @p1", entityTypeId, entityVersionName + "%");
		}
	}

	/// <summary>
	/// An entity's versions, newest version number first.
	/// </summary>
	public class GetEntityVersionOrderByVersionDescDataReader : GxDataReader
	{
		protected override string TableName { get { return "EntityVersion"; } }

		public IDataReader Open(int entityTypeId, int entityId)
		{
			return OpenQuery(EntityVersionQueries.Select + " WHERE ev.[EntityTypeId] = @p0 AND ev.[EntityId] = @p1 ORDER BY ev.[EntityVersionId] DESC", entityTypeId, entityId);
		}
	}

	/// <summary>
	/// An entity's versions saved at or before the given time, the latest first.
	/// </summary>
	public class GetByUdmEntityDescendingVersionTimestampDataReader : GxDataReader
	{
		protected override string TableName { get { return "EntityVersion"; } }

		public IDataReader Open(int entityTypeId, int entityId, DateTime versionTimestamp)
		{
			return OpenQuery(EntityVersionQueries.Select + " WHERE ev.[EntityTypeId] = @p0 AND ev.[EntityId] = @p1 AND ev.[EntityVersionTimestamp] <= @p2 ORDER BY ev.[EntityVersionTimestamp] DESC", entityTypeId, entityId, versionTimestamp);
		}
	}

	/// <summary>
	/// A model's references from one entity of one link type.
	/// </summary>
	public class GetByUdmModelFromUdmEntityLinkTypeDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelCrossReference"; } }

		public IDataReader Open(int modelId, int fromEntityTypeId, int fromEntityId, int linkType)
		{
			return OpenWhere(new[] { "ModelId", "FromEntityTypeId", "FromEntityId", "LinkType" }, modelId, fromEntityTypeId, fromEntityId, linkType);
		}
	}

	/// <summary>
	/// A model's outputs of one output type.
	/// </summary>
	public class GetModelEntityOutputByModel_OutputTypeDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelEntityOutput"; } }

		public IDataReader Open(int modelId, int outputTypeId)
		{
			return OpenWhere(new[] { "ModelId", "OutputTypeId" }, modelId, outputTypeId);
		}
	}

	/// <summary>
	/// A model's outputs of one output type produced at or after the given time.
	/// </summary>
	public class GetModelEntityOutputByModel_OutputType_TimestampDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelEntityOutput"; } }

		public IDataReader Open(int modelId, int outputTypeId, DateTime outputTimestamp)
		{
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [OutputTypeId] = @p1 AND [OutputTimestamp] >= @p2", modelId, outputTypeId, outputTimestamp);
		}
	}

	/// <summary>
	/// One entity's outputs of one output type in a model, produced at or after the given time.
	/// </summary>
	public class GetModelEntityOutputByModel_OutputType_Timestamp_EntityTypeId_EntityIdDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelEntityOutput"; } }

		public IDataReader Open(int modelId, int outputTypeId, int entityTypeId, int entityId, DateTime outputTimestamp)
		{
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [OutputTypeId] = @p1 AND [EntityTypeId] = @p2 AND [EntityId] = @p3 AND [OutputTimestamp] >= @p4", modelId, outputTypeId, entityTypeId, entityId, outputTimestamp);
		}
	}

	/// <summary>
	/// A model's entity versions from the given entity on, in key order.
	/// </summary>
	public class GetByStartModelEntityVersionDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelEntityVersion"; } }

		protected override string Select { get { return ModelEntityVersionQueries.Select; } }

		public IDataReader Open(int modelId, int entityTypeId, int entityId)
		{
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND ([EntityTypeId] > @p1 OR ([EntityTypeId] = @p1 AND [EntityId] >= @p2)) ORDER BY [EntityTypeId], [EntityId]", modelId, entityTypeId, entityId);
		}
	}

	/// <summary>
	/// A model's entity versions stamped at or after the given time, oldest first.
	/// </summary>
	public class GetByStartUdmModel_TimestampDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelEntityVersion"; } }

		protected override string Select { get { return ModelEntityVersionQueries.Select; } }

		public IDataReader Open(int modelId, DateTime timestamp)
		{
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [ModelEntityVersionTimestamp] >= @p1 ORDER BY [ModelEntityVersionTimestamp]", modelId, timestamp);
		}
	}

	/// <summary>
	/// A model's entity versions stamped at or before the given time, newest first.
	/// </summary>
	public class GetByDescendingStartUdmModel_TimestampDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelEntityVersion"; } }

		protected override string Select { get { return ModelEntityVersionQueries.Select; } }

		public IDataReader Open(int modelId, DateTime timestamp)
		{
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [ModelEntityVersionTimestamp] <= @p1 ORDER BY [ModelEntityVersionTimestamp] DESC", modelId, timestamp);
		}
	}

	/// <summary>
	/// A model's entity versions of one type whose name starts with the given text (the mapper
	/// brackets underscores).
	/// </summary>
	public class GetByPartialUdmModel_EntityType_ModelEntityVersionNameDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelEntityVersion"; } }

		protected override string Select { get { return ModelEntityVersionQueries.Select; } }

		public IDataReader Open(int modelId, int entityTypeId, string modelEntityVersionName)
		{
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [EntityTypeId] = @p1 AND [ModelEntityVersionName] LIKE @p2", modelId, entityTypeId, modelEntityVersionName + "%");
		}
	}

	/// <summary>
	/// A model's entity versions whose name starts with the given text.
	/// </summary>
	public class GetByPartialUdmModel_ModelEntityVersionNameDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelEntityVersion"; } }

		protected override string Select { get { return ModelEntityVersionQueries.Select; } }

		public IDataReader Open(int modelId, string modelEntityVersionName)
		{
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [ModelEntityVersionName] LIKE @p1", modelId, modelEntityVersionName + "%");
		}
	}

	/// <summary>
	/// A model's entity versions of one type by name.
	/// </summary>
	public class GetModelEntityVersionOrderByNameDataReader : GxDataReader
	{
		protected override string TableName { get { return "ModelEntityVersion"; } }

		protected override string Select { get { return ModelEntityVersionQueries.Select; } }

		public IDataReader Open(int modelId, int entityTypeId)
		{
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [EntityTypeId] = @p1 ORDER BY [ModelEntityVersionName]", modelId, entityTypeId);
		}
	}
}
