/*
 * Wraps one query parameter for the web IDE. Its type is mapped to one-letter codes, and Value is
 * routed to the collection, date or plain value field depending on the parameter's shape and type.
 * Unlike GxQuery_Element's setters, none of these setters marks a part dirty.
 */
using System;

using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Objects;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxQuery_Parameter
    {

        #region Members
        /// <summary>
        /// This is null after the parameterless constructor, and every member dereferences it.
        /// </summary>
        private QueryParameter m_parameter;
        #endregion

        #region Constructor
        internal GxQuery_Parameter(QueryParameter parameter)
        {
            m_parameter = parameter;
        }

        public GxQuery_Parameter()
        {
        }
        #endregion

        #region Methods
        public string Name
        {
            get { return m_parameter.Name; }
            set { m_parameter.Name = value; }
        }

        public string Description
        {
            get
            {
                // A missing description reads as an empty string.
                if(m_parameter.Description != null)
                {
                    return m_parameter.Description;
                }
                else
                {
                    return "";
                }
            }
            set { m_parameter.Description = value; }
        }

        public string Value
        {
            get
            {
                // The collection check comes first, so a collection parameter of date type still
                // uses ValueCollection. An unset collection reads as "[]" and an unset scalar
                // reads as "".
                if (m_parameter.IsCollection)
                {
                    if (m_parameter.ValueCollection != null)
                    {
                        return m_parameter.ValueCollection;
                    }
                    else
                    {
                        return "[]";
                    }
                }
                // Type is recomputed from the parameter's data type on each check, so the field
                // chosen always follows the current type.
                if (Type == "D" || Type == "T")
                {
                    if (m_parameter.ValueDate != null)
                    {
                        return m_parameter.ValueDate;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    if (m_parameter.Value != null)
                    {
                        return m_parameter.Value;
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            set 
            {
                // Writes go to the same field the getter reads for the current shape and type, so
                // a value set on a date parameter is read back from ValueDate.
                if (m_parameter.IsCollection)
                {
                    m_parameter.ValueCollection = value;
                }
                else if (Type == "D" || Type == "T")
                {
                    m_parameter.ValueDate = value;
                }
                else
                {
                    m_parameter.Value = value;
                }
            }
        }

        public bool IsCollection
        {
            get { return m_parameter.IsCollection; }
            set { m_parameter.IsCollection = value; }
        }

        public string Type
        {
            get
            {
                // Any type not listed, Character included, reads as "C".
                switch (m_parameter.DataType())
                {
                    case GeneXusType.Integer:
                        {
                            return "I";
                        }
                    case GeneXusType.Numeric:
                        {
                            return "R";
                        }
                    case GeneXusType.Date:
                        {
                            return "D";
                        }
                    case GeneXusType.DateTime:
                        {
                            return "T";
                        }
                    case GeneXusType.BinaryBlob:
                        {
                            return "B";
                        }
                    default:
                        {
                            return "C";
                        }
                }
            }
            set
            {
                // Each code maps to a database type. An unknown code, or "C", sets CHARACTER.
                switch (value)
                {
                    case "I":
                        {
                            m_parameter.Type = CaldaTro.Common.eDBType.INT;
                            // "I" forces 0 decimals and "R" sets the same INT type with 2
                            // decimals. The other codes leave Decimals unchanged.
                            m_parameter.Decimals = 0;
                            break;
                        }
                    case "R":
                        {
                            m_parameter.Type = CaldaTro.Common.eDBType.INT;
                            m_parameter.Decimals = 2;
                            break;
                        }
                    case "D":
                        {
                            m_parameter.Type = CaldaTro.Common.eDBType.DATE;
                            break;
                        }
                    case "T":
                        {
                            m_parameter.Type = CaldaTro.Common.eDBType.DATETIME;
                            break;
                        }
                    case "B":
                        {
                            m_parameter.Type = CaldaTro.Common.eDBType.LONGVARCHAR;
                            break;
                        }
                    default:
                        {
                            m_parameter.Type = CaldaTro.Common.eDBType.CHARACTER;
                            break;
                        }
                }
            }
        }

        public int Length
        {
            // Length and Decimals are read-only here. Decimals changes only through the Type
            // setter, for "I" and "R".
            get { return m_parameter.Length; }
        }

        public int Decimals
        {
            get { return m_parameter.Decimals; }
        }
        #endregion
    }
}
