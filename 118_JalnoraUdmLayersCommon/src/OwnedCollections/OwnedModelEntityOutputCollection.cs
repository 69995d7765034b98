/*
 * Output collection owned by a model and one entity version: added outputs are pointed at both
 * unless their keys already agree.
 */
using System;

using Jalnora.Udm.Layers.Common.Collections;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Common;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[Serializable]
	public class OwnedModelEntityOutputCollection : ModelEntityOutputCollection
	{
		IUdmModel m_UdmModel;
		IEntityVersion m_EntityVersion;

		public OwnedModelEntityOutputCollection(IUdmModel udmModel, IEntityVersion entityVersion)
		{
			m_UdmModel = udmModel;
			m_EntityVersion = entityVersion;
		}

		protected override void OnItemAdded(IModelEntityOutput modelEntityOutput)
		{
			base.OnItemAdded(modelEntityOutput);
			// Items whose model and version keys both match keep their references; otherwise both
			// are reassigned together.
			if (modelEntityOutput.UdmModelKey != m_UdmModel.Key || modelEntityOutput.EntityVersionKey != m_EntityVersion.Key)
			{
				modelEntityOutput.UdmModel = m_UdmModel;
				modelEntityOutput.EntityVersion = m_EntityVersion;
			}
		}
	}
}
