using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.ModelParts
{
	/// <summary>
	/// The data stores of a model, one per data store category, each with its DBMS and properties.
	/// A model without any gets the default category's data store on first use. Stored as
	/// &lt;DataStores&gt; holding one &lt;DataStore Category="id" Dbms="n"&gt; per store.
	/// </summary>
	[KBModelPartDescriptor("CaldaTro.Common.Resources.Images, DataStores", "DataStores")]
	[KmwElement(Name = "Part", CustomPropertyFilterType = typeof(KmwModelPartSerializer))]
	[System.Runtime.InteropServices.Guid("9271aec8-a31a-5e55-ba01-334f777c61d8")]
	public class DataStoresPart : KBModelPart
	{
		const string DefaultCategoryName = "Default";

		readonly Dictionary<int, GxDataStore> m_DataStores = new Dictionary<int, GxDataStore>();

		public DataStoresPart(KBModel model)
			: base(typeof(DataStoresPart).GUID, model)
		{
		}

		[KmwCollection(UseRoot = false)]
		public IEnumerable<GxDataStore> DataStores
		{
			get
			{
				lock (m_DataStores)
				{
					LoadDataStores();
					return m_DataStores.Values.ToList();
				}
			}
		}

		void LoadDataStores()
		{
			EnsureDeserialization();
			if (m_DataStores.Count == 0)
			{
				DataStoreCategory category = DataStoreCategory.GetCategory(Model.GetDesignModel(), DefaultCategoryName);
				if (category != null)
					AddDataStore(category, 0);
			}
		}

		public GxDataStore GetDataStore(int categoryId)
		{
			lock (m_DataStores)
			{
				LoadDataStores();
				GxDataStore dataStore;
				return m_DataStores.TryGetValue(categoryId, out dataStore) ? dataStore : null;
			}
		}

		public GxDataStore GetDataStore(string categoryName)
		{
			lock (m_DataStores)
			{
				LoadDataStores();
				return m_DataStores.Values.FirstOrDefault(ds => string.Equals(ds.DataStoreCategory.Name, categoryName, StringComparison.InvariantCultureIgnoreCase));
			}
		}

		/// <summary>
		/// After the model's DataSource changes, the default data store takes its DBMS.
		/// </summary>
		public void DataSourceChanged()
		{
			CaldaTro.Common.CustomTypes.DbmsCustomType dataSource = Model.GetPropertyValue("DataSource") as CaldaTro.Common.CustomTypes.DbmsCustomType;
			GxDataStore dataStore = GetDataStore(DefaultCategoryName);
			if (dataSource != null && dataSource.Definition != null && dataStore != null)
				dataStore.Dbms = dataSource.Definition.Identifier;
		}

		/// <summary>
		/// Drops the data store of a category (the category was deleted).
		/// </summary>
		public void RemoveDataStore(int categoryId)
		{
			lock (m_DataStores)
			{
				EnsureDeserialization();
				m_DataStores.Remove(categoryId);
			}
		}

		public GxDataStore AddDataStore(string categoryName, int dbms)
		{
			return AddDataStore(categoryName, dbms, Guid.Empty, true);
		}

		/// <summary>
		/// A data store named after an object (e.g. a data store category reference) uses the
		/// default category's DBMS.
		/// </summary>
		public GxDataStore AddDataStore(string categoryName, GxDataStore.DataStoreCategoryUseKind useKind)
		{
			GxDataStore defaultStore = GetDataStore(DefaultCategoryName);
			return AddDataStore(categoryName, defaultStore != null ? defaultStore.Dbms : 0);
		}

		/// <summary>
		/// The data store of the named category, creating the category (a user one, saved unless
		/// told not to) when the design model has none of that name; a non-empty guid is the new
		/// category's guid.
		/// </summary>
		public GxDataStore AddDataStore(string categoryName, int dbms, Guid guid, bool saveCategory)
		{
			lock (m_DataStores)
			{
				EnsureDeserialization();
				KBModel designModel = Model.GetDesignModel();
				DataStoreCategory category = DataStoreCategory.GetCategory(designModel, categoryName);
				if (category == null)
				{
					category = new DataStoreCategory(designModel, categoryName);
					category.IsUser = true;
					category.DefaultType = dbms;
					if (guid != Guid.Empty)
						category.Guid = guid;
					if (saveCategory)
						category.Save();
				}
				GxDataStore existing;
				if (m_DataStores.TryGetValue(category.Id, out existing))
					return existing;
				return AddDataStore(category, dbms);
			}
		}

		GxDataStore AddDataStore(DataStoreCategory category, int dbms)
		{
			GxDataStore dataStore = new GxDataStore(Model);
			dataStore.DataStoreCategory = category;
			dataStore.Dbms = dbms;
			dataStore.DataStoreChanged += (sender, e) => SetModeModified(Entity.Modification.Data);
			m_DataStores[category.Id] = dataStore;
			SetModeModified(Entity.Modification.Data);
			return dataStore;
		}

		protected override byte[] SerializeData()
		{
			StringBuilder builder = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(builder))
			{
				writer.WriteStartElement("DataStores");
				foreach (GxDataStore dataStore in m_DataStores.Values)
				{
					if (dataStore.DataStoreCategory != null && dataStore.DataStoreCategory.Id > 0)
						dataStore.Serialize(writer);
				}
				writer.WriteEndElement();
			}
			return Jalnora.Common.Helpers.Convert.ToByteArray(builder.ToString());
		}

		/// <summary>
		/// Stores whose category the design model no longer has are dropped.
		/// </summary>
		protected override void DeserializeData(byte[] data)
		{
			string xml = Jalnora.Common.Helpers.Convert.ToString(data);
			if (string.IsNullOrEmpty(xml))
				return;
			lock (m_DataStores)
			{
				XmlDocument document = new XmlDocument();
				document.LoadXml(xml);
				foreach (XmlNode node in document.SelectNodes("/DataStores/DataStore"))
				{
					DataStoreCategory category = DataStoreCategory.GetCategory(Model.GetDesignModel(), int.Parse(node.Attributes["Category"].Value));
					if (category == null)
						continue;
					GxDataStore dataStore = new GxDataStore(Model);
					dataStore.Deserialize(node, category);
					dataStore.DataStoreChanged += (sender, e) => SetModeModified(Entity.Modification.Data);
					m_DataStores[category.Id] = dataStore;
				}
			}
		}

		public override void CloneTo(KBModelPart kbModelPart)
		{
			DataStoresPart other = kbModelPart as DataStoresPart;
			if (other == null)
				return;
			foreach (GxDataStore dataStore in DataStores)
			{
				GxDataStore copy = other.AddDataStore(dataStore.DataStoreCategory, dataStore.Dbms);
				if (dataStore.Properties != null)
					copy.Properties.DeserializeFromXml(dataStore.Properties.SerializeToXml());
			}
		}
	}
}
