/*
 * Holds one condition operand, either a parsed QueryValue or a QueryElement, and converts it to
 * and from text. Reading Value renders the held object as text. Writing Value runs the text
 * through the condition parser built from the owning structure, parses it against the parent
 * collection's attribute, and keeps the first parsed object. The structure and parent given at
 * construction are therefore needed before Value can be written.
 */
using System;
using System.Collections.Generic;
using Jalnora.GXplorer.Common.Parser;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.GXplorer.Common.Parts
{
    public class QueryElementOrValueItem
    {
        readonly QueryStructurePart m_structure;
        private object my_objvalue;
        private QueryValueCollection my_parent;
        private Attribute my_att;

        public QueryElementOrValueItem(Attribute att, QueryStructurePart structure, QueryValueCollection parent, object objvalue)
        {
            m_structure = structure;
            my_objvalue = objvalue;
            my_parent = parent;
            my_att = att;
        }

        /// <summary>
        /// Starts with an empty QueryValue tied to the structure instead of a given value.
        /// </summary>
        public QueryElementOrValueItem(Attribute att, QueryStructurePart structure, QueryValueCollection parent)
        {
            my_objvalue = new QueryValue(structure);
            m_structure = structure;
            my_parent = parent;
        }

        /// <summary>
        /// With structure and value left null, Value reads as an empty string and any assignment to
        /// Value is ignored.
        /// </summary>
        public QueryElementOrValueItem()
        {
            m_structure = null;
            my_objvalue = null;
        }

        public string Value
        {
            get {
                // A null value, or any type other than QueryValue and QueryElement, reads as an
                // empty string.
                if (my_objvalue == null) return "";
                if (my_objvalue is QueryValue)
                {
                    return (my_objvalue as QueryValue).ConvertToString();
                }
                else if (my_objvalue is QueryElement)
                    return (my_objvalue as QueryElement).CalculateTag(null, true, false);
                else
                    return "";
            }
            set {
                // Without a structure there is no parser, so the assignment is dropped and the
                // previous value is kept.
                if (m_structure != null)
                {
                    IList<object> objects = null;
                    try
                    {
                        QueryLanguageParser queryLanguage = new QueryLanguageParser(m_structure, ParserType.Condition, false, true);
                        objects = queryLanguage.Parse(value, my_parent.Attribute);
                    }
                    catch (Exception)
                    {
                        // Fallback when the first parse throws: the text is wrapped in '#'
                        // delimiters, with each '/' turned into '-', and parsed again. For
                        // example, 'a/b c' becomes '#a-b c#', or '#a-b#' for a DATETIME attribute.
                        QueryLanguageParser queryLanguage = new QueryLanguageParser(m_structure, ParserType.Condition, false, true);
                        // For DATETIME only the part before the first space is kept, so the time
                        // is dropped. Text with no space is kept whole.
                        if (my_parent.Attribute.Type == CaldaTro.Common.eDBType.DATETIME)
                        {
                            objects = queryLanguage.Parse("#" + value.ToString().Replace("/", "-").Split(' ')[0].Trim() + "#", my_parent.Attribute);
                        }
                        else
                        {
                            objects = queryLanguage.Parse("#" + value.ToString().Replace("/", "-").ToString() + "#", my_parent.Attribute);
                        }

                    }
                    finally
                    {
                        // Runs after either parse path: the old value is cleared first, so an
                        // empty result leaves null, and when several objects are parsed only the
                        // first is kept.
                        my_objvalue = null;
                        if (objects.Count > 0)
                        {
                            my_objvalue = objects[0];
                        }
                    }
                }
            }
        }

        public object GetObjValue()
        {
            return my_objvalue;
        }

    }




}
