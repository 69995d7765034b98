/*
 * Holds one application-role record and binds it to the applicationrole business component, so the
 * record can be read or written through that component. The context constructor records the
 * context and the calling assembly, then calls initialize, which needs both to find the component,
 * bind it to this instance and leave it in INS mode. Load passes the three key values to the
 * component in the order GetBCKey declares: RepId, AppRoleAppId, AppRoleRoleId. ToJSON writes the
 * seven data fields every time and uses the same external names as the XmlElement attributes.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The ApplicationRole structure, bound to its business component applicationrole_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="ApplicationRole")]
	[XmlType(TypeName="ApplicationRole", Namespace="GAM")]
	[Serializable]
	public class SdtApplicationRole : GxSilentTrnSdt
	{
		public SdtApplicationRole( )
		{
		}

		/// <summary>
		/// Only this constructor calls initialize. An instance built with the parameterless
		/// constructor has no component attached by this class.
		/// </summary>
		public SdtApplicationRole( IGxContext context )
		{
			this.context = context;
			// GetCallingAssembly reports the assembly that invoked this constructor, so it has to
			// be captured here, before initialize passes it on to ClassLoader.FindInstance.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The casts keep each boxed value at the exact type GetBCKey lists (int, long, long), in
		/// the same order. For example, Load(1, 5, 9) passes {1, 5L, 9L} to LoadKey.
		/// </summary>
		public void Load( int AVRepId, long AVAppRoleAppId, long AVAppRoleRoleId )
		{
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (long)AVAppRoleAppId, (long)AVAppRoleRoleId});
		}

		/// <summary>
		/// Each pair names one part of the composite key and its CLR type. The order must match the
		/// array that Load builds.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"AppRoleAppId", typeof(long)}, new Object[] {"AppRoleRoleId", typeof(long)}};
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppRoleAppId", gxTpr_Approleappid, false);
			AddObjectProperty("AppRoleRoleId", gxTpr_Approleroleid, false);
			AddObjectProperty("AppRoleCreDate", gxTpr_Approlecredate, false);
			AddObjectProperty("AppRoleCreUser", gxTpr_Approlecreuser, false);
			AddObjectProperty("AppRoleUpdDate", gxTpr_Approleupddate, false);
			AddObjectProperty("AppRoleUpdUser", gxTpr_Approleupduser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				// The _Z values mirror every data field, key parts included, so each field has its
				// earlier value alongside its current one.
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("AppRoleAppId_Z", gxTpr_Approleappid_Z, false);
				AddObjectProperty("AppRoleRoleId_Z", gxTpr_Approleroleid_Z, false);
				AddObjectProperty("AppRoleCreDate_Z", gxTpr_Approlecredate_Z, false);
				AddObjectProperty("AppRoleCreUser_Z", gxTpr_Approlecreuser_Z, false);
				AddObjectProperty("AppRoleUpdDate_Z", gxTpr_Approleupddate_Z, false);
				AddObjectProperty("AppRoleUpdUser_Z", gxTpr_Approleupduser_Z, false);
				// Only the four audit fields carry _N flags, stored as short. The three key parts
				// have none.
				AddObjectProperty("Approlecredate_N", gxTpr_Approlecredate_N, false);
				AddObjectProperty("Approlecreuser_N", gxTpr_Approlecreuser_N, false);
				AddObjectProperty("Approleupddate_N", gxTpr_Approleupddate_N, false);
				AddObjectProperty("Approleupduser_N", gxTpr_Approleupduser_N, false);
			}
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppRoleAppId")]
		public long gxTpr_Approleappid { get; set; }

		[XmlElement(ElementName="AppRoleRoleId")]
		public long gxTpr_Approleroleid { get; set; }

		[XmlElement(ElementName="AppRoleCreDate")]
		public DateTime gxTpr_Approlecredate { get; set; }

		[XmlElement(ElementName="AppRoleCreUser")]
		public string gxTpr_Approlecreuser { get; set; } = "";

		[XmlElement(ElementName="AppRoleUpdDate")]
		public DateTime gxTpr_Approleupddate { get; set; }

		[XmlElement(ElementName="AppRoleUpdUser")]
		public string gxTpr_Approleupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="AppRoleAppId_Z")]
		public long gxTpr_Approleappid_Z { get; set; }

		[XmlElement(ElementName="AppRoleRoleId_Z")]
		public long gxTpr_Approleroleid_Z { get; set; }

		[XmlElement(ElementName="AppRoleCreDate_Z")]
		public DateTime gxTpr_Approlecredate_Z { get; set; }

		[XmlElement(ElementName="AppRoleCreUser_Z")]
		public string gxTpr_Approlecreuser_Z { get; set; } = "";

		[XmlElement(ElementName="AppRoleUpdDate_Z")]
		public DateTime gxTpr_Approleupddate_Z { get; set; }

		[XmlElement(ElementName="AppRoleUpdUser_Z")]
		public string gxTpr_Approleupduser_Z { get; set; } = "";

		[XmlElement(ElementName="Approlecredate_N")]
		public short gxTpr_Approlecredate_N { get; set; }

		[XmlElement(ElementName="Approlecreuser_N")]
		public short gxTpr_Approlecreuser_N { get; set; }

		[XmlElement(ElementName="Approleupddate_N")]
		public short gxTpr_Approleupddate_N { get; set; }

		[XmlElement(ElementName="Approleupduser_N")]
		public short gxTpr_Approleupduser_N { get; set; }

		/// <summary>
		/// The order of steps matters: the component is initialized, then bound to this instance by
		/// SetSDT, then stored with setTransaction, and only then switched to INS mode. A fresh
		/// instance therefore starts as an insert.
		/// </summary>
		public void initialize( )
		{
			// If FindInstance returns null, the cast yields null and the next call throws
			// NullReferenceException.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "applicationrole", "GAM.API.applicationrole_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
