/*
 * Base XML serializer whose reader and writer factories return the nested BaseReader and
 * BaseWriter of WikiPageSerializer, so derived serializers use them unless they override these
 * factories.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CaldaTro.Common.ToWikiPackage
{
    internal abstract class WikiPageSerializerBase : XmlSerializer
    {
        protected override XmlSerializationReader CreateReader()
        {
            return new WikiPageSerializer.BaseReader();
        }

        protected override XmlSerializationWriter CreateWriter()
        {
            return new WikiPageSerializer.BaseWriter();
        }
    }
}
