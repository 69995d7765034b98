/*
 * Reads models, their properties and their generator environments from the knowledge base. Models
 * are keyed by id alone, with model number 0 in the key, and the constructor turns off the name
 * cache. GetAll walks every row of Model and keeps those whose derived type is among the requested
 * ones, returning them sorted by id. Property reads and the environment loader query their tables
 * directly, without caching.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GXKnowledgeBase.Lookup
{
	internal sealed class GXModelLookup : CachedLookup
	{
		public GXModelLookup(KnowledgeBase kb): base(kb)
		{
			SetCacheUse(true, false);
		}

		public GXModel GetById(int id)
		{
			return (GXModel)InternalGetById(ObjectFactory.CreateIdKey(0, GXClass.Model, id));
		}

		protected override string GetRetrieveByIdString(GXObjectIdKey key)
		{
			return GetQueryString("Model", string.Format("MdlId = {0}", key.Id));
		}

		protected override string GetRetrieveByNameString(GXObjectNameKey key)
		{
			return GetQueryString("Model", string.Format("MdlNam = \"{0}\"", key.Name));
		}
	
		protected override GXObject RetrieveData(KnowledgeBaseQuery query)
		{
			GXModel mdl = (GXModel)ObjectFactory.CreateObject((int)query["MdlId"], GXClass.Model, 
				(int)query["MdlId"], (string)query["MdlNam"]);
			mdl.Description = mdl.Name;
			mdl.ModelPath = (string)query["MdlPath"];
			mdl.LastUpdate = (DateTime)query["MdlUpdTS"];
			// The type comes from the id alone: 1 gives Design, 999 gives Backup, and any other
			// id, such as 2, gives Prototype.
			mdl.Type = mdl.Id == 1 ? GXModel.ModelType.Design : mdl.Id == 999 ?
				GXModel.ModelType.Backup : GXModel.ModelType.Prototype;
			return mdl;
		}

		public GXObjectList GetAll(GXModel.ModelType[] types)
		{
			// ArrayList.Contains compares the boxed enum values with Equals, so each requested
			// type matches by value.
			ArrayList modelTypesList = new ArrayList(types);
			GXObjectList result = new GXObjectList();
			using (KnowledgeBaseQuery query = m_KB.ExecuteQuery("SELECT * FROM Model"))
			{
				while (query.Read())
				{
					GXModel mdl = GetById((int)query["MdlId"]);
					if (modelTypesList.Contains(mdl.Type))
					{
						result.Add(GetById((int)query["MdlId"]));
					}
				}
			}
			result.SortById();
			return result;
		}

		public string GetModelProperty(int modelId, string propName)
		{
			using (KnowledgeBaseQuery query = m_KB.ExecuteSelect("Property", 
				string.Format("MdlId={0} AND PropId=\"{1}\"", modelId, propName)))
			{
				// Only the first matching row counts, and no row gives an empty string rather than
				// null.
				if (query.Read())
					return (string)query["PropValue"];
				else
					return string.Empty;
			}
		}

		public IEnumerable<KeyValuePair<string, string>> GetModelProperties(int modelId)
		{
			// The iterator body runs only when the result is enumerated. The Property query is
			// opened then and closed when the enumeration ends or is disposed, and each
			// enumeration issues a fresh query.
			return GetModelPropertiesIterator(modelId);
		}

		private IEnumerable<KeyValuePair<string, string>>
			GetModelPropertiesIterator(int modelId)
		{
			using (KnowledgeBaseQuery query = m_KB.ExecuteSelect("Property",
				string.Format("MdlId={0}", modelId)))
			{
				while (query.Read())
				{
					yield return new KeyValuePair<string, string>(
						(string)query["PropId"], 
						(string)query["PropValue"]);
				}
			}
		}

		public void SetModelProperty(int modelId, string propName, string propValue)
		{
			string updateString =
				string.Format("UPDATE Property SET Property.{0}=\"{1}\" WHERE MdlId={2}",
				propName, propValue, modelId);
			using(KnowledgeBaseQuery query = m_KB.ExecuteQuery(updateString))
			{
				// The statement must return a row whose StatusId equals ReturnCodes.OK; otherwise
				// a KnowledgeBaseException carrying StatusDsc is thrown.
				if (!query.Read() || (int)query["StatusId"] != (int)ReturnCodes.OK)
				{
					throw new KnowledgeBaseException(
						string.Format("Could not update property \"{0}\" for model {1}.\r\n{2}", propName, modelId, query["StatusDsc"]));
				}
			}
		}

		public void LoadEnvironments(GXModel model)
		{
			using (KnowledgeBaseQuery query = m_KB.ExecuteSelect("Generator", 
				string.Format("MdlId = {0}", model.Id)))
			{
				while (query.Read())
				{
					int genId = (int)query["GenId"];
					string genName = (string)query["GenName"];
					string genPlat = (string)query["GenPlat"];
					int actualGenId = (int)query["ActualGenId"];
					GeneratorTarget genTarget = (int)query["IsWeb"] == 1 ? 
						GeneratorTarget.Web : GeneratorTarget.Server;
					GXModelEnvironment env = new GXModelEnvironment(model, genId, genName, genPlat, 
						actualGenId, genTarget);
					// Environments are appended without clearing, so each call adds the model's
					// generators to whatever the list already holds.
					model.Environments.Add(env);
				}
			}
		}
	}
}
