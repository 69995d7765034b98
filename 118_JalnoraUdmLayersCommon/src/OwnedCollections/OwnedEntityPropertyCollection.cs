/*
 * Property collection bound to one model and one entity: each added property is attached to both
 * unless its keys already match them.
 */
using System;

using Jalnora.Udm.Layers.Common.Collections;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Common;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[Serializable]
	public class OwnedEntityPropertyCollection : EntityPropertyCollection
	{
		IUdmModel m_UdmModel;
		IUdmEntity m_UdmEntity;

		public OwnedEntityPropertyCollection(IUdmModel udmModel, IUdmEntity udmEntity)
		{
			m_UdmModel = udmModel;
			m_UdmEntity = udmEntity;
		}

		protected override void OnItemAdded(IEntityProperty entityProperty)
		{
			base.OnItemAdded(entityProperty);
			// Keys are compared first so properties already owned by this pair keep their
			// references; a null owner makes this comparison throw.
			if (entityProperty.UdmModelKey != m_UdmModel.Key || entityProperty.UdmEntityKey != m_UdmEntity.Key)
			{
				entityProperty.UdmModel = m_UdmModel;
				entityProperty.UdmEntity = m_UdmEntity;
			}
		}
	}
}
