/*
 * Base for the parts that make up a knowledge-base object, stored in the owning object's model
 * with that object as parent. Each part tracks whether its content still comes from defaults.
 * EntityDefault holds that flag and the default keys for each provider, and DefaultManager
 * recalculates content through the IApplyDefaultTarget members. Any change that marks the part
 * Modified clears IsDefault unless PreserveDefault is locked. PreserveDefaultLock locks both the
 * part's flag and its object's flag. Reads go through scoped caches, and serialization goes
 * through the knowledge manager service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Defaults;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Factories;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Subtypes;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Text;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Dependencies;
using ITypeInfo = System.Runtime.InteropServices.ComTypes.ITypeInfo;



namespace Jalnora.Architecture.Common.Objects
{
	[KmwElement(Name = "Part", CustomPropertyFilterType = typeof(KmwObjectPartSerializer))]
	public class KBObjectPart : KBPart<KBObject>, IApplyDefaultTarget, Services.ISerializableToTextWriter
	{
		private readonly EntityDefault m_Default;
		/// <summary>
		/// A lock per part, handed out as LockObject to code that works on this part's defaults.
		/// </summary>
		private readonly object m_PartLock = new object();
		private readonly StackedFlag m_PreserveDefault;
		/// <summary>
		/// Must be assigned before either Create overload is called.
		/// </summary>
		internal static IKBObjectPartFactory Factory;
		private string m_CurrentProvider;

		public KBObjectPart(Guid partType, KBObject kbObject)
			: base(kbObject.Model, partType, kbObject)
		{
			m_Default = EntityDefault.CreateEntityDefault(this);
			m_PreserveDefault = new StackedFlag(-1, PreserveMode);
		}

		public KBModel Model
		{
			get
			{
				return KBObject.Model;
			}
		}

		public Module Module
		{
			get
			{
				return KBObject.Module;
			}
		}

		public KBObject KBObject
		{
			get
			{
				return KBParent;
			}
		}

		public KBObjectPartDescriptor TypeDescriptor
		{
			get
			{
				// Looked up in the package manager on each access, not cached.
				return PackageManager.Manager.GetKBObjectPartDescriptor(Type);
			}
		}

		internal Jalnora.Common.Mode EntityMode
		{
			get
			{
				return Mode;
			}
			set
			{
				Mode = value;
			}
		}

		/// <summary>
		/// Both EntityMode accessors go through the Mode override, so setting Modified through
		/// either also clears IsDefault.
		/// </summary>
		Jalnora.Common.Mode IApplyDefaultTarget.EntityMode
		{
			get
			{
				return Mode;
			}
			set
			{
				Mode = value;
			}
		}

		public override Jalnora.Common.Mode Mode
		{
			get
			{
				return base.Mode;
			}
			set
			{
				// Setting Modified drops default status unless a preserve lock is held; other
				// modes leave it alone.
				if (value == Jalnora.Common.Mode.Modified && !PreserveDefault.Locked)
				{
					IsDefault = false;
				}
				base.Mode = value;
			}
		}

		protected internal StackedFlag PreserveDefault
		{
			get
			{
				return m_PreserveDefault;
			}
		}

		internal int CurrentStoredVersion
		{
			get
			{
				return base.CurrentStoredVersion;
			}
		}

		public static KBObjectPart Create(KBObject kbObject, Guid guid)
		{
			return Factory.Create(kbObject, guid);
		}

		public static TKObjectPart Create<TKObjectPart>(KBObject kbObject) where TKObjectPart : KBObjectPart
		{
			return (Factory.Create(kbObject, typeof(TKObjectPart).GUID) as TKObjectPart);
		}

		public IApplyDefaultTarget Default
		{
			get
			{
				return this;
			}
		}

		internal EntityDefault PartDefault
		{
			get
			{
				return this.m_Default;
			}
		}

		/// <summary>
		/// Same rule as the Mode setter, for modifications reported through the entity's
		/// modification path.
		/// </summary>
		protected override void InternalSetModeModified(Entity.Modification modification, object data)
		{
			if (!PreserveDefault.Locked)
			{
				IsDefault = false;
			}

			base.InternalSetModeModified(modification, data);
		}

		public bool IsDefault
		{
			get
			{
				return m_Default.IsDefault;
			}
			set
			{
				m_Default.IsDefault = value;
			}
		}

		System.Collections.Generic.IList<string> IApplyDefaultTarget.GetProviders()
		{
			return m_Default.GetProviders();
		}

		string IApplyDefaultTarget.GetProviderData(string provider)
		{
			return m_Default.GetDefaultKeys(provider);
		}

		void IApplyDefaultTarget.SetProviderData(string provider, string data)
		{
			m_Default.AddDefaultKey(provider, data);
		}

		void IApplyDefaultTarget.RemoveProviderData(string provider)
		{
			m_Default.RemoveDefaultKeys(provider);
			// Clears the current provider when its data is removed, so it does not keep pointing
			// at data that is gone.
			if (m_CurrentProvider == provider)
			{
				m_CurrentProvider = null;
			}
		}

		void IApplyDefaultTarget.SilentSetIsDefault(bool value)
		{
			m_Default.SilentSetIsDefault(value);
		}

		string IApplyDefaultTarget.CurrentProvider
		{
			get
			{
				return m_CurrentProvider;
			}
			set
			{
				m_CurrentProvider = value;
			}
		}

		internal List<KBObjectPart> Dependencies { get; set; }

		public void CheckDefault()
		{
			// Only a part still at its defaults is recalculated, but sub-parts are refreshed
			// either way.
			if (IsDefault)
			{
				Default.CalculateDefault();
			}
			RefreshDefaultSubParts();
		}

		public virtual void RefreshDefaultSubParts()
		{
		}

		public event EventHandler Invalidated;

		public void OnInvalidate()
		{
			if (Invalidated != null)
			{
				Invalidated(this, new EventArgs());
			}
		}

		bool IApplyDefaultTarget.CanCalculateDefault()
		{
			return m_Default.CanCalculateDefault();
		}

		void IApplyDefaultTarget.CalculateDefault()
		{
			// The calculated flag is cleared before applying, and Invalidated is raised only when
			// ApplyDefault returns true.
			Default.IsDefaultCalculated = false;
			if (DefaultManager.Manager.ApplyDefault(this, false))
			{
				OnInvalidate();
			}
		}

		bool IApplyDefaultTarget.IsDefaultCalculated
		{
			get
			{
				return m_Default.IsDefaultCalculated;
			}
			set
			{
				m_Default.IsDefaultCalculated = value;
			}
		}

		bool IApplyDefaultTarget.IsCalculatingDefault
		{
			get
			{
				return m_Default.IsCalculatingDefault;
			}
			set
			{
				m_Default.IsCalculatingDefault = value;
			}
		}

		KBObject IApplyDefaultTarget.Object
		{
			get
			{
				return KBObject;
			}
		}

		KBObjectPart IApplyDefaultTarget.Part
		{
			get
			{
				return this;
			}
		}

		object IApplyDefaultTarget.LockObject
		{
			get
			{
				return m_PartLock;
			}
		}

		#region IApplyDefaultTarget Members

		void IApplyDefaultTarget.PreserveDefaultLock()
		{
			// Locks the owning object's flag as well as the part's own; PreserveDefaultUnlock
			// releases them in the same order.
			KBObject.PreserveDefault.Lock();
			PreserveDefault.Lock();
		}

		void IApplyDefaultTarget.PreserveDefaultUnlock()
		{
			KBObject.PreserveDefault.Unlock();
			PreserveDefault.Unlock();
		}

		#endregion

		void IApplyDefaultTarget.Import(XmlReader streamReader)
		{
			Services.Services.GetService<IKnowledgeManagerService>().ImportInPart(streamReader, this);
		}

		protected override void OnBeforeSaveEntity(EntityEventArgs args)
		{
			base.OnBeforeSaveEntity(args);
			// The stored name is recomputed on every save. For example, object type X with part
			// type Y gives "X, Y".
			Name = GetFullName();
		}

		internal bool IsReady
		{
			get
			{
				return base.IsReady;
			}
		}

		protected override void OnBeforePropertyAccess()
		{
			// Object lookups made while properties load share one scoped cache.
			using (new ScopedModelObjectCache())
			{
				base.OnBeforePropertyAccess();
			}
		}

		protected internal virtual void OnPartRead()
		{
			using (new ScopedValuesCache())
			using (new KBObject.CompositeCache())
			{
				// Deserialization runs inside value and composite caches that end with the using
				// block.
				EnsureDeserialization();
			}
		}

		protected internal virtual void OnAfterPartRead()
		{

		}

		protected internal virtual void AfterSaveKBObject()
		{

		}

		protected internal virtual void BeforeSaveKBObject()
		{

		}

		public bool IsVirtualPart()
		{
			return TypeDescriptor.IsVirtualPart;
		}

		public virtual void Serialize(TextWriter writer)
		{
			Serialize(writer, SerializationMode.Default);
		}

		public virtual void Serialize(TextWriter writer, SerializationMode mode)
		{
			SerializationContext context = new SerializationContext();
			context.Add("KBObjectSerializationMode", mode);
			// Only the part is passed; the mode goes in the context under the same key that model
			// parts use.
			Services.Services.GetService<IKnowledgeManagerService>().Serialize(this, writer, context);
		}

		public override string GetFullName()
		{
			// Falls back to the base name when the part type has no registered descriptor.
			return TypeDescriptor != null
				? string.Format("{0}, {1}", KBObject.TypeDescriptor.Name, TypeDescriptor.Name)
				: base.GetFullName();
		}

		#region IApplyDefaultTarget Members

		/// <summary>
		/// Exposes the entity's base Dirty flag, both readable and writable, through the interface.
		/// </summary>
		bool IApplyDefaultTarget.Dirty
		{
			get
			{
				return base.Dirty;
			}
			set
			{
				base.Dirty = value;
			}
		}

		#endregion
	}
}
