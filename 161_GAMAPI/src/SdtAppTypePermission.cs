/*
 * Holds one AppTypePermission record: a permission of an application type that joins a resource
 * and an action, with a flag for a parent permission. It binds to the apptypepermission_bc
 * business component, which initialize creates by name, links to this object and sets to insert
 * mode. Load reads by repository, application type and permission id. The resource and action
 * appear as both an id and a name, each with an _Z companion, and ToJSON writes the companions
 * only when state is requested.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AppTypePermission structure, bound to its business component apptypepermission_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="AppTypePermission")]
	[XmlType(TypeName="AppTypePermission", Namespace="GAM")]
	[Serializable]
	public class SdtAppTypePermission : GxSilentTrnSdt
	{
		/// <summary>
		/// XmlSerializer requires this public parameterless constructor. It leaves the component
		/// unbound, since initialize is not run.
		/// </summary>
		public SdtAppTypePermission( )
		{
		}

		/// <summary>
		/// The context and the calling assembly must both be set before initialize, because
		/// initialize passes the context to the new component and the assembly to FindInstance.
		/// </summary>
		public SdtAppTypePermission( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The arguments go in GetBCKey order. For example, Load(1, 4, 20) sends {1, 4L, 20L},
		/// which is read as RepId 1, AppTypeId 4 and AppTypePrmId 20. The resource and action ids
		/// are not part of the key.
		/// </summary>
		public void Load( int AVRepId, long AVAppTypeId, long AVAppTypePrmId )
		{
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (long)AVAppTypeId, (long)AVAppTypePrmId});
		}

		/// <summary>
		/// The key is RepId (int), AppTypeId (long) and AppTypePrmId (long). AppTypeResId and
		/// AppTypeActId are ordinary fields, so one resource and action pair could appear under
		/// several permission ids as far as this key goes.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"AppTypeId", typeof(long)}, new Object[] {"AppTypePrmId", typeof(long)}};
		}

		/// <summary>
		/// The JSON starts with the update audit fields, then the name, GUID, the resource and
		/// action ids and names, and the parent flag, and ends with the three key fields.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AppTypePrmUpdUser", gxTpr_Apptypeprmupduser, false);
			AddObjectProperty("AppTypePrmUpdDate", gxTpr_Apptypeprmupddate, false);
			AddObjectProperty("AppTypePrmName", gxTpr_Apptypeprmname, false);
			AddObjectProperty("AppTypePrmGUID", gxTpr_Apptypeprmguid, false);
			AddObjectProperty("AppTypeResId", gxTpr_Apptyperesid, false);
			AddObjectProperty("AppTypeResName", gxTpr_Apptyperesname, false);
			AddObjectProperty("AppTypeActId", gxTpr_Apptypeactid, false);
			AddObjectProperty("AppTypeActName", gxTpr_Apptypeactname, false);
			// AppTypePrmIsParent is a bool, so a missing value is written as false.
			AddObjectProperty("AppTypePrmIsParent", gxTpr_Apptypeprmisparent, false);
			AddObjectProperty("AppTypePrmCreDate", gxTpr_Apptypeprmcredate, false);
			AddObjectProperty("AppTypePrmCreUser", gxTpr_Apptypeprmcreuser, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			AddObjectProperty("AppTypePrmId", gxTpr_Apptypeprmid, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("AppTypeId_Z", gxTpr_Apptypeid_Z, false);
				AddObjectProperty("AppTypePrmGUID_Z", gxTpr_Apptypeprmguid_Z, false);
				AddObjectProperty("AppTypeResId_Z", gxTpr_Apptyperesid_Z, false);
				AddObjectProperty("AppTypeResName_Z", gxTpr_Apptyperesname_Z, false);
				AddObjectProperty("AppTypeActId_Z", gxTpr_Apptypeactid_Z, false);
				AddObjectProperty("AppTypeActName_Z", gxTpr_Apptypeactname_Z, false);
				AddObjectProperty("AppTypePrmId_Z", gxTpr_Apptypeprmid_Z, false);
				AddObjectProperty("AppTypePrmName_Z", gxTpr_Apptypeprmname_Z, false);
				AddObjectProperty("AppTypePrmIsParent_Z", gxTpr_Apptypeprmisparent_Z, false);
				AddObjectProperty("AppTypePrmCreDate_Z", gxTpr_Apptypeprmcredate_Z, false);
				AddObjectProperty("AppTypePrmCreUser_Z", gxTpr_Apptypeprmcreuser_Z, false);
				AddObjectProperty("AppTypePrmUpdDate_Z", gxTpr_Apptypeprmupddate_Z, false);
				AddObjectProperty("AppTypePrmUpdUser_Z", gxTpr_Apptypeprmupduser_Z, false);
				AddObjectProperty("Apptypeprmcredate_N", gxTpr_Apptypeprmcredate_N, false);
				AddObjectProperty("Apptypeprmcreuser_N", gxTpr_Apptypeprmcreuser_N, false);
				AddObjectProperty("Apptypeprmupddate_N", gxTpr_Apptypeprmupddate_N, false);
				AddObjectProperty("Apptypeprmupduser_N", gxTpr_Apptypeprmupduser_N, false);
			}
		}

		/// <summary>
		/// This is a plain string, empty by default and independent of the INS mode that initialize
		/// gives the component.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmUpdUser")]
		public string gxTpr_Apptypeprmupduser { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmUpdDate")]
		public DateTime gxTpr_Apptypeprmupddate { get; set; }

		[XmlElement(ElementName="AppTypePrmName")]
		public string gxTpr_Apptypeprmname { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmGUID")]
		public string gxTpr_Apptypeprmguid { get; set; } = "";

		/// <summary>
		/// AppTypeResId and AppTypeActId are longs like the other ids. Each is paired with a name
		/// field that holds the name of the same resource or action.
		/// </summary>
		[XmlElement(ElementName="AppTypeResId")]
		public long gxTpr_Apptyperesid { get; set; }

		[XmlElement(ElementName="AppTypeResName")]
		public string gxTpr_Apptyperesname { get; set; } = "";

		[XmlElement(ElementName="AppTypeActId")]
		public long gxTpr_Apptypeactid { get; set; }

		[XmlElement(ElementName="AppTypeActName")]
		public string gxTpr_Apptypeactname { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmIsParent")]
		public bool gxTpr_Apptypeprmisparent { get; set; }

		[XmlElement(ElementName="AppTypePrmCreDate")]
		public DateTime gxTpr_Apptypeprmcredate { get; set; }

		[XmlElement(ElementName="AppTypePrmCreUser")]
		public string gxTpr_Apptypeprmcreuser { get; set; } = "";

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		[XmlElement(ElementName="AppTypePrmId")]
		public long gxTpr_Apptypeprmid { get; set; }

		/// <summary>
		/// There is an _Z companion for every column, including the key parts, the resource and
		/// action ids and names, and the parent flag.
		/// </summary>
		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="AppTypeId_Z")]
		public long gxTpr_Apptypeid_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmGUID_Z")]
		public string gxTpr_Apptypeprmguid_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeResId_Z")]
		public long gxTpr_Apptyperesid_Z { get; set; }

		[XmlElement(ElementName="AppTypeResName_Z")]
		public string gxTpr_Apptyperesname_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeActId_Z")]
		public long gxTpr_Apptypeactid_Z { get; set; }

		[XmlElement(ElementName="AppTypeActName_Z")]
		public string gxTpr_Apptypeactname_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmId_Z")]
		public long gxTpr_Apptypeprmid_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmName_Z")]
		public string gxTpr_Apptypeprmname_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmIsParent_Z")]
		public bool gxTpr_Apptypeprmisparent_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmCreDate_Z")]
		public DateTime gxTpr_Apptypeprmcredate_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmCreUser_Z")]
		public string gxTpr_Apptypeprmcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmUpdDate_Z")]
		public DateTime gxTpr_Apptypeprmupddate_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmUpdUser_Z")]
		public string gxTpr_Apptypeprmupduser_Z { get; set; } = "";

		/// <summary>
		/// Null flags exist only for the four audit columns. The name, GUID, resource, action and
		/// parent flag have none.
		/// </summary>
		[XmlElement(ElementName="Apptypeprmcredate_N")]
		public short gxTpr_Apptypeprmcredate_N { get; set; }

		[XmlElement(ElementName="Apptypeprmcreuser_N")]
		public short gxTpr_Apptypeprmcreuser_N { get; set; }

		[XmlElement(ElementName="Apptypeprmupddate_N")]
		public short gxTpr_Apptypeprmupddate_N { get; set; }

		[XmlElement(ElementName="Apptypeprmupduser_N")]
		public short gxTpr_Apptypeprmupduser_N { get; set; }

		/// <summary>
		/// FindInstance builds apptypepermission_bc with the context and the stored assembly. After
		/// initialize, SetSDT binds the component to this object, setTransaction keeps it for Load,
		/// and SetMode comes last so that the mode applies to a fully bound component.
		/// </summary>
		public void initialize( )
		{
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "apptypepermission", "GAM.API.apptypepermission_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
