/*
 * Loads a model's attribute definitions from the Attribute table and their display and control
 * settings from AttProp, relying on CachedLookup for single lookups and instance sharing. GetAll
 * keeps the full attribute list of one model at a time, read in id-range blocks, and
 * InitializeLookup drops it together with the caches. LoadAttributeProperties fetches all property
 * rows of an attribute in one pass and copies the recognised ones onto the attribute and its
 * control info.
 */
using System;

namespace GXKnowledgeBase.Lookup
{
	internal sealed class GXAttributeLookup:CachedLookup
	{
		private GXObjectList m_Attributes;
		private int m_AttributesModel;

		public GXAttributeLookup(KnowledgeBase kb): base(kb)
		{
		}

		public GXAttribute GetById(int model, int id)
		{
			return (GXAttribute)InternalGetById(ObjectFactory.CreateIdKey(model, GXClass.Attribute, id));
		}

		public GXAttribute GetByName(int model, string name)
		{
			return (GXAttribute)InternalGetByName(ObjectFactory.CreateNameKey(model, GXClass.Attribute, name));
		}

		public GXObjectList GetAll(int model)
		{
			// The list is rebuilt when it is absent or when another model is asked for, so only
			// the last model's list is kept.
			if (m_Attributes == null || m_AttributesModel != model)
			{
				m_Attributes = new GXObjectList();
				const int BLOCK_SIZE = 5000;
				// Ids are queried in half-open blocks of 5000: [0,5000), [5000,10000) and so on up
				// to [30000,35000). That is seven queries, together covering ids 0 to 34999, all
				// appended to the same list.
				for (int from = 0; from < 32768; from += BLOCK_SIZE)
				{
					string query = string.Format("SELECT * FROM Attribute WHERE MdlId={0} and AttId >= {1} and AttId < {2}", model, from, from+BLOCK_SIZE);
					using (KnowledgeBaseQuery attQuery = m_KB.ExecuteQuery(query))
					{
						InternalLoadList(attQuery, m_Attributes, null, null);
					}
				}
				m_AttributesModel = model;
			}

			return m_Attributes;
		}

		public override void InitializeLookup()
		{
			base.InitializeLookup();
			m_Attributes = null;
		}

		protected override string GetRetrieveByIdString(GXObjectIdKey key)
		{
			return GetQueryString("Attribute", string.Format("MdlId = {0} and AttId = {1}", key.Model, key.Id));
		}

		protected override string GetRetrieveByNameString(GXObjectNameKey key)
		{
			return GetQueryString("Attribute", string.Format("MdlId = {0} and AttNam = \"{1}\"", key.Model, key.Name));
		}
	
		protected override GXObject RetrieveData(KnowledgeBaseQuery query)
		{
			GXAttribute att;
			att = (GXAttribute)ObjectFactory.CreateObject((int)query["MdlId"], GXClass.Attribute, (int)query["AttId"], (string)query["AttNam"]);
			att.Description = (string)query["AttDsc"];
			att.Type = (DataType)query["AttTyp"];
			att.Length = (int)query["AttLen"];
			att.Decimals = (int)query["AttDec"];
			att.Signed = ((int)query["AttSign"]) == 1;
			att.SupertypeId = (int)query["AttIdSup"];
			att.DomainId = (int)query["AttDom"];
			att.AttClass = (AttributeClass)query["AttCls"];
			att.LastUpdate = (DateTime)query["AttUpdTS"];

			return att;
		}

		internal void LoadAttributeProperties(GXAttribute att, GXAttributeControlInfo attCI)
		{
			string[] values = GetProperties(att, new string[] {
                "HORIZONTAL_DESCRIPTION",
                "VERTICAL_DESCRIPTION",
                "ControlType",
                "InputType",
                "ValuesFromAttribute",
                "DescriptionsFromAttribute",
                "SuggestType"
            });
			att.Title = values[0];
			att.ColumnTitle = values[1];
            
			// values[0] and values[1] are copied as they are, and an empty string means the
			// property was absent. The numeric values are parsed in order, so a non-numeric value
			// stops at that field and leaves it and every later control setting unchanged.
			try
			{
				if (values[2] != "")
					attCI.ControlType = (ControlType)int.Parse(values[2]);
				if (values[3] != "")
					attCI.InputType = (EditInputType)int.Parse(values[3]);
				if (values[4] != "")
					attCI.ValuesFromAttribute = int.Parse(values[4]);
				if (values[5] != "")
					attCI.DescriptionsFromAttribute = int.Parse(values[5]);
				if (values[6] != "")
					attCI.SuggestType = (EditSuggestType)int.Parse(values[6]);
			}
			catch (FormatException)
			{
			}
		}

		public string GetProperty(GXAttribute att, string propName)
		{
			return GetProperties(att, new string[] { propName })[0];
		}

		private string[] GetProperties(GXAttribute att, string[] propNames)
		{
			string[] values = new string[propNames.Length];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = "";
			}

			using (KnowledgeBaseQuery props = m_KB.ExecuteSelect("AttProp", 
				string.Format("MdlId = {0} AND AttId = {1}", att.Model, att.Id)))
			{
				while (props.Read())
				{
					string propName = (string)props["PropId"];
					string propValue = (string)props["PropValue"];
					for (int i = 0; i < propNames.Length; i++)
					{
						// Names match case-insensitively. If several rows match the same name, the
						// last one read wins, and names with no row stay empty.
						if (propName.ToLower() == propNames[i].ToLower())
						{
							values[i] = propValue;
							break;
						}
					}
				}
			}

			return values;
		}
	}
}
