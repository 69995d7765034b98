/*
 * Builds a KB object's part collection from the component entities the knowledge base lists for
 * it. Each part is created from its entity type and filled from that entity.
 */
using System;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Loaders;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Udm.Framework;

namespace Jalnora.Layers.BL.Loaders
{
	public class KBObjectLoader : IKBObjectLoader
	{
		internal KBObjectLoader() {}

		public KBObjectPartCollection GetParts(KBObject kbObject)
		{
			KBObjectPartCollection parts = new KBObjectPartCollection(kbObject);
			foreach (Entity entity in kbObject.Model.KB.GetComponentEntities(kbObject))
			{
				KBObjectPart part = LoadKBPart(kbObject, entity);
				if (part != null)
					parts[part.Type] = part;
			}
			return parts;
		}

		private KBObjectPart LoadKBPart(KBObject kbObject, Entity partEntity)
		{
			if (partEntity != null)
			{
				KBObjectPart part = KBObjectPart.Create(kbObject, partEntity.Type);
				if (part != null)
				{
					Entity.LoadFrom<KBObjectPart>(part, partEntity);
					return part;
				}
			}
			return null;
		}
	}
}
