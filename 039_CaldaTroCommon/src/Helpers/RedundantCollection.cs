/*
 * Holds a list of values together with a set of the entity keys they depend on. Values keep their
 * order and any duplicates; each dependency key is stored once.
 */
using Jalnora.Udm.Framework;
using System.Collections.Generic;

namespace CaldaTro.Common.Helpers
{
	public class RedundantCollection<TItem> : IRedundantCollection<TItem>
	{
		/// <summary>
		/// Insertion order is kept and nothing is deduplicated.
		/// </summary>
		List<TItem> _values = new List<TItem>();
		/// <summary>
		/// Used as a set of keys; the bool value is always true.
		/// </summary>
		Dictionary<EntityKey, bool> _dependencies = new Dictionary<EntityKey, bool>();
		public RedundantCollection() { }
		public RedundantCollection(IEnumerable<TItem> values, IEnumerable<EntityKey> dependencies)
		{
			AddValues(values);
			AddDependencies(dependencies);
		}

		public virtual IEnumerable<TItem> GetValues()
		{
			return _values;
		}
		public void AddValue(TItem value)
		{
			_values.Add(value);
		}
		public void AddValues(IEnumerable<TItem> values)
		{
			_values.AddRange(values);
		}
		public virtual IEnumerable<EntityKey> GetDependencies()
		{
			return _dependencies.Keys;
		}
		public void AddDependency(EntityKey dependency)
		{
			// The indexer overwrites an existing entry, so adding the same key again changes
			// nothing instead of throwing.
			_dependencies[dependency] = true;
		}
		public void AddDependencies(IEnumerable<EntityKey> dependencies)
		{
			foreach (var dep in dependencies)
			{
				AddDependency(dep);
			}
		}
	}

}
