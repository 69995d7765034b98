/*
 * Holds the knowledge base lookups query, plus an overridable reset hook.
 */
namespace GXKnowledgeBase.Lookup
{
	internal abstract class BaseLookup
	{
		protected KnowledgeBase m_KB;

		public BaseLookup(KnowledgeBase kb)
		{
			m_KB = kb;
		}

		public virtual void InitializeLookup()
		{
		}
	}
}
