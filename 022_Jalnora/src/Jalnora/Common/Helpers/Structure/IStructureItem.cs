/*
 * Contract for a node in a named tree: it has content, a settable parent and typed lookup of its
 * items, and is written to and read from XML.
 */
using System.Collections.Generic;
using System.Xml;

namespace Jalnora.Common.Helpers.Structure
{
    public interface IStructureItem
    {
        string Name { get; }
        object Content { get; }
        IStructureItem Parent { get; set; }

        IEnumerable<TType> GetAllItems<TType>() where TType : class, IStructureItem;

        bool IsLeafItem { get; }

        void Serialize(XmlWriter writer);
        void Deserialize(XmlNode document);

        string GetTagName();
    }
}
