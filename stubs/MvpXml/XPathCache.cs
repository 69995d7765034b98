// Stand-in for Mvp.Xml.Common.XPath.XPathCache: XPath expressions compiled once and reused.
using System.Collections.Generic;
using System.Xml.XPath;

namespace Mvp.Xml.Common.XPath
{
    public static class XPathCache
    {
        private static readonly Dictionary<string, XPathExpression> s_Expressions = new Dictionary<string, XPathExpression>();

        private static XPathExpression GetExpression(string xpath)
        {
            lock (s_Expressions)
            {
                XPathExpression expression;
                if (!s_Expressions.TryGetValue(xpath, out expression))
                {
                    expression = XPathExpression.Compile(xpath);
                    s_Expressions.Add(xpath, expression);
                }
                // A clone, so each caller sets its own context on it.
                return expression.Clone();
            }
        }

        /// <summary>
        /// This stub has only these three forms, which take no namespace manager and no variables.
        /// The real XPathCache also has overloads that accept them, so here an expression with a
        /// prefix cannot have that prefix resolved.
        /// </summary>
        public static XPathNodeIterator Select(string xpath, XPathNavigator source)
        {
            return source.Select(GetExpression(xpath));
        }

        public static XPathNavigator SelectSingleNode(string xpath, XPathNavigator source)
        {
            return source.SelectSingleNode(GetExpression(xpath));
        }

        public static object Evaluate(string xpath, XPathNavigator source)
        {
            return source.Evaluate(GetExpression(xpath));
        }
    }
}
