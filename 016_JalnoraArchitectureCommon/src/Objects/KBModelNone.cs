/*
 * Wraps the knowledge base's NONE model as a KBModel named "NONE". Saving, deleting, ancestry and
 * versioning are handed straight to the underlying UDM model, and history is switched off.
 */
using System.Collections.Generic;
using Jalnora.Udm.Framework;


namespace Jalnora.Architecture.Common.Objects
{
	public class KBModelNone : KBModel
	{
		public KBModelNone(KnowledgeBase kb) : base(kb, kb.UdmKB.ModelNone, "NONE")
		{
		}

		protected internal override void SaveEntity(Entity entity, SavePreferences preferences)
		{
			Model.InternalSaveEntity(entity, preferences);
		}

		protected internal override void DeleteEntity(Entity entity)
		{
			KB.UdmKB.ModelNone.InternalDeleteEntity(entity);
		}

		protected internal override bool SupportHistory()
		{
			return false;
		}

		public override IEnumerable<Model> GetAncestorsModels()
		{
			return KB.UdmKB.ModelNone.GetAncestorsModels();
		}

		public override bool ShouldCreateNewVersion(Entity entity)
		{
			// Models and model parts get a new version whatever the UDM model decides.
			return entity is KBModel || entity is KBModelPart || KB.UdmKB.ModelNone.ShouldCreateNewVersion(entity);
		}
	}
}
