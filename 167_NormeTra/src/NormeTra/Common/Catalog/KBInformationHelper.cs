/*
 * Writes a knowledge base's descriptive attributes onto the XmlWriter's current element, so the
 * caller must already have started that element. The full overload writes name, description, URL,
 * tags, the ServerTeamDevLockModel property as text, publisher, publish date and a Base64 image.
 * The short overload writes only Name and an empty Description.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using System.Xml;

namespace NormeTra.Common.Catalog
{
    class KBInformationHelper
    {
        public static void GetKBInfoXml(KnowledgeBase kb, XmlWriter writer, string description, String url, String tags, byte[] img, String publishUser, DateTime publishDate)
        {
            writer.WriteAttributeString("Name", kb.Name);
            writer.WriteAttributeString("Description", description);
            writer.WriteAttributeString("URL", url);
            writer.WriteAttributeString("Tags", tags);
            writer.WriteAttributeString("TeamDevMode", kb.Properties.GetPropertyValue("ServerTeamDevLockModel").ToString());
            writer.WriteAttributeString("PublishUser", publishUser);
            // ToLongDateString uses the current culture and drops the time of day.
            writer.WriteAttributeString("PublishDate", publishDate.ToLongDateString());
            // Convert.ToBase64String throws ArgumentNullException for a null array; an empty array
            // gives an empty attribute.
            writer.WriteAttributeString("KBImage", Convert.ToBase64String(img)); 
        }

        public static void GetKBInfoXml(string kbName, XmlWriter writer)
        {
            writer.WriteAttributeString("Name", kbName);
            writer.WriteAttributeString("Description", String.Empty);
        }
    }
}
