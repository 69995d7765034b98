/*
 * Serializable list of IModelEntityOutput items on BaseCollection, offering the base change flag
 * through IModelEntityOutputCollection.
 */
using System;
using Jalnora.Common.Collections;

using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Collections;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class ModelEntityOutputCollection : BaseCollection<IModelEntityOutput>, IModelEntityOutputCollection
	{
		#region Constructor
		public ModelEntityOutputCollection()
		{
		}
		#endregion

		#region Internal members
		/// <summary>
		/// The interface's Dirty is the inherited flag itself; reading and clearing it here affects
		/// the base collection.
		/// </summary>
		bool IModelEntityOutputCollection.Dirty
		{
			get { return this.Dirty; }
			set { this.Dirty = value; }
		}
		#endregion
	}
}
