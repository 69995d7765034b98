/*
 * Event arguments listing the objects pending commit, into which handlers can record package
 * references. Each call adds a target key under its source package key in a dictionary created
 * with the instance, and ReferencesByPackage exposes that dictionary itself.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Events
{
	public class TeamDevPackageReferencesEventArgs : KBEventArgs
	{
		private readonly List<KBObject> m_pendingCommitObjects;
		private Dictionary<EntityKey, List<EntityKey>> m_referencesByPackage = new Dictionary<EntityKey, List<EntityKey>>();

		public TeamDevPackageReferencesEventArgs(List<KBObject> pendingCommitObjects,KnowledgeBase kb)
			: base(kb)
		{
			m_pendingCommitObjects = pendingCommitObjects;
		}

		public Dictionary<EntityKey, List<EntityKey>> ReferencesByPackage { get { return m_referencesByPackage; } }
	    public List<KBObject> PendingCommitObjects { get { return m_pendingCommitObjects; } }

	    public void addPackageReference(EntityKey from, EntityKey to)
		{
			List<EntityKey> lstRefs;
			// A missing key and a key mapped to null both get a fresh list, so null values placed
			// through the exposed dictionary do not break later adds.
			if (!m_referencesByPackage.TryGetValue (from, out lstRefs) || lstRefs == null) {
				lstRefs = new List<EntityKey>();
				m_referencesByPackage[from] = lstRefs;
			}
			// Duplicates are kept: adding the same pair twice stores the target twice.
			lstRefs.Add(to);
		}
	}
}
