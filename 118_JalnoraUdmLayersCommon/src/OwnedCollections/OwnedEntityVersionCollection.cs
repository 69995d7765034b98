/*
 * Version collection owned by one entity, which attaches each added version to that entity and
 * numbers it with the next free Id.
 */
using System;
using System.Linq;

using Jalnora.Udm.Layers.Common.Collections;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Common;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[Serializable]
	public class OwnedEntityVersionCollection : EntityVersionCollection
	{
		IUdmEntity m_UdmEntity;

		public OwnedEntityVersionCollection(IUdmEntity udmEntity)
		{
			m_UdmEntity = udmEntity;
		}

		/// <summary>
		/// One more than the largest Id present and never below 1: Ids {2, 5} give 6, an empty
		/// collection gives 1.
		/// </summary>
		protected int NewId()
		{
			int id = 0;

			foreach (IEntityVersion entityVersion in this)
			{
				id = Math.Max(id, entityVersion.Id);
			}

			id = id + 1;

			return id;
		}

		protected override void OnItemAdded(IEntityVersion entityVersion)
		{
			base.OnItemAdded(entityVersion);

			// int.MinValue marks a version without an Id; such versions, and those of another
			// entity, get this entity and a new Id.
			if (entityVersion.Id == int.MinValue || entityVersion.UdmEntityKey != m_UdmEntity.Key)
			{
				entityVersion.UdmEntity = m_UdmEntity;
				entityVersion.Id = NewId();
			}
		}
	}
}
