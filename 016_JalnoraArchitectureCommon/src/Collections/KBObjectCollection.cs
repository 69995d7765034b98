using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Common.Collections;
using Jalnora.Udm.Framework;

using Jalnora.Architecture.Common.Objects;
namespace Jalnora.Architecture.Common.Collections
{
	/// <summary>
	/// Collection of <see cref="Jalnora.Architecture.Common.Objects.KBObject"/> instances.
	/// </summary>
	public class KBObjectCollection : Jalnora.Common.Collections.BaseCollection<Objects.KBObject>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="KBObjectCollection"/> class.
		/// </summary>
		public KBObjectCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="KBObjectCollection"/> class.
		/// </summary>
		/// <param name="collection">Collection of <see cref="Jalnora.Architecture.Common.Objects.KBObject"/>
		/// to initialize this collection from.</param>
		public KBObjectCollection(IEnumerable<KBObject> collection)
			: base(collection)
		{
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the <see cref="Jalnora.Architecture.Common.Objects.KBObject"/> with the specified <see cref="Jalnora.Udm.Framework.EntityKey"/>.
		/// </summary>
		public KBObject this[EntityKey key]
		{
			// Linear scan per call; Contains, IndexOf and Remove by key each repeat it, and null
			// entries are skipped.
			get
			{
				// This has to do linear search, shouldn't be used in criteria queries.
				return Find(kbObject => kbObject != null && kbObject.Key == key);
			}
		}

		/// <summary>
		/// Gets the collection of KBObject keys contained in the collection.
		/// </summary>
		public IEnumerable<EntityKey> Keys
		{
			get
			{
				// Lazy: the keys are produced while enumerating, so changing the collection before
				// the result is consumed affects what it yields.
				return GetAll<EntityKey>(kbObject => kbObject.Key);
			}
		}

		/// <summary>
		/// Gets the collection of KBObject guids contained in the collection.
		/// </summary>
		public IEnumerable<Guid> Guids
		{
			get
			{
				return GetAll<Guid>(kbObject => kbObject.Guid);
			}
		}

		private IEnumerable<T> GetAll<T>(Extractor<T> extractor)
		{
			// Null entries are skipped, so the count of keys or guids can be lower than the
			// collection count.
			foreach (KBObject kbObject in this)
			{
				if (kbObject != null)
					yield return extractor(kbObject);
			}
		}
		private delegate T Extractor<T>(KBObject kbObject);
		#endregion

		#region Public Methods
		/// <summary>
		/// Determines whether the collection contains the <see cref="Jalnora.Architecture.Common.Objects.KBObject"/> with the specified key.
		/// </summary>
		/// <param name="key">The key of the object to look for.</param>
		/// <returns>
		/// True if the collection contains the <see cref="Jalnora.Architecture.Common.Objects.KBObject"/>, false otherwise.
		/// </returns>
		public bool Contains(EntityKey key)
		{
			return this[key] != null;
		}

		/// <summary>
		/// Determines the index of the <see cref="Jalnora.Architecture.Common.Objects.KBObject"/> with the specified key.
		/// </summary>
		/// <param name="key">The key of the object to look for.</param>
		/// <returns>
		/// The index of the <see cref="Jalnora.Architecture.Common.Objects.KBObject"/>.
		/// If the <see cref="Jalnora.Udm.Framework.EntityKey"/> is not contained in the collection, -1.
		/// </returns>
		public int IndexOf(EntityKey key)
		{
			// IndexOf(key) performs two scans: one to find the object and one to find its
			// position.
			KBObject kbObject = this[key];

			if (kbObject == null)
				return -1;

			return IndexOf(kbObject);
		}

		/// <summary>
		/// Removes the <see cref="Jalnora.Architecture.Common.Objects.KBObject"/> with the specified <see cref="Jalnora.Udm.Framework.EntityKey"/>.
		/// </summary>
		/// <param name="key">The key of the object to remove.</param>
		/// <returns>True if the item was removed, false otherwise.</returns>
		public bool Remove(EntityKey key)
		{
			KBObject item = this[key];
			if (item == null)
				return false;

			// Only the first object matching the key is removed; any later duplicates with the
			// same key stay.
			return Remove(item);
		}

		/// <summary>
		/// Determines whether the collection contains a <see cref="Jalnora.Architecture.Common.Objects.KBObject"/> with the specified type.
		/// </summary>
		/// <param name="type">The type of the KBObject.</param>
		/// <returns>True if the collection contains the <see cref="Jalnora.Architecture.Common.Objects.KBObject"/>, false otherwise.</returns>
		public bool ContainsType(Guid type)
		{
			// No null check here, unlike the other lookups, so a null entry reaches the predicate.
			return Find(kbObject => kbObject.Type == type) != null;
		}

		/// <summary>
		/// Gets the <see cref="Guid"/> enumerable of different <see cref="KBObject"/> types in this collection.
		/// </summary>
		public IBaseCollection<Guid> Types
		{
			get
			{
				Jalnora.Common.Collections.BaseCollection<Guid> types = new Jalnora.Common.Collections.BaseCollection<Guid>();

				foreach (KBObject kbObject in this)
				{
					// Contains on the result list makes this quadratic in the number of distinct
					// types; insertion order follows the first occurrence of each type.
					if (kbObject != null && !types.Contains(kbObject.Type))
					{
						types.Add(kbObject.Type);
					}
				}

				return types.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the objects full names in this collection.
		/// </summary>
		/// <returns>The objects full names in this collection.</returns>
		public string GetFullNames()
		{
			List<string> names = new List<string>();

			foreach (KBObject kbObject in this)
			{
				// An empty collection gives an empty string; names are joined with ", " in
				// collection order.
				names.Add(kbObject.GetFullName());
			}

			return String.Join(", ", names.ToArray());
		}
		#endregion
	}
}
