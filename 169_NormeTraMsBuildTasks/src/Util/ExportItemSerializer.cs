/*
 * Defines an XML-serializable list of named items, each written as an Item element with Name and
 * Description attributes.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace NormeTra.MsBuild.Tasks.Util
{
    public class ExportItemSerializer
    {
        public ExportItemSerializer()
        {
            // Created here so ItemCollection is never null on a fresh instance and items can be
            // added straight away.
            ItemCollection = new Items();
        }

        [XmlArrayItem("Item", typeof(Item))]
        public Items ItemCollection { get; set; }

        public class Items : List<Item>
        {
        }

        public class Item
        {
            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string Description { get; set; }

            public Item()
            {
            }

            /// <summary>
            /// The first argument becomes Description and the second becomes Name.
            /// </summary>
            public Item(string descriptor, string name)
            {
                this.Description = descriptor;
                this.Name = name;
            }
        }
    }
}
