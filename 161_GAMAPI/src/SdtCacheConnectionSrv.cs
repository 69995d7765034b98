/*
 * Carries the server side of a cache connection: repository id and name, user name and password, a
 * key, a server name, a challenge string spelled Challange, a date and an expiry value. It holds
 * no logic. ToJSON writes all nine fields, UserPassword and Key included, regardless of
 * includeState.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The CacheConnectionSrv structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="CacheConnectionSrv")]
	[XmlType(TypeName="CacheConnectionSrv", Namespace="GAM")]
	[Serializable]
	public class SdtCacheConnectionSrv : GxUserType
	{
		public SdtCacheConnectionSrv( )
		{
		}

		public SdtCacheConnectionSrv( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepositoryId", gxTpr_Repositoryid, false);
			AddObjectProperty("Repository", gxTpr_Repository, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
			AddObjectProperty("Key", gxTpr_Key, false);
			AddObjectProperty("Server", gxTpr_Server, false);
			// The external JSON and XML names keep the spelling "Challange", so changing it would
			// change the field name other parties read.
			AddObjectProperty("Challange", gxTpr_Challange, false);
			AddObjectProperty("Date", gxTpr_Date, false);
			AddObjectProperty("Expire", gxTpr_Expire, false);
		}

		[XmlElement(ElementName="RepositoryId")]
		public int gxTpr_Repositoryid { get; set; }

		[XmlElement(ElementName="Repository")]
		public string gxTpr_Repository { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";

		[XmlElement(ElementName="Key")]
		public string gxTpr_Key { get; set; } = "";

		[XmlElement(ElementName="Server")]
		public string gxTpr_Server { get; set; } = "";

		[XmlElement(ElementName="Challange")]
		public string gxTpr_Challange { get; set; } = "";

		/// <summary>
		/// Date defaults to DateTime.MinValue until it is set.
		/// </summary>
		[XmlElement(ElementName="Date")]
		public DateTime gxTpr_Date { get; set; }

		/// <summary>
		/// Expire is a short defaulting to 0, and this class gives it no unit.
		/// </summary>
		[XmlElement(ElementName="Expire")]
		public short gxTpr_Expire { get; set; }

		public void initialize( )
		{
		}
	}
}
