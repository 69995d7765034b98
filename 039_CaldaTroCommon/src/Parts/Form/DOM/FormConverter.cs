/*
 * Converts a FormDocument to and from UTF-8 encoded XML bytes, using StringStorage for property
 * values. Reading needs the owning part, because the rebuilt document and its form classes are
 * resolved against that part's model.
 */
using System.Xml;
using System.IO;

using System.Text;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts.Form.DOM
{
    class FormConverter
    {

        public static byte[] ToByteArray(FormDocument doc)
        {
            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter xtw = new XmlTextWriter(sw))
                {
                    xtw.WriteStartDocument();

                    doc.WriteToXml<StringStorage>(xtw, null);

                    xtw.WriteEndDocument();
                }
                // The XML is built as a string first, and then encoded to UTF-8 bytes, which
                // FromByteArray decodes the same way.
                return Encoding.UTF8.GetBytes(sw.ToString());
            }
        }

        public static FormDocument FromByteArray(WinFormPart part, byte[] data)
        {
            // Null or empty data gives null rather than an empty document, and callers must handle
            // that.
            if (data == null || data.Length == 0)
                return null;

            XmlDocument xmlDoc = new XmlDocument();
            // Clearing the resolver stops the parser from fetching any external DTD or entity
            // while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(Encoding.UTF8.GetString(data));

            System.Xml.XPath.XPathNavigator doc = xmlDoc.CreateNavigator();

            FormDocument formsDoc = new FormDocument(part);
            formsDoc.ReadFromXml<StringStorage>(doc, part.KBObject);
            return formsDoc;
        }
    }
}
