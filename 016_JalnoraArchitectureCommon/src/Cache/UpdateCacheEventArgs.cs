/*
 * Collects the keys of entities changed by a cache update, sorted into added, removed and updated
 * lists by Include according to each history entry's operation. Callers read the lists through
 * read-only views. An update of type Full carries no per-entity detail, so All, Contains and
 * ContainsType throw InvalidOperationException for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Collections;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Resources;

namespace Jalnora.Architecture.Common.Cache
{
	public class UpdateCacheEventArgs : EventArgs
	{
		public enum UpdateType { Incremental, Full }

		readonly BaseCollection<EntityKey> m_Added;
		readonly BaseCollection<EntityKey> m_Removed;
		readonly BaseCollection<EntityKey> m_Updated;

		readonly UpdateType m_Type;

		/// <summary>Constructor.</summary>
		internal UpdateCacheEventArgs(UpdateType type)
		{
			m_Added = new BaseCollection<EntityKey>();
			m_Removed = new BaseCollection<EntityKey>();
			m_Updated = new BaseCollection<EntityKey>();
			m_Type = type;
		}

		/// <summary>Gets the added entities.</summary>
		public IList<EntityKey> Added { get { return m_Added.AsReadOnly(); } }

		/// <summary>Gets the removed entities.</summary>
		public IList<EntityKey> Removed { get { return m_Removed.AsReadOnly(); } }

		/// <summary>Gets the updated entities.</summary>
		public IList<EntityKey> Updated { get { return m_Updated.AsReadOnly(); } }

		/// <summary>Gets all the changed entities.</summary>
		public IEnumerable<EntityKey> All
		{
			get
			{
				// All is an iterator, so this check and its exception run on the first MoveNext,
				// not when the property is read.
				if (Type == UpdateType.Full)
				{
					throw new InvalidOperationException(Messages.UpdateCacheWasFullNoDetails);
				}
				// Keys are yielded in the order added, removed, updated, with duplicates kept.
				foreach (EntityKey key in m_Added)
				{
					yield return key;
				}
				foreach (EntityKey key in m_Removed)
				{
					yield return key;
				}
				foreach (EntityKey key in m_Updated)
				{
					yield return key;
				}
			}
		}

		/// <summary>Gets the update cache event type.</summary>
		public UpdateType Type { get { return m_Type; } }

		/// <summary>
		/// Operations other than Create, Update and Delete are ignored. A key that is included
		/// twice is stored twice.
		/// </summary>
		internal void Include(EntityHistory historyEntry)
		{
			switch (historyEntry.Operation)
			{
				case Jalnora.Common.Mode.Create:
					m_Added.Add(historyEntry.Key);
					break;
				case Jalnora.Common.Mode.Update:
					m_Updated.Add(historyEntry.Key);
					break;
				case Jalnora.Common.Mode.Delete:
					m_Removed.Add(historyEntry.Key);
					break;
				default:
					break;
			}
		}

		public bool Contains(EntityKey key)
		{
			if (Type == UpdateType.Full)
			{
				throw new InvalidOperationException(Messages.UpdateCacheWasFullNoDetails);
			}
			// The check above makes Contains throw at once rather than only when All is
			// enumerated. The lookup is a linear scan of all three lists.
			return All.Contains(key);
		}

		public bool ContainsType(Guid type)
		{
			if (Type == UpdateType.Full)
			{
				throw new InvalidOperationException(Messages.UpdateCacheWasFullNoDetails);
			}
			return All.Any(key => key.Type == type);
		}
	}
}
