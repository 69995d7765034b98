/*
 * Wraps an authentication type record so it can be loaded and saved through a business component
 * found by name at run time. The context constructor locates authenticationtype_bc, binds this
 * object to it and puts it in insert mode. Load then fills the record by its two-part key, RepId
 * then AutTypeName, the same order GetBCKey reports. ToJSON writes data fields only, plus language
 * and property collections that XML skips.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtAuthenticationType_RESTInterface exposes, with the members it reads and writes; loaded and saved
	/// through its business component, authenticationtype_bc.</summary>
	[XmlRoot(ElementName="AuthenticationType")]
	[XmlType(TypeName="AuthenticationType", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAuthenticationType : GxSilentTrnSdt
	{
		public SdtAuthenticationType( )
		{
		}

		/// <summary>
		/// Only this constructor attaches a transaction; an object made with the parameterless one
		/// gets none from this class.
		/// </summary>
		public SdtAuthenticationType( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			// The component class is looked up by its full name through the class loader, with the
			// context as its only constructor argument and the caller's assembly to search from.
			// Renaming authenticationtype_bc or its namespace must be mirrored in this string.
			IGxSilentTrn obj = (IGxSilentTrn)GeneXus.Metadata.ClassLoader.FindInstance( "authenticationtype", "Jalnora.Security.API.MySQL.authenticationtype_bc", new Object[] {context}, constructorCallingAssembly);
			// Steps run in order: initialize, bind this object with SetSDT, register it with
			// setTransaction, then SetMode INS, so a fresh object starts in insert mode until Load
			// or a mode change.
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			obj.SetMode("INS");
		}

		public void Load( int AV1RepId ,
		                  string AV3AutTypeName )
		{
			// Passes RepId and AutTypeName in the order GetBCKey declares; swapping them would
			// hand a string where the int key is expected.
			getTransaction().LoadKey(new Object[] {AV1RepId, AV3AutTypeName});
		}

		public override Object[][] GetBCKey( )
		{
			// Each entry pairs a key name with its type and matches Load's parameters: RepId as
			// int, then AutTypeName as string.
			return new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"AutTypeName", typeof(string)}};
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AutTypeName", gxTpr_Auttypename, false);
			AddObjectProperty("AutTypeType", gxTpr_Auttypetype, false);
			AddObjectProperty("AutTypeFunc", gxTpr_Auttypefunc, false);
			AddObjectProperty("AutTypeIsEna", gxTpr_Auttypeisena, false);
			AddObjectProperty("AutTypeDsc", gxTpr_Auttypedsc, false);
			AddObjectProperty("Lng", gxTpr_Lng, false);
			AddObjectProperty("Prop", gxTpr_Prop, false);
			AddObjectProperty("AutTypeCreDate", gxTpr_Auttypecredate, false);
			AddObjectProperty("AutTypeCreUser", gxTpr_Auttypecreuser, false);
			AddObjectProperty("AutTypeUpdDate", gxTpr_Auttypeupddate, false);
			AddObjectProperty("AutTypeUpdUser", gxTpr_Auttypeupduser, false);
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AutTypeName")]
		public string gxTpr_Auttypename { get; set; } = "";

		[XmlElement(ElementName="AutTypeType")]
		public string gxTpr_Auttypetype { get; set; } = "";

		[XmlElement(ElementName="AutTypeFunc")]
		public string gxTpr_Auttypefunc { get; set; } = "";

		[XmlElement(ElementName="AutTypeIsEna")]
		public bool gxTpr_Auttypeisena { get; set; }

		[XmlElement(ElementName="AutTypeDsc")]
		public string gxTpr_Auttypedsc { get; set; } = "";

		[XmlIgnore]
		public GXBaseCollection<SdtAuthenticationType_Language> gxTpr_Lng
		{
			get { return gxTv_Lng ?? (gxTv_Lng = new GXBaseCollection<SdtAuthenticationType_Language>( context, "AuthenticationType_Language", "jalnora.security")); }
			set { gxTv_Lng = value; }
		}
		private GXBaseCollection<SdtAuthenticationType_Language> gxTv_Lng ;

		[XmlIgnore]
		public GXBaseCollection<SdtAuthenticationType_Property> gxTpr_Prop
		{
			get { return gxTv_Prop ?? (gxTv_Prop = new GXBaseCollection<SdtAuthenticationType_Property>( context, "AuthenticationType_Property", "jalnora.security")); }
			set { gxTv_Prop = value; }
		}
		private GXBaseCollection<SdtAuthenticationType_Property> gxTv_Prop ;

		[XmlElement(ElementName="AutTypeCreDate")]
		public DateTime gxTpr_Auttypecredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AutTypeCreUser")]
		public string gxTpr_Auttypecreuser { get; set; } = "";

		[XmlElement(ElementName="AutTypeUpdDate")]
		public DateTime gxTpr_Auttypeupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AutTypeUpdUser")]
		public string gxTpr_Auttypeupduser { get; set; } = "";
	}
}
