/*
 * Holds one role application permission record and attaches it to its business component when
 * built with a context. The context constructor finds roleappprm_bc by name through the class
 * loader, initializes it, binds this record to it and leaves it in insert mode. Load then passes
 * the five key values to that component. GetBCKey describes the same five keys, with their types
 * and in the same order. ToJSON writes every field, including the nested Prop collection, and
 * never writes business component state, whatever includeState says.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtRoleAppPrm_RESTInterface exposes, with the members it reads and writes; loaded and saved
	/// through its business component, roleappprm_bc.</summary>
	[XmlRoot(ElementName="RoleAppPrm")]
	[XmlType(TypeName="RoleAppPrm", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRoleAppPrm : GxSilentTrnSdt
	{
		public SdtRoleAppPrm( )
		{
		}

		/// <summary>
		/// Only this constructor calls setTransaction, so Load relies on a record built through it
		/// rather than through the parameterless constructor.
		/// </summary>
		public SdtRoleAppPrm( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			// The instance is found at run time by its type name string, with the context as its
			// only constructor argument and the calling assembly recorded just above. The cast
			// throws if the object found is not an IGxSilentTrn.
			IGxSilentTrn obj = (IGxSilentTrn)GeneXus.Metadata.ClassLoader.FindInstance( "roleappprm", "Jalnora.Security.API.MySQL.roleappprm_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			// The record is bound after initialize and before SetMode, so the component works on
			// this very object from the moment its mode is set.
			obj.SetSDT(this, 1);
			setTransaction( obj) ;
			// Insert mode is set last, after the record is bound, so a newly built record starts
			// out set for insertion.
			obj.SetMode("INS");
		}

		public void Load( int AV1RepId ,
		                  long AV2RoleId ,
		                  long AV131AppId ,
		                  string AV596AppPrmGUID ,
		                  string AV699RoleAppPrmToken )
		{
			// The key values go in the order RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken,
			// the same order GetBCKey lists. Swapping two arguments of the same type, such as
			// RoleId and AppId, would look up a different key without any error from the compiler.
			getTransaction().LoadKey(new Object[] {AV1RepId, AV2RoleId, AV131AppId, AV596AppPrmGUID, AV699RoleAppPrmToken});
		}

		public override Object[][] GetBCKey( )
		{
			// Each inner pair gives a key field name and its CLR type; for example, RepId is int
			// and RoleId is long, matching the types of Load's parameters.
			return new Object[][]{new Object[]{"RepId", typeof(int)}, new Object[]{"RoleId", typeof(long)}, new Object[]{"AppId", typeof(long)}, new Object[]{"AppPrmGUID", typeof(string)}, new Object[]{"RoleAppPrmToken", typeof(string)}};
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("RoleId", gxTpr_Roleid, false);
			AddObjectProperty("AppId", gxTpr_Appid, false);
			AddObjectProperty("AppPrmGUID", gxTpr_Appprmguid, false);
			AddObjectProperty("AppPrmName", gxTpr_Appprmname, false);
			AddObjectProperty("AppPrmDsc", gxTpr_Appprmdsc, false);
			AddObjectProperty("RoleAppPrmToken", gxTpr_Roleappprmtoken, false);
			AddObjectProperty("RoleAppPrmType", gxTpr_Roleappprmtype, false);
			AddObjectProperty("RoleAppPrmInh", gxTpr_Roleappprminh, false);
			AddObjectProperty("Prop", gxTpr_Prop, false);
			AddObjectProperty("RoleAppPrmCreDate", gxTpr_Roleappprmcredate, false);
			AddObjectProperty("RoleAppPrmCreUser", gxTpr_Roleappprmcreuser, false);
			AddObjectProperty("RoleAppPrmUpdDate", gxTpr_Roleappprmupddate, false);
			AddObjectProperty("RoleAppPrmUpdUser", gxTpr_Roleappprmupduser, false);
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="RoleId")]
		public long gxTpr_Roleid { get; set; }

		[XmlElement(ElementName="AppId")]
		public long gxTpr_Appid { get; set; }

		[XmlElement(ElementName="AppPrmGUID")]
		public string gxTpr_Appprmguid { get; set; } = "";

		[XmlElement(ElementName="AppPrmName")]
		public string gxTpr_Appprmname { get; set; } = "";

		[XmlElement(ElementName="AppPrmDsc")]
		public string gxTpr_Appprmdsc { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmToken")]
		public string gxTpr_Roleappprmtoken { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmType")]
		public string gxTpr_Roleappprmtype { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmInh")]
		public bool gxTpr_Roleappprminh { get; set; }

		[XmlIgnore]
		public GXBaseCollection<SdtRoleAppPrm_Property> gxTpr_Prop
		{
			// The getter replaces a null field with a new empty collection that uses this record's
			// context, so Prop never returns null, even after it was set to null. XmlIgnore keeps
			// it out of XML, while ToJSON still writes it.
			get { return gxTv_Prop ?? (gxTv_Prop = new GXBaseCollection<SdtRoleAppPrm_Property>( context, "RoleAppPrm_Property", "jalnora.security")); }
			set { gxTv_Prop = value; }
		}
		private GXBaseCollection<SdtRoleAppPrm_Property> gxTv_Prop ;

		[XmlElement(ElementName="RoleAppPrmCreDate")]
		public DateTime gxTpr_Roleappprmcredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RoleAppPrmCreUser")]
		public string gxTpr_Roleappprmcreuser { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmUpdDate")]
		public DateTime gxTpr_Roleappprmupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RoleAppPrmUpdUser")]
		public string gxTpr_Roleappprmupduser { get; set; } = "";
	}
}
