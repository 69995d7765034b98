/*
 * Serializable BaseCollection of IEntityVersion items, reachable through IEntityVersionCollection,
 * with the base Dirty flag shown via that interface.
 */
using System;
using Jalnora.Common.Collections;

using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Collections;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class EntityVersionCollection : BaseCollection<IEntityVersion>, IEntityVersionCollection
	{
		#region Constructor
		public EntityVersionCollection()
		{ }
		#endregion

		#region Internal members
		/// <summary>
		/// Forwards to the inherited Dirty member; there is only one flag per collection.
		/// </summary>
		bool IEntityVersionCollection.Dirty
		{
			get { return this.Dirty; }
			set { this.Dirty = value; }
		}
		#endregion
	}
}
