/*
 * Describes the host a cache client connects to: name, port, base URL and a secure-protocol
 * switch. It matches SdtAuthenticationWebServiceSDT_Server field for field, except that
 * SecureProtocol is a bool here, so copying between the two needs an explicit conversion. ToJSON
 * writes all four fields and ignores includeState.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The CacheConnectionCli_WebService_Host structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="CacheConnectionCli_WebService_Host")]
	[XmlType(TypeName="CacheConnectionCli_WebService_Host", Namespace="GAM")]
	[Serializable]
	public class SdtCacheConnectionCli_WebService_Host : GxUserType
	{
		public SdtCacheConnectionCli_WebService_Host( )
		{
		}

		public SdtCacheConnectionCli_WebService_Host( IGxContext context )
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
		/// Defaults to false, because nothing in this class sets it.
		/// </summary>
		[XmlElement(ElementName="SecureProtocol")]
		public bool gxTpr_Secureprotocol { get; set; }

		public void initialize( )
		{
		}
	}
}
