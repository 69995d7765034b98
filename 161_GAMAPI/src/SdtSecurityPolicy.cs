/*
 * Holds one SecurityPolicy record: a session timeout and password rules as shorts, descriptions, a
 * GUID, create and update fields, and the two-int key RepId and SecPolId. The context constructor
 * runs initialize, which finds the business component by name, binds this object to it and sets
 * "INS". Load then fetches an existing row by the key that GetBCKey names. ToJSON writes the data
 * fields with the key last; with includeState it adds Mode, a _Z old value for every data field
 * and _N flags for the four create/update fields.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The SecurityPolicy structure, bound to its business component securitypolicy_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="SecurityPolicy")]
	[XmlType(TypeName="SecurityPolicy", Namespace="GAM")]
	[Serializable]
	public class SdtSecurityPolicy : GxSilentTrnSdt
	{
		/// <summary>
		/// Sets no context and binds no component; within this type, setTransaction is called only
		/// from initialize, which this constructor skips.
		/// </summary>
		public SdtSecurityPolicy( )
		{
		}

		/// <summary>
		/// Order matters, because initialize reads both context and constructorCallingAssembly.
		/// </summary>
		public SdtSecurityPolicy( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Load(1, 3) passes {1, 3} as RepId and SecPolId; both are ints, in GetBCKey order.
		/// </summary>
		public void Load( int AVRepId, int AVSecPolId )
		{
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (int)AVSecPolId});
		}

		/// <summary>
		/// The key has two parts only; changing their types or order here requires the same change
		/// in Load.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"SecPolId", typeof(int)}};
		}

		/// <summary>
		/// Output follows these calls, starting with the update fields and ending with the key, not
		/// the order in which the fields are declared.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("SecPolUpdUser", gxTpr_Secpolupduser, false);
			AddObjectProperty("SecPolUpdDate", gxTpr_Secpolupddate, false);
			AddObjectProperty("SecPolDscLocalized", gxTpr_Secpoldsclocalized, false);
			AddObjectProperty("SecPolDsc", gxTpr_Secpoldsc, false);
			AddObjectProperty("SecPolGUID", gxTpr_Secpolguid, false);
			// The five policy values are shorts, so JSON carries them as integers between -32768
			// and 32767.
			AddObjectProperty("SecPolSesTimeOut", gxTpr_Secpolsestimeout, false);
			AddObjectProperty("SecPolPerChgPwd", gxTpr_Secpolperchgpwd, false);
			AddObjectProperty("SecPolMinLenPwd", gxTpr_Secpolminlenpwd, false);
			AddObjectProperty("SecPolAmoCharNumPwd", gxTpr_Secpolamocharnumpwd, false);
			AddObjectProperty("SecPolAmoHisPwd", gxTpr_Secpolamohispwd, false);
			AddObjectProperty("SecPolCreDate", gxTpr_Secpolcredate, false);
			AddObjectProperty("SecPolCreUser", gxTpr_Secpolcreuser, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("SecPolId", gxTpr_Secpolid, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				// Every data field has a _Z copy, including SecPolDscLocalized, which is written
				// last.
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("SecPolId_Z", gxTpr_Secpolid_Z, false);
				AddObjectProperty("SecPolGUID_Z", gxTpr_Secpolguid_Z, false);
				AddObjectProperty("SecPolSesTimeOut_Z", gxTpr_Secpolsestimeout_Z, false);
				AddObjectProperty("SecPolPerChgPwd_Z", gxTpr_Secpolperchgpwd_Z, false);
				AddObjectProperty("SecPolMinLenPwd_Z", gxTpr_Secpolminlenpwd_Z, false);
				AddObjectProperty("SecPolAmoCharNumPwd_Z", gxTpr_Secpolamocharnumpwd_Z, false);
				AddObjectProperty("SecPolAmoHisPwd_Z", gxTpr_Secpolamohispwd_Z, false);
				AddObjectProperty("SecPolDsc_Z", gxTpr_Secpoldsc_Z, false);
				AddObjectProperty("SecPolCreDate_Z", gxTpr_Secpolcredate_Z, false);
				AddObjectProperty("SecPolCreUser_Z", gxTpr_Secpolcreuser_Z, false);
				AddObjectProperty("SecPolUpdDate_Z", gxTpr_Secpolupddate_Z, false);
				AddObjectProperty("SecPolUpdUser_Z", gxTpr_Secpolupduser_Z, false);
				AddObjectProperty("SecPolDscLocalized_Z", gxTpr_Secpoldsclocalized_Z, false);
				// Only the four create/update fields have _N flags; the descriptions, GUID and
				// short values have none.
				AddObjectProperty("Secpolcredate_N", gxTpr_Secpolcredate_N, false);
				AddObjectProperty("Secpolcreuser_N", gxTpr_Secpolcreuser_N, false);
				AddObjectProperty("Secpolupddate_N", gxTpr_Secpolupddate_N, false);
				AddObjectProperty("Secpolupduser_N", gxTpr_Secpolupduser_N, false);
			}
		}

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="SecPolUpdUser")]
		public string gxTpr_Secpolupduser { get; set; } = "";

		[XmlElement(ElementName="SecPolUpdDate")]
		public DateTime gxTpr_Secpolupddate { get; set; }

		[XmlElement(ElementName="SecPolDscLocalized")]
		public string gxTpr_Secpoldsclocalized { get; set; } = "";

		[XmlElement(ElementName="SecPolDsc")]
		public string gxTpr_Secpoldsc { get; set; } = "";

		[XmlElement(ElementName="SecPolGUID")]
		public string gxTpr_Secpolguid { get; set; } = "";

		/// <summary>
		/// Being a short caps the value at 32767; a larger number cannot be stored here.
		/// </summary>
		[XmlElement(ElementName="SecPolSesTimeOut")]
		public short gxTpr_Secpolsestimeout { get; set; }

		[XmlElement(ElementName="SecPolPerChgPwd")]
		public short gxTpr_Secpolperchgpwd { get; set; }

		[XmlElement(ElementName="SecPolMinLenPwd")]
		public short gxTpr_Secpolminlenpwd { get; set; }

		[XmlElement(ElementName="SecPolAmoCharNumPwd")]
		public short gxTpr_Secpolamocharnumpwd { get; set; }

		[XmlElement(ElementName="SecPolAmoHisPwd")]
		public short gxTpr_Secpolamohispwd { get; set; }

		[XmlElement(ElementName="SecPolCreDate")]
		public DateTime gxTpr_Secpolcredate { get; set; }

		[XmlElement(ElementName="SecPolCreUser")]
		public string gxTpr_Secpolcreuser { get; set; } = "";

		/// <summary>
		/// Both key fields are ints, as GetBCKey declares.
		/// </summary>
		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="SecPolId")]
		public int gxTpr_Secpolid { get; set; }

		/// <summary>
		/// The _Z fields mirror the data fields one for one, with the same types.
		/// </summary>
		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="SecPolId_Z")]
		public int gxTpr_Secpolid_Z { get; set; }

		[XmlElement(ElementName="SecPolGUID_Z")]
		public string gxTpr_Secpolguid_Z { get; set; } = "";

		[XmlElement(ElementName="SecPolSesTimeOut_Z")]
		public short gxTpr_Secpolsestimeout_Z { get; set; }

		[XmlElement(ElementName="SecPolPerChgPwd_Z")]
		public short gxTpr_Secpolperchgpwd_Z { get; set; }

		[XmlElement(ElementName="SecPolMinLenPwd_Z")]
		public short gxTpr_Secpolminlenpwd_Z { get; set; }

		[XmlElement(ElementName="SecPolAmoCharNumPwd_Z")]
		public short gxTpr_Secpolamocharnumpwd_Z { get; set; }

		[XmlElement(ElementName="SecPolAmoHisPwd_Z")]
		public short gxTpr_Secpolamohispwd_Z { get; set; }

		[XmlElement(ElementName="SecPolDsc_Z")]
		public string gxTpr_Secpoldsc_Z { get; set; } = "";

		[XmlElement(ElementName="SecPolCreDate_Z")]
		public DateTime gxTpr_Secpolcredate_Z { get; set; }

		[XmlElement(ElementName="SecPolCreUser_Z")]
		public string gxTpr_Secpolcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="SecPolUpdDate_Z")]
		public DateTime gxTpr_Secpolupddate_Z { get; set; }

		[XmlElement(ElementName="SecPolUpdUser_Z")]
		public string gxTpr_Secpolupduser_Z { get; set; } = "";

		[XmlElement(ElementName="SecPolDscLocalized_Z")]
		public string gxTpr_Secpoldsclocalized_Z { get; set; } = "";

		/// <summary>
		/// The _N flags are shorts, not bools.
		/// </summary>
		[XmlElement(ElementName="Secpolcredate_N")]
		public short gxTpr_Secpolcredate_N { get; set; }

		[XmlElement(ElementName="Secpolcreuser_N")]
		public short gxTpr_Secpolcreuser_N { get; set; }

		[XmlElement(ElementName="Secpolupddate_N")]
		public short gxTpr_Secpolupddate_N { get; set; }

		[XmlElement(ElementName="Secpolupduser_N")]
		public short gxTpr_Secpolupduser_N { get; set; }

		/// <summary>
		/// Binds securitypolicy_bc in the same order as the other bound types; the component starts
		/// in "INS" mode, so reaching an existing row goes through Load.
		/// </summary>
		public void initialize( )
		{
			// The explicit cast to IGxSilentTrn throws if the object found is of another type.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "securitypolicy", "GAM.API.securitypolicy_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
