/*
 * Maps a .NET type to a simple descriptor: a kind string ("char", "int", "bool", "dtime", "void"
 * or a type name), a length, a decimal count and a collection flag, plus a readable platform type
 * name. The constructor picks the kind from a fixed table and recurses into the last generic
 * argument of System.Collections types. ToString turns the descriptor into labels such as
 * "Numeric(9)" or "collection(Character(9999))", and EmptyValue gives a literal for default
 * arguments.
 */
using System;
using System.Collections;

namespace Jalnora.EldeRen.Inspectors
{
    [Serializable]
    public class GxType
    {
        private string name;
        /// <summary>
        /// Kind string read by ToString, EmptyValue and ConstructorDefinition's default arguments.
        /// </summary>
        private string type;
        private int length;
        private int decimals;
        /// <summary>
        /// Each branch of the constructor leaves this at 0.
        /// </summary>
        private int sign;
        private bool isCollection;
        private string platformType;

        public GxType()
        {
        }
        public GxType(Type gxt)
        {
            name = this.getTypeName(gxt);
            this.platformType = this.getPlatformName(gxt);
            // Each check also accepts the by-ref form (System.Char& and so on), so ref and out
            // parameters map like their element type.
            if (gxt == typeof(char) || gxt == System.Type.GetType("System.Char&"))
            {
                type =	"char";
                length = 1;
                decimals = 0;
                sign=0;
            }
            else if (gxt == typeof(string) || gxt == System.Type.GetType("System.String&"))
            {
                type =	"char";
                length = 9999;
                decimals = 0;
                sign=0;
            }
            else if (gxt == typeof(Byte) || gxt == System.Type.GetType("System.Byte&"))
            {
                type =	"int";
                length = 2;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(Int16) || gxt == System.Type.GetType("System.Int16&"))
            {
                type =	"int";
                length = 4;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(Int32) || gxt == System.Type.GetType("System.Int32&"))
            {
                type =	"int";
                length = 9;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(Int64) || gxt == System.Type.GetType("System.Int64&"))
            {
                type =	"int";
                length = 12;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(float) || gxt == System.Type.GetType("System.Single&"))
            {
                // float, double and decimal all map to kind "int" with length 19 and 8 decimals,
                // which ToString shows as "Numeric(19,8)".
                type =	"int";
                length = 19;
                decimals = 8;
                sign = 0;
            }
            else if (gxt == typeof(double) || gxt == System.Type.GetType("System.Double&"))
            {
                type =	"int";
                length = 19;
                decimals = 8;
                sign = 0;
            }
            else if (gxt == typeof(decimal) || gxt == System.Type.GetType("System.Decimal&"))
            {
                type =	"int";
                length = 19;
                decimals = 8;
                sign = 0;
            }
            else if (gxt == typeof(DateTime) || gxt == System.Type.GetType("System.DateTime&"))
            {
                type =	"dtime";
                length = 0;
                decimals = 0;
                sign = 0;
            }
            else if (gxt == typeof(bool) || gxt == System.Type.GetType("System.Boolean&"))
            {
                type =	"bool";
                length = 0;
                decimals = 0;
                sign = 0;
            }
            else if ((gxt.IsGenericType || gxt.GetGenericArguments().Length > 0) && name.StartsWith("System.Collections"))
            {
                Type t = gxt.GetGenericArguments()[gxt.GetGenericArguments().Length - 1];
                GxType gt = new GxType(t);
                type = gt.Type;
                length = gt.Length;
                decimals = gt.Decimals;
                sign = gt.Sign;
                this.isCollection = true;
            }
            else if (name == "System.Collections.ArrayList")
            {
                type = "o(object)";
                length = 0;
                decimals = 0;
                sign = 0;
                this.isCollection = true;
            }
            else if (gxt == typeof(void))
            {
                type = "void";
                length = 0;
                decimals = 0;
                sign = 0;
                this.isCollection = false;
            }
            else
            {
                type = gxt.FullName == null ? gxt.Name : gxt.FullName;
                length = 0;
                decimals = 0;
                sign = 0;
            }
        }
        private string getTypeName(Type gen)
        {
            return getPlatformName (gen);

        }
        /// <summary>
        /// Generic types become namespace, the name minus its last two characters ("List`1" to
        /// "List") and the arguments in angle brackets, the first after a space, e.g.
        /// "System.Collections.Generic.List&lt; System.Int32&gt;"; by-ref names lose their trailing
        /// "&amp;".
        /// </summary>
        private string getPlatformName(Type gen)
        {

            string name;
            if (gen.IsGenericType || gen.Namespace == "System.Collections.Generic")
            {
                name = gen.Namespace + "." + gen.Name.Substring(0, gen.Name.Length - 2);
                name += "<";
                int i = 0;
                foreach (Type t in gen.GetGenericArguments())
                {
                    if (i > 0)
                        name += ", " + getTypeName(t);
                    else
                        name += " " + getTypeName(t);
                    i++;
                }
                name += ">";
            }
            else if (gen.FullName != null)
            {
                if(gen.FullName.EndsWith("&"))
                     name = gen.FullName.Substring(0, gen.FullName.Length - 1);
                else
                    name = gen.FullName;
            }
            else
            {
                name = gen.Name;
            }
            return name;

        }
        public override string ToString()
        {
            if (this.type != "Void")
            {
                string fullType = "";
                // Character and Numeric open a parenthesis closed below; Boolean, DateTime and
                // other kinds take none, though a positive length is still appended.
                switch (this.type)
                {
                    case "char": fullType += "Character(" ; break;
                    case "int": fullType += "Numeric(" ; break;
                    case "bool": fullType += "Boolean" ; break;
                    case "dtime": fullType += "DateTime" ; break;
                    default: fullType += this.type ; break;
                }
                // Zero length and zero decimals are left out, so Int32 gives "Numeric(9)" and
                // decimal gives "Numeric(19,8)".
                if(this.length>0)
                    fullType += this.length.ToString();
                if(this.decimals>0)
                    fullType += "," + this.decimals.ToString();
                if (type == "char" || type == "int")
                    fullType += ")";

                if (this.isCollection)
                    return "collection(" + fullType + ")";
                else
                    return fullType;
            }
            else
                return "";
        }

        public string Name { get { return this.name; } set { this.name = value; } }
        public string Type { get { return this.type; } set { this.type = value; } }
        public int Length { get { return this.length; } set { this.length = value; } }
        public int Decimals { get { return this.decimals; } set { this.decimals = value; } }
        public int Sign { get { return this.sign; } set { this.sign = value; } }
        public string PlatformType { get { return this.platformType; } set { this.platformType = value; } }
        public bool IsCollection { get { return this.isCollection; } set { this.isCollection = value; } }
        /// <summary>
        /// Source literal for an empty value of this kind, used in ConstructorDefinition's default
        /// argument list; a collection yields its element kind's literal and any other kind yields
        /// "null".
        /// </summary>
        public string EmptyValue
        {
            get
            {
                if (this.type == "char")
                    return "\"\"";
                else if (this.type == "int")
                    return "0";
                else if (this.type == "bool")
                    return "false";
                else if (this.type == "dtime")
                    return "DateTime.MinValue";
                else
                    return "null";
            }
        }
    }
}
