/*
 * Holds one AppTypePrmMemPrm record, a link between two permissions of an application type, one
 * identified as the parent and one as the child. It binds to the apptypeprmmemprm_bc business
 * component, which initialize creates, links back to this object and puts in insert mode. The
 * record consists of its four-part key plus creation and update audit fields. Each field has an _Z
 * companion, and the audit fields also have _N flags; ToJSON adds these only when state is
 * requested.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AppTypePrmMemPrm structure, bound to its business component apptypeprmmemprm_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="AppTypePrmMemPrm")]
	[XmlType(TypeName="AppTypePrmMemPrm", Namespace="GAM")]
	[Serializable]
	public class SdtAppTypePrmMemPrm : GxSilentTrnSdt
	{
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor. No component is created here,
		/// because initialize is not called.
		/// </summary>
		public SdtAppTypePrmMemPrm( )
		{
		}

		/// <summary>
		/// The calling assembly is recorded before initialize, which hands it to FindInstance.
		/// </summary>
		public SdtAppTypePrmMemPrm( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// All four key parts are passed in GetBCKey order. For example, Load(1, 3, 10, 12) sends
		/// {1, 3L, 10L, 12L}, which is read as RepId 1, AppTypeId 3, parent 10 and child 12;
		/// swapping the last two arguments loads the link in the other direction, if one exists.
		/// </summary>
		public void Load( int AVRepId, long AVAppTypeId, long AVAppTypePrmMemPrmParId, long AVAppTypePrmMemPrmChiId )
		{
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (long)AVAppTypeId, (long)AVAppTypePrmMemPrmParId, (long)AVAppTypePrmMemPrmChiId});
		}

		/// <summary>
		/// The key is RepId (int), AppTypeId (long), the parent id (long) and the child id (long).
		/// Because parent and child are separate key parts, a link from A to B and a link from B to
		/// A are distinct keys.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"AppTypeId", typeof(long)}, new Object[] {"AppTypePrmMemPrmParId", typeof(long)}, new Object[] {"AppTypePrmMemPrmChiId", typeof(long)}};
		}

		/// <summary>
		/// This structure has no name or description, so the JSON holds only the audit fields
		/// followed by the four key parts.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AppTypePrmMemPrmUpdUser", gxTpr_Apptypeprmmemprmupduser, false);
			AddObjectProperty("AppTypePrmMemPrmUpdDate", gxTpr_Apptypeprmmemprmupddate, false);
			AddObjectProperty("AppTypePrmMemPrmCreDate", gxTpr_Apptypeprmmemprmcredate, false);
			AddObjectProperty("AppTypePrmMemPrmCreUser", gxTpr_Apptypeprmmemprmcreuser, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			AddObjectProperty("AppTypePrmMemPrmParId", gxTpr_Apptypeprmmemprmparid, false);
			AddObjectProperty("AppTypePrmMemPrmChiId", gxTpr_Apptypeprmmemprmchiid, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("AppTypeId_Z", gxTpr_Apptypeid_Z, false);
				AddObjectProperty("AppTypePrmMemPrmParId_Z", gxTpr_Apptypeprmmemprmparid_Z, false);
				AddObjectProperty("AppTypePrmMemPrmChiId_Z", gxTpr_Apptypeprmmemprmchiid_Z, false);
				AddObjectProperty("AppTypePrmMemPrmCreDate_Z", gxTpr_Apptypeprmmemprmcredate_Z, false);
				AddObjectProperty("AppTypePrmMemPrmCreUser_Z", gxTpr_Apptypeprmmemprmcreuser_Z, false);
				AddObjectProperty("AppTypePrmMemPrmUpdDate_Z", gxTpr_Apptypeprmmemprmupddate_Z, false);
				AddObjectProperty("AppTypePrmMemPrmUpdUser_Z", gxTpr_Apptypeprmmemprmupduser_Z, false);
				AddObjectProperty("Apptypeprmmemprmcredate_N", gxTpr_Apptypeprmmemprmcredate_N, false);
				AddObjectProperty("Apptypeprmmemprmcreuser_N", gxTpr_Apptypeprmmemprmcreuser_N, false);
				AddObjectProperty("Apptypeprmmemprmupddate_N", gxTpr_Apptypeprmmemprmupddate_N, false);
				AddObjectProperty("Apptypeprmmemprmupduser_N", gxTpr_Apptypeprmmemprmupduser_N, false);
			}
		}

		/// <summary>
		/// This is a plain string, empty by default. Setting it does not change the component's own
		/// mode.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmMemPrmUpdUser")]
		public string gxTpr_Apptypeprmmemprmupduser { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmMemPrmUpdDate")]
		public DateTime gxTpr_Apptypeprmmemprmupddate { get; set; }

		[XmlElement(ElementName="AppTypePrmMemPrmCreDate")]
		public DateTime gxTpr_Apptypeprmmemprmcredate { get; set; }

		[XmlElement(ElementName="AppTypePrmMemPrmCreUser")]
		public string gxTpr_Apptypeprmmemprmcreuser { get; set; } = "";

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		/// <summary>
		/// The parent and child ids are both longs in the same id space, and neither one is
		/// nullable here.
		/// </summary>
		[XmlElement(ElementName="AppTypePrmMemPrmParId")]
		public long gxTpr_Apptypeprmmemprmparid { get; set; }

		[XmlElement(ElementName="AppTypePrmMemPrmChiId")]
		public long gxTpr_Apptypeprmmemprmchiid { get; set; }

		/// <summary>
		/// Every field, each key part included, has an _Z companion of the same type.
		/// </summary>
		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="AppTypeId_Z")]
		public long gxTpr_Apptypeid_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmMemPrmParId_Z")]
		public long gxTpr_Apptypeprmmemprmparid_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmMemPrmChiId_Z")]
		public long gxTpr_Apptypeprmmemprmchiid_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmMemPrmCreDate_Z")]
		public DateTime gxTpr_Apptypeprmmemprmcredate_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmMemPrmCreUser_Z")]
		public string gxTpr_Apptypeprmmemprmcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypePrmMemPrmUpdDate_Z")]
		public DateTime gxTpr_Apptypeprmmemprmupddate_Z { get; set; }

		[XmlElement(ElementName="AppTypePrmMemPrmUpdUser_Z")]
		public string gxTpr_Apptypeprmmemprmupduser_Z { get; set; } = "";

		/// <summary>
		/// There are null flags only for the four audit fields; all the key parts are always
		/// present.
		/// </summary>
		[XmlElement(ElementName="Apptypeprmmemprmcredate_N")]
		public short gxTpr_Apptypeprmmemprmcredate_N { get; set; }

		[XmlElement(ElementName="Apptypeprmmemprmcreuser_N")]
		public short gxTpr_Apptypeprmmemprmcreuser_N { get; set; }

		[XmlElement(ElementName="Apptypeprmmemprmupddate_N")]
		public short gxTpr_Apptypeprmmemprmupddate_N { get; set; }

		[XmlElement(ElementName="Apptypeprmmemprmupduser_N")]
		public short gxTpr_Apptypeprmmemprmupduser_N { get; set; }

		/// <summary>
		/// FindInstance creates apptypeprmmemprm_bc with the context and the recorded assembly. The
		/// component initializes itself, SetSDT binds it to this object, setTransaction stores it
		/// for Load, and insert mode is set last.
		/// </summary>
		public void initialize( )
		{
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "apptypeprmmemprm", "GAM.API.apptypeprmmemprm_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
