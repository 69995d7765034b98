/*
 * Holds one AppTypeAction record, an action that belongs to an application type, and binds it to
 * the apptypeaction_bc business component. Construction with a context records the calling
 * assembly and calls initialize, which creates the component through ClassLoader, ties it to this
 * object and sets insert mode. Load reads a row by a three-part key: repository, application type
 * and action id. Besides the current values there are _Z and _N companions, and ToJSON adds these
 * only when asked for state.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AppTypeAction structure, bound to its business component apptypeaction_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="AppTypeAction")]
	[XmlType(TypeName="AppTypeAction", Namespace="GAM")]
	[Serializable]
	public class SdtAppTypeAction : GxSilentTrnSdt
	{
		/// <summary>
		/// XmlSerializer uses this public parameterless constructor. No component is created,
		/// because initialize is not called.
		/// </summary>
		public SdtAppTypeAction( )
		{
		}

		/// <summary>
		/// The calling assembly is captured here, before initialize, because FindInstance in
		/// initialize searches from it. Swapping these two lines would pass an unset assembly.
		/// </summary>
		public SdtAppTypeAction( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The three values are passed in GetBCKey order. For example, Load(2, 5, 11) sends {2, 5L,
		/// 11L} as RepId 2, AppTypeId 5 and AppTypeActId 11; a caller that swaps the two long
		/// arguments loads a different action.
		/// </summary>
		public void Load( int AVRepId, long AVAppTypeId, long AVAppTypeActId )
		{
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (long)AVAppTypeId, (long)AVAppTypeActId});
		}

		/// <summary>
		/// The key is RepId (int), AppTypeId (long) and AppTypeActId (long), in that order. The
		/// first two match the AppType key, with the action id added as a third part.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"AppTypeId", typeof(long)}, new Object[] {"AppTypeActId", typeof(long)}};
		}

		/// <summary>
		/// In this structure the key fields come first in the JSON, followed by the GUID, name,
		/// descriptions and the audit fields.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			AddObjectProperty("AppTypeActId", gxTpr_Apptypeactid, false);
			AddObjectProperty("AppTypeActGUID", gxTpr_Apptypeactguid, false);
			AddObjectProperty("AppTypeActName", gxTpr_Apptypeactname, false);
			AddObjectProperty("AppTypeActDsc", gxTpr_Apptypeactdsc, false);
			AddObjectProperty("AppTypeActDscLocalized", gxTpr_Apptypeactdsclocalized, false);
			AddObjectProperty("AppTypeActCreDate", gxTpr_Apptypeactcredate, false);
			AddObjectProperty("AppTypeActCreUser", gxTpr_Apptypeactcreuser, false);
			AddObjectProperty("AppTypeActUpdDate", gxTpr_Apptypeactupddate, false);
			AddObjectProperty("AppTypeActUpdUser", gxTpr_Apptypeactupduser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("AppTypeId_Z", gxTpr_Apptypeid_Z, false);
				AddObjectProperty("AppTypeActId_Z", gxTpr_Apptypeactid_Z, false);
				AddObjectProperty("AppTypeActGUID_Z", gxTpr_Apptypeactguid_Z, false);
				AddObjectProperty("AppTypeActName_Z", gxTpr_Apptypeactname_Z, false);
				AddObjectProperty("AppTypeActDsc_Z", gxTpr_Apptypeactdsc_Z, false);
				AddObjectProperty("AppTypeActDscLocalized_Z", gxTpr_Apptypeactdsclocalized_Z, false);
				AddObjectProperty("AppTypeActCreDate_Z", gxTpr_Apptypeactcredate_Z, false);
				AddObjectProperty("AppTypeActCreUser_Z", gxTpr_Apptypeactcreuser_Z, false);
				AddObjectProperty("AppTypeActUpdDate_Z", gxTpr_Apptypeactupddate_Z, false);
				AddObjectProperty("AppTypeActUpdUser_Z", gxTpr_Apptypeactupduser_Z, false);
				AddObjectProperty("Apptypeactdsc_N", gxTpr_Apptypeactdsc_N, false);
				AddObjectProperty("Apptypeactcredate_N", gxTpr_Apptypeactcredate_N, false);
				AddObjectProperty("Apptypeactcreuser_N", gxTpr_Apptypeactcreuser_N, false);
				AddObjectProperty("Apptypeactupddate_N", gxTpr_Apptypeactupddate_N, false);
				AddObjectProperty("Apptypeactupduser_N", gxTpr_Apptypeactupduser_N, false);
			}
		}

		/// <summary>
		/// RepId and AppTypeId are key parts shared with the owning application type; AppTypeActId
		/// tells the actions of one type apart.
		/// </summary>
		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		[XmlElement(ElementName="AppTypeActId")]
		public long gxTpr_Apptypeactid { get; set; }

		[XmlElement(ElementName="AppTypeActGUID")]
		public string gxTpr_Apptypeactguid { get; set; } = "";

		[XmlElement(ElementName="AppTypeActName")]
		public string gxTpr_Apptypeactname { get; set; } = "";

		[XmlElement(ElementName="AppTypeActDsc")]
		public string gxTpr_Apptypeactdsc { get; set; } = "";

		[XmlElement(ElementName="AppTypeActDscLocalized")]
		public string gxTpr_Apptypeactdsclocalized { get; set; } = "";

		[XmlElement(ElementName="AppTypeActCreDate")]
		public DateTime gxTpr_Apptypeactcredate { get; set; }

		[XmlElement(ElementName="AppTypeActCreUser")]
		public string gxTpr_Apptypeactcreuser { get; set; } = "";

		[XmlElement(ElementName="AppTypeActUpdDate")]
		public DateTime gxTpr_Apptypeactupddate { get; set; }

		[XmlElement(ElementName="AppTypeActUpdUser")]
		public string gxTpr_Apptypeactupduser { get; set; } = "";

		/// <summary>
		/// This is a plain string, empty by default. Changing it does not reach the component's
		/// mode set in initialize.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		/// <summary>
		/// The _Z properties mirror every column, the three key parts included, with matching
		/// types.
		/// </summary>
		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="AppTypeId_Z")]
		public long gxTpr_Apptypeid_Z { get; set; }

		[XmlElement(ElementName="AppTypeActId_Z")]
		public long gxTpr_Apptypeactid_Z { get; set; }

		[XmlElement(ElementName="AppTypeActGUID_Z")]
		public string gxTpr_Apptypeactguid_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeActName_Z")]
		public string gxTpr_Apptypeactname_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeActDsc_Z")]
		public string gxTpr_Apptypeactdsc_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeActDscLocalized_Z")]
		public string gxTpr_Apptypeactdsclocalized_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeActCreDate_Z")]
		public DateTime gxTpr_Apptypeactcredate_Z { get; set; }

		[XmlElement(ElementName="AppTypeActCreUser_Z")]
		public string gxTpr_Apptypeactcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeActUpdDate_Z")]
		public DateTime gxTpr_Apptypeactupddate_Z { get; set; }

		[XmlElement(ElementName="AppTypeActUpdUser_Z")]
		public string gxTpr_Apptypeactupduser_Z { get; set; } = "";

		/// <summary>
		/// Null flags exist only for the description and the audit columns. They are shorts, so a
		/// caller must compare them numerically rather than as booleans.
		/// </summary>
		[XmlElement(ElementName="Apptypeactdsc_N")]
		public short gxTpr_Apptypeactdsc_N { get; set; }

		[XmlElement(ElementName="Apptypeactcredate_N")]
		public short gxTpr_Apptypeactcredate_N { get; set; }

		[XmlElement(ElementName="Apptypeactcreuser_N")]
		public short gxTpr_Apptypeactcreuser_N { get; set; }

		[XmlElement(ElementName="Apptypeactupddate_N")]
		public short gxTpr_Apptypeactupddate_N { get; set; }

		[XmlElement(ElementName="Apptypeactupduser_N")]
		public short gxTpr_Apptypeactupduser_N { get; set; }

		/// <summary>
		/// The component is found by its name and full class name together with the stored
		/// assembly. It is built with the context and initialized, then SetSDT links it back to
		/// this object and setTransaction keeps it for Load. Insert mode is set only after the link
		/// exists.
		/// </summary>
		public void initialize( )
		{
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "apptypeaction", "GAM.API.apptypeaction_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
