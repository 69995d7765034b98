/*
 * Holds IModelEntityVersion items in BaseCollection; IModelEntityVersionCollection gets the base
 * Dirty flag through an explicit member.
 */
using System;
using Jalnora.Common.Collections;

using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Collections;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class ModelEntityVersionCollection : BaseCollection<IModelEntityVersion>, IModelEntityVersionCollection
	{
		#region Constructor
		public ModelEntityVersionCollection()
		{
		}
		#endregion

		#region Internal members
		/// <summary>
		/// The explicit member only forwards; changing the flag here changes the base collection's
		/// flag.
		/// </summary>
		bool IModelEntityVersionCollection.Dirty
		{
			get { return this.Dirty; }
			set { this.Dirty = value; }
		}
		#endregion
	}
}
