/*
 * Turns an object's structured-type collection into a compact XML string and back. The string has
 * an SdtTypes root with one Type element per value, holding its name, collection flag and
 * serialized key as text, followed by one Dependency element per dependency key. Reading needs the
 * context's instance to be a KBObject, and every rebuilt StructuredTypeInfo is bound to that
 * object's module.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	/// <summary>
	/// Writes an object's structured types, and the keys they depend on, as the text SdtTypesHelper
	/// stores, and reads them back against the object's module.
	/// </summary>
	internal static class SdtTypesConverter
	{
		public static string ConvertToString(TypeDescriptorContext context, IRedundantCollection<StructuredTypeInfo> collection)
		{
			XElement root = new XElement("SdtTypes",
				collection.GetValues().Select(info => new XElement("Type",
					new XAttribute("Name", info.Name),
					new XAttribute("Collection", info.IsCollection),
					StructureTypeReference.SerializeToString(info.Key))),
				collection.GetDependencies().Select(key => new XElement("Dependency", key.ToString())));
			// Formatting is disabled so the stored text carries no whitespace between elements.
			return root.ToString(SaveOptions.DisableFormatting);
		}

		public static IRedundantCollection<StructuredTypeInfo> ConvertFromString(TypeDescriptorContext context, string value)
		{
			Module module = ((KBObject)context.Instance).Module;
			XElement root = XElement.Parse(value);
			IEnumerable<StructuredTypeInfo> types = root.Elements("Type").Select(type => new StructuredTypeInfo(module,
				StructureTypeReference.DeserializeFromString(type.Value), (string)type.Attribute("Name"), (bool)type.Attribute("Collection"))).ToList();
			List<EntityKey> dependencies = new List<EntityKey>();
			foreach (XElement dependency in root.Elements("Dependency"))
			{
				EntityKey key;
				// A dependency whose text does not parse as an entity key is dropped instead of
				// failing the whole read.
				if (EntityKey.TryParse(dependency.Value, out key))
					dependencies.Add(key);
			}
			return new RedundantCollection<StructuredTypeInfo>(types, dependencies);
		}
	}
}
