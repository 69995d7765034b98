using System.Xml;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.ExternalObject
{
	/// <summary>
	/// A property, method, event or parameter of an external object: a typed item whose
	/// properties are written to and read from the structure's XML.
	/// </summary>
	public interface IExternalObjectItem : IDomainTypedObject
	{
		string Name { get; }
		string ExternalType { get; }
		ElderenType InternalType { get; }

		void SerializeToXml<TProperty>(XmlWriter writer) where TProperty : IStringInitialize;
		void DeserializeFromXml<TProperty>(string xml) where TProperty : IStringInitialize, new();
	}
}
