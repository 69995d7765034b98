/*
 * Turns query-language text into UI tree nodes for a GXquery structure.
 * QueryParserService.GetParser builds a GxQueryLanguageParser, which wraps a QueryLanguageParser
 * over the structure's part in a mode named by a string. ParseAndGetTree parses a text, takes only
 * the first parsed object and dispatches on its runtime type to a converter. That converter builds
 * a QueryUITree through the structure part and wraps it as a GxQueryUITree. Parse only checks the
 * text and reports the data type of the first element, and StringToTokens exposes the tokenizer.
 */
using Jalnora.GXplorer.Common.Parser;
using Jalnora.GXplorer.Common.Parts.UI;
using Jalnora.GXplorer.Common.Parts;
using System;
using System.Collections.Generic;
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.GXplorer.Common.Comparers;

namespace CaldaTro.WebIdeProxy.Services.QueryObjectParser
{
    /// <summary>
    /// es el que se llama desde el webide 
    /// </summary>
    public class QueryParserService
    {
        public static GxQueryLanguageParser GetParser(GxQueryStructurePart structure, string parsertype)
        {
            // Every call creates a new parser bound to the given structure.
            return new GxQueryLanguageParser(structure, parsertype);
        }
    }

    // Clase que permite a un cliente remoto convertir una app web, el texto era el .qry
    //   Condition="EmpresaId=&EmpresaId and Activo=true: 1"@

    //  a
    //  QueryElement a atributo Empresaid, parameter Empresaid, expresion String, 
    // [filtergroup())]
    //

    //Asi este servicio debe poder pasar de un string a la estructura y poder "reutilizar"




    public class GxQueryLanguageParser
    {
        private QueryLanguageParser my_parser;
        private GxQueryStructurePart my_structure;

        public GxQueryLanguageParser(GxQueryStructurePart structure, string parsertype)
        {
            my_structure = structure;
            // The mode string is converted before the underlying parser is built, so a string it
            // does not recognise still yields a working parser in QueryElement mode.
            my_parser = new QueryLanguageParser(structure.Part, ConvertFromString(parsertype), true, true);
        }

        private ParserType ConvertFromString(string parsetype)
        {
            // Matching ignores case, so "Filter" and "FILTER" both give Filter. An unknown or
            // empty string falls back to QueryElement, and a null string throws on ToLower.
            switch (parsetype.ToLower())
            {
                case "condition":
                    return ParserType.Condition;
                case "filter":
                    return ParserType.Filter;
                case "queryelement":
                    return ParserType.QueryElement;
                case "range":
                    return ParserType.Range;
                case "values":
                    return ParserType.Values;
                default:
                    return ParserType.QueryElement;
            }
        }

        private int CalculateParentId(string action, string nodeid)
        {
            int parentid;
            // Takes the integer before the first dot, so "12.3" gives 12. Without a dot, IndexOf
            // returns -1 and Substring throws.
            string strparent = nodeid.Substring(0, nodeid.IndexOf("."));
            parentid = Int32.Parse(strparent);
            return parentid;
        }

        private CaldaTro.WebIdeProxy.Parts.GxQueryUITree ConvertQueryElement(string Action, string nodeid, QueryElement qe)
        {
            Jalnora.GXplorer.Common.Parts.UI.QueryUITree _qt = null;

            // Expressions and plain attributes are built as different business-element item kinds.
            if (qe.IsExpression)
            {
                _qt = my_structure.Part.ConstructQueryElement(QueryStructurePart.BUSINESSELEMENT_ITEM_FX, qe);
            }
            else
            {
                _qt = my_structure.Part.ConstructQueryElement(QueryStructurePart.BUSINESSELEMENT_ITEM_ATT, qe);
            }

            // Counter passed by reference into ConvertAllTree; it starts at 0 for each converted
            // result.
            int newchildreningroupindex = 0;

            return my_structure.ConvertAllTree(1, _qt, nodeid, ref newchildreningroupindex);
        }

        private CaldaTro.WebIdeProxy.Parts.GxQueryUITree ConvertQueryFilterGroup(string Action, string nodeid, QueryFilterGroup qf)
        {
            Jalnora.GXplorer.Common.Parts.UI.QueryUITree _qt = null;

            // A filter group is built as a child of the ROOT item before it is converted.
            _qt = my_structure.Part.ConstructFilterGroup(qf, QueryStructurePart.ROOT);
            int newchildreningroupindex = 0;
            return my_structure.ConvertAllTree(1, _qt,nodeid, ref newchildreningroupindex);
        }

        private CaldaTro.WebIdeProxy.Parts.GxQueryUITree ConvertQueryParameter(string Action, string nodeid, QueryParameter parameter)
        {
            // A parameter becomes a single node made from its name and description, without going
            // through ConvertAllTree.
            Jalnora.GXplorer.Common.Parts.UI.QueryUITree _qt = new QueryUITree(parameter.Name, parameter.Description, QueryStructurePart.PARAMETER_ITEM, true, parameter);
            return new CaldaTro.WebIdeProxy.Parts.GxQueryUITree(_qt);
        }

        private CaldaTro.WebIdeProxy.Parts.GxQueryUITree ConvertQueryRange(string Action, string nodeid, QueryRange qr)
        {
            // Ranges and values produce no tree, so for these result kinds the caller receives
            // null, the same as for unknown types.
            return null;
        }

       

        private CaldaTro.WebIdeProxy.Parts.GxQueryUITree ConvertQueryRangeCollectrion(string Action, string nodeid, QueryRangeCollection qr)
        {
            return null;
        }
        private CaldaTro.WebIdeProxy.Parts.GxQueryUITree ConvertQueryValue(string Action, string nodeid, QueryValue qv)
        {
            return null;
        }
        private CaldaTro.WebIdeProxy.Parts.GxQueryUITree ConvertQueryValueCollection(string Action, string nodeid, QueryValueCollection qv)
        {
            return null;
        }

        private CaldaTro.WebIdeProxy.Parts.GxQueryUITree ConverQueryUITree(string Action, string nodeid, object result)
        {
            // The runtime type is tested in a fixed order and the first match wins; any other
            // object gives null.
            if (result is QueryElement)
            {
                return ConvertQueryElement(Action, nodeid, result as QueryElement);
            }
            else
                if (result is QueryFilterGroup)
                {
                    return ConvertQueryFilterGroup(Action, nodeid, result as QueryFilterGroup);
                }
                else
                    if (result is QueryParameter)
                    {
                        return ConvertQueryParameter(Action, nodeid, result as QueryParameter);
                    }
                    else
                        if (result is QueryRange)
                        {
                            return ConvertQueryRange(Action, nodeid, result as QueryRange);
                        }
                        else if (result is QueryRangeCollection)
                        {
                            return ConvertQueryRangeCollectrion(Action, nodeid, result as QueryRangeCollection);
                        }
                        else
                            if (result is QueryValue)
                            {
                                return ConvertQueryValue(Action, nodeid, result as QueryValue);
                            }
                            else
                                if (result is QueryValueCollection)
                                {
                                    return ConvertQueryValueCollection(Action, nodeid, result as QueryValueCollection);
                                }
                                else
                                    return null;
        }



        public CaldaTro.WebIdeProxy.Parts.GxQueryUITree ParseAndGetTree(string Action, string nodeid, string condition, List<CaldaTro.WebIdeProxy.Parts.GxQueryUITree> nodes)
        {
            GxQueryUITree qtresult = null;
            // Only the first parsed object is converted; an empty parse result gives null.
            IList<object> tree = my_parser.Parse(condition);

            if (tree.Count > 0)
            {
                qtresult = ConverQueryUITree(Action, nodeid, tree[0]);
            }
            else
            {
                qtresult = null;
            }

            nodes = my_structure.Nodes;
            return qtresult;
        }

        /// <summary>
        /// Returns "" on success and an error text otherwise. For example, a source that parses to
        /// nothing gives "Error parsing " followed by the source, with dataType left empty.
        /// </summary>
        public string Parse(string source, out string dataType)
        {
            string result = "";
            dataType = "";

            try
            {
                IList<object> tree = my_parser.Parse(source);
                if (tree.Count > 0)
                {
                    result = "";
                    // The first result is cast with "as", and its data type is what the caller
                    // receives.
                    GxQuery_Element el = new GxQuery_Element(tree[0] as QueryElement);
                    dataType = el.DataType;
                }
                else
                {
                    result = "Error parsing " + source;
                    dataType = "";
                }
            }
            catch (Exception e)
            {
                // Parser exceptions become the return value instead of propagating.
                result = e.Message;
                dataType = "";
            }

            return result;
        }
        public List<string> StringToTokens(string s)
        {
            return my_parser.StringToTokens(s);
        }

    }
}
