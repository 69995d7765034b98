/*
 * Describes a token type of an application: repository and application ids, a GUID, a name and
 * description, two nested collections for languages and elements, and audit fields. ToJSON writes
 * all of them, including both collections. The XmlIgnore attributes leave the collections out of
 * XML, so XML output carries only the scalar members. The collections are created lazily with this
 * object's context, so reading them never returns null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAppPrmTokenType_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="AppPrmTokenType")]
	[XmlType(TypeName="AppPrmTokenType", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAppPrmTokenType : GxSilentTrnSdt
	{
		public SdtAppPrmTokenType( )
		{
		}

		public SdtAppPrmTokenType( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppId", gxTpr_Appid, false);
			AddObjectProperty("AppPrmTokenTypeGUID", gxTpr_Appprmtokentypeguid, false);
			AddObjectProperty("AppPrmTokenTypeName", gxTpr_Appprmtokentypename, false);
			AddObjectProperty("AppPrmTokenTypeDsc", gxTpr_Appprmtokentypedsc, false);
			// Reading gxTpr_Lng here creates the collection if it was never set, so the JSON
			// always has a Lng entry, empty when nothing was added; the same holds for Ele.
			AddObjectProperty("Lng", gxTpr_Lng, false);
			AddObjectProperty("Ele", gxTpr_Ele, false);
			AddObjectProperty("AppPrmTokenTypeCreDate", gxTpr_Appprmtokentypecredate, false);
			AddObjectProperty("AppPrmTokenTypeCreUser", gxTpr_Appprmtokentypecreuser, false);
			AddObjectProperty("AppPrmTokenTypeUpdDate", gxTpr_Appprmtokentypeupddate, false);
			AddObjectProperty("AppPrmTokenTypeUpdUser", gxTpr_Appprmtokentypeupduser, false);
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppId")]
		public long gxTpr_Appid { get; set; }

		[XmlElement(ElementName="AppPrmTokenTypeGUID")]
		public string gxTpr_Appprmtokentypeguid { get; set; } = "";

		[XmlElement(ElementName="AppPrmTokenTypeName")]
		public string gxTpr_Appprmtokentypename { get; set; } = "";

		[XmlElement(ElementName="AppPrmTokenTypeDsc")]
		public string gxTpr_Appprmtokentypedsc { get; set; } = "";

		[XmlIgnore]
		public GXBaseCollection<SdtAppPrmTokenType_Language> gxTpr_Lng
		{
			// Created lazily on first read: the new collection is tied to the context held at that
			// moment and named AppPrmTokenType_Language, and later reads reuse it.
			get { return gxTv_Lng ?? (gxTv_Lng = new GXBaseCollection<SdtAppPrmTokenType_Language>( context, "AppPrmTokenType_Language", "jalnora.security")); }
			// Assigning null is accepted; the next read then builds a fresh empty collection
			// instead of returning null.
			set { gxTv_Lng = value; }
		}
		private GXBaseCollection<SdtAppPrmTokenType_Language> gxTv_Lng ;

		[XmlIgnore]
		public GXBaseCollection<SdtAppPrmTokenType_Elements> gxTpr_Ele
		{
			get { return gxTv_Ele ?? (gxTv_Ele = new GXBaseCollection<SdtAppPrmTokenType_Elements>( context, "AppPrmTokenType_Elements", "jalnora.security")); }
			set { gxTv_Ele = value; }
		}
		private GXBaseCollection<SdtAppPrmTokenType_Elements> gxTv_Ele ;

		[XmlElement(ElementName="AppPrmTokenTypeCreDate")]
		public DateTime gxTpr_Appprmtokentypecredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppPrmTokenTypeCreUser")]
		public string gxTpr_Appprmtokentypecreuser { get; set; } = "";

		[XmlElement(ElementName="AppPrmTokenTypeUpdDate")]
		public DateTime gxTpr_Appprmtokentypeupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppPrmTokenTypeUpdUser")]
		public string gxTpr_Appprmtokentypeupduser { get; set; } = "";
	}
}
