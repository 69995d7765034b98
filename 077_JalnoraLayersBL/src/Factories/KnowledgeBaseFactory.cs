using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Layers.BL.Factories
{
	/// <summary>
	/// Creates the empty KnowledgeBase that Create and Open fill: its models made by a KBModelFactory
	/// tied to it, and the business layer connected to it (BLLayer.Connect).
	/// </summary>
	public class KnowledgeBaseFactory : IKnowledgeBaseFactory
	{
		public KnowledgeBase New()
		{
			KBModelFactory models = new KBModelFactory();
			KnowledgeBase kb = new KnowledgeBase(models);
			models.KB = kb;
			BLLayer.Connect(kb);
			return kb;
		}
	}
}
