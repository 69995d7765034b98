/*
 * Models the terms of a textual fact notation and converts them to text and XML. A Fact is a name
 * followed by a parenthesized, comma-separated argument list, and each argument is another Fact, a
 * bracketed list or a plain token. Fact.FromString hands the text between the parentheses to
 * Parser.Parse, which builds nested Facts and lists recursively. ToString and ToXml walk the same
 * tree back out, each node rendering its own children.
 */
using System;
using System.Xml;

namespace CaldaTro.Debugx.SpcParser
{
    public abstract class FactArgument
    {
        /// <summary>
        /// Writes this node into w, where name is the element name the parent chose for this
        /// position, such as Arg0.
        /// </summary>
        public abstract void ToXml(XmlWriter w, string name);
    }

    public class Fact : FactArgument
    {
        private string m_name;
        public Fact()
            : this(null)
        {
        }
        public Fact(string name)
            : this(name, (FactArgument[])null)
        {
        }
        /// <summary>
        /// A null params array becomes an empty list, so the parameterless and name-only
        /// constructors leave Arguments non-null.
        /// </summary>
        public Fact(string name, params FactArgument[] arguments)
            : this(name, arguments != null ? new System.Collections.Generic.List<FactArgument>(arguments) : new System.Collections.Generic.List<FactArgument>())
        {
        }
        private System.Collections.Generic.List<FactArgument> m_arguments = new System.Collections.Generic.List<FactArgument>();
        public Fact(string name, System.Collections.Generic.List<FactArgument> arguments)
        {
            m_name = name;
            m_arguments = arguments;
        }

        /// <summary>
        /// For "p(a,b)." the period is dropped, leaving "p(a,b)" of length 6; the name is "p", and
        /// the arguments start at index 2 with length 6 - 1 - 2 = 3, giving "a,b". This drops the
        /// final character as the closing parenthesis.
        /// </summary>
        public static Fact FromString(string expression)
        {
            if (expression.EndsWith("."))
            {
                expression = expression.Substring(0, expression.Length - 1);
            }
            Fact fact = new Fact();
            // With no '(' IndexOf returns -1 and Substring throws, which Parser.ReadFile catches.
            fact.m_name = expression.Substring(0, expression.IndexOf('('));
            string argumentsPart = expression.Substring(expression.IndexOf('(') + 1, expression.Length - fact.m_name.Length - 2);
            fact.m_arguments = Parser.Parse(argumentsPart);
            return fact;
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public System.Collections.Generic.List<FactArgument> Arguments
        {
            get { return m_arguments; }
        }

        /// <summary>
        /// The trailing period is not included here; Parser.WriteFile appends it.
        /// </summary>
        public override string ToString()
        {
            string args = "";
            if (m_arguments.Count > 0)
            {
                string[] arguments = new string[m_arguments.Count];
                for (int i = 0; i < m_arguments.Count; i++)
                {
                    arguments[i] = m_arguments[i].ToString();
                }

                for (int i = 0; i < arguments.Length; i++)
                {
                    args += arguments[i];
                    if (i < arguments.Length - 1)
                        args += ",";
                }
            }
            // A fact with no arguments prints as name(), which parses back to an empty list.
            return m_name + "(" + args + ")";
        }

        /// <summary>
        /// The element is named from Name, not from the name parameter, and each argument becomes a
        /// child named Arg0, Arg1 and so on.
        /// </summary>
        public override void ToXml(XmlWriter w, string name)
        {
            w.WriteStartElement(Name);
            int counter = 0;
            foreach (FactArgument arg in Arguments)
            {
                string argName = string.Format("Arg{0}", counter);
                arg.ToXml(w,argName);
                counter++;
            }
            w.WriteEndElement();
        }
    }

    public class FactListArgument : FactArgument
    {
        public FactListArgument()
            : this((FactArgument[])null)
        {
        }
        public FactListArgument(params FactArgument[] arguments)
            : this(arguments != null ? new System.Collections.Generic.List<FactArgument>(arguments) : new System.Collections.Generic.List<FactArgument>())
        {
        }
        private System.Collections.Generic.List<FactArgument> m_arguments = new System.Collections.Generic.List<FactArgument>();
        public FactListArgument(System.Collections.Generic.List<FactArgument> arguments)
        {
            if (arguments == null) arguments = new System.Collections.Generic.List<FactArgument>();
            m_arguments = arguments;
        }

        /// <summary>
        /// Expects the text already stripped of its brackets, as Parser.Parse passes it.
        /// </summary>
        public static FactListArgument FromString(string expression)
        {
            FactListArgument list = new FactListArgument();
            list.m_arguments = Parser.Parse(expression);
            return list;
        }

        public System.Collections.Generic.List<FactArgument> Arguments
        {
            get { return m_arguments; }
        }

        public override string ToString()
        {
            string args = "";
            if (m_arguments.Count > 0)
            {
                string[] arguments = new string[m_arguments.Count];
                for (int i = 0; i < m_arguments.Count; i++)
                {
                    arguments[i] = m_arguments[i].ToString();
                }

                for (int i = 0; i < arguments.Length; i++)
                {
                    args += arguments[i];
                    if (i < arguments.Length - 1)
                        args += ",";
                }
            }
            // Non-empty lists print as "[ a,b ]" and empty ones as "[]"; Parser.Parse trims the
            // item and its inner text, so both forms parse back.
            if(args!="") 
                return "[ " + args + " ]";

            return "[]";
        }

        public override void ToXml(XmlWriter w, string name)
        {
            // The element takes the name given by the parent, so a list in the third position
            // becomes an Arg2 element holding its items.
            w.WriteStartElement(name);
            int counter = 0;
            foreach (FactArgument arg in Arguments)
            {
                string argName = string.Format("Arg{0}", counter);
                arg.ToXml(w, argName);
                counter++;
            }
            w.WriteEndElement();
        }

    }

    public class FactSimpleArgument : FactArgument
    {
        private string m_value;
        public FactSimpleArgument()
        {
        }
        public FactSimpleArgument(string value)
        {
            m_value = value;
        }

        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public override string ToString()
        {
            // Quotes in the token are kept as they were read.
            return m_value;
        }

        public override void ToXml(XmlWriter w, string name)
        {
            w.WriteElementString(name, Value);
        }
    }

}
