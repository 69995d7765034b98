/*
 * Holds one value line of a multi-valued user attribute: an id, a value, audit fields, and the
 * state fields Mode, Modified, the _Z copies and the _N flags. It implements IGxSilentTrnGridItem
 * and is the item type of SdtUserAtt's MultiValue collection. It also carries its own Multivalue
 * collection of the same type, so lines can nest. Its initialize is empty, so unlike SdtUserAtt no
 * component is looked up. The line has no Load or key method of its own.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserAtt_MultiValue structure, a line of the business component useratt_bc:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="UserAtt_MultiValue")]
	[XmlType(TypeName="UserAtt_MultiValue", Namespace="GAM")]
	[Serializable]
	public class SdtUserAtt_MultiValue : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Parameterless form for XmlSerializer; it sets no context, and nested collections built
		/// later receive whatever context holds.
		/// </summary>
		public SdtUserAtt_MultiValue( )
		{
		}

		public SdtUserAtt_MultiValue( IGxContext context )
		{
			this.context = context;
			// Recorded here as in the bound types, though the empty initialize in this class never
			// reads it.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Writes the line's own fields and then its nested collection. The element name here is
		/// Multivalue, cased differently from the parent's MultiValue, so JSON readers must match
		/// each spelling exactly. Reading the property creates an empty collection, so every
		/// serialized line carries one.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserAttMVId", gxTpr_Userattmvid, false);
			AddObjectProperty("UserAttMVVal", gxTpr_Userattmvval, false);
			AddObjectProperty("UserAttMVCreDate", gxTpr_Userattmvcredate, false);
			AddObjectProperty("UserAttMVCreUser", gxTpr_Userattmvcreuser, false);
			AddObjectProperty("UserAttMVUpdDate", gxTpr_Userattmvupddate, false);
			AddObjectProperty("UserAttMVUpdUser", gxTpr_Userattmvupduser, false);
			AddObjectProperty("Multivalue", gxTpr_Multivalue, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("Modified", gxTpr_Modified, false);
				AddObjectProperty("UserAttMVId_Z", gxTpr_Userattmvid_Z, false);
				AddObjectProperty("UserAttMVVal_Z", gxTpr_Userattmvval_Z, false);
				AddObjectProperty("UserAttMVCreDate_Z", gxTpr_Userattmvcredate_Z, false);
				AddObjectProperty("UserAttMVCreUser_Z", gxTpr_Userattmvcreuser_Z, false);
				AddObjectProperty("UserAttMVUpdDate_Z", gxTpr_Userattmvupddate_Z, false);
				AddObjectProperty("UserAttMVUpdUser_Z", gxTpr_Userattmvupduser_Z, false);
				AddObjectProperty("Userattmvcredate_N", gxTpr_Userattmvcredate_N, false);
				AddObjectProperty("Userattmvcreuser_N", gxTpr_Userattmvcreuser_N, false);
				AddObjectProperty("Userattmvupddate_N", gxTpr_Userattmvupddate_N, false);
				AddObjectProperty("Userattmvupduser_N", gxTpr_Userattmvupduser_N, false);
			}
		}

		[XmlElement(ElementName="UserAttMVId")]
		public string gxTpr_Userattmvid { get; set; } = "";

		[XmlElement(ElementName="UserAttMVVal")]
		public string gxTpr_Userattmvval { get; set; } = "";

		[XmlElement(ElementName="UserAttMVCreDate")]
		public DateTime gxTpr_Userattmvcredate { get; set; }

		[XmlElement(ElementName="UserAttMVCreUser")]
		public string gxTpr_Userattmvcreuser { get; set; } = "";

		[XmlElement(ElementName="UserAttMVUpdDate")]
		public DateTime gxTpr_Userattmvupddate { get; set; }

		[XmlElement(ElementName="UserAttMVUpdUser")]
		public string gxTpr_Userattmvupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		/// <summary>
		/// A short flag written only with includeState, next to Mode. It is the one state field a
		/// line has that SdtUserAtt lacks.
		/// </summary>
		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified { get; set; }

		[XmlElement(ElementName="UserAttMVId_Z")]
		public string gxTpr_Userattmvid_Z { get; set; } = "";

		[XmlElement(ElementName="UserAttMVVal_Z")]
		public string gxTpr_Userattmvval_Z { get; set; } = "";

		[XmlElement(ElementName="UserAttMVCreDate_Z")]
		public DateTime gxTpr_Userattmvcredate_Z { get; set; }

		[XmlElement(ElementName="UserAttMVCreUser_Z")]
		public string gxTpr_Userattmvcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="UserAttMVUpdDate_Z")]
		public DateTime gxTpr_Userattmvupddate_Z { get; set; }

		[XmlElement(ElementName="UserAttMVUpdUser_Z")]
		public string gxTpr_Userattmvupduser_Z { get; set; } = "";

		/// <summary>
		/// Null indicators for the four audit fields of the line, serialized only in the state
		/// part.
		/// </summary>
		[XmlElement(ElementName="Userattmvcredate_N")]
		public short gxTpr_Userattmvcredate_N { get; set; }

		[XmlElement(ElementName="Userattmvcreuser_N")]
		public short gxTpr_Userattmvcreuser_N { get; set; }

		[XmlElement(ElementName="Userattmvupddate_N")]
		public short gxTpr_Userattmvupddate_N { get; set; }

		[XmlElement(ElementName="Userattmvupduser_N")]
		public short gxTpr_Userattmvupduser_N { get; set; }

		[XmlElement(ElementName="Multivalue")]
		public GXBaseCollection<SdtUserAtt_MultiValue> gxTpr_Multivalue
		{
			get {
				// Items are this same class, so each line can hold further lines. Each level's
				// collection is created only when that level's property is first read.
				if ( gxTv_Multivalue == null )
				{
					gxTv_Multivalue = new GXBaseCollection<SdtUserAtt_MultiValue>( context, "UserAtt_MultiValue", "GAM");
				}
				return gxTv_Multivalue ;
			}
			set {
				gxTv_Multivalue = value;
			}
		}
		private GXBaseCollection<SdtUserAtt_MultiValue> gxTv_Multivalue ;

		/// <summary>
		/// Left empty: creating a line looks up no component and attaches no transaction.
		/// </summary>
		public void initialize( )
		{
		}
	}
}
