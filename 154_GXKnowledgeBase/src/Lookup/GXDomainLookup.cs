/*
 * Reads a model's domains from the Domain table into cached GXDomain objects. GetAll keeps one
 * model's domain list, sorted by name, until another model is requested or InitializeLookup clears
 * it.
 */
namespace GXKnowledgeBase.Lookup
{
	internal sealed class GXDomainLookup : CachedLookup
	{
		private GXObjectList m_Domains;
		private int m_DomainsModel;

		public GXDomainLookup(KnowledgeBase kb): base(kb)
		{
		}

		public GXDomain GetById(int model, int id)
		{
			return (GXDomain)InternalGetById(ObjectFactory.CreateIdKey(model, GXClass.Domain, id));
		}

		public GXDomain GetByName(int model, string name)
		{
			return (GXDomain)InternalGetByName(ObjectFactory.CreateNameKey(model, GXClass.Domain, name));
		}

		public GXObjectList GetAll(int model)
		{
			// Only the last requested model's list is kept, so alternating between models rereads
			// the table each time.
			if (m_Domains == null || m_DomainsModel != model)
			{
				using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("Domain", string.Format("MdlId = {0}", model)))
				{
					// InternalGetList substitutes instances already cached by GetById or
					// GetByName, so the list shares objects with earlier single lookups.
					m_Domains = InternalGetList(query);
				}
				m_Domains.SortByName();
				m_DomainsModel = model;
			}
			return m_Domains;
		}
	
		protected override string GetRetrieveByIdString(GXObjectIdKey key)
		{
			return GetQueryString("Domain", string.Format("MdlId = {0} AND DomId = {1}", key.Model, key.Id));
		}

		protected override string GetRetrieveByNameString(GXObjectNameKey key)
		{
			// Produces the same text GetQueryString would build for this condition.
			return string.Format("SELECT * FROM Domain WHERE MdlId = {0} AND DomNam = \"{1}\"", key.Model, key.Name);
		}

		protected override GXObject RetrieveData(KnowledgeBaseQuery query)
		{
			GXDomain dom = (GXDomain)ObjectFactory.CreateObject((int)query["MdlId"], GXClass.Domain, (int)query["DomId"], (string)query["DomNam"]);
			dom.Description = (string)query["DomDsc"];
			dom.Type        = (DataType)query["DomTyp"];
			dom.Length      = (int)query["DomLen"];
			dom.Decimals    = (int)query["DomDec"];
			// DomSign is stored as an integer: only 1 means signed, and any other value means
			// unsigned.
			dom.Signed      = ((int)query["DomSign"]) == 1;
			dom.LastUpdate  = (System.DateTime)query["DomUpdTS"];
			return dom;
		}
		
		public override void InitializeLookup()
		{
			base.InitializeLookup();
			m_Domains = null;
		}
	}
}
