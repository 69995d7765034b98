/*
 * Wires the business layer into a knowledge base by installing the static factories and loaders,
 * giving it object and model managers, then subscribing it and those managers to events.
 */
using Jalnora.Architecture.Common.Managers;
using Jalnora.Architecture.Common.Loaders;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Events;
using Jalnora.Layers.BL.Factories;
using Jalnora.Layers.BL.Managers;
using Jalnora.Layers.BL.Loaders;

namespace Jalnora.Layers.BL
{
	public class BLLayer
	{
		public static void Connect(KnowledgeBase kb)
		{
			KBObject.Factory = new KBObjectFactory();
			KBObjectPart.Factory = new KBObjectPartFactory();
			KBModelPart.Factory = new KBModelPartFactory();

			kb.ObjectManager = new KBObjectManager(kb);
			kb.ModelManager = new KBModelManager();

            KBObject.Loader = new KBObjectLoader();
			KBModel.Loader = new KBModelLoader();

			EventsService.Events.Participate(kb);
			
			// These registrations use the manager instances assigned above, so they must come
			// after those assignments.
			kb.Events.Participate(kb.ObjectManager);
			kb.Events.Participate(kb.ModelManager);
		}
	}
}
