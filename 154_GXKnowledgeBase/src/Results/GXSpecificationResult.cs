/*
 * Reads one specification result row. The object name comes from /ObjectSpec/Object/ObjName in the
 * loaded document. The stored status is cast to the result code, so a status of 4 reads as
 * OkWarnings.
 */
using System;

namespace GXKnowledgeBase.Results
{
    public class GXSpecificationResult : GXObjRowsetItem, IGXPublicResult
    {
        public enum ResultType
        {
            Error=0,
            Ok=1,
            Equal=2,
            EqualWarnings=3,
            OkWarnings=4
        }
        internal GXSpecificationResult(KnowledgeBaseQuery query) : base(query)
        {
        }

        public string ObjectName
        {
            get
            {
                return Document.SelectSingleNode("/ObjectSpec/Object/ObjName").InnerText;
            }
        }

        public ResultType Result
        {
            get
            {
                return (ResultType)Status;
            }
        }
    }
}
