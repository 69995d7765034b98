/*
 * Collection of IModelEntityToTable items built on BaseCollection, whose Dirty flag
 * IModelEntityToTableCollection exposes without adding state.
 */
using System;
using Jalnora.Common.Collections;

using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Collections;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class ModelEntityToTableCollection : BaseCollection<IModelEntityToTable>, IModelEntityToTableCollection
	{
		#region Constructor
		public ModelEntityToTableCollection()
		{
		}
		#endregion

		#region Internal members
		/// <summary>
		/// Passes reads and writes to the inherited Dirty, so both views of the collection share
		/// one flag.
		/// </summary>
		bool IModelEntityToTableCollection.Dirty
		{
			get { return this.Dirty; }
			set { this.Dirty = value; }
		}
		#endregion
	}
}
