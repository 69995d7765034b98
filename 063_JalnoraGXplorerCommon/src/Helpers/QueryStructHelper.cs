/*
 * Builds the text of nested terms that describe a query: query sets, queries, item expressions,
 * aggregations, and be(...) elements for data, axes, filters and order-by. Each method returns a
 * string, and callers nest the results: an expression goes into iExp, that into iAgg, that into
 * be, and a list of be terms into qry. Only the alias is escaped, by doubling single quotes. Every
 * other argument is inserted as given, so it must already be valid term text.
 */
using System;
using Jalnora.GXplorer.Common.Parts;
using System.Collections;

namespace Jalnora.GXplorer.Common.Helpers
{
    internal static class QueryStructHelper
    {
        //To generate the prolog QuerySet list, call this method with a arraylist containing querySets previously created
        //as parameters.
        public static string structMakeQuerySetList(ArrayList qrySetLst)
        {
            string s = "";
            foreach (string e in qrySetLst)
                GenericHelper.addToCommaSeparatedList(ref s, e);
            // Example: ["a","b"] gives "[a,b]"; an empty list gives "[]".
            s = "[" + s + "]";
            return s;
        }

        public static string structMakeQuerySet(string name, string treeQueries, string lstIdAndQueries)
        {
            string queryStruct = "qrySet('" + name + "'," + treeQueries + "," + lstIdAndQueries + ")";

            return queryStruct;
        }

        public static string structMakeQuery(string distinct, string top, string BEs, int maxRows, int maxColumns, bool subselect, string parLst)
        {
            string others = "";
            // Options are added only for positive limits. Example: maxRows 100 and subselect true
            // give ['Rows' = 100,'Subselect' = yes]. Because subselect is tested first, the inner
            // choice always yields "yes".
            if (maxRows > 0)
                GenericHelper.addToCommaSeparatedList(ref others, "'Rows' = " + maxRows);
            if (maxColumns > 0)
                GenericHelper.addToCommaSeparatedList(ref others, "'Columns' = " + maxColumns);
            if (subselect)
                GenericHelper.addToCommaSeparatedList(ref others, "'Subselect' = " + (subselect ? "yes" : "no"));
            others = "[" + others + "]";

            // Shape of the result: qry('distinct','top',BEs,[options],parLst); the first two
            // values are quoted and the rest are inserted raw.
            string queryStruct = "qry('" + distinct + "','" + top + "'," + BEs + "," + others + "," + parLst + ")";

            return queryStruct;
        }

        public static string structMakeExpression(int attId)
        {
            string exp = "[" + TokensHelper.getAttToken(attId) + "]";
            return exp;
        }

        public static string structMakeItemExp(string expr, string filterOther)
        {
            string itemExp = "iExp(" + expr + "," + filterOther + ")";
            return itemExp;
        }

        public static string structMakeItemAgg(string agg, string percentage, string itemAggExp, string attsGrpBy, int attIdWeightedBy, string filterSelf)
        {
            // The ordered flag is always 'N', and the aggregate name is uppercased.
            string ordered = "N";
            string itemAgg = "iAgg('" + agg.ToUpper() + "','" + percentage + "','" + ordered + "'," + itemAggExp + ","
                                      + attsGrpBy + "," + attIdWeightedBy.ToString().Trim() + "," + filterSelf + ")";

            return itemAgg;
        }

        public static string structMakeDatum(int pos, string valuesType, string itemAgg, string alias)
        {
            string BE = structMakeBE("D", pos, valuesType, itemAgg, alias);
            return BE;
        }

        public static string structMakeAxis(int pos, string valuesType, string itemAgg, string alias)
        {
            string BE = structMakeBE("A", pos, valuesType, itemAgg, alias);
            return BE;
        }

        public static string structMakeFilter(int pos, string itemAgg, string alias)
        {
            string BE = structMakeBE("F", pos, "", itemAgg, alias);
            return BE;
        }

        public static string structMakeOrderByBE(int pos, string itemAgg, string ordType, string alias)
        {
            string BE = structMakeBE("O", pos, ordType, itemAgg, alias);
            return BE;
        }

        /// <summary>
        /// tipo is uppercased. valOrdType carries the values type for D and A, the order type for
        /// O, and is empty for F. Example: ("D",1,"",X,"It's") gives be('D',1,'',X,'It''s').
        /// </summary>
        private static string structMakeBE(string tipo, int pos, string valOrdType, string itemAgg, string alias)
        {
            string safeAlias = alias.Replace("'", "''");
            string BE = "be('" + tipo.ToUpper() + "'," + pos + ",'" + valOrdType + "'," + itemAgg + ",'" + safeAlias + "')";

            return BE;
        }

        private static string structMakeSimpleBE(string beType, int pos, string valOrdType, int attId, string filterOther, string attAlias)
        {
            string exp = structMakeExpression(attId);
            string itemExp = structMakeItemExp(exp, filterOther);
            // A simple element uses aggregate NON, percentage N, an empty group-by list, weight 0
            // and an empty self-filter.
            string itemAgg = structMakeItemAgg("NON", "N", itemExp, "[]", 0, "[]");
            string BE = structMakeBE(beType, pos, valOrdType, itemAgg, attAlias);
            return BE;
        }

        public static string structMakeSimpleDatum(int pos, int attId, string attAlias)
        {
            return structMakeSimpleBE("D", pos, "", attId, "[]", attAlias);
        }

        public static string structMakeSimpleFilter(string filterOther)
        {
            // A simple filter uses position 0, attribute id 0 and an empty alias, so only
            // filterOther carries content.
            return structMakeSimpleBE("F", 0, "", 0, filterOther, "");
        }
        public static string structGetAggFnc(string aggType)
        {
            string aggFnc;

            // Matching is case-insensitive. Example: "average" gives AVG, and any unknown name
            // gives NON.
            switch (aggType.ToUpper())
            {
                case "SUM":
                    aggFnc = "SUM";  break;
                case "AVERAGE":
                    aggFnc = "AVG"; break;
                case "COUNT":
                    aggFnc = "CNT"; break;
                case "MAX":
                    aggFnc = "MAX"; break;
                case "MIN":
                    aggFnc = "MIN"; break;
                default:  //NON and ...
                    aggFnc = "NON"; break;
            }

            return aggFnc;
        }
    }
}
