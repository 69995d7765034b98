/*
 * Entity-to-table collection owned by one model and one entity, attaching every added mapping to
 * them when its keys differ.
 */
using System;

using Jalnora.Udm.Layers.Common.Collections;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Common;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[Serializable]
	public class OwnedModelEntityToTableCollection : ModelEntityToTableCollection
	{
		IUdmModel m_UdmModel;
		IUdmEntity m_UdmEntity;

		public OwnedModelEntityToTableCollection(IUdmModel udmModel, IUdmEntity udmEntity)
		{
			m_UdmModel = udmModel;
			m_UdmEntity = udmEntity;
		}

		protected override void OnItemAdded(IModelEntityToTable modelEntityToTable)
		{
			base.OnItemAdded(modelEntityToTable);
			// Both owner references are reassigned when either key differs; matching items are
			// left untouched.
			if (modelEntityToTable.UdmModelKey != m_UdmModel.Key || modelEntityToTable.UdmEntityKey != m_UdmEntity.Key)
			{
				modelEntityToTable.UdmModel = m_UdmModel;
				modelEntityToTable.UdmEntity = m_UdmEntity;
			}
		}
	}
}
