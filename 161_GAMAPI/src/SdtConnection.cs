/*
 * Holds seven strings and a collection of SdtConnection_Property items. XmlSerializer maps them to
 * a Connection element in the GAM namespace, and ToJSON adds each one under the same name. The
 * context passed to the constructor is later used to build the Properties collection on first
 * read, so the JSON form always carries a collection rather than null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The Connection structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="Connection")]
	[XmlType(TypeName="Connection", Namespace="GAM")]
	[Serializable]
	public class SdtConnection : GxUserType
	{
		public SdtConnection( )
		{
		}

		/// <summary>
		/// The context must be stored before anything reads Properties, because the lazy getter
		/// passes it to the new collection. The calling assembly is recorded before initialize,
		/// which here does nothing.
		/// </summary>
		public SdtConnection( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Repository", gxTpr_Repository, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
			AddObjectProperty("Key", gxTpr_Key, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("Language", gxTpr_Language, false);
			AddObjectProperty("Properties", gxTpr_Properties, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Repository")]
		public string gxTpr_Repository { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";

		[XmlElement(ElementName="Key")]
		public string gxTpr_Key { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="Language")]
		public string gxTpr_Language { get; set; } = "";

		[XmlElement(ElementName="Properties")]
		public GXBaseCollection<SdtConnection_Property> gxTpr_Properties
		{
			get {
				// A null field, whether at the start or after the setter stored null, is replaced
				// by an empty collection. ToJSON reads this property, so calling it creates the
				// collection.
				if ( gxTv_Properties == null )
				{
					gxTv_Properties = new GXBaseCollection<SdtConnection_Property>( context, "Connection_Property", "GAM");
				}
				return gxTv_Properties ;
			}
			set {
				gxTv_Properties = value;
			}
		}
		private GXBaseCollection<SdtConnection_Property> gxTv_Properties ;

		public void initialize( )
		{
		}
	}
}
