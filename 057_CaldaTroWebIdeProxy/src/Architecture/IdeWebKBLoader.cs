/*
 * Resolves knowledge-base locations for the web IDE. SetLocation binds a KB to the client KB
 * registered under a location. Get opens knowledge bases and caches them in one process-wide
 * dictionary guarded by a single lock.
 */
using System;
using System.Collections.Generic;
using Architecture = Jalnora.Architecture.Common;
using JalnoraKB = Jalnora.Architecture.Common.Objects;
using GXIO = Jalnora.Architecture.Common.Objects.KnowledgeBase;
using Contracts;

namespace CaldaTro.WebIdeProxy.Architecture
{
	class IdeWebKBLoader : IKBLoader
	{
		static Dictionary<string, JalnoraKB.KnowledgeBase> m_kbs = new Dictionary<string, GXIO>();
		static object sync = new object();

		public string SetLocation(KB kb, string location)
		{
			CaldaTro.WebIdeProxy.ClientKBs.ClientKB c = CaldaTro.WebIdeProxy.ClientKBs.KBCollection.Instance.GetByLocation(location);
			if (c == null)
				throw new Exception("Invalid location:" + location);

			kb.ClientKB = c;

			return kb.ClientKB.Name;
		}

		public GXIO GetInnerKB(KB kb)
		{
			return Get(kb.Location);
		}

		public GXIO Get(string location)
		{
			lock (sync)
			{
				// Parameters validation
				if (string.IsNullOrEmpty(location))
					throw new ArgumentNullException("location");

				string key = GetKey(location);

				// A cached entry is reused only while it is still open; a closed one is reopened
				// single-user and replaces it.
				if (m_kbs.ContainsKey(key) && m_kbs[key].IsOpen)
					return m_kbs[key];

				GXIO kb = GXIO.Open(new GXIO.OpenOptions(location) { EnableMultiUser = false });
				m_kbs[key] = kb;
				return kb;
			}
		}

		/// <summary>
		/// Keys ignore case and outer spaces, so " C:\KB " and "c:\kb" share one entry.
		/// </summary>
		private string GetKey(string location) { return location.ToLower().Trim(); }
	}
}
