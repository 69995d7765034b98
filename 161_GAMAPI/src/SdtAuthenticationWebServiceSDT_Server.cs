/*
 * Describes a web-service server endpoint: name, port, base URL and a secure-protocol value held
 * as a short. SdtAuthenticationWebServiceSDT_Server_RESTInterface wraps this type and exposes each
 * field as text, so a field added here needs a matching member there. ToJSON writes the four
 * fields and ignores includeState.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AuthenticationWebServiceSDT_Server structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="AuthenticationWebServiceSDT_Server")]
	[XmlType(TypeName="AuthenticationWebServiceSDT_Server", Namespace="GAM")]
	[Serializable]
	public class SdtAuthenticationWebServiceSDT_Server : GxUserType
	{
		public SdtAuthenticationWebServiceSDT_Server( )
		{
		}

		public SdtAuthenticationWebServiceSDT_Server( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Port", gxTpr_Port, false);
			AddObjectProperty("BaseURL", gxTpr_Baseurl, false);
			AddObjectProperty("SecureProtocol", gxTpr_Secureprotocol, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Port")]
		public int gxTpr_Port { get; set; }

		[XmlElement(ElementName="BaseURL")]
		public string gxTpr_Baseurl { get; set; } = "";

		/// <summary>
		/// SecureProtocol is a short here but a bool in SdtCacheConnectionCli_WebService_Host, so
		/// the two host shapes cannot be assigned to each other directly.
		/// </summary>
		[XmlElement(ElementName="SecureProtocol")]
		public short gxTpr_Secureprotocol { get; set; }

		public void initialize( )
		{
		}
	}
}
