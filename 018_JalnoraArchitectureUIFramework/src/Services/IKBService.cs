/*
 * Exposes the current knowledge base, model, default module and working environment, copies one
 * model into another, and raises events when a KB or model is created or becomes current.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IKBService
	{
		//KnowledgeBase
		KnowledgeBase CurrentKB { get; }
		KBModel CurrentModel { get; }
		Module DefaultModule { get; }
		KBEnvironment WorkingEnvironment { get; }
		void CopyModel(KBModel from, KBModel to);

		event KBEventHandler KBCreated;
		event KBEventHandler CurrentKBChanged;
		event KBEventHandler KBPropertiesChanged;	// KB's Name and/or Description changed
		event ModelEventHandler ModelCreated;
		event ModelEventHandler CurrentModelChanged;
	}
}
