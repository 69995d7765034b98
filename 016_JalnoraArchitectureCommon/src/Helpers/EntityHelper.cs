/*
 * Public entry point that fixes CollectionHelper's type parameter to Entity or an Entity subtype,
 * so callers can take entities from a single object, a selection container or an enumerable.
 */
using Jalnora.Common.Framework.Selection;
using Jalnora.Udm.Framework;
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Helpers
{
	public class EntityHelper
	{
		public static IEnumerable<Entity> TryGetEntitiesFrom(object obj)
		{
			return CollectionHelper<Entity>.TryGetObjectsFrom(obj);			
		}

		public static Entity TryGetEntityFrom(object obj)
		{
			return CollectionHelper<Entity>.TryGetObjectFrom(obj);
		}

		public static IEnumerable<TEntity> TryGetEntitiesFrom<TEntity>(object obj)
			where TEntity : Entity
		{
			return CollectionHelper<TEntity>.TryGetObjectsFrom(obj);
		}

		public static TEntity TryGetEntityFrom<TEntity>(object obj)
			where TEntity : Entity
		{
			return CollectionHelper<TEntity>.TryGetObjectFrom(obj);
		}

		/// <summary>
		/// Null here means either no entity or more than one entity was found; the two cases cannot
		/// be told apart.
		/// </summary>
		public static Entity TryGetOnlyOneEntityFrom(object obj)
		{
			return CollectionHelper<Entity>.TryGetOnlyOneObjectFrom(obj);
		}

		public static TEntity TryGetOnlyOneEntityFrom<TEntity>(object obj) 
			where TEntity : Entity
		{
			return CollectionHelper<TEntity>.TryGetOnlyOneObjectFrom(obj);
		}
	}
}
