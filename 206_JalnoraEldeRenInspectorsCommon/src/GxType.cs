/*
 * Describes one data type in a tuple form of kind, length, decimals and sign, plus a name, a
 * namespace and a dotted platform type string. It can be built from an XML Schema qualified name,
 * a CLR Type, or text fields. Each constructor maps its input to a kind of "char", "int", "dtime",
 * "bool", "void" or a pass-through name. The builder's setBasicType and setSDTItem branch on those
 * kinds to pick a database type. Generic CLR types resolve through a recursive construction on
 * their last type argument.
 */
using System;
using System.Xml;
using System.Collections;

namespace Jalnora.EldeRen.Inspectors.Common
{
    public class GxType
    {
        /// <summary>
        /// Together with nameSpace this forms the key the builder looks up in gxNames. The text
        /// constructor may replace it with "string", "int", "long" or "double".
        /// </summary>
        private string name;
        private string nameSpace;
        /// <summary>
        /// Kinds "char" and "int" carry a length, and "int" also carries decimals. The other
        /// built-in kinds set both to 0.
        /// </summary>
        private string type;
        private int length;
        private int decimals;
        /// <summary>
        /// Every constructor path sets this to 0.
        /// </summary>
        private int sign;
        private string platformType;

        /// <summary>
        /// Leaves all fields at their defaults (null strings, zero numbers) for callers that fill
        /// the properties afterwards.
        /// </summary>
        public GxType()
        {
        }

        /// <summary>
        /// Built-in names are mapped only when the namespace ends in "XMLSchema". For example xsd
        /// "short" gives int length 4, xsd "decimal" gives int length 18 with 2 decimals, and xsd
        /// "dateTime" gives dtime. An empty qualified name has an empty namespace, so it skips the
        /// first test and becomes "void". Any other name keeps its local name as the kind.
        /// </summary>
        public GxType(XmlQualifiedName qName)
        {
            name = qName.Name;
            nameSpace = qName.Namespace;
            platformType = qName.Namespace + "." + qName.Name;
            if (qName.Namespace.EndsWith("XMLSchema"))
            {
                switch (qName.Name)
                {
                    case "ENTITY":
                    case "language":
                    case "Name":
                    case "NCName":
                    case "NMToken":
                    case "NOTATION":
                    case "string":
                    case "token":
                    case "base64Binary":
                        type = "char";
                        length = 9999;
                        decimals = 0;
                        sign = 0;
                        break;
                    case "byte":
                    case "unsignedByte":
                        type = "int";
                        length = 2;
                        decimals = 0;
                        sign = 0;
                        break;
                    case "short":
                    case "unsignedShort":
                        type = "int";
                        length = 4;
                        decimals = 0;
                        sign = 0;
                        break;
                    case "int":
                    case "unsignedInt":
                        type = "int";
                        length = 9;
                        decimals = 0;
                        sign = 0;
                        break;
                    case "long":
                    case "unsignedLong":
                        type = "int";
                        length = 12;
                        decimals = 0;
                        sign = 0;
                        break;
                    // Fractional numbers are also expressed as kind "int", with non-zero decimals;
                    // xsd float gives length 10 with 2 decimals.
                    case "float":
                        type = "int";
                        length = 10;
                        decimals = 2;
                        sign = 0;
                        break;
                    case "double":
                    case "decimal":
                        type = "int";
                        length = 18;
                        decimals = 2;
                        sign = 0;
                        break;
                    case "integer":
                    case "negativeInteger":
                    case "nonNegativeInteger":
                    case "nonPositiveInteger":
                    case "positiveInteger":
                        type = "int";
                        length = 9;
                        decimals = 0;
                        sign = 0;
                        break;
                    case "date":
                    case "gMonthDay":
                    case "gDay":
                    case "gYear":
                    case "gYearMonth":
                    case "month":
                    case "time":
                    case "timePeriod":
                    case "dateTime":
                        type = "dtime";
                        length = 0;
                        decimals = 0;
                        sign = 0;
                        break;
                    case "Boolean":
                    case "boolean":
                        type = "bool";
                        length = 0;
                        decimals = 0;
                        sign = 0;
                        break;
                    // Unlisted schema names such as anyType keep their local name as the kind.
                    // setBasicType does not recognise those, so the builder resolves them through
                    // gxNames or falls back to text.
                    default:
                        type = qName.Name;
                        length = 0;
                        decimals = 0;
                        sign = 0;
                        break;
                }
            }
            else if (qName.IsEmpty)
            {
                type = "void";
                length = 0;
                decimals = 0;
                sign = 0;
            }
            else
            {
                type = qName.Name;
                length = 0;
                decimals = 0;
                sign = 0;
            }
        }

        /// <summary>
        /// Matches CLR types by identity. Name and platformType both come from getPlatformName, and
        /// the namespace is left empty. char alone gets length 1, while string gets 9999.
        /// </summary>
        public GxType(Type gxt)
        {
            name = getTypeName(gxt);
            nameSpace = "";
            platformType = getPlatformName(gxt);
            if (gxt == typeof(char))
            {
                type = "char";
                length = 1;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(string))
            {
                type = "char";
                length = 9999;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(byte))
            {
                type = "int";
                length = 2;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(short))
            {
                type = "int";
                length = 4;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(int))
            {
                type = "int";
                length = 9;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(long))
            {
                type = "int";
                length = 12;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(float))
            {
                type = "int";
                length = 10;
                decimals = 2;
                sign = 0;
            }
            else if (gxt == typeof(double))
            {
                type = "int";
                length = 10;
                decimals = 2;
                sign = 0;
            }
            else if (gxt == typeof(decimal))
            {
                type = "int";
                length = 10;
                decimals = 2;
                sign = 0;
            }
            else if (gxt == typeof(DateTime))
            {
                type = "dtime";
                length = 0;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(bool))
            {
                type = "bool";
                length = 0;
                decimals = 0;
                sign = 0;
            }
            else if (gxt.IsGenericType)
            {
                GxType gxType = new GxType(gxt.GetGenericArguments()[gxt.GetGenericArguments().Length - 1]);
                type = gxType.Type;
                length = gxType.Length;
                decimals = gxType.Decimals;
                sign = gxType.Sign;
            }
            else if (gxt == typeof(ArrayList))
            {
                type = "o(object)";
                length = 0;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(void))
            {
                type = "void";
                length = 0;
                decimals = 0;
                sign = 0;
            }
            else
            {
                type = gxt.FullName;
                length = 0;
                decimals = 0;
                sign = 0;
            }
        }

        /// <summary>
        /// Trims every argument, then maps the text kind. "char" ignores the given length, forcing
        /// length 9999 and the name "string". "int" parses length and decimals and then picks the
        /// name: decimals above 0 give "double", else a length above 11 gives "long", else "int".
        /// So ("int","12","0") is named "long" and ("int","10","2") is named "double". The date and
        /// boolean aliases keep the given name. Convert.ToInt32 throws on non-numeric length or
        /// decimals text.
        /// </summary>
        public GxType(string gxt, string l, string d, string nm, string ns)
        {
            nameSpace = ns.Trim();
            name = nm.Trim();
            gxt = gxt.Trim();
            l = l.Trim();
            d = d.Trim();
            if(gxt == "char")
            {
                type = "char";
                length = 9999;
                decimals = 0;
                sign = 0;
                name = "string";
            }
            else if (gxt == "int")
            {
                type = "int";
                length = Convert.ToInt32(l);
                decimals = Convert.ToInt32(d);
                sign = 0;
                if(decimals > 0)
                {
                    name = "double";
                }
                else if (length > 11)
                {
                    name = "long";
                }
                else
                {
                    name = "int";
                }
            }
            else if (gxt == "dtime" || gxt == "date" || gxt == "datetime")
            {
                type = "dtime";
                length = 0;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == "boolean")
            {
                type = "bool";
                length = 0;
                decimals = 0;
                sign = 0;
            }
            else
            {
                type = gxt;
                length = Convert.ToInt32(l);
                decimals = Convert.ToInt32(d);
                sign = 0;
            }
            // Built after the name may have been replaced, so ("int","12","0","x","System") yields
            // "System.long".
            platformType = nameSpace + "." + name;
        }

        private string getTypeName(Type gen)
        {
            return getPlatformName(gen);
        }

        /// <summary>
        /// Renders a generic type as "Namespace.Name&lt; arg1 arg2&gt;", with each argument
        /// rendered recursively. The Substring drops the last two characters of the CLR name, i.e.
        /// a one-digit arity suffix such as "`1". So List`1 of int gives
        /// "System.Collections.Generic.List&lt; System.Int32&gt;". Non-generic types use FullName.
        /// </summary>
        private string getPlatformName(Type gen)
        {
            string s;
            if (gen.IsGenericType)
            {
                s = gen.Namespace + "." + gen.Name.Substring(0, gen.Name.Length - 2);
                s += "<";
                foreach (Type t in gen.GetGenericArguments())
                {
                    s += " " + getTypeName(t);
                }
                s += ">";
            }
            else
            {
                s = gen.FullName;
            }
            return s;
        }

        /// <summary>
        /// Formats the tuple as "[kind,length,decimals,sign]", e.g. "[int,9,0,0]" for xsd int.
        /// </summary>
        public override string ToString()
        {
            if (type != "Void")
            {
                return "[" + type + "," + length + "," + decimals + "," + sign + "]";
            }
            else
            {
                return "";
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Namespace
        {
            get
            {
                return nameSpace;
            }
            set
            {
                nameSpace = value;
            }
        }

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public int Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }

        public int Decimals
        {
            get
            {
                return decimals;
            }
            set
            {
                decimals = value;
            }
        }

        public int Sign
        {
            get
            {
                return sign;
            }
            set
            {
                sign = value;
            }
        }

        public string PlatformType
        {
            get
            {
                return platformType;
            }
            set
            {
                platformType = value;
            }
        }
    }
}
