using System;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.Structure
{
	/// <summary>
	/// Writes a properties object (a transaction level's, or a transaction attribute's) as the export writer
	/// writes an object's properties: a Properties element with those not at their default.
	/// </summary>
	class PropertiesKmwSerializer : KmwElementSerializer
	{
		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			writer.WritePropertiesObject(value);
			return true;
		}
	}
}
