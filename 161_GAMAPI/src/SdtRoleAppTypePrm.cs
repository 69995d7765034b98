/*
 * Holds one RoleAppTypePrm record and passes its key and fields to a business component that the
 * constructor finds by name and binds to this object. The context constructor stores the context
 * and calling assembly. It then runs initialize, which creates the component, attaches this object
 * to it and leaves it in "INS" mode. Load asks that same component to fetch a row by the four-part
 * key whose names and types GetBCKey lists. ToJSON writes every field, and with includeState it
 * also writes the mode, the _Z old values and the _N flags.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RoleAppTypePrm structure, bound to its business component roleapptypeprm_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="RoleAppTypePrm")]
	[XmlType(TypeName="RoleAppTypePrm", Namespace="GAM")]
	[Serializable]
	public class SdtRoleAppTypePrm : GxSilentTrnSdt
	{
		/// <summary>
		/// Leaves context unset and never calls initialize, so no component is bound; only the
		/// context constructor reaches setTransaction.
		/// </summary>
		public SdtRoleAppTypePrm( )
		{
		}

		/// <summary>
		/// The context must be stored before initialize runs, because initialize passes it to the
		/// component and the Property getter builds new collections with it.
		/// </summary>
		public SdtRoleAppTypePrm( IGxContext context )
		{
			this.context = context;
			// GetCallingAssembly gives the assembly whose code called this constructor; initialize
			// hands it to ClassLoader.FindInstance, so it has to be set first.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Values go in the order GetBCKey lists: RepId, RoleId, AppTypeId, AppTypePrmId. For
		/// example, Load(1, 10, 2, 7) passes {1, 10L, 2L, 7L}; reordering one method without the
		/// other would load by the wrong fields.
		/// </summary>
		public void Load( int AVRepId, long AVRoleId, long AVAppTypeId, long AVAppTypePrmId )
		{
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (long)AVRoleId, (long)AVAppTypeId, (long)AVAppTypePrmId});
		}

		/// <summary>
		/// Each inner array pairs a key field name with its CLR type; both the int/long types and
		/// the order must match the array Load builds.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"RoleId", typeof(long)}, new Object[] {"AppTypeId", typeof(long)}, new Object[] {"AppTypePrmId", typeof(long)}};
		}

		/// <summary>
		/// Output follows these calls, under the same names as the XmlElement attributes. Reading
		/// gxTpr_Property here creates an empty collection if none was set, so "Property" is always
		/// written.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("RoleId", gxTpr_Roleid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			AddObjectProperty("AppTypePrmId", gxTpr_Apptypeprmid, false);
			AddObjectProperty("AppTypePrmName", gxTpr_Apptypeprmname, false);
			AddObjectProperty("RoleAppTypePrmType", gxTpr_Roleapptypeprmtype, false);
			AddObjectProperty("RoleAppTypePrmInh", gxTpr_Roleapptypeprminh, false);
			AddObjectProperty("RoleAppTypePrmAllItems", gxTpr_Roleapptypeprmallitems, false);
			AddObjectProperty("Property", gxTpr_Property, false);
			AddObjectProperty("RoleAppTypePrmCreDate", gxTpr_Roleapptypeprmcredate, false);
			AddObjectProperty("RoleAppTypePrmCreUser", gxTpr_Roleapptypeprmcreuser, false);
			AddObjectProperty("RoleAppTypePrmUpdDate", gxTpr_Roleapptypeprmupddate, false);
			AddObjectProperty("RoleAppTypePrmUpdUser", gxTpr_Roleapptypeprmupduser, false);
			AddObjectProperty("RoleAppTypePrmPropId", gxTpr_Roleapptypeprmpropid, false);
			AddObjectProperty("RoleAppTypePrmPropValue", gxTpr_Roleapptypeprmpropvalue, false);
			AddObjectProperty("RoleAppTypePrmPropCreDate", gxTpr_Roleapptypeprmpropcredate, false);
			AddObjectProperty("RoleAppTypePrmPropCreUser", gxTpr_Roleapptypeprmpropcreuser, false);
			AddObjectProperty("RoleAppTypePrmPropUpdDate", gxTpr_Roleapptypeprmpropupddate, false);
			AddObjectProperty("RoleAppTypePrmPropUpdUser", gxTpr_Roleapptypeprmpropupduser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				// _Z copies exist for the key, the name, the type, the two bools and the four
				// create/update fields; the RoleAppTypePrmProp fields and the Property collection
				// carry none.
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("RoleId_Z", gxTpr_Roleid_Z, false);
				AddObjectProperty("AppTypeId_Z", gxTpr_Apptypeid_Z, false);
				AddObjectProperty("AppTypePrmId_Z", gxTpr_Apptypeprmid_Z, false);
				AddObjectProperty("AppTypePrmName_Z", gxTpr_Apptypeprmname_Z, false);
				AddObjectProperty("RoleAppTypePrmType_Z", gxTpr_Roleapptypeprmtype_Z, false);
				AddObjectProperty("RoleAppTypePrmInh_Z", gxTpr_Roleapptypeprminh_Z, false);
				AddObjectProperty("RoleAppTypePrmAllItems_Z", gxTpr_Roleapptypeprmallitems_Z, false);
				AddObjectProperty("RoleAppTypePrmCreDate_Z", gxTpr_Roleapptypeprmcredate_Z, false);
				AddObjectProperty("RoleAppTypePrmCreUser_Z", gxTpr_Roleapptypeprmcreuser_Z, false);
				AddObjectProperty("RoleAppTypePrmUpdDate_Z", gxTpr_Roleapptypeprmupddate_Z, false);
				AddObjectProperty("RoleAppTypePrmUpdUser_Z", gxTpr_Roleapptypeprmupduser_Z, false);
				// _N flags exist only for the four create/update fields; they are shorts and are
				// written as numbers.
				AddObjectProperty("Roleapptypeprmcredate_N", gxTpr_Roleapptypeprmcredate_N, false);
				AddObjectProperty("Roleapptypeprmcreuser_N", gxTpr_Roleapptypeprmcreuser_N, false);
				AddObjectProperty("Roleapptypeprmupddate_N", gxTpr_Roleapptypeprmupddate_N, false);
				AddObjectProperty("Roleapptypeprmupduser_N", gxTpr_Roleapptypeprmupduser_N, false);
			}
		}

		/// <summary>
		/// First of four key parts, an int; RoleId, AppTypeId and AppTypePrmId are longs, as
		/// GetBCKey declares.
		/// </summary>
		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="RoleId")]
		public long gxTpr_Roleid { get; set; }

		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		[XmlElement(ElementName="AppTypePrmId")]
		public long gxTpr_Apptypeprmid { get; set; }

		/// <summary>
		/// String fields start as "", so ToJSON writes an empty string rather than null unless a
		/// caller assigns null.
		/// </summary>
		[XmlElement(ElementName="AppTypePrmName")]
		public string gxTpr_Apptypeprmname { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmType")]
		public string gxTpr_Roleapptypeprmtype { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmInh")]
		public bool gxTpr_Roleapptypeprminh { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmAllItems")]
		public bool gxTpr_Roleapptypeprmallitems { get; set; }

		[XmlElement(ElementName="Property")]
		public GXBaseCollection<SdtRoleAppTypePrm_Property> gxTpr_Property
		{
			// Creates the collection lazily, using this object's context, the element name
			// RoleAppTypePrm_Property and the namespace GAM, which match the XmlType of
			// SdtRoleAppTypePrm_Property. Assigning null only resets it: the next read builds a
			// fresh empty collection.
			get {
				if ( gxTv_Property == null )
				{
					gxTv_Property = new GXBaseCollection<SdtRoleAppTypePrm_Property>( context, "RoleAppTypePrm_Property", "GAM");
				}
				return gxTv_Property ;
			}
			set {
				gxTv_Property = value;
			}
		}
		private GXBaseCollection<SdtRoleAppTypePrm_Property> gxTv_Property ;

		[XmlElement(ElementName="RoleAppTypePrmCreDate")]
		public DateTime gxTpr_Roleapptypeprmcredate { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmCreUser")]
		public string gxTpr_Roleapptypeprmcreuser { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmUpdDate")]
		public DateTime gxTpr_Roleapptypeprmupddate { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmUpdUser")]
		public string gxTpr_Roleapptypeprmupduser { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropId")]
		public string gxTpr_Roleapptypeprmpropid { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropValue")]
		public string gxTpr_Roleapptypeprmpropvalue { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropCreDate")]
		public DateTime gxTpr_Roleapptypeprmpropcredate { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmPropCreUser")]
		public string gxTpr_Roleapptypeprmpropcreuser { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropUpdDate")]
		public DateTime gxTpr_Roleapptypeprmpropupddate { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmPropUpdUser")]
		public string gxTpr_Roleapptypeprmpropupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="RoleId_Z")]
		public long gxTpr_Roleid_Z { get; set; }

		[XmlElement(ElementName="AppTypeId_Z")]
		public long gxTpr_Apptypeid_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmId_Z")]
		public long gxTpr_Apptypeprmid_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmName_Z")]
		public string gxTpr_Apptypeprmname_Z { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmType_Z")]
		public string gxTpr_Roleapptypeprmtype_Z { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmInh_Z")]
		public bool gxTpr_Roleapptypeprminh_Z { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmAllItems_Z")]
		public bool gxTpr_Roleapptypeprmallitems_Z { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmCreDate_Z")]
		public DateTime gxTpr_Roleapptypeprmcredate_Z { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmCreUser_Z")]
		public string gxTpr_Roleapptypeprmcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmUpdDate_Z")]
		public DateTime gxTpr_Roleapptypeprmupddate_Z { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmUpdUser_Z")]
		public string gxTpr_Roleapptypeprmupduser_Z { get; set; } = "";

		[XmlElement(ElementName="Roleapptypeprmcredate_N")]
		public short gxTpr_Roleapptypeprmcredate_N { get; set; }

		[XmlElement(ElementName="Roleapptypeprmcreuser_N")]
		public short gxTpr_Roleapptypeprmcreuser_N { get; set; }

		[XmlElement(ElementName="Roleapptypeprmupddate_N")]
		public short gxTpr_Roleapptypeprmupddate_N { get; set; }

		[XmlElement(ElementName="Roleapptypeprmupduser_N")]
		public short gxTpr_Roleapptypeprmupduser_N { get; set; }

		/// <summary>
		/// Order matters here. The component is created and initialized, bound to this object
		/// through SetSDT, and stored by setTransaction so that getTransaction in Load finds it;
		/// only then is it put in "INS" mode. A second call replaces the bound component with a new
		/// one.
		/// </summary>
		public void initialize( )
		{
			// FindInstance builds GAM.API.roleapptypeprm_bc from the assembly captured in the
			// constructor, with the context as its only constructor argument; the explicit cast
			// throws if the result is some other type.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "roleapptypeprm", "GAM.API.roleapptypeprm_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
