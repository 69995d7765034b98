/*
 * Cached repository settings serialized to XML and JSON under genexus.security. The
 * authentications collection is created on first access and skipped by XML serialization, so only
 * JSON output includes it. The other values are plain properties that start empty or at zero.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>The repository's settings kept in the cache while the access manager runs.</summary>
	[XmlRoot(ElementName="CacheRepository")]
	[XmlType(TypeName="CacheRepository", Namespace="genexus.security")]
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
			// Authentications is written first. Because it is XmlIgnore, JSON is the only output
			// of this method that carries it.
			AddObjectProperty("Authentications", gxTpr_Authentications, false);
			AddObjectProperty("AnonymousUserGUID", gxTpr_Anonymoususerguid, false);
			AddObjectProperty("DefaultAuthenticationTypeName", gxTpr_Defaultauthenticationtypename, false);
			AddObjectProperty("DefaultRoleId", gxTpr_Defaultroleid, false);
			AddObjectProperty("EnableTracing", gxTpr_Enabletracing, false);
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("NameSpace", gxTpr_Namespace, false);
			AddObjectProperty("UserIdentification", gxTpr_Useridentification, false);
		}

		/// <summary>
		/// Excluded from XML. The getter creates an empty typed collection of
		/// SdtCacheRepository_Authentication with this object's context, the item type name and the
		/// namespace, so reads never return null.
		/// </summary>
		[XmlIgnore]
		public IGxCollection gxTpr_Authentications
		{
			get { return gxTv_Authentications ?? (gxTv_Authentications = new GXBaseCollection<SdtCacheRepository_Authentication>( context, "CacheRepository_Authentication", "genexus.security")); }
			set { gxTv_Authentications = value; }
		}
		private IGxCollection gxTv_Authentications ;

		[XmlElement(ElementName="AnonymousUserGUID")]
		public string gxTpr_Anonymoususerguid { get; set; } = "";

		[XmlElement(ElementName="DefaultAuthenticationTypeName")]
		public string gxTpr_Defaultauthenticationtypename { get; set; } = "";

		[XmlElement(ElementName="DefaultRoleId")]
		public long gxTpr_Defaultroleid { get; set; }

		/// <summary>
		/// Stored as a short, not a bool, so JSON writes it as a number.
		/// </summary>
		[XmlElement(ElementName="EnableTracing")]
		public short gxTpr_Enabletracing { get; set; }

		[XmlElement(ElementName="Id")]
		public int gxTpr_Id { get; set; }

		[XmlElement(ElementName="NameSpace")]
		public string gxTpr_Namespace { get; set; } = "";

		[XmlElement(ElementName="UserIdentification")]
		public string gxTpr_Useridentification { get; set; } = "";
	}
}
