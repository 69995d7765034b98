/*
 * Cross-reference collection tied to one model and a fixed pair of target and source entities,
 * which every added item is attached to.
 */
using System;

using Jalnora.Udm.Layers.Common.Collections;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Common;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[Serializable]
	public class OwnedModelCrossReferenceCollection : ModelCrossReferenceCollection
	{
		IUdmModel m_UdmModel;
		IUdmEntity m_ToEntity;
		IUdmEntity m_FromEntity;

		public OwnedModelCrossReferenceCollection(IUdmModel udmModel, IUdmEntity toEntity, IUdmEntity fromEntity)
		{
			m_UdmModel = udmModel;
			m_ToEntity = toEntity;
			m_FromEntity = fromEntity;
		}

		protected override void OnItemAdded(IModelCrossReference modelCrossReference)
		{
			base.OnItemAdded(modelCrossReference);
			// All three keys must match for an item to be left alone; a mismatch in any one resets
			// all three references, and a null owner makes the check throw.
			if (modelCrossReference.UdmModelKey != m_UdmModel.Key || modelCrossReference.ToEntityKey != m_ToEntity.Key || modelCrossReference.FromEntityKey != m_FromEntity.Key)
			{
				modelCrossReference.UdmModel = m_UdmModel;
				modelCrossReference.ToEntity = m_ToEntity;
				modelCrossReference.FromEntity = m_FromEntity;
			}
		}
	}
}
