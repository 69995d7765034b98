/*
 * Exposes a KB object's signatures, public methods, structured types and multi-callable members by
 * delegating to optional helpers; an absent helper yields an empty sequence. It also hooks the
 * object's save events. Before a save, it attaches a KBObjectInterfaceDescriptor snapshot to the
 * object under a hidden property. After the save, it reads that snapshot back and calls
 * KBObjectHelper.SaveObjectInterfaceTimestamp when the interface changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	public class ObjectInterfaceHelper : IPublicMethodsInfo, IStructuredTypeInfoContainer, IMultiCallableObject, ICallableInfo
	{
		/// <summary>
		/// Name of the property that carries the snapshot from BeforeSave to AfterSave.
		/// </summary>
		private const string DescriptorPropName = "__kbObjectDescriptor__";

		private readonly ParmSignaturesHelper m_SignaturesHelper;
		private readonly PublicMethodsHelper m_PublicMethodsHelper;
		private readonly SdtTypesHelper m_SdtTypesHelper;
		private readonly MultiSignaturesHelper m_MultiSignatureHelper;

		/// <summary>
		/// Each public constructor passes factories that return null for the helpers it does not
		/// supply. Through these constructors, the signatures helper and the multi-signature helper
		/// are never both set.
		/// </summary>
		public ObjectInterfaceHelper(KBObject kbObject)
			: this(kbObject, () => null, () => null, () => null, () => null) { }
		public ObjectInterfaceHelper(KBObject kbObject, Func<ParmSignaturesHelper> signaturesHelper)
			: this(kbObject, signaturesHelper, () => null, () => null, () => null) { }
		public ObjectInterfaceHelper(KBObject kbObject, Func<ParmSignaturesHelper> signaturesHelper, Func<PublicMethodsHelper> publicMethodsHelper)
			: this(kbObject, signaturesHelper, publicMethodsHelper, () => null, () => null) { }
		public ObjectInterfaceHelper(KBObject kbObject, Func<ParmSignaturesHelper> signaturesHelper, Func<PublicMethodsHelper> publicMethodsHelper, Func<SdtTypesHelper> sdtTypesHelper)
			: this(kbObject, signaturesHelper, publicMethodsHelper, sdtTypesHelper, () => null) { }
		public ObjectInterfaceHelper(KBObject kbObject, Func<MultiSignaturesHelper> multiSignHelper)
			: this(kbObject, () => null, () => null, () => null, multiSignHelper)  { }

		/// <summary>
		/// Each factory is invoked once, here. The event subscriptions keep this helper reachable
		/// for as long as the object is.
		/// </summary>
		private ObjectInterfaceHelper(KBObject kbObject, Func<ParmSignaturesHelper> signaturesHelper, Func<PublicMethodsHelper> publicMethodsHelper, Func<SdtTypesHelper> sdtTypesHelper, Func<MultiSignaturesHelper> multiSignHelper)
		{
			kbObject.BeforeSave += KBObject_BeforeSave;
			m_SignaturesHelper = signaturesHelper();
			m_PublicMethodsHelper = publicMethodsHelper();
			m_SdtTypesHelper = sdtTypesHelper();
			m_MultiSignatureHelper = multiSignHelper();
			kbObject.AfterSave += KBObject_AfterSave;
		}

		public IEnumerable<Signature> GetSignatures()
		{
			if (m_SignaturesHelper != null) { return m_SignaturesHelper.GetSignatures(); }
			return Enumerable.Empty<Signature>();
		}

		/// <summary>
		/// The plain signatures helper is used first; the multi-signature helper is used only when
		/// no plain one exists.
		/// </summary>
		public IEnumerable<EntityKey> GetSignatureDependencies()
		{
			if (m_SignaturesHelper != null) { return m_SignaturesHelper.GetDependencies(); }
			if (m_MultiSignatureHelper != null) { return m_MultiSignatureHelper.GetDependencies(); }
			return Enumerable.Empty<EntityKey>();
		}

		public string MemberName
		{
			get
			{
				return m_MultiSignatureHelper != null ? m_MultiSignatureHelper.MemberName : string.Empty;
			}
		}

		public IEnumerable<IMultiCallableObject> GetMembers()
		{
			if (m_MultiSignatureHelper != null) { return m_MultiSignatureHelper.GetMembers(); }
			return Enumerable.Empty<IMultiCallableObject>();
		}

		public IEnumerable<Signature> GetPublicMethods()
		{
			if (m_PublicMethodsHelper != null) { return m_PublicMethodsHelper.GetSignatures(); }
			return Enumerable.Empty<Signature>();
		}

		public IEnumerable<EntityKey> GetPublicMethodDependencies()
		{
			if (m_PublicMethodsHelper != null) { return m_PublicMethodsHelper.GetDependencies(); }
			return Enumerable.Empty<EntityKey>();
		}

		public IEnumerable<StructuredTypeInfo> GetStructuredTypes()
		{
			if (m_SdtTypesHelper != null) { return m_SdtTypesHelper.GetSdtTypes(); }
			return Enumerable.Empty<StructuredTypeInfo>();
		}

		public IEnumerable<StructuredTypeInfo> GetStructuredTypes(bool allLevels)
		{
			if (m_SdtTypesHelper != null) { return m_SdtTypesHelper.GetSdtTypes(allLevels); }
			return Enumerable.Empty<StructuredTypeInfo>();
		}

		public IEnumerable<EntityKey> GetStructuredTypesDependencies()
		{
			if (m_SdtTypesHelper != null) { return m_SdtTypesHelper.GetDependencies(); }
			return Enumerable.Empty<EntityKey>();
		}

		private void KBObject_BeforeSave(object sender, KBObjectEventArgs e)
		{
			// Creating the descriptor records the stored values as they are before this save.
			// Attaching it to the object lets AfterSave compare against them.
			e.KBObject.SilentSetPropertyValue(DescriptorPropName, new KBObjectInterfaceDescriptor(e.KBObject));
		}

		private void KBObject_AfterSave(object sender, KBObjectEventArgs e)
		{
			if (ChangedObjectInterface(e.KBObject))
			{
				KBObjectHelper.SaveObjectInterfaceTimestamp(e.KBObject);
			}
		}

		/// <summary>
		/// Returns true, so a new timestamp is saved, in three cases: no version-independent date
		/// is stored under the arguments 400 and 0, no snapshot was attached, or the snapshot
		/// reports a change.
		/// </summary>
		private static bool ChangedObjectInterface(Entity kbObject)
		{
			DateTime versionIndependentDate;
			if (!kbObject.LoadVersionIndependentDate(400, 0, out versionIndependentDate))
				return true;
			KBObjectInterfaceDescriptor interfaceDescriptor = kbObject.GetPropertyValue<KBObjectInterfaceDescriptor>(DescriptorPropName);
			return interfaceDescriptor == null || interfaceDescriptor.HasChanged();
		}
	}
}
