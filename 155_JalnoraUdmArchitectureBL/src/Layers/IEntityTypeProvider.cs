/*
 * Declares the read side for EntityType rows: a single-row Get by key, and sequence lookups scoped
 * to a KB, optionally narrowed by type name or by the modelable flag.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads EntityType rows of a storage layer.
	/// </summary>
	public interface IEntityTypeProvider
	{
		EntityTypeData Get(EntityTypeKey entityTypeKey);
		IEnumerable<EntityTypeData> GetByKB(string kB);
		IEnumerable<EntityTypeData> GetByKB_EntityTypeName(string kB, string entityTypeName);
		/// <summary>
		/// The modelable flag is passed as an int, not a bool.
		/// </summary>
		IEnumerable<EntityTypeData> GetByKB_EntityTypeIsModelable(string kB, int entityTypeIsModelable);
	}
}
