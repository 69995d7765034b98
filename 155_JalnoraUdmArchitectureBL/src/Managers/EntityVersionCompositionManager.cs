/*
 * Forwards EntityVersionComposition writes and checks to its mapper in BLMappers. Most methods
 * pass the data object taken from the business object, while the two key-based deletes pass a bare
 * UdmEntityKey and build no object at all. The single-item Insert is the only method that returns
 * a business object, which BLFactories builds from the mapper's result.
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
	/// Writes EntityVersionComposition objects through the storage layer's EntityVersionComposition mapper.
	/// </summary>
	public class EntityVersionCompositionManager : IEntityVersionCompositionManager
	{
		public void Insert(List<IEntityVersionComposition> list)
		{
			BLMappers.EntityVersionCompositionMapper.Insert(list.Select(item => item.GetEntityVersionCompositionData()).ToList());
		}

		public IEntityVersionComposition Insert(IEntityVersionComposition entityVersionComposition)
		{
			// The caller gets a new object wrapped around the data the mapper returns, not the
			// argument it passed in. A null argument fails with NullReferenceException before the
			// mapper is reached.
			return BLFactories.EntityVersionCompositionFactory.CreateEntityVersionComposition(BLMappers.EntityVersionCompositionMapper.Insert(entityVersionComposition.GetEntityVersionCompositionData()));
		}

		public void Update(IEntityVersionComposition entityVersionComposition)
		{
			BLMappers.EntityVersionCompositionMapper.Update(entityVersionComposition.GetEntityVersionCompositionData());
		}

		public void Delete(IEntityVersionComposition entityVersionComposition)
		{
			BLMappers.EntityVersionCompositionMapper.Delete(entityVersionComposition.GetEntityVersionCompositionData());
		}

		public void DeleteByComponentEntity(UdmEntityKey componentEntity)
		{
			// Takes only the component key, so no data object is built and the mapper decides
			// which rows match. DeleteByCompoundEntity below does the same for the compound side
			// of the link.
			BLMappers.EntityVersionCompositionMapper.DeleteByComponentEntity(componentEntity);
		}

		public void DeleteByCompoundEntity(UdmEntityKey compoundEntity)
		{
			BLMappers.EntityVersionCompositionMapper.DeleteByCompoundEntity(compoundEntity);
		}

		public bool Validate(IEntityVersionComposition entityVersionComposition)
		{
			return BLMappers.EntityVersionCompositionMapper.Validate(entityVersionComposition.GetEntityVersionCompositionData());
		}

		public bool Validate(IEntityVersionComposition entityVersionComposition, OutputMessages output)
		{
			return BLMappers.EntityVersionCompositionMapper.Validate(entityVersionComposition.GetEntityVersionCompositionData(), output);
		}
	}
}
