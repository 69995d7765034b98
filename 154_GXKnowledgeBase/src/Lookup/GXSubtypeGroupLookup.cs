/*
 * Reads subtype groups from the Group table and their member attributes from GrpAtt, caching
 * groups through CachedLookup. GetAll keeps one model's group list, and LoadStructure fills a
 * group's attributes through the knowledge base's attribute lookup. Supertype checks walk
 * SupertypeId links. The group searches start from the groups containing the first attribute
 * given, then narrow them by comparing attribute lists.
 */
namespace GXKnowledgeBase.Lookup
{
	internal sealed class GXSubtypeGroupLookup : CachedLookup
	{
		private GXObjectList m_SubtypeGroups;
		private int m_SubtypeGroupsModel;

		public GXSubtypeGroupLookup(KnowledgeBase kb): base(kb)
		{
		}

		public GXSubtypeGroup GetById(int model, int id)
		{
			return (GXSubtypeGroup)InternalGetById(ObjectFactory.CreateIdKey(model, GXClass.SubtypeGroup, id));
		}

		public GXSubtypeGroup GetByName(int model, string name)
		{
			return (GXSubtypeGroup)InternalGetByName(ObjectFactory.CreateNameKey(model, GXClass.SubtypeGroup, name));
		}

		public override void InitializeLookup()
		{
			base.InitializeLookup();
			m_SubtypeGroups = null;
		}

		protected override string GetRetrieveByIdString(GXObjectIdKey key)
		{
			return GetQueryString("Group", string.Format("MdlId = {0} AND GrpId = {1}", key.Model, key.Id));
		}

		protected override string GetRetrieveByNameString(GXObjectNameKey key)
		{
			return GetQueryString("Group", string.Format("MdlId = {0} AND GrpNam = \"{1}\"", key.Model, key.Name));
		}
	
		protected override GXObject RetrieveData(KnowledgeBaseQuery query)
		{
			// Groups are built from id and name only; their attributes are filled separately by
			// LoadStructure.
			return (GXSubtypeGroup)ObjectFactory.CreateObject((int)query["MdlId"], GXClass.SubtypeGroup, 
				(int)query["GrpId"], (string)query["GrpNam"]);
		}

		public GXObjectList GetAll(int model)
		{
			if (m_SubtypeGroups == null || m_SubtypeGroupsModel != model)
			{
				using (KnowledgeBaseQuery query = m_KB.ExecuteSelect("Group", string.Format("MdlId = {0}", model)))
				{
					m_SubtypeGroups = InternalGetList(query);
				}
				m_SubtypeGroupsModel = model;
			}

			return m_SubtypeGroups;
		}

		public void LoadStructure(GXSubtypeGroup group)
		{
			using (KnowledgeBaseQuery query = m_KB.ExecuteSelect("GrpAtt", 
				string.Format("MdlId = {0} AND GrpId = {1}", group.Model, group.Id)))
			{
				while (query.Read())
				{
					GXAttribute att = m_KB.GetAttribute(group.Model, (int)query["AttId"], true);
					// Attributes are appended to the group's existing list.
					group.Attributes.Add(att);
				}
			}
		}

		public bool IsAttributeSubtypeOf(GXAttribute att, GXAttribute superAtt)
		{
			// The walk starts at att itself, so an attribute counts as a subtype of itself, and it
			// stops when SupertypeId is 0, where GetSupertypeOf returns null. Example: an att
			// whose supertype is attribute 12, with attribute 12's SupertypeId being 0, checks
			// att, then attribute 12, then stops.
			GXAttribute searchAtt = att;
			while (searchAtt != null)
			{
				if (searchAtt.Equals(superAtt))
				{
					return true;
				}
				searchAtt = GetSupertypeOf(searchAtt);
			}
			return false;
		}

		public GXAttribute GetSupertypeOf(GXAttribute att)
		{
			if (att.SupertypeId != 0)
			{
				return m_KB.GetAttribute(att.Model, att.SupertypeId, true);
			}
			return null;
		}
		
		public GXSubtypeGroup GetGroupWithPrimaryKey(AttriList atts)
		{
			// atts must hold at least one attribute. Only groups containing atts[0] are
			// candidates, and the first whose PrimaryAttributes equals atts is returned, or null
			// if none does.
			GXSubtypeGroupList groups = GetGroupsWithAttribute(atts[0]);
			foreach (GXSubtypeGroup group in groups)
			{
				if (group.PrimaryAttributes.Equals(atts)) return group;
			}
			return null;
		}

		public GXSubtypeGroupList GetGroupsWithAttributes(AttriList atts)
		{
			GXSubtypeGroupList result = new GXSubtypeGroupList();
			GXSubtypeGroupList searchGroups = GetGroupsWithAttribute(atts[0]);
			foreach (GXSubtypeGroup searchGroup in searchGroups)
			{
				if (searchGroup.Attributes.Contains(atts)) result.Add(searchGroup);
			}
			return result;
		}

		private GXSubtypeGroupList GetGroupsWithAttribute(GXAttribute att)
		{
			GXSubtypeGroupList result = new GXSubtypeGroupList();
			using (KnowledgeBaseQuery query = m_KB.ExecuteSelect("GrpAtt", 
				string.Format("MdlId = {0} AND AttId = {1}", att.Model, att.Id)))
			{
				while (query.Read())
				{
					// Each group comes through GetById, so the cache avoids a second Group query
					// for a group already fetched.
					result.Add(GetById(att.Model, (int)query["GrpId"]));
				}
			}

			return result;
		}
	}
}
