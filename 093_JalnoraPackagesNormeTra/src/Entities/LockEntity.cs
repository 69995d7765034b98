/*
 * Entity that records a lock: the user holding it, the key of what is locked, and the client KB's
 * guid and path. CreateLock fills a new instance from a locked entity. Getters call
 * EnsureDeserialization so stored data is read on first use. SerializeData and DeserializeData
 * store the same five values as XML attributes, and GetReferencesFromData exposes the user and the
 * locked key as references of the two lock reference types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Packages.NormeTra.Entities
{
	/// <summary>
	/// A lock on an object of a team server's model: who holds it (a lock-user reference to the KB user) from which
	/// client knowledge base (its guid and network path), and on what (a lock reference to the locked entity).
	/// Saving it takes the lock; deleting it releases it.
	/// </summary>
	[KBEntityDescriptor("LockEntity")]
	[Guid("00000000-0000-0000-0000-000000000013")]
	public class LockEntity : Entity
	{
		private KBUser m_LockerUser;
		private EntityKey m_LockedKey;
		private Guid m_ClientKbGuid;
		private string m_ClientUNC;

		public LockEntity(KBModel model)
			: base(model, typeof(LockEntity).GUID)
		{
		}

		/// <summary>
		/// Names the lock after the locked entity's key text, so the name and LockedKey describe
		/// the same object.
		/// </summary>
		public static LockEntity CreateLock(KBModel model, Entity obj, KBUser user, Guid clientKbGuid, string unc)
		{
			return new LockEntity(model)
			{
				Name = obj.Key.ToString(),
				LockedKey = obj.Key,
				LockerUser = user,
				ClientKbGuid = clientKbGuid,
				ClientUNC = unc
			};
		}

		public KBUser LockerUser
		{
			get { EnsureDeserialization(); return m_LockerUser; }
			set { m_LockerUser = value; }
		}

		public EntityKey LockedKey
		{
			get { EnsureDeserialization(); return m_LockedKey; }
			set { m_LockedKey = value; }
		}

		public Guid ClientKbGuid
		{
			get { EnsureDeserialization(); return m_ClientKbGuid; }
			set { m_ClientKbGuid = value; }
		}

		public string ClientUNC
		{
			get { EnsureDeserialization(); return m_ClientUNC; }
			set { m_ClientUNC = value; }
		}

		/// <summary>
		/// The locked object, or the model when the model itself is locked.
		/// </summary>
		public Entity LockedEntity
		{
			get
			{
				KBModel model = (KBModel)Model;
				// A key whose type is the model type is resolved through the KB's models; any
				// other key is looked up among this model's objects by type and id.
				if (LockedKey.Type == typeof(KBModel).GUID)
					return model.KB.GetModel(LockedKey);
				return model.Objects.GetEntity(LockedKey.Type, LockedKey.Id);
			}
		}

		protected override IEnumerable<EntityReference> GetReferencesFromData()
		{
			// Each reference is yielded only when its value is set, so a lock may report none, one
			// or both.
			if (LockedKey != null)
				yield return new EntityReference(Model, Key, LockedKey, (int)ReferenceType.LockReference, ReferenceType.LockReference);
			if (LockerUser != null)
				yield return new EntityReference(Model, Key, LockerUser.Key, (int)ReferenceType.LockUser, ReferenceType.LockUser);
		}

		protected override byte[] SerializeData()
		{
			using (System.IO.StringWriter strWriter = new System.IO.StringWriter())
			{
				using (XmlTextWriter xmlWriter = new XmlTextWriter(strWriter))
				{
					XmlWriterHelper writer = new XmlWriterHelper(xmlWriter);
					writer.BeginNode("Lock");
					// Null values are written as empty attributes; ClientKbGuid always has a value
					// and is written as is.
					writer.WriteAttribute("UserId", LockerUser != null ? LockerUser.Id.ToString() : string.Empty);
					writer.WriteAttribute("Type", LockedKey != null ? LockedKey.Type.ToString() : string.Empty);
					writer.WriteAttribute("Id", LockedKey != null ? LockedKey.Id.ToString() : string.Empty);
					writer.WriteAttribute("ClientKbGuid", ClientKbGuid.ToString());
					writer.WriteAttribute("ClientUNC", ClientUNC ?? string.Empty);
					writer.EndNode();
				}
				return Encoding.UTF8.GetBytes(strWriter.ToString());
			}
		}

		protected override void DeserializeData(byte[] data)
		{
			XmlDocument doc = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, this);
			XmlNode node = doc == null ? null : doc.SelectSingleNode("/Lock");
			if (node == null)
				return;

			XmlDocumentHelper reader = new XmlDocumentHelper(node);
			int userId, id;
			string type, guid, unc;
			reader.ReadAttribute("UserId", out userId);
			reader.ReadAttribute("Type", out type);
			reader.ReadAttribute("Id", out id);
			reader.ReadAttribute("ClientKbGuid", out guid);
			reader.ReadAttribute("ClientUNC", out unc);
			m_LockerUser = ((KBModel)Model).KB.LoadKBUser(userId);
			// An empty Type gives a null LockedKey and an empty guid gives Guid.Empty, matching
			// how SerializeData wrote nulls; the user is loaded again from the KB by its id.
			m_LockedKey = string.IsNullOrEmpty(type) ? null : new EntityKey(new Guid(type), id);
			m_ClientKbGuid = string.IsNullOrEmpty(guid) ? Guid.Empty : new Guid(guid);
			m_ClientUNC = unc;
		}
	}
}
