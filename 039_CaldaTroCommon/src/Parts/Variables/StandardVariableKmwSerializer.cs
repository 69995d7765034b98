using System;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.Variables
{
	/// <summary>
	/// A standard variable (Today, Pgmname ...) is defined by the system, so only its name is
	/// exported: &lt;Variable Name=".." IsStandard="true"/&gt;. The variables part creates it again
	/// from its definition on import.
	/// </summary>
	internal class StandardVariableKmwSerializer : KmwElementSerializer
	{
		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			Variable variable = value as Variable;
			if (variable == null)
				return false;
			writer.WriteStartElement(string.IsNullOrEmpty(property) ? "Variable" : property);
			writer.WriteValue(KmwElementType.Attribute, "Name", variable.Name);
			writer.WriteValue(KmwElementType.Attribute, "IsStandard", "true");
			writer.WriteEndElement();
			return true;
		}
	}
}
