/*
 * Ties a role record to a component looked up at run time by class name. The context constructor
 * stores the context and calling assembly, then initialize loads the component, binds this object
 * to it and sets insert mode. Load then has the component fetch by the two-part key GetBCKey
 * describes, and ToJSON adds Mode when includeState is set.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The Role structure, bound to its business component role_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="Role")]
	[XmlType(TypeName="Role", Namespace="GAM")]
	[Serializable]
	public class SdtRole : GxSilentTrnSdt
	{
		public SdtRole( )
		{
		}

		public SdtRole( IGxContext context )
		{
			this.context = context;
			// The calling assembly must be stored before initialize, which passes it to
			// ClassLoader.FindInstance.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public void Load( int AVRepId, long AVRoleId )
		{
			// Key values go in the order and types GetBCKey lists: RepId boxed as int, then RoleId
			// as long, so Load(2, 15) sends {2, 15L}.
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (long)AVRoleId});
		}

		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"RoleId", typeof(long)}};
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("RoleId", gxTpr_Roleid, false);
			AddObjectProperty("RoleGUID", gxTpr_Roleguid, false);
			AddObjectProperty("RoleExtId", gxTpr_Roleextid, false);
			AddObjectProperty("RoleDsc", gxTpr_Roledsc, false);
			AddObjectProperty("RoleSecPolId", gxTpr_Rolesecpolid, false);
			AddObjectProperty("RoleCreDate", gxTpr_Rolecredate, false);
			AddObjectProperty("RoleCreUser", gxTpr_Rolecreuser, false);
			AddObjectProperty("RoleUpdDate", gxTpr_Roleupddate, false);
			AddObjectProperty("RoleUpdUser", gxTpr_Roleupduser, false);
			AddObjectProperty("RoleDscLocalized", gxTpr_Roledsclocalized, false);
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

		[XmlElement(ElementName="RoleGUID")]
		public string gxTpr_Roleguid { get; set; } = "";

		[XmlElement(ElementName="RoleExtId")]
		public string gxTpr_Roleextid { get; set; } = "";

		[XmlElement(ElementName="RoleDsc")]
		public string gxTpr_Roledsc { get; set; } = "";

		[XmlElement(ElementName="RoleSecPolId")]
		public int gxTpr_Rolesecpolid { get; set; }

		[XmlElement(ElementName="RoleCreDate")]
		public DateTime gxTpr_Rolecredate { get; set; }

		[XmlElement(ElementName="RoleCreUser")]
		public string gxTpr_Rolecreuser { get; set; } = "";

		[XmlElement(ElementName="RoleUpdDate")]
		public DateTime gxTpr_Roleupddate { get; set; }

		[XmlElement(ElementName="RoleUpdUser")]
		public string gxTpr_Roleupduser { get; set; } = "";

		[XmlElement(ElementName="RoleDscLocalized")]
		public string gxTpr_Roledsclocalized { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		public void gxTv_SdtRole_Rolesecpolid_SetNull( )
		{
			// Null is stored as 0, so afterwards the field reads the same as a policy id of 0.
			gxTpr_Rolesecpolid = 0;
		}

		public void initialize( )
		{
			// The cast throws InvalidCastException if the found instance does not implement
			// IGxSilentTrn; if FindInstance returns null, the next line throws
			// NullReferenceException.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "role", "GAM.API.role_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			// The component is initialized before this object is bound to it and stored with
			// setTransaction before the mode is set, so later getTransaction calls in Load reach
			// this same instance.
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
