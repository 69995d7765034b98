/*
 * Typed collection of IEntityProperty items whose storage, serialization and change tracking come
 * from BaseCollection.
 */
using System;
using Jalnora.Common.Collections;

using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Collections;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class EntityPropertyCollection : BaseCollection<IEntityProperty>, IEntityPropertyCollection
	{
		#region Constructor
		public EntityPropertyCollection()
		{
		}
		#endregion

		#region Internal members
		/// <summary>
		/// The explicit interface member forwards to the inherited Dirty flag, so interface callers
		/// read and reset the same state.
		/// </summary>
		bool IEntityPropertyCollection.Dirty
		{
			get { return this.Dirty; }
			set { this.Dirty = value; }
		}
		#endregion
	}
}
