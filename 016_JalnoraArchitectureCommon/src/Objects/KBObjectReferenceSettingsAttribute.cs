/*
 * Declares which kinds of knowledge-base objects a reference property may point to, and how that
 * reference behaves in the editor. The allowed kinds can come from descriptors, type GUIDs, a CLR
 * type or a parsed CustomAttributeArgument. Each is resolved into KBObjectDescriptor entries, in
 * some cases lazily on first read of Descriptors. GetFilters turns the SelfExclude and
 * CheckCyclicReferenceForProperty settings into predicates over candidate objects, built around
 * the key of the object being edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Jalnora.Common.Collections;
using Jalnora.Common.Strings;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Enums;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Framework.Types;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectReferenceSettingsAttribute : Attribute
	{
		/// <summary>
		/// Null until a constructor or AddType creates it; when it stays null, Descriptors builds
		/// it from m_Source on first access.
		/// </summary>
		BaseCollection<KBObjectDescriptor> m_Descriptors;
		/// <summary>
		/// GUIDs passed in but not yet resolved; they are enumerated once, on the first read of
		/// Descriptors, and then dropped.
		/// </summary>
		IEnumerable<Guid> m_Source;

		public KBObjectReferenceSettingsAttribute()
		{
			this.DeclareReferences = ReferenceType.Owner;
		}

		public KBObjectReferenceSettingsAttribute(IEnumerable<KBObjectDescriptor> descriptors)
		{
			this.DeclareReferences = ReferenceType.Owner;
			this.m_Descriptors = new BaseCollection<KBObjectDescriptor>();
			if (descriptors != null)
				this.m_Descriptors.AddRange(descriptors);
		}

		public KBObjectReferenceSettingsAttribute(IEnumerable<Guid> types)
		{
			this.DeclareReferences = ReferenceType.Owner;
			this.m_Source = types;
		}

		public KBObjectReferenceSettingsAttribute(Type type)
		{
			this.DeclareReferences = ReferenceType.Owner;
			// Uses the CLR Type.GUID of the class, which must match a registered object descriptor
			// or nothing is added.
			this.AddType(type.GUID);
		}

		public KBObjectReferenceSettingsAttribute(CustomAttributeArgument args)
		{
			// Each AllowedType entry that does not parse as a GUID is skipped silently.
			foreach (string s in args.GetCollection("AllowedType"))
			{
				Guid guid;
				if (GuidString.TryParseGuid(s, out guid))
					this.AddType(guid);
			}

			this.UseDesignModel = (args.GetValue("UseDesignModel") == "true");
			this.SelfExclude = (args.GetValue("SelfExclude") == "true");
			this.CheckCyclicReferenceForProperty = args.GetValue("CheckCyclicReferenceForProperty");
			this.AllowMissingObject = (args.GetValue("AllowMissingObject") == "true");
			this.AllowNone = (args.GetValue("AllowNone") == "false");

			ReferenceType owner;
			// A missing or unparseable DeclareReferences value falls back to Owner, the same
			// default the other constructors use.
			if (!EnumHelper.TryParse<ReferenceType>(args.GetValue("DeclareReferences"), out owner))
				owner = ReferenceType.Owner;
			this.DeclareReferences = owner;
			this.CreateMissingObject = (args.GetValue("CreateMissingObject") == "true");
			this.MissingObjectNamespace = args.GetValue("MissingObjectNamespace");
			this.DefaultCategory = args.GetValue("DefaultCategory");
			this.NoneText = args.GetValue("NoneText");
		}

		internal static KBObjectReferenceSettingsAttribute SettingsForHierarchy(IEnumerable<Guid> types, string property)
		{
			// Used for parent-style properties: the object may not pick itself, and may not pick
			// any object whose chain along the given property leads back to it.
			return new KBObjectReferenceSettingsAttribute(types) { DeclareReferences = ReferenceType.All, CheckCyclicReferenceForProperty = property, SelfExclude = true };
		}

		private void AddType(Guid type)
		{
			if (this.m_Descriptors == null)
				this.m_Descriptors = new BaseCollection<KBObjectDescriptor>();

			// GUIDs with no registered descriptor are dropped, so Descriptors and Types can hold
			// fewer entries than were given.
			KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(type);
			if (descriptor != null)
				this.m_Descriptors.Add(descriptor);
		}

		public IBaseCollection<KBObjectDescriptor> Descriptors
		{
			get
			{
				if (this.m_Descriptors == null)
				{
					this.m_Descriptors = new BaseCollection<KBObjectDescriptor>();
					if (this.m_Source != null)
					{
						foreach (Guid type in this.m_Source)
							this.AddType(type);
						this.m_Source = null;
					}
				}
				return this.m_Descriptors;
			}
		}

		public IBaseCollection<Guid> Types
		{
			// Builds a new read-only list of descriptor ids on every call, so changes to
			// Descriptors show up on the next read.
			get { return this.Descriptors.ConvertAll(descriptor => descriptor.Id).AsReadOnly(); }
		}

		public bool UseDesignModel { get; set; }

		public bool SelfExclude { get; set; }

		public bool AllowNone { get; set; }

		public string CheckCyclicReferenceForProperty { get; set; }

		public bool AllowMissingObject { get; set; }

		public ReferenceType DeclareReferences { get; set; }

		public bool CreateMissingObject { get; set; }

		public string MissingObjectNamespace { get; set; }

		public string DefaultCategory { get; set; }

		public bool ShowOnlyRootModule { get; set; }

		public string NoneText { get; set; }

		public IEnumerable<Predicate<IKBObject>> GetFilters(ITypeDescriptorContext context)
		{
			// Without a key for the object being edited there is nothing to exclude or check
			// against, and no filters are yielded.
			EntityKey excludeKey = KBObjectReferenceHelper.GetExclude(context);
			if (excludeKey != null)
			{
				if (this.SelfExclude)
					yield return new ExcludeKeyFilter(excludeKey).IsValid;

				if (!string.IsNullOrEmpty(this.CheckCyclicReferenceForProperty))
					yield return new CyclicReferenceFilter(excludeKey, this.CheckCyclicReferenceForProperty).IsValid;
			}
		}

		class ExcludeKeyFilter
		{
			EntityKey m_Key;

			public ExcludeKeyFilter(EntityKey key)
			{
				this.m_Key = key;
			}

			/// <summary>
			/// Returns false only for the edited object's own key, so every other candidate passes.
			/// </summary>
			bool IsValid(EntityKey key)
			{
				return key != m_Key;
			}

			public bool IsValid(IKBObject kbObject)
			{
				return this.IsValid(kbObject.Key);
			}
		}

		public class CyclicReferenceFilter
		{
			private readonly EntityKey m_Key;
			private readonly string m_PropertyName;
			public CyclicReferenceFilter(EntityKey key, string propertyName)
			{
				m_Key = key;
				m_PropertyName = propertyName;
			}

			public  bool IsValid(IKBObject kbObject)
			{
				// Seeding the list with the edited object's key makes any chain that reaches it
				// fail. For example, if A is being edited and candidate B has A as its parent, the
				// walk visits B and then A, finds A already listed, and returns false.
				var keys = new List<EntityKey> { m_Key };
				IKBObject o = kbObject;
				while (o != null)
				{
					// A repeated key also stops the walk when the existing chain has a loop that
					// does not involve the edited object.
					if (keys.Contains(o.Key))
						return false;

					keys.Add(o.Key);
					KBObjectReference reference = o.GetPropertyValue<KBObjectReference>(m_PropertyName);
					// Each step is resolved in the candidate's model, and the walk ends at an
					// empty reference or one that does not resolve.
					o = reference != null ? reference.GetKBObject(kbObject.Model) : null;
				}
				return true;
			}
		}
	}
}
