/*
 * Holds one AppType record and binds it to the apptype_bc business component, which ClassLoader
 * finds by name and which does the loading and saving. The context constructor records the calling
 * assembly, then runs initialize, which builds the component, points it at this object and puts it
 * in insert mode. Load then asks that component to read the row keyed by RepId and AppTypeId. Each
 * column has a current value, an _Z companion and, for optional columns, an _N flag; ToJSON writes
 * the current values and the rest only on request.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AppType structure, bound to its business component apptype_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="AppType")]
	[XmlType(TypeName="AppType", Namespace="GAM")]
	[Serializable]
	public class SdtAppType : GxSilentTrnSdt
	{
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor. Because it skips initialize,
		/// an instance built this way has no component bound to it.
		/// </summary>
		public SdtAppType( )
		{
		}

		/// <summary>
		/// The order matters here: the calling assembly must be recorded before initialize runs,
		/// because initialize passes it to ClassLoader.FindInstance to locate apptype_bc.
		/// </summary>
		public SdtAppType( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The key values go to the component in the order GetBCKey declares them. For example,
		/// Load(1, 7) passes {1, 7L}, which is read as RepId 1 and AppTypeId 7.
		/// </summary>
		public void Load( int AVRepId, long AVAppTypeId )
		{
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (long)AVAppTypeId});
		}

		/// <summary>
		/// The key is described as name and type pairs, RepId as int followed by AppTypeId as long.
		/// If a key part is added or reordered, Load must change with it.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"AppTypeId", typeof(long)}};
		}

		/// <summary>
		/// Without includeState only the ten current values are written, so that JSON carries no
		/// Mode, no _Z values and no _N flags.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AppTypeUpdUser", gxTpr_Apptypeupduser, false);
			AddObjectProperty("AppTypeUpdDate", gxTpr_Apptypeupddate, false);
			AddObjectProperty("AppTypeDscLocalized", gxTpr_Apptypedsclocalized, false);
			AddObjectProperty("AppTypeName", gxTpr_Apptypename, false);
			AddObjectProperty("AppTypeDsc", gxTpr_Apptypedsc, false);
			AddObjectProperty("AppTypeGUID", gxTpr_Apptypeguid, false);
			AddObjectProperty("AppTypeCreDate", gxTpr_Apptypecredate, false);
			AddObjectProperty("AppTypeCreUser", gxTpr_Apptypecreuser, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("AppTypeId", gxTpr_Apptypeid, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("AppTypeId_Z", gxTpr_Apptypeid_Z, false);
				AddObjectProperty("AppTypeGUID_Z", gxTpr_Apptypeguid_Z, false);
				AddObjectProperty("AppTypeName_Z", gxTpr_Apptypename_Z, false);
				AddObjectProperty("AppTypeDsc_Z", gxTpr_Apptypedsc_Z, false);
				AddObjectProperty("AppTypeCreDate_Z", gxTpr_Apptypecredate_Z, false);
				AddObjectProperty("AppTypeCreUser_Z", gxTpr_Apptypecreuser_Z, false);
				AddObjectProperty("AppTypeUpdDate_Z", gxTpr_Apptypeupddate_Z, false);
				AddObjectProperty("AppTypeUpdUser_Z", gxTpr_Apptypeupduser_Z, false);
				AddObjectProperty("AppTypeDscLocalized_Z", gxTpr_Apptypedsclocalized_Z, false);
				AddObjectProperty("Apptypedsc_N", gxTpr_Apptypedsc_N, false);
				AddObjectProperty("Apptypecredate_N", gxTpr_Apptypecredate_N, false);
				AddObjectProperty("Apptypecreuser_N", gxTpr_Apptypecreuser_N, false);
				AddObjectProperty("Apptypeupddate_N", gxTpr_Apptypeupddate_N, false);
				AddObjectProperty("Apptypeupduser_N", gxTpr_Apptypeupduser_N, false);
			}
		}

		/// <summary>
		/// This Mode is an ordinary string property, empty by default. Assigning it does not call
		/// the component, whose own mode initialize sets to INS.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="AppTypeUpdUser")]
		public string gxTpr_Apptypeupduser { get; set; } = "";

		[XmlElement(ElementName="AppTypeUpdDate")]
		public DateTime gxTpr_Apptypeupddate { get; set; }

		[XmlElement(ElementName="AppTypeDscLocalized")]
		public string gxTpr_Apptypedsclocalized { get; set; } = "";

		[XmlElement(ElementName="AppTypeName")]
		public string gxTpr_Apptypename { get; set; } = "";

		[XmlElement(ElementName="AppTypeDsc")]
		public string gxTpr_Apptypedsc { get; set; } = "";

		[XmlElement(ElementName="AppTypeGUID")]
		public string gxTpr_Apptypeguid { get; set; } = "";

		[XmlElement(ElementName="AppTypeCreDate")]
		public DateTime gxTpr_Apptypecredate { get; set; }

		[XmlElement(ElementName="AppTypeCreUser")]
		public string gxTpr_Apptypecreuser { get; set; } = "";

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="AppTypeId")]
		public long gxTpr_Apptypeid { get; set; }

		/// <summary>
		/// Every column has an _Z property of the same type, the key columns RepId and AppTypeId
		/// included.
		/// </summary>
		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="AppTypeId_Z")]
		public long gxTpr_Apptypeid_Z { get; set; }

		[XmlElement(ElementName="AppTypeGUID_Z")]
		public string gxTpr_Apptypeguid_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeName_Z")]
		public string gxTpr_Apptypename_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeDsc_Z")]
		public string gxTpr_Apptypedsc_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeCreDate_Z")]
		public DateTime gxTpr_Apptypecredate_Z { get; set; }

		[XmlElement(ElementName="AppTypeCreUser_Z")]
		public string gxTpr_Apptypecreuser_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeUpdDate_Z")]
		public DateTime gxTpr_Apptypeupddate_Z { get; set; }

		[XmlElement(ElementName="AppTypeUpdUser_Z")]
		public string gxTpr_Apptypeupduser_Z { get; set; } = "";

		[XmlElement(ElementName="AppTypeDscLocalized_Z")]
		public string gxTpr_Apptypedsclocalized_Z { get; set; } = "";

		/// <summary>
		/// The _N flags are shorts and exist only for the description and the four audit columns;
		/// the key, name, GUID and localized description have none.
		/// </summary>
		[XmlElement(ElementName="Apptypedsc_N")]
		public short gxTpr_Apptypedsc_N { get; set; }

		[XmlElement(ElementName="Apptypecredate_N")]
		public short gxTpr_Apptypecredate_N { get; set; }

		[XmlElement(ElementName="Apptypecreuser_N")]
		public short gxTpr_Apptypecreuser_N { get; set; }

		[XmlElement(ElementName="Apptypeupddate_N")]
		public short gxTpr_Apptypeupddate_N { get; set; }

		[XmlElement(ElementName="Apptypeupduser_N")]
		public short gxTpr_Apptypeupduser_N { get; set; }

		/// <summary>
		/// Wires the component: FindInstance creates apptype_bc with the context, the component
		/// initializes itself, and SetSDT binds it to this object. setTransaction stores it as the
		/// component that Load reaches through getTransaction. SetMode comes last, after the
		/// binding is in place.
		/// </summary>
		public void initialize( )
		{
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "apptype", "GAM.API.apptype_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
