using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Defaults;

using Resources = Jalnora.Architecture.Common.Resources;

namespace Jalnora.Architecture.Common.Collections
{
	/// <summary>
	/// Collection of <see cref="Jalnora.Architecture.Common.Objects.KBObjectPart"/> instances.
	/// </summary>
	public class KBObjectPartCollection : KBPartCollection<KBObject, KBObjectPart>
	{
		/// <summary>
		/// Held weakly so the part collection does not keep its owner alive; KBObject is null once
		/// the owner is collected.
		/// </summary>
		private readonly Jalnora.Common.WeakReference<KBObject> m_KBObject;
		/// <summary>
		/// Nesting counter: while locked, reading a part from storage does not raise PartRead.
		/// </summary>
		private readonly StackedFlag m_SupressPartRead;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="KBObjectPartCollection"/> class.
		/// </summary>
		/// <param name="kbObject">Object owning the parts.</param>
		public KBObjectPartCollection(KBObject kbObject)
		{
			m_KBObject = new Jalnora.Common.WeakReference<KBObject>(kbObject);
			m_SupressPartRead = new StackedFlag();
		}
		#endregion

		#region Private Properties

		private KBObject KBObject
		{
			get { return m_KBObject.Target; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Called when permitting part add.
		/// </summary>
		/// <param name="item">Part instance being added.</param>
		/// <returns>True if the part can be added.</returns>
		protected override bool OnBeforeItemAdd(KBObjectPart item)
		{
			// A part may only join the collection of the object it reports as its owner, compared
			// by reference.
			if (!object.ReferenceEquals(KBObject, item.KBObject))
			{
				string partName = string.Format("{0} ({1})", item.Name, item.Type);
				string objectName = string.Format("{0} ({1})", KBObject.Name, KBObject.Key);
				string otherObjectName = string.Format("{0} ({1})", item.KBObject.Name, item.KBObject.Key);
				throw new GxException(Resources.Messages.FormatPartAddedWithWrongObject(partName, objectName, otherObjectName));
			}

			return base.OnBeforeItemAdd(item);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets a collection with the keys of all the parts contained in this dictionary.
		/// </summary>
		public IEnumerable<EntityKey> PartKeys
		{
			get
			{
				// Reading values to build the key list must not fire PartRead for every part.
				SupressPartRead.Lock();
				try
				{
					// ToList materializes inside the lock; a lazy query would enumerate after
					// Unlock and raise PartRead.
					return (from part in base.Values
							select part.Key).ToList<EntityKey>();
				}
				finally
				{
					SupressPartRead.Unlock();
				}
			}
		}

		/// <summary>
		/// Determines whether a part is ready or not.
		/// </summary>
		/// <param name="partType">Part type.</param>
		/// <returns>True if ready, false otherwise.</returns>
		public bool IsPartReady(Guid partType)
		{
			SupressPartRead.Lock();
			try
			{
				KBObjectPart part;
				// A missing part counts as not ready rather than failing.
				if (!TryGetValue(partType, out part))
				{
					return false;
				}

				return part.IsReady;
			}
			finally
			{
				SupressPartRead.Unlock();
			}
		}

		/// <summary>
		/// Determines whether the part is default or not.
		/// </summary>
		/// <param name="part">Part GUID.</param>
		/// <returns>True if the part exists and is default, false otherwise.</returns>
		public bool IsDefault(Guid part)
		{
			SupressPartRead.Lock();
			try
			{
				KBObjectPart dependancyPart;
				return TryGetValue(part, out dependancyPart) && dependancyPart.IsDefault;
			}
			finally
			{
				SupressPartRead.Unlock();
			}
		}

		/// <summary>
		/// Sets the default provider data of the specified part.
		/// </summary>
		/// <param name="part">GUID of the part for which the default has to be set.</param>
		/// <param name="provider">Default provider.</param>
		/// <param name="data">Provider data.</param>
		public void SetDefaultProviderData(Guid part, string provider, string data)
		{
			// Flag stays set only for the duration of the change and is cleared even if the
			// provider throws.
			KBObject.Flags.SettingDefaultKey = true;
			try
			{
				KBObjectPart dependancyPart;
				if (TryGetValue(part, out dependancyPart))
				{
					// An unknown part GUID is ignored silently.
					dependancyPart.Default.SetProviderData(provider, data);
				}
			}
			finally
			{
				KBObject.Flags.SettingDefaultKey = false;
			}
		}

		/// <summary>
		/// Sets a part as the default one, or not.
		/// </summary>
		/// <param name="part">Part GUID.</param>
		/// <param name="value">Default value.</param>
		public void SetIsDefault(Guid part, bool value)
		{
			KBObject.Flags.SettingDefaultKey = true;
			try
			{
				KBObjectPart dependancyPart;
				if (TryGetValue(part, out dependancyPart))
				{
					dependancyPart.Default.SilentSetIsDefault(value);
				}
			}
			finally
			{
				KBObject.Flags.SettingDefaultKey = false;
			}
		}

		/// <summary>
		/// Recalculates the states of all the parts.
		/// </summary>
		public void RecalculateDefaults()
		{
			// Reset the states of all the parts
			KBObject.Flags.SettingDefaultKey = true;
			try
			{
				// First pass: marks every part that can calculate its default as needing
				// recalculation.
				foreach (KBObjectPart part in this)
				{
					IApplyDefaultTarget target = part;
					if (target.CanCalculateDefault())
					{
						target.IsDefaultCalculated = false;
					}
				}
			}
			finally
			{
				KBObject.Flags.SettingDefaultKey = false;
			}

			// Recalculate the states in order (lazy)
			KBObject.Flags.RefreshingDefaults = true;
			try
			{
				foreach (KBObjectPart part in this)
				{
				}
			}
			finally
			{
				KBObject.Flags.RefreshingDefaults = false;
			}
		}

		/// <summary>
		/// Gets the parent object of this part collection.
		/// </summary>
		public KBObject Object
		{
			get { return KBObject; }
		}

		internal StackedFlag SupressPartRead
		{
			get { return m_SupressPartRead; }
		}

		#endregion

		#region PartRead event

		/// <summary>
		/// This event fires when a part is to be read.
		/// </summary>
		public event EventHandler<KBObjectPartEventArgs> PartRead;

		internal void OnPartRead(KBObjectPart part)
		{
			// No subscribers means nothing is raised.
			if (PartRead != null)
			{
				PartRead(this, new KBObjectPartEventArgs(part));
			}
		}

		#endregion

		#region Protected Methods
		/// <summary>
		/// Called when an item is read from underlying storages.
		/// </summary>
		/// <param name="item">Item read.</param>
		protected override void OnItemRead(KBObjectPart item)
		{
			// The OnRead may cause deadlocks, put in a suppress statement
			if (!m_SupressPartRead.Locked)
			{
				OnPartRead(item);
			}

			base.OnItemRead(item);
		}

		#endregion
	}
}
