/*
 * Entity whose two references, the source model and one of its revisions, are stored as ids in a
 * small XML payload. Property getters call EnsureDeserialization so the payload is read on first
 * access, while setters only replace the fields. SerializeData writes the ids, and DeserializeData
 * turns them back into objects of the same knowledge base.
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

namespace Jalnora.Packages.NormeTra.Entities
{
	/// <summary>
	/// A reminder, kept in a version's model, that a revision committed to another version (FromModel) should be
	/// brought to this one too; removed when the changes are brought (RemoveBringChangesMark).
	/// </summary>
	[KBEntityDescriptor("CommitReminderEntity")]
	[Guid("00000000-0000-0000-0000-000000000014")]
	public class CommitReminderEntity : Entity
	{
		private KBVersionRevision m_Revision;
		private KBModel m_FromModel;

		public CommitReminderEntity(KBModel model)
			: base(model, typeof(CommitReminderEntity).GUID)
		{
		}

		public KBVersionRevision Revision
		{
			get { EnsureDeserialization(); return m_Revision; }
			set { m_Revision = value; }
		}

		public KBModel FromModel
		{
			get { EnsureDeserialization(); return m_FromModel; }
			set { m_FromModel = value; }
		}

		protected override byte[] SerializeData()
		{
			using (System.IO.StringWriter strWriter = new System.IO.StringWriter())
			{
				// The XML writer is disposed before strWriter.ToString, so all it wrote is in the
				// string; a missing model or revision is written as an empty attribute.
				using (XmlTextWriter xmlWriter = new XmlTextWriter(strWriter))
				{
					XmlWriterHelper writer = new XmlWriterHelper(xmlWriter);
					writer.BeginNode("CommitReminder");
					writer.WriteAttribute("FromModel", FromModel != null ? FromModel.Id.ToString() : string.Empty);
					writer.WriteAttribute("Revision", Revision != null ? Revision.Id.ToString() : string.Empty);
					writer.EndNode();
				}
				return Encoding.UTF8.GetBytes(strWriter.ToString());
			}
		}

		protected override void DeserializeData(byte[] data)
		{
			XmlDocument doc = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, this);
			XmlNode node = doc == null ? null : doc.SelectSingleNode("/CommitReminder");
			if (node == null)
				return;

			XmlDocumentHelper reader = new XmlDocumentHelper(node);
			int modelId, revisionId;
			reader.ReadAttribute("FromModel", out modelId);
			reader.ReadAttribute("Revision", out revisionId);
			KnowledgeBase kb = ((KBModel)Model).KB;
			// The model is looked up by id in this entity's KB, and the revision by id among that
			// model's revisions. For FromModel="3" Revision="12" it takes model 3 and its revision
			// with Id 12; either comes back null when not found.
			m_FromModel = KBModel.Get(kb, new EntityKey(typeof(KBModel).GUID, modelId));
			m_Revision = m_FromModel == null ? null : System.Linq.Enumerable.FirstOrDefault(KBVersionRevision.GetAll(m_FromModel), revision => revision.Id == revisionId);
		}
	}
}
