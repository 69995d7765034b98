/*
 * Ties a RoleAppPrm record to a component looked up at run time, in the same way as SdtRole: the
 * context constructor runs initialize, which loads the component, binds this object and sets
 * insert mode. Load fetches by a four-part key whose order and types GetBCKey states. Besides
 * scalar fields, the record holds a list of SdtRoleAppPrm_Property items, created on first read.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RoleAppPrm structure, bound to its business component roleappprm_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="RoleAppPrm")]
	[XmlType(TypeName="RoleAppPrm", Namespace="GAM")]
	[Serializable]
	public class SdtRoleAppPrm : GxSilentTrnSdt
	{
		public SdtRoleAppPrm( )
		{
		}

		public SdtRoleAppPrm( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public void Load( int AVRepId, long AVRoleId, long AVAppId, long AVAppTypePrmId )
		{
			// Values go in GetBCKey order: RepId as int, then RoleId, AppId and AppTypePrmId as
			// long, so Load(1, 5, 7, 9) sends {1, 5L, 7L, 9L}. Swapping two of the last three
			// arguments sends a different key, since they share a type and nothing here can tell
			// them apart.
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (long)AVRoleId, (long)AVAppId, (long)AVAppTypePrmId});
		}

		public override Object[][] GetBCKey( )
		{
			// Each entry is a name and type pair, and the list has to stay in step with the
			// argument order in Load.
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"RoleId", typeof(long)}, new Object[] {"AppId", typeof(long)}, new Object[] {"AppTypePrmId", typeof(long)}};
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("RoleId", gxTpr_Roleid, false);
			AddObjectProperty("AppId", gxTpr_Appid, false);
			AddObjectProperty("AppTypePrmId", gxTpr_Apptypeprmid, false);
			AddObjectProperty("AppTypePrmName", gxTpr_Apptypeprmname, false);
			AddObjectProperty("RoleAppPrmType", gxTpr_Roleappprmtype, false);
			AddObjectProperty("RoleAppPrmInh", gxTpr_Roleappprminh, false);
			AddObjectProperty("RoleAppPrmAllItems", gxTpr_Roleappprmallitems, false);
			// Property sits between the flags and the audit stamps in the output, as in the
			// declarations; reading it creates an empty list if none exists.
			AddObjectProperty("Property", gxTpr_Property, false);
			AddObjectProperty("RoleAppPrmCreDate", gxTpr_Roleappprmcredate, false);
			AddObjectProperty("RoleAppPrmCreUser", gxTpr_Roleappprmcreuser, false);
			AddObjectProperty("RoleAppPrmUpdDate", gxTpr_Roleappprmupddate, false);
			AddObjectProperty("RoleAppPrmUpdUser", gxTpr_Roleappprmupduser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
			}
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="RoleId")]
		public long gxTpr_Roleid { get; set; }

		[XmlElement(ElementName="AppId")]
		public long gxTpr_Appid { get; set; }

		[XmlElement(ElementName="AppTypePrmId")]
		public long gxTpr_Apptypeprmid { get; set; }

		[XmlElement(ElementName="AppTypePrmName")]
		public string gxTpr_Apptypeprmname { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmType")]
		public string gxTpr_Roleappprmtype { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmInh")]
		public bool gxTpr_Roleappprminh { get; set; }

		[XmlElement(ElementName="RoleAppPrmAllItems")]
		public bool gxTpr_Roleappprmallitems { get; set; }

		[XmlElement(ElementName="Property")]
		public GXBaseCollection<SdtRoleAppPrm_Property> gxTpr_Property
		{
			get {
				if ( gxTv_Property == null )
				{
					// Type name and namespace match the XmlType of SdtRoleAppPrm_Property, and a
					// null assigned through the setter is replaced by a new empty list on the next
					// read.
					gxTv_Property = new GXBaseCollection<SdtRoleAppPrm_Property>( context, "RoleAppPrm_Property", "GAM");
				}
				return gxTv_Property ;
			}
			set {
				gxTv_Property = value;
			}
		}
		private GXBaseCollection<SdtRoleAppPrm_Property> gxTv_Property ;

		[XmlElement(ElementName="RoleAppPrmCreDate")]
		public DateTime gxTpr_Roleappprmcredate { get; set; }

		[XmlElement(ElementName="RoleAppPrmCreUser")]
		public string gxTpr_Roleappprmcreuser { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmUpdDate")]
		public DateTime gxTpr_Roleappprmupddate { get; set; }

		[XmlElement(ElementName="RoleAppPrmUpdUser")]
		public string gxTpr_Roleappprmupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		public void initialize( )
		{
			// Same binding steps as SdtRole, here with roleappprm_bc: the component is initialized
			// and bound before setTransaction stores it and SetMode puts it in insert mode.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "roleappprm", "GAM.API.roleappprm_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
