/*
 * Holds one user attribute record and binds it to the useratt_bc component, which the context
 * constructor finds through the class loader. Callers construct it with a context, then call Load
 * with a user id and an attribute id to hand that key to the bound component. GetBCKey describes
 * the same two key fields with the same types and in the same order. ToJSON always writes the data
 * fields and adds the state fields only on request. The values of a multi-valued attribute sit as
 * SdtUserAtt_MultiValue lines in MultiValue.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserAtt structure, bound to its business component useratt_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="UserAtt")]
	[XmlType(TypeName="UserAtt", Namespace="GAM")]
	[Serializable]
	public class SdtUserAtt : GxSilentTrnSdt
	{
		/// <summary>
		/// Parameterless form for XmlSerializer. It runs no initialize, so no component is
		/// attached; call Load only on instances made with a context.
		/// </summary>
		public SdtUserAtt( )
		{
		}

		public SdtUserAtt( IGxContext context )
		{
			this.context = context;
			// Must come before initialize, which passes this assembly to ClassLoader.FindInstance
			// when it looks up useratt_bc. With the two lines swapped, the lookup would receive an
			// unset value.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Boxes the two key parts into one array in the order GetBCKey declares, UserId then
		/// UserAttId. For user 42 and attribute id "dept" the array is {42L, "dept"}. The casts fix
		/// each boxed element as long and string, matching the declared types.
		/// </summary>
		public void Load( long AVUserId, string AVUserAttId )
		{
			getTransaction().LoadKey(new Object[] {(long)AVUserId, (string)AVUserAttId});
		}

		/// <summary>
		/// Each entry pairs a key field name with its CLR type. When the key changes, keep this
		/// list in step with Load's argument order and casts.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"UserId", typeof(long)}, new Object[] {"UserAttId", typeof(string)}};
		}

		/// <summary>
		/// Data fields go first in XML element order. Reading MultiValue creates an empty
		/// collection if none exists, so it is never written as null.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserId", gxTpr_Userid, false);
			AddObjectProperty("UserAttId", gxTpr_Userattid, false);
			AddObjectProperty("UserAttIsEnc", gxTpr_Userattisenc, false);
			AddObjectProperty("UserAttIsMV", gxTpr_Userattismv, false);
			AddObjectProperty("UserAttVal", gxTpr_Userattval, false);
			AddObjectProperty("MultiValue", gxTpr_Multivalue, false);
			AddObjectProperty("UserAttCreDate", gxTpr_Userattcredate, false);
			AddObjectProperty("UserAttCreUser", gxTpr_Userattcreuser, false);
			AddObjectProperty("UserAttUpdDate", gxTpr_Userattupddate, false);
			AddObjectProperty("UserAttUpdUser", gxTpr_Userattupduser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("UserId_Z", gxTpr_Userid_Z, false);
				AddObjectProperty("UserAttId_Z", gxTpr_Userattid_Z, false);
				AddObjectProperty("UserAttIsEnc_Z", gxTpr_Userattisenc_Z, false);
				AddObjectProperty("UserAttIsMV_Z", gxTpr_Userattismv_Z, false);
				AddObjectProperty("UserAttVal_Z", gxTpr_Userattval_Z, false);
				AddObjectProperty("UserAttCreDate_Z", gxTpr_Userattcredate_Z, false);
				AddObjectProperty("UserAttCreUser_Z", gxTpr_Userattcreuser_Z, false);
				AddObjectProperty("UserAttUpdDate_Z", gxTpr_Userattupddate_Z, false);
				AddObjectProperty("UserAttUpdUser_Z", gxTpr_Userattupduser_Z, false);
				AddObjectProperty("Userattcredate_N", gxTpr_Userattcredate_N, false);
				AddObjectProperty("Userattcreuser_N", gxTpr_Userattcreuser_N, false);
				AddObjectProperty("Userattupddate_N", gxTpr_Userattupddate_N, false);
				AddObjectProperty("Userattupduser_N", gxTpr_Userattupduser_N, false);
			}
		}

		[XmlElement(ElementName="UserId")]
		public long gxTpr_Userid { get; set; }

		[XmlElement(ElementName="UserAttId")]
		public string gxTpr_Userattid { get; set; } = "";

		[XmlElement(ElementName="UserAttIsEnc")]
		public bool gxTpr_Userattisenc { get; set; }

		[XmlElement(ElementName="UserAttIsMV")]
		public bool gxTpr_Userattismv { get; set; }

		[XmlElement(ElementName="UserAttVal")]
		public string gxTpr_Userattval { get; set; } = "";

		[XmlElement(ElementName="MultiValue")]
		public GXBaseCollection<SdtUserAtt_MultiValue> gxTpr_Multivalue
		{
			get {
				// Never returns null: the first read creates an empty collection for
				// UserAtt_MultiValue items in namespace GAM and caches it. Assigning null makes
				// the next read start a fresh one.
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

		[XmlElement(ElementName="UserAttCreDate")]
		public DateTime gxTpr_Userattcredate { get; set; }

		[XmlElement(ElementName="UserAttCreUser")]
		public string gxTpr_Userattcreuser { get; set; } = "";

		[XmlElement(ElementName="UserAttUpdDate")]
		public DateTime gxTpr_Userattupddate { get; set; }

		[XmlElement(ElementName="UserAttUpdUser")]
		public string gxTpr_Userattupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="UserId_Z")]
		public long gxTpr_Userid_Z { get; set; }

		[XmlElement(ElementName="UserAttId_Z")]
		public string gxTpr_Userattid_Z { get; set; } = "";

		[XmlElement(ElementName="UserAttIsEnc_Z")]
		public bool gxTpr_Userattisenc_Z { get; set; }

		[XmlElement(ElementName="UserAttIsMV_Z")]
		public bool gxTpr_Userattismv_Z { get; set; }

		[XmlElement(ElementName="UserAttVal_Z")]
		public string gxTpr_Userattval_Z { get; set; } = "";

		[XmlElement(ElementName="UserAttCreDate_Z")]
		public DateTime gxTpr_Userattcredate_Z { get; set; }

		[XmlElement(ElementName="UserAttCreUser_Z")]
		public string gxTpr_Userattcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="UserAttUpdDate_Z")]
		public DateTime gxTpr_Userattupddate_Z { get; set; }

		[XmlElement(ElementName="UserAttUpdUser_Z")]
		public string gxTpr_Userattupduser_Z { get; set; } = "";

		/// <summary>
		/// Null indicators for the four audit fields. They appear in JSON only inside the
		/// includeState part.
		/// </summary>
		[XmlElement(ElementName="Userattcredate_N")]
		public short gxTpr_Userattcredate_N { get; set; }

		[XmlElement(ElementName="Userattcreuser_N")]
		public short gxTpr_Userattcreuser_N { get; set; }

		[XmlElement(ElementName="Userattupddate_N")]
		public short gxTpr_Userattupddate_N { get; set; }

		[XmlElement(ElementName="Userattupduser_N")]
		public short gxTpr_Userattupduser_N { get; set; }

		public void initialize( )
		{
			// Looks up useratt_bc by name, passing this instance's context and the recorded
			// calling assembly. The cast throws if the found object is not an IGxSilentTrn, and a
			// null result fails at the next call.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "useratt", "GAM.API.useratt_bc", new Object[] {context}, constructorCallingAssembly);
			// The steps run in a fixed order. The component is initialized first, then bound to
			// this SDT with SetSDT. It is then stored with setTransaction so that getTransaction
			// in Load returns it. Finally its mode is set to INS, the state every new instance
			// starts in.
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
