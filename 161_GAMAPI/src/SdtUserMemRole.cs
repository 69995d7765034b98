/*
 * Holds one record keyed by user id, repository id and role id, plus audit fields, bound to the
 * usermemrole_bc component when built with a context. Load and GetBCKey carry the same three-part
 * key in the same order: UserId as long, then RepId and UserMemRoleRoleId as int. ToJSON always
 * writes the data fields and adds the mode, _Z copies and _N flags only when includeState is true.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserMemRole structure, bound to its business component usermemrole_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="UserMemRole")]
	[XmlType(TypeName="UserMemRole", Namespace="GAM")]
	[Serializable]
	public class SdtUserMemRole : GxSilentTrnSdt
	{
		/// <summary>
		/// Parameterless form for XmlSerializer. It skips initialize, so an instance made this way
		/// has no component for Load to use.
		/// </summary>
		public SdtUserMemRole( )
		{
		}

		public SdtUserMemRole( IGxContext context )
		{
			this.context = context;
			// Recorded before initialize, which hands it to ClassLoader.FindInstance.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Builds the key array in GetBCKey order. For user 5, repository 1 and role 7 the array is
		/// {5L, 1, 7}: one long followed by two ints, as GetBCKey declares.
		/// </summary>
		public void Load( long AVUserId, int AVRepId, int AVUserMemRoleRoleId )
		{
			getTransaction().LoadKey(new Object[] {(long)AVUserId, (int)AVRepId, (int)AVUserMemRoleRoleId});
		}

		/// <summary>
		/// Each entry is a field name with its CLR type. The role id is int here, unlike the long
		/// role id in SdtUserMemAppRole.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"UserId", typeof(long)}, new Object[] {"RepId", typeof(int)}, new Object[] {"UserMemRoleRoleId", typeof(int)}};
		}

		/// <summary>
		/// Writes data fields in a fixed order. The state part mirrors them with _Z copies and adds
		/// null flags for the four audit fields only.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserId", gxTpr_Userid, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("UserMemRoleRoleId", gxTpr_Usermemroleroleid, false);
			AddObjectProperty("UserMemRoleCreDate", gxTpr_Usermemrolecredate, false);
			AddObjectProperty("UserMemRoleCreUser", gxTpr_Usermemrolecreuser, false);
			AddObjectProperty("UserMemRoleUpdDate", gxTpr_Usermemroleupddate, false);
			AddObjectProperty("UserMemRoleUpdUser", gxTpr_Usermemroleupduser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("UserId_Z", gxTpr_Userid_Z, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("UserMemRoleRoleId_Z", gxTpr_Usermemroleroleid_Z, false);
				AddObjectProperty("UserMemRoleCreDate_Z", gxTpr_Usermemrolecredate_Z, false);
				AddObjectProperty("UserMemRoleCreUser_Z", gxTpr_Usermemrolecreuser_Z, false);
				AddObjectProperty("UserMemRoleUpdDate_Z", gxTpr_Usermemroleupddate_Z, false);
				AddObjectProperty("UserMemRoleUpdUser_Z", gxTpr_Usermemroleupduser_Z, false);
				AddObjectProperty("Usermemrolecredate_N", gxTpr_Usermemrolecredate_N, false);
				AddObjectProperty("Usermemrolecreuser_N", gxTpr_Usermemrolecreuser_N, false);
				AddObjectProperty("Usermemroleupddate_N", gxTpr_Usermemroleupddate_N, false);
				AddObjectProperty("Usermemroleupduser_N", gxTpr_Usermemroleupduser_N, false);
			}
		}

		[XmlElement(ElementName="UserId")]
		public long gxTpr_Userid { get; set; }

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="UserMemRoleRoleId")]
		public int gxTpr_Usermemroleroleid { get; set; }

		[XmlElement(ElementName="UserMemRoleCreDate")]
		public DateTime gxTpr_Usermemrolecredate { get; set; }

		[XmlElement(ElementName="UserMemRoleCreUser")]
		public string gxTpr_Usermemrolecreuser { get; set; } = "";

		[XmlElement(ElementName="UserMemRoleUpdDate")]
		public DateTime gxTpr_Usermemroleupddate { get; set; }

		[XmlElement(ElementName="UserMemRoleUpdUser")]
		public string gxTpr_Usermemroleupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="UserId_Z")]
		public long gxTpr_Userid_Z { get; set; }

		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="UserMemRoleRoleId_Z")]
		public int gxTpr_Usermemroleroleid_Z { get; set; }

		[XmlElement(ElementName="UserMemRoleCreDate_Z")]
		public DateTime gxTpr_Usermemrolecredate_Z { get; set; }

		[XmlElement(ElementName="UserMemRoleCreUser_Z")]
		public string gxTpr_Usermemrolecreuser_Z { get; set; } = "";

		[XmlElement(ElementName="UserMemRoleUpdDate_Z")]
		public DateTime gxTpr_Usermemroleupddate_Z { get; set; }

		[XmlElement(ElementName="UserMemRoleUpdUser_Z")]
		public string gxTpr_Usermemroleupduser_Z { get; set; } = "";

		/// <summary>
		/// Audit-field null indicators, present in JSON only with includeState.
		/// </summary>
		[XmlElement(ElementName="Usermemrolecredate_N")]
		public short gxTpr_Usermemrolecredate_N { get; set; }

		[XmlElement(ElementName="Usermemrolecreuser_N")]
		public short gxTpr_Usermemrolecreuser_N { get; set; }

		[XmlElement(ElementName="Usermemroleupddate_N")]
		public short gxTpr_Usermemroleupddate_N { get; set; }

		[XmlElement(ElementName="Usermemroleupduser_N")]
		public short gxTpr_Usermemroleupduser_N { get; set; }

		public void initialize( )
		{
			// Looks up usermemrole_bc, initializes it, binds this SDT, stores it as the
			// transaction used by Load, and starts it in mode INS. Load therefore works only after
			// this has run.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "usermemrole", "GAM.API.usermemrole_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
