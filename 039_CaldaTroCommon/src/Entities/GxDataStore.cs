using System;
using System.Drawing;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Entities
{
	/// <summary>
	/// A model's data store: a data store category with its DBMS and that DBMS's properties. As with
	/// environments, changing the DBMS starts a new, default property set.
	/// </summary>
	public class GxDataStore : IExtendsProperties
	{
		/// <summary>
		/// Why a data store is added: for the model itself or for an object that names it.
		/// </summary>
		public enum DataStoreCategoryUseKind
		{
			Model,
			Object,
		}

		readonly KBModel m_Model;
		int m_Dbms;
		DataStoreCategory m_Category;
		PropertiesObject m_Properties;

		public GxDataStore(KBModel model)
		{
			m_Model = model;
		}

		public event EventHandler DataStoreChanged;

		public KBModel Model
		{
			get { return m_Model; }
		}

		public int Dbms
		{
			get { return m_Dbms; }
			set
			{
				if (m_Dbms == value)
					return;
				m_Dbms = value;
				m_Properties = null;
				OnChanged();
			}
		}

		public DataStoreCategory DataStoreCategory
		{
			get { return m_Category; }
			set
			{
				m_Category = value;
				OnChanged();
			}
		}

		/// <summary>
		/// The data store's kind as the workflow deploy writes it (071): the name of its category.
		/// </summary>
		public string Type
		{
			get { return m_Category != null ? m_Category.Name : null; }
		}

		public Guid DataStoreCategoryGuid
		{
			get { return m_Category != null ? m_Category.Guid : Guid.Empty; }
		}

		public string Description
		{
			get
			{
				DataStoreDefinition definition = ModelDefinitionsManager.GetDataStoreDefinition(m_Dbms);
				return definition != null ? definition.FriendlyName : m_Dbms.ToString();
			}
		}

		public Icon Icon
		{
			get { return GetIcon(m_Dbms); }
		}

		public static Icon GetIcon(int dbms)
		{
			return Resources.Images.DataStores;
		}

		/// <summary>
		/// The DBMS's properties, defined by its definition loader; null for a DBMS that the model
		/// definitions do not know.
		/// </summary>
		public PropertiesObject Properties
		{
			get
			{
				if (m_Properties == null)
				{
					string obj, friendlyName;
					PropDefinitionCollection definition = DataStoreDefinitionFactory.GetDataStoreDefinition(m_Dbms, out obj, out friendlyName);
					if (definition != null)
					{
						m_Properties = new PropertiesObject(this, definition);
						m_Properties.PropertyValueChanged += (sender, e) => OnChanged();
					}
				}
				return m_Properties;
			}
		}

		void OnChanged()
		{
			EventHandler handler = DataStoreChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Writes &lt;DataStore Category="id" Dbms="n"&gt; holding the properties' XML.
		/// </summary>
		internal void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("DataStore");
			writer.WriteAttributeString("Category", m_Category.Id.ToString());
			writer.WriteAttributeString("Dbms", m_Dbms.ToString());
			if (Properties != null)
				writer.WriteRaw(Properties.SerializeToXml());
			writer.WriteEndElement();
		}

		internal void Deserialize(XmlNode node, DataStoreCategory category)
		{
			m_Category = category;
			XmlAttribute dbms = node.Attributes["Dbms"];
			m_Dbms = dbms != null ? int.Parse(dbms.Value) : 0;
			m_Properties = null;
			if (node.HasChildNodes && Properties != null)
				Properties.DeserializeFromXml(node.InnerXml);
		}

		public PropertiesObject GetPropertiesObject()
		{
			return Properties;
		}

		public System.ComponentModel.ICustomTypeDescriptor GetPropertiesExtender()
		{
			return Properties;
		}
	}
}
