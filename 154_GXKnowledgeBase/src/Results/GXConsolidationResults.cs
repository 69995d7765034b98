/*
 * Collects consolidation results and summarises their errors. HasErrors is true when any result
 * has the Errors code, and ErrorString joins the error text of those results in list order.
 * MakeXmlDocument wraps the given result documents under an ObjSpecs root.
 */
using System;
using System.Xml;
using System.Collections;

namespace GXKnowledgeBase.Results
{
    public sealed class GXConsolidationResults : GXPublicResults, IGXPublicResults
    {
        public XmlDocument MakeXmlDocument(System.Collections.IEnumerable items, string gxPathValue)
        {
            return this.MakeXmlDocument(items, "ObjSpecs", gxPathValue);
        }

        public bool HasErrors
        {
            get
            {
                // Returns at the first result with errors.
                foreach (GXConsolidationResult res in this)
                {
                    if (res.Result == GXConsolidationResult.ResultType.Errors)
                        return true;
                }
                return false;
            }
        }

        public string ErrorString
        {
            get
            {
                String errors = "";
                foreach (GXConsolidationResult res in this)
                {
                    if (res.Result == GXConsolidationResult.ResultType.Errors)
                    {
                        errors += res.ErrorString ;
                    }
                }
                return errors;
            }
        }
    }
}
