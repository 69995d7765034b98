/*
 * Describes a deployment item identified by its kind and name, with Kind kept out of XML and Name
 * written as an attribute.
 */
using System.Xml.Serialization;

namespace Jalnora.Architecture.Common.Deployment
{
	public class Item
	{
		[XmlIgnore()]
		public virtual ItemKind Kind { get; set; }

		[XmlAttribute()]
		public string Name { get; set; }

		public string ExcludeExpression { get; set; }

		public override int GetHashCode()
		{
			// Builds the hash from "Kind:Name", e.g. "File:app".
			return string.Format("{0}:{1}", Kind, Name).GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// Treats any object with an equal hash code as equal.
			return obj != null && GetHashCode() == obj.GetHashCode();
		}
	}
}
