using System;
using System.Linq.Expressions;
using Jalnora.Common.Framework;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Support class for serialize <see cref="KBObject"/> and <see cref="KBModel"/> objects to String format using KMW format.
	/// </summary>
	public class KmwObjectSerializer : KmwPropertyFilter
	{
		private static readonly string[] s_MetadataFields = new string[] 
		{
			"user", "lastUpdate", "versionDate", "checksum", "server_checksum", 
		};

		public override bool ShouldSerialize(object container, string property, object value, SerializationContext context)
		{
			// With NoMetadata set, every metadata field is dropped before any rule below,
			// including server_checksum and versionDate.
			if (KmwObjectSerialization.HasOption(context, SerializationMode.NoMetadata) &&
				Array.IndexOf(s_MetadataFields, property) != -1)
			{
				return false;
			}

			// "server_checksum" is present only if the export option is checked 
			if (property == "server_checksum")
				return KnowledgeManagerContext.GetContext(context).Options.ExportSourceChecksum;

			// A root or "none" module as parent carries no information, so the attribute is
			// omitted; any other module goes through the base filter.
			if (property == "parent" && value is Module)
			{
				Module module = value as Module;
				if (module.IsRoot || module.IsNone)
					return false;
			}

			// versionDate bypasses the base filter and is always written unless NoMetadata removed
			// it above.
			if (property == "versionDate")
				return true;

			return base.ShouldSerialize(container, property, value, context);
		}
	}

	/// <summary>
	/// KMW special options for serialization.
	/// </summary>
	public static class KmwObjectSerialization
	{
		internal const string CONTEXT_SERIALIZATION_MODE = "KBObjectSerializationMode";

		/// <summary>
		/// Indicates whether a serialization options has been specified in the context.
		/// </summary>
		/// <param name="context">Serialization context.</param>
		/// <param name="option">Serialization option, or 0 (SerializationMode.None) to indicate a no-specific mode.</param>
		public static bool HasOption(SerializationContext context, SerializationMode option)
		{
			SerializationMode mode;
			// No mode in the context means no option is set, including None.
			if (!context.TryGetValue(CONTEXT_SERIALIZATION_MODE, out mode))
				return false;

			// None matches only when the stored mode is exactly None; otherwise every bit of the
			// option must be present in the mode.
			if (option == SerializationMode.None)
				return mode == option;

			return (mode & option) == option;
		}
	}
}
