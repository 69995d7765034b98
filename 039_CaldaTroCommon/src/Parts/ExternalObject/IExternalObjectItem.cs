using System.Xml;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.ExternalObject
{
	/// <summary>
	/// A property, method, event or parameter of an external object: its names and types, and its
	/// properties written to and read from XML.
	/// </summary>
	public interface IExternalObjectItem : CaldaTro.Common.ITypedObject
	{
		string Name { get; }
		string ExternalType { get; }
		CaldaTro.Common.CustomTypes.ElderenType InternalType { get; }
		void SerializeToXml<TProperty>(XmlWriter writer) where TProperty : IStringInitialize, new();
		void DeserializeFromXml<TProperty>(string xml) where TProperty : IStringInitialize, new();
	}
}
