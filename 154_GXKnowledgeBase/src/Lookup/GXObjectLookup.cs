/*
 * Retrieves knowledge-base objects of any class from the Object table, keyed by model, class, and
 * either id or name. The list methods build a WHERE condition, run it through ExecuteSelect and
 * pass the rows to CachedLookup's list loading, so objects already fetched singly come back as the
 * same instances. Folder listings filter rows with IsTrueFolderObject before objects are built,
 * and LoadObjectsOfClassInFolder appends to a list the caller supplies instead of creating one.
 */
using System;
using System.Text;

namespace GXKnowledgeBase.Lookup
{
	internal sealed class GXObjectLookup : CachedLookup
	{
		public GXObjectLookup(KnowledgeBase kb): base(kb)
		{
		}

		public GXObject GetById(int model, GXClass objClass, int id)
		{
			return InternalGetById(ObjectFactory.CreateIdKey(model, objClass, id));
		}

		public GXObject GetByName(int model, GXClass objClass, string name)
		{
			return InternalGetByName(ObjectFactory.CreateNameKey(model, objClass, name));
		}

		public GXObjectList GetObjectsOfClass(int model, GXClass objClass)
		{
			return GetObjectsOfClasses(model, new GXClass[] {objClass});
		}
		public GXObjectList GetObjectsPrivateOfClass(int model, GXClass objClass)
		{
			string condition = string.Format("MdlId = {0} and ObjCls = {1} with (PrivateObjectsOnly=\"True\")", model, (int)objClass);
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("Object", condition))
			{
				// The list is fully loaded before return, so the query can be disposed as the
				// using block exits.
				return InternalGetList(query);
			}
		}
		public GXObjectList GetObjectsOfClasses(int model, GXClass[] objClasses)
		{
			StringBuilder condition = new StringBuilder();
			condition.AppendFormat("MdlId = {0}", model);
			// Example: model 3 and two classes with numeric values 10 and 20 give "MdlId = 3 and
			// (ObjCls = 10 or ObjCls = 20)". A null or empty array leaves only the model test,
			// which returns objects of every class.
			if (objClasses != null)
			{
				for (int i = 0; i < objClasses.Length; i++)
				{
					if (i == 0)
					{
						condition.Append(" and (");
					}
					else
					{
						condition.Append(" or ");
					}
					condition.AppendFormat("ObjCls = {0}", (int)objClasses[i]);
					if (i == objClasses.Length-1)
					{
						condition.Append(")");
					}
				}
			}
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("Object", condition.ToString()))
			{
				return InternalGetList(query);
			}
		}
		public GXObjectList GetObjects(int model)
		{
			StringBuilder condition = new StringBuilder();
			condition.AppendFormat("MdlId = {0}", model);
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("Object", condition.ToString()))
			{
				return InternalGetList(query);
			}
		}
		public GXObjectList GetObjectsInFolder(int model, int folderId)
		{
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("Object", 				
				string.Format("MdlId = {0} and ObjOwner = {1}", model, folderId)))
			{
				// Only the query filter is set, so rows of the excluded classes are skipped before
				// any object is created for them.
				return InternalGetList(query, new ListQueryFilter(this.IsTrueFolderObject), null);
			}
		}

		public void LoadObjectsOfClassInFolder(GXObjectList list, int model, GXClass objClass, int folderId)
		{
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("Object", 
				string.Format("MdlId = {0} and ObjCls = {1} and ObjOwner = {2}", model, (int)objClass, folderId)))
			{
				// Rows are appended to the given list; entries already in it are kept and not
				// checked against.
				LoadFolderObjectsList(query, list);
			}
		}

		public string GetProperty(int model, GXClass objClass, int objId, string propName)
		{
			using (KnowledgeBaseQuery query = m_KB.ExecuteSelect("ObjProp", 
				string.Format("MdlId={0} AND ObjCls={1} AND ObjId={2} AND PropId=\"{3}\"", 
				model, (int)objClass, objId, propName)))
			{
                string str;
				// Only the first matching row is read, and no row returns an empty string.
				if (query.Read())
					str = (string)query["PropValue"];
				else
					str = string.Empty;
                return str;
			}
		}
		
		private void LoadFolderObjectsList(KnowledgeBaseQuery query, GXObjectList list)
		{
			InternalLoadList(query, list, new ListQueryFilter(this.IsTrueFolderObject), null);
		}

		private bool IsTrueFolderObject(KnowledgeBaseQuery query)
		{
			// The class is read from the raw row, so the filter works before RetrieveData maps the
			// row to an object.
			GXClass objClass = (GXClass)query["ObjCls"];

			switch (objClass)
			{
				case GXClass.Table:
				case GXClass.SubtypeGroup:
				case GXClass.SDT:
				case GXClass.ExternalProgram:
				case GXClass.Language:
					// These classes are left out of folder listings, and every other class value
					// is kept.
					return false;
				default:
					return true;
			}
		}
		
		protected override string GetRetrieveByIdString(GXObjectIdKey key)
		{
			return GetQueryString("Object", string.Format("MdlId = {0} AND ObjCls = {1} AND ObjId = {2}", 
				key.Model, (int)key.ObjClass, key.Id));
		}

		protected override string GetRetrieveByNameString(GXObjectNameKey key)
		{
			return GetQueryString("Object", string.Format("MdlId = {0} AND ObjCls = {1} AND ObjNam = \"{2}\"", 
				key.Model, (int)key.ObjClass, key.Name));
		}

		protected override GXObject RetrieveData(KnowledgeBaseQuery query)
		{
			GXObject obj = ObjectFactory.CreateObject((int)query["MdlId"], (GXClass)query["ObjCls"], (int)query["ObjId"], (string)query["ObjNam"]);
			obj.Description = (string)query["ObjDsc"];
			obj.LastUpdate = (System.DateTime)query["ObjUpdTS"];
			obj.FolderId = (int)query["ObjOwner"];
			return obj;
		}
	}
}
