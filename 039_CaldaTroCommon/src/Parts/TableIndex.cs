using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// An index listed in a table's indexes part. bUsed marks the indexes found while importing,
	/// so RemoveUnusedIndexes drops the user indexes that were not. Exported as the import reads it (KMW.TableIndexes).
	/// </summary>
	[KmwElement(CustomSerializerType = typeof(TableIndexKmwSerializer))]
	public class TableIndex
	{
		public bool bUsed;

		public TableIndex(TableIndexesPart part, Index index, bool used)
		{
			TableIndexesPart = part;
			Index = index;
			bUsed = used;
		}

		public TableIndexesPart TableIndexesPart { get; private set; }

		public Index Index { get; private set; }

		public Table Table
		{
			get { return TableIndexesPart.Table; }
		}

		/// <summary>
		/// An index without members is reported as empty.
		/// </summary>
		public bool Validate(OutputMessages output)
		{
			if (Index.IndexStructure == null || Index.IndexStructure.Members.Count == 0)
			{
				output.Add(new OutputError(Messages.FormatIndexIsEmpty(Index.Name), new TableIndexesPart.TableIndexPosition(this)));
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Writes an index as &lt;TableIndex&gt;&lt;Index guid name Source Type&gt;&lt;Part&gt;&lt;Members&gt;&lt;Member Order=".."&gt;attribute
	/// name&lt;/Member&gt;...&lt;/Members&gt;, the structure's properties&lt;/Part&gt;, the index's properties&lt;/Index&gt;&lt;/TableIndex&gt;.
	/// </summary>
	class TableIndexKmwSerializer : KmwElementSerializer
	{
		public override bool Serialize(object container, string property, System.Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			Index index = ((TableIndex)value).Index;
			writer.WriteStartElement("TableIndex");
			writer.WriteStartElement("Index");
			writer.WriteValue(KmwElementType.Attribute, "guid", index.Guid);
			writer.WriteValue(KmwElementType.Attribute, "name", index.Name);
			writer.WriteValue(KmwElementType.Attribute, "Source", index.Source);
			writer.WriteValue(KmwElementType.Attribute, "Type", index.IndexType);
			writer.WriteStartElement("Part");
			writer.WriteStartElement("Members");
			foreach (IndexMember member in index.IndexStructure.Members)
			{
				writer.WriteStartElement("Member");
				writer.WriteValue(KmwElementType.Attribute, "Order", member.Order);
				writer.WriteValue(KmwElementType.Content, null, member.Name);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WritePropertiesObject(index.IndexStructure);
			writer.WriteEndElement();
			writer.WritePropertiesObject(index);
			writer.WriteEndElement();
			writer.WriteEndElement();
			return true;
		}
	}
}
