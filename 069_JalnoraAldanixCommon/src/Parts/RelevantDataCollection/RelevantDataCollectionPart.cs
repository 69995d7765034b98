using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;

namespace Jalnora.Aldanix.Common.Parts
{
	/// <summary>
	/// The relevant data of a business process: the values its instances carry from task to task;
	/// those marked PWFAttIsParameter are the process's parameters. Stored as the XML of each
	/// item's properties.
	/// </summary>
	[Serializable]
	[Guid("34109E5A-EB3F-434D-A4FD-39922FD535E3")]
	[KBObjectPartDescriptor("RelevantData", "Jalnora.Aldanix.Common.Resources.Images, RelevantData")]
	public class RelevantDataCollectionPart : KBObjectPart
	{
		private const string TAG_COLLECTION = "RelevantDataCollection";
		private const string TAG_ITEM = "RelevantData";
		private const string PROP_IS_PARAMETER = "PWFAttIsParameter";

		private List<RelevantData> m_RelevantData = new List<RelevantData>();

		public RelevantDataCollectionPart(KBObject kbObject)
			: base(typeof(RelevantDataCollectionPart).GUID, kbObject)
		{
		}

		public override string Name
		{
			get { return "RelevantData"; }
			set { }
		}

		public IEnumerable<RelevantData> RelevantDataCollection
		{
			get { return m_RelevantData; }
		}

		public RelevantData GetRelevantDataByName(string name)
		{
			return m_RelevantData.FirstOrDefault(data => string.Equals(data.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		public IEnumerable<RelevantData> GetParameters()
		{
			return m_RelevantData.Where(data => data.GetPropertyValue<bool>(PROP_IS_PARAMETER)).ToList();
		}

		public RelevantData Add(string name)
		{
			RelevantData data = new RelevantData(this);
			data.Name = name;
			m_RelevantData.Add(data);
			return data;
		}

		/// <summary>
		/// Adds a relevant datum of the given object's type and length (074: one for each parameter
		/// of an application dropped on the diagram), named after it; where the name is taken, a
		/// number is appended (Name1, Name2 ...).
		/// </summary>
		public RelevantData AddRelevantDataBasedOn(CaldaTro.Common.ITypedObject typedObject)
		{
			string name = typedObject.Name;
			for (int i = 1; GetRelevantDataByName(name) != null; i++)
				name = typedObject.Name + i;
			RelevantData data = Add(name);
			data.Type = typedObject.Type;
			data.Length = typedObject.Length;
			return data;
		}

		public bool Remove(RelevantData data)
		{
			return m_RelevantData.Remove(data);
		}

		/// <summary>
		/// Reads the relevant data of an imported part (066's package): the part's element holds the
		/// collection as the part stores it.
		/// </summary>
		public void Import(KBModel model, Jalnora.Architecture.Common.Services.IReferenceResolver resolver, System.Xml.XPath.XPathNavigator partData)
		{
			System.Xml.XPath.XPathNavigator collection = partData.LocalName == TAG_COLLECTION ? partData : partData.SelectSingleNode(".//" + TAG_COLLECTION);
			DeserializeData(collection == null ? null : Encoding.UTF8.GetBytes(collection.OuterXml));
		}

		protected override byte[] SerializeData()
		{
			StringBuilder sb = new StringBuilder();
			using (XmlTextWriter writer = new XmlTextWriter(new StringWriter(sb)))
			{
				writer.WriteStartElement(TAG_COLLECTION);
				foreach (RelevantData data in m_RelevantData)
				{
					writer.WriteStartElement(TAG_ITEM);
					data.SerializeToXml<StringStorage>(writer);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			return Encoding.UTF8.GetBytes(sb.ToString());
		}

		protected override void DeserializeData(byte[] data)
		{
			m_RelevantData = new List<RelevantData>();
			if (data == null || data.Length == 0)
				return;

			XmlDocument document = new XmlDocument();
			document.LoadXml(Encoding.UTF8.GetString(data));
			foreach (XmlNode item in document.DocumentElement.ChildNodes)
			{
				if (item.NodeType != XmlNodeType.Element || item.FirstChild == null)
					continue;
				RelevantData relevantData = new RelevantData(this);
				relevantData.DeserializeFromXml<StringStorage>(item.InnerXml);
				m_RelevantData.Add(relevantData);
			}
		}
	}
}
