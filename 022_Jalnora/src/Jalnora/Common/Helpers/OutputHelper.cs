/*
 * Turns an XML string into formatted text with the msg.xsl stylesheet from the startup folder,
 * which is loaded on first use and then kept in a static field.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Jalnora.Common.Helpers.IO;

namespace Jalnora.Common.Helpers
{
    public class OutputHelper
    {
        static XslCompiledTransform m_Transform;

        static XslCompiledTransform Transform
        {
            get
            {
                if (m_Transform == null)
                {
                    m_Transform = new XslCompiledTransform();
                    m_Transform.Load(PathHelper.StartupPath + @"\msg.xsl");
                }
                return m_Transform;
            }
        }

        public static string GetFormatedText(string data)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the input are not
                // fetched.
                doc.XmlResolver = null;
                doc.LoadXml(data);
                StringBuilder builder = new StringBuilder();
                XsltArgumentList arglist = new XsltArgumentList();
                using (StringWriter writer = new StringWriter(builder))
                {
                    Transform.Transform(doc.CreateNavigator(), arglist, writer);
                }
                return builder.ToString();
            }
            catch (Exception e)
            {
                Exceptions.ExceptionManager.LogException(e);
                // Any failure, such as malformed XML or a missing stylesheet, is logged, and the
                // input is returned unchanged.
                return data;
            }
        }
    }
}
