/*
 * Loads a model's parts from the component entities the knowledge base holds for it, making an
 * empty part of each entity's type through the part factory and filling it from the entity.
 */
using System;

using Jalnora.Architecture.Common.Loaders;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Udm.Framework;

namespace Jalnora.Layers.BL.Loaders
{
	public class KBModelLoader : IKBModelLoader
	{
		#region KBModelLoader internal members

		internal KBModelLoader()
		{
		}

		#endregion

		#region IKBModelLoader Members

		public KBModelPartCollection GetParts(KBModel kbModel)
		{
			KBModelPartCollection parts = new KBModelPartCollection();

			KBModelPart part;
			foreach (Entity partEntity in kbModel.KB.GetComponentEntities(kbModel))
			{
				part = LoadModelPart(kbModel, partEntity);
				// Null entities and types that yield no part are skipped, so the collection can
				// hold fewer parts than entities, or none.
				if(part != null)
					parts.Add(part);
			}
			return parts;
		}

		private KBModelPart LoadModelPart(KBModel kbModel, Entity partEntity)
		{
			if (partEntity != null)
			{
				KBModelPart part = KBModelPart.Create(kbModel, partEntity.Type);
				if (part != null)
				{
					Entity.LoadFrom<KBModelPart>(part, partEntity);
					return part;
				}
			}
			return null;
		}

		#endregion
	}
}
