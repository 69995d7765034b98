/*
 * Collects specification results from a query and reduces them to one overall code. HasWarnings
 * and HasErrors both recompute that code on each call.
 */
using System.Xml;
using System.Collections;

namespace GXKnowledgeBase.Results
{
    public sealed class GXSpecificationResults : GXPublicResults, IGXPublicResults
    {
        #region Constructors

        internal GXSpecificationResults()
        {
        }

        internal GXSpecificationResults(KnowledgeBaseQuery query) : this()
        {
            while(query.Read())
            {
                Add(new GXSpecificationResult(query));
            }
        }
        #endregion

        public new GXSpecificationResult this[int index]
        {
            get{return (GXSpecificationResult)base[index];}
        }


        /// <summary>
        /// Starts at Ok and rises to the highest code seen, except that Error wins outright and
        /// freezes the result. Results Equal then OkWarnings give OkWarnings (4), while Ok, Error,
        /// EqualWarnings give Error. An empty collection gives Ok.
        /// </summary>
        public GXSpecificationResult.ResultType Result()
        {
            GXSpecificationResult.ResultType result = GXSpecificationResult.ResultType.Ok;
            foreach (GXSpecificationResult specresult in this)
            {
                if (result != GXSpecificationResult.ResultType.Error)
                {
                    // Error is tested on its own because its value, 0, can never exceed the
                    // running result.
                    if (specresult.Result == GXSpecificationResult.ResultType.Error || specresult.Result > result)
                    {
                        result = specresult.Result;
                    }
                }
            }
            return result;
        }

        public XmlDocument MakeXmlDocument(System.Collections.IEnumerable items, string gxPathValue)
        {
            return this.MakeXmlDocument(items, "ObjSpecs", gxPathValue);
        }

        public bool HasWarnings()
        {
            GXSpecificationResult.ResultType result = Result();
            return (result == GXSpecificationResult.ResultType.EqualWarnings || 
                result == GXSpecificationResult.ResultType.OkWarnings);
        }

        public bool HasErrors()
        {
            GXSpecificationResult.ResultType result = Result();
            return (result == GXSpecificationResult.ResultType.Error);
        }
    }
}
