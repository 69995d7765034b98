using Architecture = Jalnora.Architecture.Common;
using JalnoraKB = Jalnora.Architecture.Common.Objects;
using NormeTra.Common;
using Contracts;



namespace CaldaTro.WebIdeProxy.Architecture
{
	/// <summary>
	/// Loads knowledge bases for the server. Opening and caching are left to the server's
	/// NormeTra.Common.KBManager.
	/// </summary>
	class GxServerKBLoader : IKBLoader
	{
		public string SetLocation(KB kb, string location)
		{
			// Opens or fetches the knowledge base at the location first, so a bad location fails
			// before a name is returned.
			Get(location);
			return KBCatalog.GetName(location);
		}

		public JalnoraKB.KnowledgeBase GetInnerKB(KB kb)
		{
			return Get(kb.Location);
		}

		public JalnoraKB.KnowledgeBase Get(string location)
		{
			return global::NormeTra.Common.KBManager.Instance.Get(location);
		}
	}
}
