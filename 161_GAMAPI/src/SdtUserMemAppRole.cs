/*
 * Holds one record keyed by a user id, a repository id, an app id and a role id, plus creation and
 * update audit fields. The context constructor binds it to the usermemapprole_bc component. The
 * four-part key appears twice, as Load's arguments and as GetBCKey's list, in the same order and
 * with the same types: UserId long, RepId int, and the app and role ids long. ToJSON always writes
 * the data fields and adds the state fields only on request.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserMemAppRole structure, bound to its business component usermemapprole_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="UserMemAppRole")]
	[XmlType(TypeName="UserMemAppRole", Namespace="GAM")]
	[Serializable]
	public class SdtUserMemAppRole : GxSilentTrnSdt
	{
		/// <summary>
		/// Parameterless form for XmlSerializer; no component is attached, so Load needs an
		/// instance made with a context.
		/// </summary>
		public SdtUserMemAppRole( )
		{
		}

		public SdtUserMemAppRole( IGxContext context )
		{
			this.context = context;
			// Set before initialize because the usermemapprole_bc lookup there reads it.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Packs the key in GetBCKey order. For user 5, repository 1, app 30 and role 7 the array
		/// is {5L, 1, 30L, 7L}, with RepId boxed as int and the rest as long. A boxed int and a
		/// boxed long holding the same number are not Equal, so keep each cast equal to the type
		/// GetBCKey gives.
		/// </summary>
		public void Load( long AVUserId, int AVRepId, long AVUserMemAppRoleAppId, long AVUserMemAppRoleRoleId )
		{
			getTransaction().LoadKey(new Object[] {(long)AVUserId, (int)AVRepId, (long)AVUserMemAppRoleAppId, (long)AVUserMemAppRoleRoleId});
		}

		/// <summary>
		/// The role id here is long, while SdtUserMemRole declares its role id as int. Code that
		/// moves ids between the two types must convert them.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"UserId", typeof(long)}, new Object[] {"RepId", typeof(int)}, new Object[] {"UserMemAppRoleAppId", typeof(long)}, new Object[] {"UserMemAppRoleRoleId", typeof(long)}};
		}

		/// <summary>
		/// Data fields come first in a fixed order that the includeState part follows too. Only the
		/// four audit fields have _N flags.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserId", gxTpr_Userid, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("UserMemAppRoleAppId", gxTpr_Usermemapproleappid, false);
			AddObjectProperty("UserMemAppRoleRoleId", gxTpr_Usermemapproleroleid, false);
			AddObjectProperty("UserMemAppRoleCreDate", gxTpr_Usermemapprolecredate, false);
			AddObjectProperty("UserMemAppRoleCreUser", gxTpr_Usermemapprolecreuser, false);
			AddObjectProperty("UserMemAppRoleUpdDate", gxTpr_Usermemapproleupddate, false);
			AddObjectProperty("UserMemAppRoleUpdUser", gxTpr_Usermemapproleupduser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("UserId_Z", gxTpr_Userid_Z, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("UserMemAppRoleAppId_Z", gxTpr_Usermemapproleappid_Z, false);
				AddObjectProperty("UserMemAppRoleRoleId_Z", gxTpr_Usermemapproleroleid_Z, false);
				AddObjectProperty("UserMemAppRoleCreDate_Z", gxTpr_Usermemapprolecredate_Z, false);
				AddObjectProperty("UserMemAppRoleCreUser_Z", gxTpr_Usermemapprolecreuser_Z, false);
				AddObjectProperty("UserMemAppRoleUpdDate_Z", gxTpr_Usermemapproleupddate_Z, false);
				AddObjectProperty("UserMemAppRoleUpdUser_Z", gxTpr_Usermemapproleupduser_Z, false);
				AddObjectProperty("Usermemapprolecredate_N", gxTpr_Usermemapprolecredate_N, false);
				AddObjectProperty("Usermemapprolecreuser_N", gxTpr_Usermemapprolecreuser_N, false);
				AddObjectProperty("Usermemapproleupddate_N", gxTpr_Usermemapproleupddate_N, false);
				AddObjectProperty("Usermemapproleupduser_N", gxTpr_Usermemapproleupduser_N, false);
			}
		}

		[XmlElement(ElementName="UserId")]
		public long gxTpr_Userid { get; set; }

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="UserMemAppRoleAppId")]
		public long gxTpr_Usermemapproleappid { get; set; }

		[XmlElement(ElementName="UserMemAppRoleRoleId")]
		public long gxTpr_Usermemapproleroleid { get; set; }

		[XmlElement(ElementName="UserMemAppRoleCreDate")]
		public DateTime gxTpr_Usermemapprolecredate { get; set; }

		[XmlElement(ElementName="UserMemAppRoleCreUser")]
		public string gxTpr_Usermemapprolecreuser { get; set; } = "";

		[XmlElement(ElementName="UserMemAppRoleUpdDate")]
		public DateTime gxTpr_Usermemapproleupddate { get; set; }

		[XmlElement(ElementName="UserMemAppRoleUpdUser")]
		public string gxTpr_Usermemapproleupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="UserId_Z")]
		public long gxTpr_Userid_Z { get; set; }

		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="UserMemAppRoleAppId_Z")]
		public long gxTpr_Usermemapproleappid_Z { get; set; }

		[XmlElement(ElementName="UserMemAppRoleRoleId_Z")]
		public long gxTpr_Usermemapproleroleid_Z { get; set; }

		[XmlElement(ElementName="UserMemAppRoleCreDate_Z")]
		public DateTime gxTpr_Usermemapprolecredate_Z { get; set; }

		[XmlElement(ElementName="UserMemAppRoleCreUser_Z")]
		public string gxTpr_Usermemapprolecreuser_Z { get; set; } = "";

		[XmlElement(ElementName="UserMemAppRoleUpdDate_Z")]
		public DateTime gxTpr_Usermemapproleupddate_Z { get; set; }

		[XmlElement(ElementName="UserMemAppRoleUpdUser_Z")]
		public string gxTpr_Usermemapproleupduser_Z { get; set; } = "";

		/// <summary>
		/// Null flags exist for the audit fields only. Key fields have none, so each key part
		/// always carries a number, defaulting to 0.
		/// </summary>
		[XmlElement(ElementName="Usermemapprolecredate_N")]
		public short gxTpr_Usermemapprolecredate_N { get; set; }

		[XmlElement(ElementName="Usermemapprolecreuser_N")]
		public short gxTpr_Usermemapprolecreuser_N { get; set; }

		[XmlElement(ElementName="Usermemapproleupddate_N")]
		public short gxTpr_Usermemapproleupddate_N { get; set; }

		[XmlElement(ElementName="Usermemapproleupduser_N")]
		public short gxTpr_Usermemapproleupduser_N { get; set; }

		public void initialize( )
		{
			// Finds usermemapprole_bc through the class loader with this context and the recorded
			// assembly. It then initializes the component, binds this SDT to it, stores it for
			// getTransaction and starts it in mode INS.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "usermemapprole", "GAM.API.usermemapprole_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
