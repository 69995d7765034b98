/*
 * Writes the schema version number for a ThemeStylesPart, which is 3 by default. When writing to a
 * file, an existing (non-New) part with TypeVersionId below 4 keeps its older schema: 2 for
 * TypeVersionId 3 and 1 below that.
 */
using System;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Objects.Themes.Serialization
{
	class KmwSchemaVersionKmwSerializer : KmwElementSerializer
	{
		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			ThemeStylesPart part = container as ThemeStylesPart;
			if (part == null)
			{
				throw new ArgumentNullException("container");
			}

			int schemaVersion = 3;

			bool forFileSerialization = KmwObjectSerialization.HasOption(context, SerializationMode.File);

			if(forFileSerialization && part.Mode != Jalnora.Common.Mode.New && part.TypeVersionId < 4)
			{
				// keep the older schema version for existing parts of older versions written to File.
				if (part.TypeVersionId == 3)
				{
					schemaVersion = 2;
				}
				else if (part.TypeVersionId < 3)
				{
					schemaVersion = 1;
				}
			}

			// For example, an existing part with TypeVersionId 2 written to file gets "1", while
			// the same part in a non-file mode gets "3". The passed value is ignored.
			base.WriteSingleValue(writer, options.Type, property, schemaVersion.ToString());
			return true;
		}
	}
}
