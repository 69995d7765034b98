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
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
			AddObjectProperty("Key", gxTpr_Key, false);
			AddObjectProperty("Language", gxTpr_Language, false);
			AddObjectProperty("Expire", gxTpr_Expire, false);
			AddObjectProperty("SpecifyServer", gxTpr_Specifyserver, false);
			AddObjectProperty("Date", gxTpr_Date, false);
			AddObjectProperty("Server", gxTpr_Server, false);
			AddObjectProperty("Challenge", gxTpr_Challenge, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";

		[XmlElement(ElementName="Key")]
		public string gxTpr_Key { get; set; } = "";

		[XmlElement(ElementName="Language")]
		public string gxTpr_Language { get; set; } = "";

		[XmlElement(ElementName="Expire")]
		public int gxTpr_Expire { get; set; }

		[XmlElement(ElementName="SpecifyServer")]
		public bool gxTpr_Specifyserver { get; set; }

		[XmlElement(ElementName="Date")]
		public DateTime gxTpr_Date { get; set; }

		[XmlElement(ElementName="Server")]
		public string gxTpr_Server { get; set; } = "";

		[XmlElement(ElementName="Challenge")]
		public string gxTpr_Challenge { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
