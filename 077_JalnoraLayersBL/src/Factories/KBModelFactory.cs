using Jalnora.Architecture.Common.Objects;
using Jalnora.Layers.BL.Loaders;
using Jalnora.Udm.Framework;

namespace Jalnora.Layers.BL.Factories
{
	/// <summary>
	/// Builds the models of one knowledge base as KBModel (a new one by name, a stored one by id, or a
	/// copy of another), each reaching its objects through a KBModelObjects.
	/// </summary>
	public class KBModelFactory : IModelFactory
	{
		public KnowledgeBase KB { get; set; }

		public Model ConstructModel(string name)
		{
			return WithObjects(new KBModel(KB, name));
		}

		public Model ConstructModel(int modelId)
		{
			return WithObjects(new KBModel(KB, modelId));
		}

		public Model CloneModel(Model source)
		{
			return WithObjects(new KBModel((KBModel)source));
		}

		static KBModel WithObjects(KBModel model)
		{
			model.Objects = new KBModelObjects(model);
			return model;
		}
	}
}
