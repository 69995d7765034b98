/*
 * Serializable BaseCollection of IUdmEntity items that lets IUdmEntityCollection callers read and
 * reset the base Dirty flag.
 */
using System;
using Jalnora.Common.Collections;

using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Collections;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class UdmEntityCollection : BaseCollection<IUdmEntity>, IUdmEntityCollection
	{
		#region Constructor
		public UdmEntityCollection()
		{
		}
		#endregion

		#region Internal members
		/// <summary>
		/// Delegates to the inherited Dirty member, keeping a single change flag.
		/// </summary>
		bool IUdmEntityCollection.Dirty
		{
			get { return this.Dirty; }
			set { this.Dirty = value; }
		}
		#endregion
	}
}
