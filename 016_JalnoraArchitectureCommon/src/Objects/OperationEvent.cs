using System;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using System.Text;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Descriptors;
using System.Xml;
using Jalnora.Common.Helpers.Xml;
using System.Runtime.InteropServices;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Represents an operation result, like a synchronization result
	/// </summary>
	[KBEntityDescriptor("OperationEvent")]
	[Guid("00000000-0000-0000-0000-000000000012")]
	public class OperationEvent : Entity
	{
		private const string VALUE_PROPERTY = "Value";

		/// <summary>
		/// Initializes a new instance of the <see cref="OperationEvent"/> class.
		/// </summary>
		/// <param name="model">model</param>
		public OperationEvent(KBModel model)
			: base(model, typeof(OperationEvent).GUID)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OperationEvent"/> class.
		/// </summary>
		/// <param name="model">model</param>
		/// <param name="additionalInfo">Additional information</param>
		public OperationEvent(KBModel model, string additionalInfo)
			: this(model, null, additionalInfo)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OperationEvent"/> class.
		/// </summary>
		/// <param name="model">model</param>
		/// <param name="defs">solo para serializar</param>
		/// <param name="additionalInfo">Additional information</param>
		public OperationEvent(KBModel model, PropertiesDefinition defs, string additionalInfo)
			: base(model, typeof(OperationEvent).GUID)
		{
			// Definitions are added only when supplied; the serialization path passes them in.
			if (defs != null)
				AddDefinitions(defs);
			this.AdditionalInfo = additionalInfo;
		}

		private DateTime m_DateTime;

		/// <summary>
		/// Gets the operation user
		/// </summary>
		public KBUser OperationUser
		{
			get
			{
				// The user comes from the serialized data, so it is deserialized before being
				// read.
				EnsureDeserialization();

				return _operationUser;
			}
			set { _operationUser = value; }
		}

		KBUser _operationUser = null;

		/// <summary>
		/// Extends its property definition adding Value
		/// </summary>
		/// <param name="propDefinition"> prop definition</param>
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			// Value is an integer property defaulting to 0 and shown in property grids.
			PropDefinition newDef = new PropDefinition(VALUE_PROPERTY, typeof(int));
			newDef.DefaultValue = 0;
			newDef.Attributes = new Attribute[] { System.ComponentModel.BrowsableAttribute.Yes };
			propDefinition.Add(newDef);

			base.ExtendObjectPropertyDefinition(propDefinition);
		}

		/// <summary>
		/// Gets or sets the Date property
		/// </summary>
		public DateTime Date
		{
			// Date is held only in memory; ToXml does not write it.
			get { return m_DateTime; }
			set { m_DateTime = value; }
		}

		/// <summary>
		/// Gets or sets the Value property
		/// </summary>
		public int Value
		{
			get { return (int)this[VALUE_PROPERTY]; }
			set { this[VALUE_PROPERTY] = value; }
		}

		string m_AdditionalInfo;

		/// <summary>
		/// Gets or sets the AdditionalInfo property
		/// </summary>
		public string AdditionalInfo
		{
			get { return m_AdditionalInfo; }
			set { m_AdditionalInfo = value; }
		}


		protected override byte[] SerializeData()
		{
            using (System.IO.StringWriter strWriter = new System.IO.StringWriter())
            {
                using (System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(strWriter))
                {
                    XmlWriterHelper writer = new XmlWriterHelper(xmlWriter);
                    ToXml(writer);
                }

                // The XML text is stored as UTF-8 bytes.
                return Encoding.UTF8.GetBytes(strWriter.ToString());
            }
		}

		protected override void DeserializeData(byte[] data)
		{
			XmlDocument doc = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, this);

			if (doc != null)
			{
				// A document without an "Operation" root leaves the user and the additional
				// information unchanged.
				XmlNode infoNode = doc.SelectSingleNode("/Operation");
				if (infoNode != null)
				{
					FromXml(infoNode);
				}
			}
		}

		private void ToXml(XmlWriterHelper writer)
		{
			writer.BeginNode("Operation");
			// A missing user or additional-info value is written as an empty attribute.
			writer.WriteAttribute("UserId", OperationUser != null ? OperationUser.Id.ToString() : string.Empty);
			writer.WriteAttribute("AdditionalInfo", AdditionalInfo != null ? AdditionalInfo : string.Empty);
			writer.EndNode();
		}

		private void FromXml(XmlNode infoNode)
		{
			XmlDocumentHelper reader = new XmlDocumentHelper(infoNode);

			int oId;

			// An empty UserId attribute still yields an id that is passed to LoadKBUser.
			reader.ReadAttribute("UserId", out oId);

			OperationUser = ((KBModel)Model).KB.LoadKBUser(oId);

			string s = "";
			reader.ReadAttribute("AdditionalInfo", out s);
			AdditionalInfo = s;
		}
	}
}
