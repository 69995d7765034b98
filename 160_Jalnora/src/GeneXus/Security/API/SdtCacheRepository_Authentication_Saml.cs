/*
 * Two SAML string values, LocalSiteURL and SingleLogoutEndpoint, that start empty. They are
 * written as XML elements or as JSON through ToJSON.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>The SAML 2.0 settings of an authentication type of the cached repository.</summary>
	[XmlRoot(ElementName="CacheRepository_Authentication_Saml")]
	[XmlType(TypeName="CacheRepository_Authentication_Saml", Namespace="genexus.security")]
	[Serializable]
	public class SdtCacheRepository_Authentication_Saml : GxUserType
	{
		public SdtCacheRepository_Authentication_Saml( )
		{
		}

		public SdtCacheRepository_Authentication_Saml( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes both values under their XML names; includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("LocalSiteURL", gxTpr_Localsiteurl, false);
			AddObjectProperty("SingleLogoutEndpoint", gxTpr_Singlelogoutendpoint, false);
		}

		[XmlElement(ElementName="LocalSiteURL")]
		public string gxTpr_Localsiteurl { get; set; } = "";

		[XmlElement(ElementName="SingleLogoutEndpoint")]
		public string gxTpr_Singlelogoutendpoint { get; set; } = "";
	}
}
