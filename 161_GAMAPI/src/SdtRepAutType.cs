/*
 * Holds one RepAutType record keyed by RepId and RepAutTypeName, with further string, bool and
 * DateTime fields and a Property collection. Constructing it with a context binds it to its
 * business component through initialize and leaves that component in insert mode. Load then hands
 * a key array to the component's LoadKey, and GetBCKey reports the key field names and types in
 * the same order. ToJSON always writes the current values and adds the extra state fields only on
 * request.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RepAutType structure, bound to its business component repauttype_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="RepAutType")]
	[XmlType(TypeName="RepAutType", Namespace="GAM")]
	[Serializable]
	public class SdtRepAutType : GxSilentTrnSdt
	{
		/// <summary>
		/// No initialize runs here, so setTransaction is never called for an object built this way.
		/// </summary>
		public SdtRepAutType( )
		{
		}

		public SdtRepAutType( IGxContext context )
		{
			// Both the context and the calling assembly are read by initialize, so they are
			// assigned before it runs.
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public void Load( int AVRepId, string AVRepAutTypeName )
		{
			// The array order must match GetBCKey, with RepId first and then RepAutTypeName. For
			// example, Load(3, "abc") passes {3, "abc"}. The casts leave the values unchanged,
			// because the parameters already have those types.
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (string)AVRepAutTypeName});
		}

		public override Object[][] GetBCKey( )
		{
			// Each inner array pairs a key field name with its CLR type, in the same order that
			// Load builds its key array.
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"RepAutTypeName", typeof(string)}};
		}

		public override void ToJSON( bool includeState )
		{
			// The JSON names are the literal strings here, not the property names, so renaming a
			// property keeps its old JSON name. Property is read through its getter, so it is
			// created empty if it was unset.
			AddObjectProperty("RepAutTypeUpdUser", gxTpr_Repauttypeupduser, false);
			AddObjectProperty("RepAutTypeUpdDate", gxTpr_Repauttypeupddate, false);
			AddObjectProperty("RepAutTypeDscLocalized", gxTpr_Repauttypedsclocalized, false);
			AddObjectProperty("RepAutTypeId", gxTpr_Repauttypeid, false);
			AddObjectProperty("RepAutTypeFun", gxTpr_Repauttypefun, false);
			AddObjectProperty("RepAutTypeDsc", gxTpr_Repauttypedsc, false);
			AddObjectProperty("RepAutTypeIsEna", gxTpr_Repauttypeisena, false);
			AddObjectProperty("RepAutTypeCreDate", gxTpr_Repauttypecredate, false);
			AddObjectProperty("RepAutTypeCreUser", gxTpr_Repauttypecreuser, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("RepAutTypeName", gxTpr_Repauttypename, false);
			AddObjectProperty("Property", gxTpr_Property, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("RepAutTypeName_Z", gxTpr_Repauttypename_Z, false);
				AddObjectProperty("RepAutTypeId_Z", gxTpr_Repauttypeid_Z, false);
				AddObjectProperty("RepAutTypeFun_Z", gxTpr_Repauttypefun_Z, false);
				AddObjectProperty("RepAutTypeIsEna_Z", gxTpr_Repauttypeisena_Z, false);
				AddObjectProperty("RepAutTypeDsc_Z", gxTpr_Repauttypedsc_Z, false);
				AddObjectProperty("RepAutTypeCreDate_Z", gxTpr_Repauttypecredate_Z, false);
				AddObjectProperty("RepAutTypeCreUser_Z", gxTpr_Repauttypecreuser_Z, false);
				AddObjectProperty("RepAutTypeUpdDate_Z", gxTpr_Repauttypeupddate_Z, false);
				AddObjectProperty("RepAutTypeUpdUser_Z", gxTpr_Repauttypeupduser_Z, false);
				AddObjectProperty("RepAutTypeDscLocalized_Z", gxTpr_Repauttypedsclocalized_Z, false);
				AddObjectProperty("Repauttypedsc_N", gxTpr_Repauttypedsc_N, false);
				AddObjectProperty("Repauttypecredate_N", gxTpr_Repauttypecredate_N, false);
				AddObjectProperty("Repauttypecreuser_N", gxTpr_Repauttypecreuser_N, false);
				AddObjectProperty("Repauttypeupddate_N", gxTpr_Repauttypeupddate_N, false);
				AddObjectProperty("Repauttypeupduser_N", gxTpr_Repauttypeupduser_N, false);
			}
		}

		/// <summary>
		/// Mode reaches JSON only under includeState, but XmlSerializer writes it like any other
		/// public property.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeUpdUser")]
		public string gxTpr_Repauttypeupduser { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeUpdDate")]
		public DateTime gxTpr_Repauttypeupddate { get; set; }

		[XmlElement(ElementName="RepAutTypeDscLocalized")]
		public string gxTpr_Repauttypedsclocalized { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeId")]
		public string gxTpr_Repauttypeid { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeFun")]
		public string gxTpr_Repauttypefun { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeDsc")]
		public string gxTpr_Repauttypedsc { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeIsEna")]
		public bool gxTpr_Repauttypeisena { get; set; }

		[XmlElement(ElementName="RepAutTypeCreDate")]
		public DateTime gxTpr_Repauttypecredate { get; set; }

		[XmlElement(ElementName="RepAutTypeCreUser")]
		public string gxTpr_Repauttypecreuser { get; set; } = "";

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="RepAutTypeName")]
		public string gxTpr_Repauttypename { get; set; } = "";

		/// <summary>
		/// The _Z properties mirror the key and data fields one for one with the same types. The
		/// Property collection has no such copy.
		/// </summary>
		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="RepAutTypeName_Z")]
		public string gxTpr_Repauttypename_Z { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeId_Z")]
		public string gxTpr_Repauttypeid_Z { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeFun_Z")]
		public string gxTpr_Repauttypefun_Z { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeIsEna_Z")]
		public bool gxTpr_Repauttypeisena_Z { get; set; }

		[XmlElement(ElementName="RepAutTypeDsc_Z")]
		public string gxTpr_Repauttypedsc_Z { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeCreDate_Z")]
		public DateTime gxTpr_Repauttypecredate_Z { get; set; }

		[XmlElement(ElementName="RepAutTypeCreUser_Z")]
		public string gxTpr_Repauttypecreuser_Z { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeUpdDate_Z")]
		public DateTime gxTpr_Repauttypeupddate_Z { get; set; }

		[XmlElement(ElementName="RepAutTypeUpdUser_Z")]
		public string gxTpr_Repauttypeupduser_Z { get; set; } = "";

		[XmlElement(ElementName="RepAutTypeDscLocalized_Z")]
		public string gxTpr_Repauttypedsclocalized_Z { get; set; } = "";

		/// <summary>
		/// Only RepAutTypeDsc, the two dates and the two users have a short _N property.
		/// RepAutTypeIsEna, RepAutTypeId and RepAutTypeFun have none.
		/// </summary>
		[XmlElement(ElementName="Repauttypedsc_N")]
		public short gxTpr_Repauttypedsc_N { get; set; }

		[XmlElement(ElementName="Repauttypecredate_N")]
		public short gxTpr_Repauttypecredate_N { get; set; }

		[XmlElement(ElementName="Repauttypecreuser_N")]
		public short gxTpr_Repauttypecreuser_N { get; set; }

		[XmlElement(ElementName="Repauttypeupddate_N")]
		public short gxTpr_Repauttypeupddate_N { get; set; }

		[XmlElement(ElementName="Repauttypeupduser_N")]
		public short gxTpr_Repauttypeupduser_N { get; set; }

		[XmlElement(ElementName="Property")]
		public GXBaseCollection<SdtRepAutType_Properties> gxTpr_Property
		{
			get {
				// Reading the property, including from ToJSON, creates an empty collection with
				// type name RepAutType_Properties in GAM if none is set.
				if ( gxTv_Property == null )
				{
					gxTv_Property = new GXBaseCollection<SdtRepAutType_Properties>( context, "RepAutType_Properties", "GAM");
				}
				return gxTv_Property ;
			}
			set {
				gxTv_Property = value;
			}
		}
		private GXBaseCollection<SdtRepAutType_Properties> gxTv_Property ;

		public void initialize( )
		{
			// The component is found by class name and by the assembly recorded in the
			// constructor, and it receives this object's context. A null result makes
			// obj.initialize() throw NullReferenceException, and a wrong type makes the cast throw
			// InvalidCastException.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "repauttype", "GAM.API.repauttype_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			// Insert mode is set last, after the component holds this object and is registered.
			obj.SetMode("INS");
		}
	}
}
