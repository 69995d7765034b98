/*
 * Imports data store definitions from XML into a model's data stores part. Read walks the
 * navigator's child elements and matches each DataStore element to a DataStoreCategory, first by
 * GUID and then by name. It then updates the store already kept under that category or adds a new
 * one, and loads the store's properties from the same element. GetValidGeneratorName supplies a
 * free name when neither a category nor a name is found.
 */
using System;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.BL.Framework.Services;

namespace CaldaTro.Common.KMW
{
	public class DataStores
	{
		public static void Read(KBModel designModel, DataStoresPartAsKBObjectPartHelper part, XPathNavigator dsNavig, OutputMessages messages, ImportOptions options)
		{
			// The navigator moves into the children and never back, so it ends on the last child;
			// elements other than DataStore are skipped.
			if (dsNavig.MoveToFirstChild())
			{
				ModelParts.DataStoresPart dataStoresPart = part.InnerPart;
				do
				{
					if (dsNavig.Name.Equals("DataStore"))
					{
						string name = XPathNavHelper.ReadStr(dsNavig, "Name");
						int dbms = XPathNavHelper.ReadInt(dsNavig, "Dbms", 0);
						string guid = XPathNavHelper.ReadStr(dsNavig, "Guid");
						Guid oid = Guid.Empty;
						if (!string.IsNullOrEmpty(guid))
							oid = new Guid(guid);
						Entities.GxDataStore dataStore = null;
						DataStoreCategory category = null;
						if (oid != Guid.Empty)
							category = designModel.GetObjects<DataStoreCategory>().Get(oid);
						if (category == null && !string.IsNullOrEmpty(name))
							category = designModel.Objects.Get(ObjClass.DataStoreCategory, new QualifiedName(ObjClass.DataStoreCategory, name)) as DataStoreCategory;
						// A missing category only adds an error: processing goes on, and a data
						// store is still added under the given name or a generated one.
						if (category == null && !options.AllowMissingCategories)
							messages.Add(new OutputError(Messages.FormatMissingDataStoreCategory(name ?? guid)));
						if (category != null)
							dataStore = dataStoresPart.GetDataStore(category.Name);
						if (dataStore == null)
						{
							Guid id = (oid != Guid.Empty) ? oid : Guid.NewGuid();
							if (category != null)
								dataStore = dataStoresPart.AddDataStore(category.Name, dbms, id, !options.AllowMissingCategories);
							else
								dataStore = dataStoresPart.AddDataStore((!string.IsNullOrEmpty(name)) ? name : GetValidGeneratorName(designModel), dbms, id, !options.AllowMissingCategories);
						}
						else
						{
							// An existing store is kept; only its exportable properties are reset
							// before the XML values are read, and its Dbms is overwritten (0 when
							// the element has none).
							BLServices.KnowledgeManager.ResetExportablePropertiesOnly(dataStore.Properties);
							dataStore.Dbms = dbms;
						}
						dataStoresPart.Dirty = true;
						dataStore.Properties.DeserializeFromXml<KMString>(dsNavig, messages); 
					}
				}
				while (dsNavig.MoveToNext());
			}
		}

		private static string GetValidGeneratorName(KBModel model)
		{
			// Pick DataStore1, DataStore2, etc., until we find a data store that does not exist in the model.
			int i = 1;
			// For example, with DataStore1 and DataStore2 present and DataStore3 absent, the loop
			// stops at i = 3 and the method returns "DataStore3".
			for (i = 1; model.Objects.Get(ObjClass.DataStoreCategory, new QualifiedName(ObjClass.DataStoreCategory, "DataStore" + i)) != null; i++){}
			return "DataStore" + i;
		}

	}
}
