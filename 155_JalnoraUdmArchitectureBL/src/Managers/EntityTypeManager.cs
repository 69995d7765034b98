/*
 * Forwards EntityType writes and checks to the EntityType mapper in BLMappers. Each method turns
 * the business object into its data object with GetEntityTypeData and passes that on. Only the
 * single-item Insert returns anything new: a business object that BLFactories builds from what the
 * mapper returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.BL.Mappers;
using Jalnora.Udm.Architecture.BL.Factories;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Managers
{
	/// <summary>
	/// Writes EntityType objects through the storage layer's EntityType mapper.
	/// </summary>
	public class EntityTypeManager : IEntityTypeManager
	{
		public void Insert(List<IEntityType> list)
		{
			// ToList runs the projection at once, so the mapper gets a complete list. An empty
			// list is passed on as an empty one, and a null list throws ArgumentNullException from
			// Select.
			BLMappers.EntityTypeMapper.Insert(list.Select(item => item.GetEntityTypeData()).ToList());
		}

		public IEntityType Insert(IEntityType entityType)
		{
			return BLFactories.EntityTypeFactory.CreateEntityType(BLMappers.EntityTypeMapper.Insert(entityType.GetEntityTypeData()));
		}

		public void Update(IEntityType entityType)
		{
			BLMappers.EntityTypeMapper.Update(entityType.GetEntityTypeData());
		}

		public void Delete(IEntityType entityType)
		{
			BLMappers.EntityTypeMapper.Delete(entityType.GetEntityTypeData());
		}

		public bool Validate(IEntityType entityType)
		{
			return BLMappers.EntityTypeMapper.Validate(entityType.GetEntityTypeData());
		}

		public bool Validate(IEntityType entityType, OutputMessages output)
		{
			return BLMappers.EntityTypeMapper.Validate(entityType.GetEntityTypeData(), output);
		}
	}
}
