/*
 * Checks that a StructPosition taken from an item before it is removed puts the item back in the
 * same place and restores its parent. It also checks that Helpers.Convert turns part data into
 * bytes and back, giving an XmlDocument for XML and the original object otherwise.
 */
using System.Collections.Generic;
using System.Xml;
using Jalnora.Common.Controls.Editors;
using Xunit;

namespace Jalnora.Common.Tests
{
    public class StructEditorTests
    {
        /// <summary>
        /// One item kind shared by every item in the test.
        /// </summary>
        private static readonly StructItemKind Row = new StructItemKind("Row", "Row");

        [Fact]
        public void PositionTakenBeforeRemovalPutsTheItemBackInPlace()
        {
            // Undo of a delete reinserts the item at the position recorded before the removal.
            StructItem root = new StructItem(null, Row, null);
            StructItem a = new StructItem(null, Row, "a"), b = new StructItem(null, Row, "b"), c = new StructItem(null, Row, "c");
            root.Items.Add(a);
            root.Items.Add(b);
            root.Items.Add(c);

            // The position is taken while b is still between a and c.
            StructPosition position = b.GetPosition();
            root.Items.Remove(b);
            // Reinserting at the saved position puts b back between a and c.
            root.Items.InsertAt(position, b);

            Assert.Equal(new List<StructItem> { a, b, c }, root.Items);
            Assert.Same(root, b.Parent);
            Assert.True(position.IsDescendantOf(root));
            // The first child's position equals the position FirstChildOf gives for the root.
            Assert.Equal(StructPosition.FirstChildOf(root), a.GetPosition());
        }
    }

    public class ConvertTests
    {
        [Fact]
        public void PartDataReadsBackAsXmlOrAsTheSerializedObject()
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml("<Part><Name>x</Name></Part>");
            // An XmlDocument comes back as an XmlDocument with the same markup, not as a plain
            // serialized object.
            object xml = Helpers.Convert.ToSerializableObject(Helpers.Convert.ToByteArray(document, null), null);
            Assert.Equal(document.OuterXml, Assert.IsType<XmlDocument>(xml).OuterXml);

            List<string> list = new List<string> { "a", "b" };
            // A non-XML object comes back as an equal list.
            object back = Helpers.Convert.ToSerializableObject(Helpers.Convert.ToByteArray(list, null), null);
            Assert.Equal(list, back);
        }
    }
}
