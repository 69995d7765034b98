/*
 * Declares what a public result exposes, namely class, id, name and XML document, and what a
 * result collection offers: count, position lookup, enumeration and XML merging.
 */
using System.Collections;
using System.Xml;

namespace GXKnowledgeBase.Results
{
    public interface IGXPublicResult
    {
        GXClass ObjectClass { get;}
        int ObjectId {get;}
        string ObjectName {get;}
        XmlDocument Document {get;}
    }

    public interface IGXPublicResults : System.Collections.IEnumerable
    {
        int Count {get;}
        int IndexOf(IGXPublicResult item);
        XmlDocument MakeXmlDocument(System.Collections.IEnumerable items, string gxPathValue);
    }
}
