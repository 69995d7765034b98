/*
 * Holds a cached repository connection as a flat record: strings, an int expiry, a bool, a date
 * and a challenge string, for XML and JSON exchange. It has no nested objects or lists, so nothing
 * is created lazily and both formats serialize every member.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// A repository connection as the cache of the repository keeps it: its name, user and password, key, language, expiry, whether the server is given, its date, server and challenge (the members its REST interface reads and writes).
	/// </summary>
	[XmlRoot(ElementName="CacheConnectionSrv")]
	[XmlType(TypeName="CacheConnectionSrv", Namespace="jalnora.security")]
	[Serializable]
	public class SdtCacheConnectionSrv : GxUserType
	{
		public SdtCacheConnectionSrv( )
		{
		}

		/// <summary>
		/// Stores the context and calling assembly, though no member here uses the context
		/// directly.
		/// </summary>
		public SdtCacheConnectionSrv( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes all ten members in a fixed order, the password and key among them, and does not
		/// read includeState.
		/// </summary>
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

		/// <summary>
		/// Defaults to 0 when not assigned, and 0 is then what gets serialized.
		/// </summary>
		[XmlElement(ElementName="Expire")]
		public int gxTpr_Expire { get; set; }

		/// <summary>
		/// False unless assigned.
		/// </summary>
		[XmlElement(ElementName="SpecifyServer")]
		public bool gxTpr_Specifyserver { get; set; }

		/// <summary>
		/// Keeps DateTime.MinValue while unset.
		/// </summary>
		[XmlElement(ElementName="Date")]
		public DateTime gxTpr_Date { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Server")]
		public string gxTpr_Server { get; set; } = "";

		[XmlElement(ElementName="Challenge")]
		public string gxTpr_Challenge { get; set; } = "";

	}
}

