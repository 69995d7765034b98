/*
 * Holds a client's cache-connection settings for a web service: platform text, an integer timeout
 * and a nested Host structure. Host is created lazily with this object's context on first read, so
 * neither the getter nor ToJSON ever yields a null host. includeState is ignored.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The CacheConnectionCli_WebService structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="CacheConnectionCli_WebService")]
	[XmlType(TypeName="CacheConnectionCli_WebService", Namespace="GAM")]
	[Serializable]
	public class SdtCacheConnectionCli_WebService : GxUserType
	{
		public SdtCacheConnectionCli_WebService( )
		{
		}

		public SdtCacheConnectionCli_WebService( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Platform", gxTpr_Platform, false);
			AddObjectProperty("Timeout", gxTpr_Timeout, false);
			AddObjectProperty("Host", gxTpr_Host, false);
		}

		[XmlElement(ElementName="Platform")]
		public string gxTpr_Platform { get; set; } = "";

		/// <summary>
		/// Timeout defaults to 0, and this class attaches no unit to it.
		/// </summary>
		[XmlElement(ElementName="Timeout")]
		public int gxTpr_Timeout { get; set; }

		[XmlElement(ElementName="Host")]
		public SdtCacheConnectionCli_WebService_Host gxTpr_Host
		{
			get {
				if ( gxTv_Host == null )
				{
					// The context constructor runs here, so the new Host shares this object's
					// context and records this assembly as its caller.
					gxTv_Host = new SdtCacheConnectionCli_WebService_Host( context);
				}
				return gxTv_Host ;
			}
			set {
				// Assigning null is allowed, but the next read replaces it with a fresh, empty
				// Host.
				gxTv_Host = value;
			}
		}
		private SdtCacheConnectionCli_WebService_Host gxTv_Host ;

		public void initialize( )
		{
		}
	}
}
