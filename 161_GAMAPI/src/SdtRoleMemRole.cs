/*
 * Holds one RoleMemRole record, made of a three-int key plus create and update fields, and binds
 * it to a business component that initialize finds by name and leaves in "INS" mode. Load fetches
 * a row by RepId, RoleMemRoleParRoleId and RoleMemRoleChlRoleId, in the order GetBCKey declares.
 * Its state output is only Mode: it keeps no _Z old values or _N flags.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RoleMemRole structure, bound to its business component rolememrole_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="RoleMemRole")]
	[XmlType(TypeName="RoleMemRole", Namespace="GAM")]
	[Serializable]
	public class SdtRoleMemRole : GxSilentTrnSdt
	{
		public SdtRoleMemRole( )
		{
		}

		public SdtRoleMemRole( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Load(1, 5, 9) passes {1, 5, 9} as RepId, RoleMemRoleParRoleId and RoleMemRoleChlRoleId;
		/// swapping the last two arguments passes a different key.
		/// </summary>
		public void Load( int AVRepId, int AVRoleMemRoleParRoleId, int AVRoleMemRoleChlRoleId )
		{
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (int)AVRoleMemRoleParRoleId, (int)AVRoleMemRoleChlRoleId});
		}

		/// <summary>
		/// All three parts are ints, unlike the long ids of SdtRoleAppTypePrm; Load has to build
		/// its array in exactly this order.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"RoleMemRoleParRoleId", typeof(int)}, new Object[] {"RoleMemRoleChlRoleId", typeof(int)}};
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("RoleMemRoleParRoleId", gxTpr_Rolememroleparroleid, false);
			AddObjectProperty("RoleMemRoleChlRoleId", gxTpr_Rolememrolechlroleid, false);
			AddObjectProperty("RoleMemRoleCreDate", gxTpr_Rolememrolecredate, false);
			AddObjectProperty("RoleMemRoleCreUser", gxTpr_Rolememrolecreuser, false);
			AddObjectProperty("RoleMemRoleUpdDate", gxTpr_Rolememroleupddate, false);
			AddObjectProperty("RoleMemRoleUpdUser", gxTpr_Rolememroleupduser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				// Mode is the only state field this type serializes.
				AddObjectProperty("Mode", gxTpr_Mode, false);
			}
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="RoleMemRoleParRoleId")]
		public int gxTpr_Rolememroleparroleid { get; set; }

		[XmlElement(ElementName="RoleMemRoleChlRoleId")]
		public int gxTpr_Rolememrolechlroleid { get; set; }

		[XmlElement(ElementName="RoleMemRoleCreDate")]
		public DateTime gxTpr_Rolememrolecredate { get; set; }

		[XmlElement(ElementName="RoleMemRoleCreUser")]
		public string gxTpr_Rolememrolecreuser { get; set; } = "";

		[XmlElement(ElementName="RoleMemRoleUpdDate")]
		public DateTime gxTpr_Rolememroleupddate { get; set; }

		[XmlElement(ElementName="RoleMemRoleUpdUser")]
		public string gxTpr_Rolememroleupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		/// <summary>
		/// Follows the same sequence as the other bound types: create and initialize the component,
		/// bind this object, store it for getTransaction, and then set "INS".
		/// </summary>
		public void initialize( )
		{
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "rolememrole", "GAM.API.rolememrole_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
