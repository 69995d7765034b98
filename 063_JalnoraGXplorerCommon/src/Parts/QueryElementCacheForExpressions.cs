/*
 * Holds, for a query element used in expressions, its return type, default picture and two
 * aggregation flags. All four values are fixed by the constructor and can only be read afterwards,
 * so the object can be kept and reused as a snapshot.
 */
using Jalnora.GXplorer.Common.Objects;

namespace Jalnora.GXplorer.Common.Parts
{
	internal class QueryElementCacheForExpressions
	{
		#region -- Constructors

        /// <summary>
        /// isAggregation and anyTopLevelAggregation are separate inputs, and nothing here checks
        /// whether they agree.
        /// </summary>
        public QueryElementCacheForExpressions(GeneXusType returnGXType, string defPicture,
            bool isAggregation, bool anyTopLevelAggregation)
		{
			m_returnGXType = returnGXType;
			m_defPicture = defPicture;
			m_isAggregation = isAggregation;
			m_anyTopLevelAggregation = anyTopLevelAggregation;
		}
		#endregion

		#region -- Members

		private GeneXusType m_returnGXType;
		private string m_defPicture;
		private bool m_isAggregation;
		private bool m_anyTopLevelAggregation;

		#endregion

		#region -- Public interface

		public GeneXusType ReturnGXType
		{
			get { return m_returnGXType; }
		}

		public string DefPicture
		{
			get { return m_defPicture; }
		}

		public bool IsAggregation
		{
			get { return m_isAggregation; }
		}

		public bool AnyTopLevelAggregation
		{
			get { return m_anyTopLevelAggregation; }
		}
		#endregion
	}
}
