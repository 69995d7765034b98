/*
 * Declares a parameterless factory method that returns a KnowledgeBase instance.
 */
namespace Jalnora.Architecture.Common.Objects
{
	public interface IKnowledgeBaseFactory
	{
		KnowledgeBase New();
	}
}
