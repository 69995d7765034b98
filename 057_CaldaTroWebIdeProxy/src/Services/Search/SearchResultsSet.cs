/*
 * Holds search hits grouped per object. SearchResultSet keys each added SearchResultItemEx by
 * model id, object type name and object name. It keeps the first item for a key as the group's
 * entry and appends every item, including that first one, to the entry's Parts list.
 * SearchResultItemEx carries the fields read from an index document and derives the model id and
 * entity key from the comma-separated object URI.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Types.Tree;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.WebIdeProxy.Services.Search
{
    public class SearchResultSet
	{
		Dictionary<string, SearchResultItemEx> m_results = new Dictionary<string, SearchResultItemEx>();

        public void Sort()
        {

        }

		public void Add(SearchResultItemEx item)
		{
			// For example, ModelId 2, type Transaction and name Invoice give the key
			// "2:Transaction:Invoice", and hits on several parts of that object share it.
			var x = string.Format("{0}:{1}:{2}", item.ModelId.ToString(), item.ObjectTypeName, item.ObjectName);

			if (!m_results.ContainsKey(x))
				m_results.Add(x, item);

			// Runs for the first item too, so a group's Parts always includes the item that
			// represents the group.
			m_results[x].Parts.Add(item);
		}

        public List<SearchResultItemEx> Results
		{
            get {
                // Returns a new list with one entry per distinct key, in the order the dictionary
                // enumerates them.
                var result = new List<SearchResultItemEx>();
                result.AddRange(this.m_results.Values);
                return result;
            }

		}

		public int Count { get { return this.m_results.Count; } }

		void Group()
		{

		}
	}
    public class SearchResultItemEx
    {
        const string SEPARATOR = " - ";
        /// <summary>
        /// These defaults mark fields that were never assigned, so an unset value shows up as
        /// "Error:" text rather than as null.
        /// </summary>
        string m_model = "0";
		string m_uri = "Error:empty uri";
		string m_objectTypeName = "Error:empty type name";
		string m_partName = "Error:empty part name";
		string m_objectName = "Error:empty object name";
		string m_tag = "Error:empty tag";
		string m_content  = "Error:empty content";
		string m_objUri = "Error:empty uri";
		string m_objDescription = string.Empty;
        string m_preview;
        float m_score;
        List<SearchResultItemEx> m_parts = new List<SearchResultItemEx>(); 

        public string Preview { get { return this.m_preview; } set { this.m_preview = value; } }

        public float Score { get { return this.m_score; } set { this.m_score = value; } }

        public List<SearchResultItemEx> Parts { get { return this.m_parts; } }

        
        public string Model
        {
            get { return this.m_model; }
            set { this.m_model = value; }
        }

        public string ObjUri
        {
            get { return this.m_objUri; }
            set { this.m_objUri = value; }
        }

        public string Uri
        {
            get
            {
                return m_uri;
            }
            set
            {
                this.m_uri = value;
            }
        }

        public string ObjectTypeName
        {
            get
            {
                return m_objectTypeName;
            }
            set
            {
                this.m_objectTypeName = value;
            }
        }
        public string PartName
        {
            get
            {
                return m_partName;
            }
            set
            {
                this.m_partName = value;
            }
        }
		public string ObjectDescription
        {
            get { return this.m_objDescription; }
		}
        public string ObjectName
        {
            get
            {
                return m_objectName;
            }
            set
            {
                // Null or empty input clears the name but leaves any earlier description as it
                // was.
                if (string.IsNullOrEmpty(value))
                {
                    m_objectName = "";
                    return;
                }

                // Splits at the first " - ", so "Invoice - Sales invoice" gives the name "Invoice"
                // and the description "Sales invoice".
                if (value.Contains(SEPARATOR))
                {
                    m_objectName = value.Substring(0, value.IndexOf(SEPARATOR)).Trim();
                    m_objDescription = value.Substring(m_objectName.Length + SEPARATOR.Length );
                }
                else
                    m_objectName = value;
            }
        }

        public string Tag { get { return this.m_tag; } set { this.m_tag = value; } }

		public string content { get { return this.m_content; }
			                   set { this.m_content = value; }
		                       }
        #region Key GUID, Int32


        public int ModelId
        {
            get
            {
                int id;
                // ObjUri is read as model,guid,version. "2,<guid>,5" gives 2, and a first part
                // that is not an integer gives 1.
                if (int.TryParse(this.ObjUri.Split(',')[0], out id))
                    return id;
                return 1;
            }
        }
        public GxEntityKey Id
        {
            get
            {
                var keys = this.ObjUri.Split(',');

                // Only a three-part ObjUri yields a key and other shapes give null, while guid or
                // version text that cannot be parsed throws.
                if(keys.Length == 3)
                {
                    var guid = new Guid(keys[1]);
                    var version = int.Parse(keys[2]);

                    return new GxEntityKey(new Jalnora.Udm.Framework.EntityKey(guid, version));
                }

                return null;
            }
        }


        #endregion Key GUID, Int32
    }
}
