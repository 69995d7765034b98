/*
 * Writes a QualifiedName as one value holding its full dotted name; returning true reports the
 * value as handled.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Kmw;

namespace Jalnora.Architecture.Common.Modules
{
	internal class QualifiedNameKmwSerializer : KmwElementSerializer
	{
		public override bool Serialize(object container, string property, Type type, object value,
																					 IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			QualifiedName tgt = (QualifiedName)value;
			WriteSingleValue(writer, options.Type, property, tgt.FullName);

			return true;
		}
	}
}
