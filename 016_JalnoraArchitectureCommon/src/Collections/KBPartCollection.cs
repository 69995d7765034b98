using System;
using System.Collections;
using System.Collections.Generic;

using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Collections
{
	/// <summary>
	/// Base class for dictionaries of <see cref="Objects.KBPart{T}"/> instances.
	/// </summary>
	/// <typeparam name="TParent">Type of the part owner</typeparam>
	/// <typeparam name="TBasePart">Type of the part.</typeparam>
	public abstract class KBPartCollection<TParent, TBasePart> : Jalnora.Common.Collections.BaseDictionary<Guid, TBasePart>, IEnumerable<TBasePart>
		where TParent : Entity
		where TBasePart : Objects.KBPart<TParent>
	{
		/// <summary>
		/// Adds the specified part to the collection.
		/// </summary>
		/// <param name="part">Instance of the part.</param>
		public void Add(TBasePart part)
		{
			// Parts are keyed by their type GUID, so a collection holds at most one part per type.
			if (part == null)
			{
				throw new ArgumentNullException("part");
			}

			Add(part.Type, part);
		}

		/// <summary>
		/// Gets the instance of part implementing the specified type.
		/// </summary>
		/// <typeparam name="TPart">Type of the part.</typeparam>
		/// <returns>The part instance, or null if not found.</returns>
		public TPart Get<TPart>() where TPart : TBasePart
		{
			TBasePart part = default(TBasePart);
			// The lookup key is the CLR GUID of TPart, so this only finds a part whose Type equals
			// that GUID; a stored part of another class yields null.
			if (TryGetValue(typeof(TPart).GUID, out part))
			{
				return part as TPart;
			}

			return default(TPart);
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// An enumerator that can be used to iterate through the collection.
		/// </returns>
		public new IEnumerator<TBasePart> GetEnumerator()
		{
			// Enumerates the parts rather than key/value pairs, so foreach over the collection
			// yields TBasePart.
			return base.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return base.Values.GetEnumerator();
		}
	}
}
