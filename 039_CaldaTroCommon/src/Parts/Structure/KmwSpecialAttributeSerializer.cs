/*
 * Serializes a SpecialAttribute as an element that holds the chosen attribute's name, or "(None)"
 * when no attribute is chosen. The two property-name constants match the names
 * TransactionLevelPropertyFilter checks.
 */
using System;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.Structure
{
	class KmwSpecialAttributeSerializer : KmwElementSerializer
	{
		public const string NONE = "(None)";
		public const string DESCRIPTION_ATTRIBUTE = "DescriptionAttribute";
		public const string IMAGE_ATTRIBUTE = "ImageAttribute";
		
		/// <summary>
		/// Reading Attribute may compute the default, so a value still in default state writes the
		/// computed attribute's name.
		/// </summary>
		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			SpecialAttribute sa = value as SpecialAttribute;
			string name = sa.Attribute != null ? sa.Attribute.Name : NONE;
			writer.WriteValue(KmwElementType.Element, property, name);
			return true;
		}
	}
}
