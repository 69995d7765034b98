using System;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.Variables
{
	/// <summary>
	/// Writes a standard variable as a Variable element holding only its name: on import a
	/// standard variable is only made to exist, so nothing else of it is read back.
	/// </summary>
	internal class StandardVariableKmwSerializer : KmwElementSerializer
	{
		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			Variable variable = value as Variable;
			if (variable == null)
				return false;

			writer.WriteStartElement("Variable");
			writer.WriteValue(KmwElementType.XmlAttribute, "Name", variable.Name);
			writer.WriteEndElement();
			return true;
		}
	}
}
