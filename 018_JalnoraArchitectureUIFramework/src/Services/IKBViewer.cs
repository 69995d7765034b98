/*
 * Declares one callback that takes the KnowledgeBase after its properties are saved.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IKBViewer
	{
		void AfterSaveKBProperties(KnowledgeBase kb);
	}
}
