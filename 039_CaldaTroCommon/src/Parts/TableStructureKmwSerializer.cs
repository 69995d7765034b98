/*
 * Writes a table's attribute collection to a Kmw writer, first as a Key element listing the key
 * attributes. When the context has the reorganization option, it also writes a Composition element
 * and, if needed, a LogicalComposition element. Each listed attribute is written as an Item with
 * its guid and name. Values that are not attribute collections make it return false without
 * writing anything.
 */
using System;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Parts
{
	public class TableStructureKmwSerializer : KmwElementSerializer
	{
		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			BaseCollection<TableAttribute> attributes = value as BaseCollection<TableAttribute>;
			if (attributes == null)
				return false;
			writer.WriteStartElement("Key");
			foreach (TableAttribute att in attributes)
			{
				if (att.IsKey)
				{
					writer.WriteStartElement("Item");
					writer.WriteValue(KmwElementType.Attribute, "guid", att.Guid);
					writer.WriteValue(KmwElementType.Element, "Item", att.Name);
					writer.WriteEndElement();
				}
			}
			writer.WriteEndElement();

			if (KmwObjectSerialization.HasOption(context, SerializationMode.ConsiderReorgOptions))
			{
				bool hasFormulas = false;
				writer.WriteStartElement("Composition");
				foreach (TableAttribute att in attributes)
				{
					// Composition takes non-key attributes that are either not inferred or
					// redundant, and formulas among them only if redundant. Example: a non-key,
					// non-inferred, non-redundant formula is skipped here but sets hasFormulas.
					if (!att.IsKey && ((!att.IsInferred || att.IsRedundant)))
					{
						if (!att.IsFormula || att.IsRedundant)
						{
							writer.WriteStartElement("Item");
							writer.WriteValue(KmwElementType.Attribute, "guid", att.Guid);
							writer.WriteValue(KmwElementType.Element, "Item", att.Name);
							writer.WriteEndElement();
						}
						else if (att.IsFormula)
							hasFormulas = true;
					}						
				}
				writer.WriteEndElement();

				// Written only when such a formula was seen; it lists exactly the non-key,
				// non-redundant, non-inferred formulas left out of Composition.
				if (hasFormulas)
				{
					writer.WriteStartElement("LogicalComposition");
					foreach (TableAttribute att in attributes)
					{
						if (!att.IsKey && att.IsFormula && !att.IsRedundant && !att.IsInferred)
						{
							writer.WriteStartElement("Item");
							writer.WriteValue(KmwElementType.Attribute, "guid", att.Guid);
							writer.WriteValue(KmwElementType.Element, "Item", att.Name);
							writer.WriteEndElement();
						}
					}
					writer.WriteEndElement();
				}
			}
			return true;
		}
	}
}
