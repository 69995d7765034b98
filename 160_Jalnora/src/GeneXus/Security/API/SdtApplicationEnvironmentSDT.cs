/*
 * A data type for one environment that can be written as XML, using the element names in the
 * attributes and the genexus.security namespace, or as JSON through ToJSON. Every value is a plain
 * stored property: strings start empty, and numbers and the flag start at zero or false.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>An environment an application runs in: its server, port, protocol, directory and the URL built from them.</summary>
	[XmlRoot(ElementName="ApplicationEnvironmentSDT")]
	[XmlType(TypeName="ApplicationEnvironmentSDT", Namespace="genexus.security")]
	[Serializable]
	public class SdtApplicationEnvironmentSDT : GxUserType
	{
		public SdtApplicationEnvironmentSDT( )
		{
		}

		/// <summary>
		/// Keeps the context and the calling assembly for the base type. The parameterless
		/// constructor leaves both unset.
		/// </summary>
		public SdtApplicationEnvironmentSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is not used here. Every property is added under its XML name, in the order
		/// listed.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("URL", gxTpr_Url, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("Host", gxTpr_Host, false);
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Port", gxTpr_Port, false);
			AddObjectProperty("ProgramExtension", gxTpr_Programextension, false);
			AddObjectProperty("ProgramPackage", gxTpr_Programpackage, false);
			AddObjectProperty("SecureProtocol", gxTpr_Secureprotocol, false);
			AddObjectProperty("VirtualDirectory", gxTpr_Virtualdirectory, false);
		}

		/// <summary>
		/// URL is stored as given; nothing in this class derives it from Host, Port or the other
		/// values.
		/// </summary>
		[XmlElement(ElementName="URL")]
		public string gxTpr_Url { get; set; } = "";

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="Host")]
		public string gxTpr_Host { get; set; } = "";

		[XmlElement(ElementName="Id")]
		public long gxTpr_Id { get; set; }

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Port")]
		public int gxTpr_Port { get; set; }

		[XmlElement(ElementName="ProgramExtension")]
		public string gxTpr_Programextension { get; set; } = "";

		[XmlElement(ElementName="ProgramPackage")]
		public string gxTpr_Programpackage { get; set; } = "";

		[XmlElement(ElementName="SecureProtocol")]
		public bool gxTpr_Secureprotocol { get; set; }

		[XmlElement(ElementName="VirtualDirectory")]
		public string gxTpr_Virtualdirectory { get; set; } = "";
	}
}
