using System.Collections;
using System.Xml;

namespace GXKnowledgeBase.Results
{
	/// <summary> This class represents a collection of GXListResult read
	/// from a knowledge base query.
	/// </summary>
	public sealed class GXListResults : GXPublicResults, IGXPublicResults
	{	
		internal GXListResults()
		{
		}

		internal GXListResults(KnowledgeBaseQuery query) : this()
		{
			AddFromQuery(query);
		}

		/// <summary>
		/// Reads the query to its end, adding one result per row.
		/// </summary>
		internal void AddFromQuery(KnowledgeBaseQuery query)
		{
			while(query.Read())
			{
				Add(new GXListResult(query));
			}
		}

		public new GXListResult this[int index]
		{
			get{return (GXListResult)base[index];}
		}

        public XmlDocument MakeXmlDocument(System.Collections.IEnumerable items, string gxPathValue)
        {
            return this.MakeXmlDocument(items, "ObjSpecs", gxPathValue);
        }

	}// GXListResults class
}
