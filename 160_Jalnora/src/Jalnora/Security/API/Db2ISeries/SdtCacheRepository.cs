/*
 * Holds a repository's cached settings: its id, its namespace, its default authentication type
 * name, a GAMUnblockUserTimeout value and the list of its authentication types. XML serialization
 * covers only the scalar fields. ToJSON writes all five, the list included.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries
{
	/// <summary>The repository's settings kept in the cache while the access manager runs.</summary>
	[XmlRoot(ElementName="CacheRepository")]
	[XmlType(TypeName="CacheRepository", Namespace="jalnora.security")]
	[Serializable]
	public class SdtCacheRepository : GxUserType
	{
		public SdtCacheRepository( )
		{
		}

		public SdtCacheRepository( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Authentications", gxTpr_Authentications, false);
			AddObjectProperty("DefaultAuthenticationTypeName", gxTpr_Defaultauthenticationtypename, false);
			AddObjectProperty("GAMUnblockUserTimeout", gxTpr_Gamunblockusertimeout, false);
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("NameSpace", gxTpr_Namespace, false);
		}

		[XmlIgnore]
		public IGxCollection gxTpr_Authentications
		{
			// The getter creates an empty collection on first read, and again after null is set,
			// so it never returns null. ToJSON reads through this getter, so serializing always
			// materializes the list.
			get { return gxTv_Authentications ?? (gxTv_Authentications = new GXBaseCollection<SdtCacheRepository_Authentication>( context, "CacheRepository_Authentication", "jalnora.security")); }
			set { gxTv_Authentications = value; }
		}
		private IGxCollection gxTv_Authentications ;

		[XmlElement(ElementName="DefaultAuthenticationTypeName")]
		public string gxTpr_Defaultauthenticationtypename { get; set; } = "";

		/// <summary>
		/// Stored as a short, so it holds at most 32767; it is 0 when unset.
		/// </summary>
		[XmlElement(ElementName="GAMUnblockUserTimeout")]
		public short gxTpr_Gamunblockusertimeout { get; set; }

		[XmlElement(ElementName="Id")]
		public int gxTpr_Id { get; set; }

		[XmlElement(ElementName="NameSpace")]
		public string gxTpr_Namespace { get; set; } = "";
	}
}
