using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.WebIdeProxy.Services.Search
{
	/// <summary>
	/// Reports search indexing state per knowledge base; each call takes the knowledge base to
	/// query.
	/// </summary>
	public interface IWebIndexServerInfo
	{
		/// <summary>
		/// Queue length
		/// </summary>
		int QueueLength(KnowledgeBase kb);

		/// <summary>
		/// Running
		/// </summary>
		bool Running(KnowledgeBase kb);

		/// <summary>
		/// Paused
		/// </summary>
		bool Paused(KnowledgeBase kb);

		/// <summary>
		/// Idle
		/// </summary>
		bool Idle(KnowledgeBase kb);
	}
}
