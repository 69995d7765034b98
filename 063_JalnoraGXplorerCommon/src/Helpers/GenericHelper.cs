/*
 * Static helpers for turning queries into term text: query-id and alias counters, comma-list
 * building, constant and parameter rendering, type mapping and filter concatenation. Also here are
 * utilities for picking a generator environment, stripping delimited text, converting colors, and
 * detecting a query-viewer object. The counters are static fields shared by every caller in the
 * process, so a generation pass resets them and then draws ids in order. getConstant appends
 * subquery nodes to a caller-owned ArrayList, and getSubqueriesAsParameters later reads the newest
 * entries from the end of that list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.GXplorer.Common.Parts;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Language.Resources;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.GXplorer.Common.Helpers
{
    public static class GenericHelper
    {
        #region auxContext

        /// <summary>
        /// The counter is incremented before it is returned, so the first nextQueryId after a reset
        /// returns 2.
        /// </summary>
        private static int privNextQueryId = 1;
        public static void resetNextQueryId()
        {
            privNextQueryId = 1;
        }

        /// <summary>
        /// Starts at 0, so the first alias after a reset is "A1", then "A2".
        /// </summary>
        private static int privNextAliasId = 0;
        public static void resetNextAliasId()
        {
            privNextAliasId = 0;
        }

        public static int nextQueryId()
        {
            privNextQueryId++;
            return privNextQueryId;
        }

        public static string nextAlias()
        {
            privNextAliasId++;
            return "A" + privNextAliasId;
        }
        #endregion //auxContext

        /// <summary>
        /// Examples: "" plus "x" gives "x"; "x" plus "y" gives "x,y"; "x" plus "" stays "x". An
        /// empty list takes the element as it is, even when the element is empty.
        /// </summary>
        public static void addToCommaSeparatedList(ref string list, string element)
        {
            if (list == "")
            {
                list = element;
            }
            else
                if (element != "") list = list + "," + element;
        }

        #region ConstantTypes

        public static void getConstant(int qryId, CaldaTro.Common.eDBType attType, System.Collections.Generic.IList<QueryParameter> paramLst, Object value, bool allowAttributeId, out string constStr, out bool isAttributeId, 
                                       out bool isParameter, ArrayList queriesFound)
        {
            // A null value gives an empty constant with both flags false.
            if (value != null)
            {
                if (value is QueryValue) 
                {
                    // A parameter text such as "&custid", declared as CustId, becomes "@CustId@"
                    // through fixParameterCasing and parameterEndDelimiter.
                    constStr = (value as QueryValue).ConvertToString();
                    isAttributeId = false;
                    isParameter = (value as QueryValue).IsParameter();
                    if (isParameter) 
                        constStr = fixParameterCasing(paramLst, constStr) + parameterEndDelimiter();
                }
                else //In the case that the .xpz file where the query is located is generated with lower version 623,
                      //the value in props list is a queryAtribute or equivalent object
                {
                    // Any non-QueryValue value is treated as a QueryElement here.
                    QueryElement queryElem = value as QueryElement;

                    // A filtered or aggregated element, or any element when attribute ids are not
                    // allowed, becomes a subquery node. The node's name is the constant, the node
                    // counts as a parameter, and it is appended to queriesFound for
                    // getSubqueriesAsParameters.
                    if ((queryElem.AnyStructuredFilterOrAggregation) || (!allowAttributeId))
                    {
                        QueryTreeNode node = queryElem.ToQueryTreeNode(qryId, attType, true, queriesFound);
                        constStr = node.Name;
                        isAttributeId = false;
                        isParameter = true;
                        queriesFound.Add(node);
                    }
                    else
                    {
                        // Otherwise the constant is the attribute id as trimmed text.
                        constStr = queryElem.Attribute.Id.ToString().Trim();
                        isAttributeId = true;
                        isParameter = false;
                    }
                }
            }
            else
            {
                constStr = "";
                isAttributeId = false;
                isParameter = false;
            }
        }
        public static string getSubqueriesAsParameters(int cantQueries, ArrayList queriesFound)
        {

            string queriesParameters = "";
            // Reads only the last cantQueries entries. Example: Count 5 and cantQueries 2 read
            // indices 3 and 4. A cantQueries larger than Count gives a negative index and throws.
            for (int i = (queriesFound.Count - cantQueries); i < queriesFound.Count; i++)
            {
                QueryTreeNode node = queriesFound[i] as QueryTreeNode;

                // Each node becomes text like ['Q3',int], and the nodes are joined by commas.
                string lastParameter = "['" + node.Name + "'," + getPrologVarType(node.AttType) + "]";

                addToCommaSeparatedList(ref queriesParameters, lastParameter);
            }
            return queriesParameters;
        }

        public static string getPrologVarType(eDBType attType)
        {
            string strType;
            switch (attType)
            {
                case eDBType.CHARACTER:  //  CharacterVarType
                    strType = "char";
                    break;
                case eDBType.VARCHAR:  //  VARCHAR_VarType
                    strType = "svchar";
                    break;
                case eDBType.LONGVARCHAR:  //  vCHAR_VarType
                    strType = "vchar";
                    break;
                case eDBType.DATE:  //  DateVarType
                    strType = "date";
                    break;
                case eDBType.DATETIME:  //  DateTimeVarType
                    strType = "dtime";
                    break;
                case eDBType.BOOLEAN:
                    strType = "boolean";
                    break;
                // Any eDBType value not listed above maps to "int".
                default:   // all numeric types  
                    strType = "int";
                    break;
            }
            return strType;
        }
        #endregion // ConstantTypes

        #region StructuresHelpers
        public static string concatArrayOfFilters(ArrayList arr, string op)
        {
            string arrExp = "";
            for (int i = 0; i < arr.Count; i++)
            {
                string s = arr[i] as string;
                // Each filter is parenthesized only when there are two or more, so a single filter
                // comes back bare.
                if (arr.Count > 1)
                    TokensHelper.encloseWithPar(ref s);
                // The operator is compared case-insensitively, and anything other than OR is
                // treated as AND.
                if (op.ToUpper() == "OR")
                    arrExp = TokensHelper.makeOrExpr(arrExp, s, false);
                else     // op=="AND"
                    arrExp = TokensHelper.makeAndExpr(arrExp, s, false);
            }
            return arrExp;
        }
        #endregion

        #region ParameterHelpers
        public static bool isParameter(System.Collections.Generic.IList<QueryParameter> paramLst, string c)
        {
            // An empty c throws in Substring. The name after '&' is matched case-insensitively
            // against the declared parameters.
            if (c.Substring(0, 1) == "&")
            {
                string param = c.Substring(1, c.Length - 1);

                for (int i = 0; i < paramLst.Count; i++)
                    if (paramLst[i].Name.ToUpper() == param.ToUpper()) return true;
                return false;
            }
            else return false;
        }
        public static string fixParameterCasing(System.Collections.Generic.IList<QueryParameter> paramLst, string c)
        {
            // Drops the first character without checking it. Declared names return with their
            // declared casing, and unknown names keep their given casing, each with an "@" prefix.
            string param = c.Substring(1, c.Length - 1);
            for (int i = 0; i < paramLst.Count; i++)
                if (paramLst[i].Name.ToUpper() == param.ToUpper())
                    return "@" + paramLst[i].Name;
            return "@" + param; //just in case
        }
        internal static string parameterEndDelimiter()
        {
            return "@";
        }
        #endregion // ParameterHelpers

        /// <summary>
        /// Among environments whose Generator is 15, 12 or 22, prefers the one flagged default;
        /// otherwise it takes the first match. With no match it falls back to the model's
        /// Environment.
        /// </summary>
        public static GxEnvironment GetModelGenerator(KBModel model)
        {
            GxEnvironment environment = null;
            GxEnvironment b = null;
            foreach (GxEnvironment env in model.GetAs<GxModel>().Environments)
            {
                if (env.Generator == 15 || env.Generator == 12 || env.Generator == 22)
                {
                    if (b == null)
                    {
                        b = env;
                    }
                    if (env.EnvironmentCategory.IsDefault)
                    {
                        environment = env;
                        break;
                    }
                }
            }
            if (environment == null)
            {
                if (b != null)
                {
                    environment = b;
                }
                else
                {
                    environment = model.GetAs<GxModel>().Environment;
                }
            }
            return environment;
        }

        #region StringHelpers
        /// <summary>
        /// Keeps the opening and closing delimiters (", ' or #) but drops what lies between them.
        /// Example: a"bc"d becomes a""d, and 'x#y' becomes '' because inner delimiters of another
        /// kind are skipped. An unclosed delimiter drops the rest: ab"cd becomes ab".
        /// </summary>
        public static String DeleteDelimitedCharacters(String s)
        {
            Boolean found = false;
            String sRet = "";
            char b = ' ';
            foreach (char ch in s.ToCharArray())
            {
                if (found) //Character found = = "
                {
                    if (ch == b) // ch = "
                    {
                        found = false; // Found !
                        sRet = sRet + ch;
                    }
                }
                else // Character Found != "
                {
                    sRet = sRet + ch;
                    switch (ch)
                    {
                        case '"':
                        case '\'':
                        case '#':
                            found = true;
                            b = ch;
                            break;

                        default:
                            break;
                    }
                }

            }

            return sRet;
        }
        #endregion StringHelpers


        #region UtilitiesOther

        /// <summary>
        /// Returns true only when the attribute is based on a domain and that domain is enumerated.
        /// </summary>
        public static bool IsEnumeratedDomain(CaldaTro.Common.Objects.Attribute att)
        {
            Domain domainBasedOn = att.DomainBasedOn;

            if (domainBasedOn == null) //No Domain Based On
            { 
                return false;
            }
            else
            {
                if (!domainBasedOn.IsEnumerated) return false; //No enumerated Values
                else return true;
            }
        }

        public static string ColorToHexColor(System.Drawing.Color color)
        {
            // Each channel becomes two uppercase hex digits and alpha is dropped. Example: R=10,
            // G=255, B=0 gives "0AFF00".
            return String.Format("{0:X}", color.R).PadLeft(2,'0') + String.Format("{0:X}",color.G).PadLeft(2,'0') + String.Format("{0:X}",color.B).PadLeft(2,'0');
        }
        public static System.Drawing.Color HexColorToColor(string color)
        {
            System.Drawing.Color ret;
            try
            {
                ret = new System.Drawing.Color();
                // Reads the first six characters as RRGGBB. Text that is shorter or not hex throws
                // and falls to the name lookup.
                byte r = byte.Parse(color.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                byte g = byte.Parse(color.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                byte b = byte.Parse(color.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                ret = System.Drawing.Color.FromArgb(r, g, b);
            }
            catch (Exception)
            {
                try
                {
                    ret = System.Drawing.Color.FromName(color);
                }
                catch (Exception)
                {
                     ret = System.Drawing.Color.Empty;
                }
            }
            return ret;
        }
        public static string ColorToString(System.Drawing.Color color)
        {
            // Named colors are stored by name, such as "Red", and the rest as hex; StringToColor
            // reads both forms.
            if (color.IsNamedColor)
            {
                return color.Name;
            }
            return ColorToHexColor(color);
        }

        public static System.Drawing.Color StringToColor(string color)
        {
            System.Drawing.Color ret;
            ret = new System.Drawing.Color();
            try
            {
                // HexColorToColor already tries the name lookup itself when hex parsing fails.
                ret = HexColorToColor(color);
            }
            catch (Exception)
            {
                ret = System.Drawing.Color.FromName(color);
            }

            return ret;
        }

        public static bool ExistAnyQueryViewerRelatedObject(KBModel designModel)
        {

            // Looks up one object of type QueryViewerAxisType by a fixed GUID; its presence
            // decides the result.
            KBObject existSpecificAxis = KBObject.Get(designModel, new Guid("00972A17-9975-449e-AAB1-D26165D51393"), "QueryViewerAxisType");

            return existSpecificAxis != null;
        }

        #endregion



    }
}
