/*
 * Model entity version collection owned by one model; each added item is pointed at that model if
 * its key differs.
 */
using System;

using Jalnora.Udm.Layers.Common.Collections;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Common;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[Serializable]
	public class OwnedModelEntityVersionCollection : ModelEntityVersionCollection
	{
		IUdmModel m_UdmModel;

		public OwnedModelEntityVersionCollection(IUdmModel udmModel)
		{
			m_UdmModel = udmModel;
		}

		protected override void OnItemAdded(IModelEntityVersion modelEntityVersion)
		{
			base.OnItemAdded(modelEntityVersion);
			// Only the model key is checked; an item already keyed to this model keeps its
			// reference.
			if (modelEntityVersion.UdmModelKey != m_UdmModel.Key)
			{
				modelEntityVersion.UdmModel = m_UdmModel;
			}
		}
	}
}
