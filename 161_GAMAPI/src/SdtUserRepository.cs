/*
 * Holds one record keyed by user id and repository id, with a security policy id, a role id and
 * audit fields. The context constructor binds it to the userrepository_bc component. Load and
 * GetBCKey share the two-part key in the same order: UserId long, RepId int. Unlike the other
 * bound types, the policy id and role id have null flags. Two SetNull methods clear those ids
 * while marking the flag, and ToJSON sends the flags in its state part.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserRepository structure, bound to its business component userrepository_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="UserRepository")]
	[XmlType(TypeName="UserRepository", Namespace="GAM")]
	[Serializable]
	public class SdtUserRepository : GxSilentTrnSdt
	{
		/// <summary>
		/// Parameterless form for XmlSerializer; it attaches no component, so Load needs an
		/// instance made with a context.
		/// </summary>
		public SdtUserRepository( )
		{
		}

		public SdtUserRepository( IGxContext context )
		{
			this.context = context;
			// Must be set before initialize, which passes it to the userrepository_bc lookup.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Boxes the key as GetBCKey lists it. For user 42 in repository 1 the array is {42L, 1}: a
		/// long, then an int.
		/// </summary>
		public void Load( long AVUserId, int AVRepId )
		{
			getTransaction().LoadKey(new Object[] {(long)AVUserId, (int)AVRepId});
		}

		/// <summary>
		/// Two entries, UserId as long and RepId as int. Keep them in step with Load's argument
		/// order and casts.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"UserId", typeof(long)}, new Object[] {"RepId", typeof(int)}};
		}

		/// <summary>
		/// Writes data fields in a fixed order. The state part adds _Z copies for every field and
		/// _N flags for the policy id, the role id and the four audit fields.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserId", gxTpr_Userid, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("UserSecPolId", gxTpr_Usersecpolid, false);
			AddObjectProperty("UserRoleId", gxTpr_Userroleid, false);
			AddObjectProperty("UserRepCreDate", gxTpr_Userrepcredate, false);
			AddObjectProperty("UserRepCreUser", gxTpr_Userrepcreuser, false);
			AddObjectProperty("UserRepUpdDate", gxTpr_Userrepupddate, false);
			AddObjectProperty("UserRepUpdUser", gxTpr_Userrepupduser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("UserId_Z", gxTpr_Userid_Z, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("UserSecPolId_Z", gxTpr_Usersecpolid_Z, false);
				AddObjectProperty("UserRoleId_Z", gxTpr_Userroleid_Z, false);
				AddObjectProperty("UserRepCreDate_Z", gxTpr_Userrepcredate_Z, false);
				AddObjectProperty("UserRepCreUser_Z", gxTpr_Userrepcreuser_Z, false);
				AddObjectProperty("UserRepUpdDate_Z", gxTpr_Userrepupddate_Z, false);
				AddObjectProperty("UserRepUpdUser_Z", gxTpr_Userrepupduser_Z, false);
				AddObjectProperty("Usersecpolid_N", gxTpr_Usersecpolid_N, false);
				AddObjectProperty("Userroleid_N", gxTpr_Userroleid_N, false);
				AddObjectProperty("Userrepcredate_N", gxTpr_Userrepcredate_N, false);
				AddObjectProperty("Userrepcreuser_N", gxTpr_Userrepcreuser_N, false);
				AddObjectProperty("Userrepupddate_N", gxTpr_Userrepupddate_N, false);
				AddObjectProperty("Userrepupduser_N", gxTpr_Userrepupduser_N, false);
			}
		}

		[XmlElement(ElementName="UserId")]
		public long gxTpr_Userid { get; set; }

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		/// <summary>
		/// An int id with a matching _N flag, so a value of 0 alone cannot show whether it was set
		/// to null.
		/// </summary>
		[XmlElement(ElementName="UserSecPolId")]
		public int gxTpr_Usersecpolid { get; set; }

		[XmlElement(ElementName="UserRoleId")]
		public int gxTpr_Userroleid { get; set; }

		[XmlElement(ElementName="UserRepCreDate")]
		public DateTime gxTpr_Userrepcredate { get; set; }

		[XmlElement(ElementName="UserRepCreUser")]
		public string gxTpr_Userrepcreuser { get; set; } = "";

		[XmlElement(ElementName="UserRepUpdDate")]
		public DateTime gxTpr_Userrepupddate { get; set; }

		[XmlElement(ElementName="UserRepUpdUser")]
		public string gxTpr_Userrepupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="UserId_Z")]
		public long gxTpr_Userid_Z { get; set; }

		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="UserSecPolId_Z")]
		public int gxTpr_Usersecpolid_Z { get; set; }

		[XmlElement(ElementName="UserRoleId_Z")]
		public int gxTpr_Userroleid_Z { get; set; }

		[XmlElement(ElementName="UserRepCreDate_Z")]
		public DateTime gxTpr_Userrepcredate_Z { get; set; }

		[XmlElement(ElementName="UserRepCreUser_Z")]
		public string gxTpr_Userrepcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="UserRepUpdDate_Z")]
		public DateTime gxTpr_Userrepupddate_Z { get; set; }

		[XmlElement(ElementName="UserRepUpdUser_Z")]
		public string gxTpr_Userrepupduser_Z { get; set; } = "";

		/// <summary>
		/// A flag of 1 marks the matching id as null; the SetNull methods below are the only shown
		/// code that sets one.
		/// </summary>
		[XmlElement(ElementName="Usersecpolid_N")]
		public short gxTpr_Usersecpolid_N { get; set; }

		[XmlElement(ElementName="Userroleid_N")]
		public short gxTpr_Userroleid_N { get; set; }

		[XmlElement(ElementName="Userrepcredate_N")]
		public short gxTpr_Userrepcredate_N { get; set; }

		[XmlElement(ElementName="Userrepcreuser_N")]
		public short gxTpr_Userrepcreuser_N { get; set; }

		[XmlElement(ElementName="Userrepupddate_N")]
		public short gxTpr_Userrepupddate_N { get; set; }

		[XmlElement(ElementName="Userrepupduser_N")]
		public short gxTpr_Userrepupduser_N { get; set; }

		/// <summary>
		/// Sets the value to 0 and the flag to 1. Afterwards UserRoleId reads 0 with Userroleid_N
		/// 1, which tells it apart from a stored 0 whose flag is still 0.
		/// </summary>
		public void gxTv_SdtUserRepository_Userroleid_SetNull( )
		{
			gxTpr_Userroleid = 0;
			gxTpr_Userroleid_N = 1;
		}
		/// <summary>
		/// Same pattern for the policy id: afterwards UserSecPolId is 0 and Usersecpolid_N is 1.
		/// </summary>
		public void gxTv_SdtUserRepository_Usersecpolid_SetNull( )
		{
			gxTpr_Usersecpolid = 0;
			gxTpr_Usersecpolid_N = 1;
		}

		public void initialize( )
		{
			// Finds userrepository_bc by name, initializes it, binds this SDT with SetSDT, stores
			// it for getTransaction and starts it in mode INS. Every context-built instance goes
			// through these steps before any Load.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "userrepository", "GAM.API.userrepository_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
