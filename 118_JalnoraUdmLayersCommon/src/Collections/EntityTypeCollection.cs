/*
 * Holds IEntityType items in a BaseCollection and adds nothing to it except exposing its Dirty
 * flag through IEntityTypeCollection.
 */
using System;
using Jalnora.Common.Collections;

using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Collections;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class EntityTypeCollection : BaseCollection<IEntityType>, IEntityTypeCollection
	{
		#region Constructor
		public EntityTypeCollection()
		{ }
		#endregion

		#region Internal members
		/// <summary>
		/// Reads and writes the base class's Dirty flag, so no separate flag can drift.
		/// </summary>
		bool IEntityTypeCollection.Dirty
		{
			get { return this.Dirty; }
			set { this.Dirty = value; }
		}
		#endregion
	}
}
