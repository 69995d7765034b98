/*
 * Stores IModelCrossReference items in BaseCollection and publishes the base collection's Dirty
 * flag as IModelCrossReferenceCollection.Dirty.
 */
using System;
using Jalnora.Common.Collections;

using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Collections;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class ModelCrossReferenceCollection : BaseCollection<IModelCrossReference>, IModelCrossReferenceCollection
	{
		#region Constructor
		public ModelCrossReferenceCollection()
		{
		}
		#endregion

		#region Internal members
		/// <summary>
		/// Both accessors pass straight through to the inherited Dirty, so setting it here marks
		/// the base collection.
		/// </summary>
		bool IModelCrossReferenceCollection.Dirty
		{
			get { return this.Dirty; }
			set { this.Dirty = value; }
		}
		#endregion
	}
}
