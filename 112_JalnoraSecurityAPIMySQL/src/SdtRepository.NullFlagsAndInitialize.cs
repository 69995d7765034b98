/*
 * Part of the SdtRepository data type: exposes several _Z-suffixed fields and the short
 * _N-suffixed fields as properties that serialize under fixed XML and SOAP element names, each
 * paired with SetNull and IsNull helpers. Every property reads and writes a private field
 * directly, with no validation. initialize gives every field its starting value and then creates a
 * transaction object for the repository. It attaches that object to this instance and switches it
 * into "INS" mode.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
namespace Jalnora.Security.API.MySQL
{
	public partial class SdtRepository : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Empty subclasses of the language, numerator and property types; they add no members and
		/// inherit all behaviour from their base types.
		/// </summary>
		public class gxTv_SdtRepository_Lng_SdtRepository_Language_80compatibility:SdtRepository_Language {}
		public class gxTv_SdtRepository_Num_SdtRepository_Numerator_80compatibility:SdtRepository_Numerator {}
		public class gxTv_SdtRepository_Prop_SdtRepository_Property_80compatibility:SdtRepository_Property {}

		[SoapElement(ElementName="RepCreUser_Z" )]
		[XmlElement(ElementName="RepCreUser_Z"   )]
		public string gxTpr_Repcreuser_Z
		{
			get {
				return gxTv_SdtRepository_Repcreuser_Z ;
			}
			set {
				gxTv_SdtRepository_Repcreuser_Z = value;
			}
		}

		/// <summary>
		/// Clears the string to "" rather than null, so serialization still emits an element with
		/// empty content.
		/// </summary>
		public void gxTv_SdtRepository_Repcreuser_Z_SetNull()
		{
			gxTv_SdtRepository_Repcreuser_Z = "";
			return  ;
		}

		/// <summary>
		/// Returns false whatever the field holds, including after SetNull.
		/// </summary>
		public bool gxTv_SdtRepository_Repcreuser_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// String view of the date used for XML and SOAP; IsNullable lets a missing date appear as
		/// a nil element instead of a formatted value.
		/// </summary>
		[SoapElement(ElementName="RepUpdDate_Z" )]
		[XmlElement(ElementName="RepUpdDate_Z" , IsNullable=true )]
		public string gxTpr_Repupddate_Z_Nullable
		{
			get {
				// DateTime.MinValue stands for "no date", so a never-set field is serialized as
				// null rather than as the year-1 date.
				if ( gxTv_SdtRepository_Repupddate_Z == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtRepository_Repupddate_Z).value ;
			}
			set {
				// Null and GxDatetimeString.NullValue both map back to MinValue, mirroring the
				// getter; any other text goes through DateTime.Parse, which throws FormatException
				// if the text is not a date.
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtRepository_Repupddate_Z = DateTime.MinValue;
				else
					gxTv_SdtRepository_Repupddate_Z = DateTime.Parse(value);
			}
		}

		/// <summary>
		/// Typed access to the same field as the nullable string property; it is hidden from
		/// serializers so the date is written only once.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Repupddate_Z
		{
			get {
				return gxTv_SdtRepository_Repupddate_Z ;
			}
			set {
				gxTv_SdtRepository_Repupddate_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repupddate_Z_SetNull()
		{
			// Resets to MinValue, which the nullable string property then reports as null.
			gxTv_SdtRepository_Repupddate_Z = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtRepository_Repupddate_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RepUpdUser_Z" )]
		[XmlElement(ElementName="RepUpdUser_Z"   )]
		public string gxTpr_Repupduser_Z
		{
			get {
				return gxTv_SdtRepository_Repupduser_Z ;
			}
			set {
				gxTv_SdtRepository_Repupduser_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repupduser_Z_SetNull()
		{
			gxTv_SdtRepository_Repupduser_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repupduser_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Short-typed _N fields are written as plain numbers; their SetNull helpers store 0.
		/// </summary>
		[SoapElement(ElementName="RepDsc_N" )]
		[XmlElement(ElementName="RepDsc_N"   )]
		public short gxTpr_Repdsc_N
		{
			get {
				return gxTv_SdtRepository_Repdsc_N ;
			}
			set {
				gxTv_SdtRepository_Repdsc_N = value;
			}
		}

		public void gxTv_SdtRepository_Repdsc_N_SetNull()
		{
			gxTv_SdtRepository_Repdsc_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdsc_N_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RepDefAutTypeName_N" )]
		[XmlElement(ElementName="RepDefAutTypeName_N"   )]
		public short gxTpr_Repdefauttypename_N
		{
			get {
				return gxTv_SdtRepository_Repdefauttypename_N ;
			}
			set {
				gxTv_SdtRepository_Repdefauttypename_N = value;
			}
		}

		public void gxTv_SdtRepository_Repdefauttypename_N_SetNull()
		{
			gxTv_SdtRepository_Repdefauttypename_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefauttypename_N_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserEmailSecAdm_N" )]
		[XmlElement(ElementName="RepUserEmailSecAdm_N"   )]
		public short gxTpr_Repuseremailsecadm_N
		{
			get {
				return gxTv_SdtRepository_Repuseremailsecadm_N ;
			}
			set {
				gxTv_SdtRepository_Repuseremailsecadm_N = value;
			}
		}

		public void gxTv_SdtRepository_Repuseremailsecadm_N_SetNull()
		{
			gxTv_SdtRepository_Repuseremailsecadm_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuseremailsecadm_N_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RepAnoUserGUID_N" )]
		[XmlElement(ElementName="RepAnoUserGUID_N"   )]
		public short gxTpr_Repanouserguid_N
		{
			get {
				return gxTv_SdtRepository_Repanouserguid_N ;
			}
			set {
				gxTv_SdtRepository_Repanouserguid_N = value;
			}
		}

		public void gxTv_SdtRepository_Repanouserguid_N_SetNull()
		{
			gxTv_SdtRepository_Repanouserguid_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repanouserguid_N_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RepAnoUserSDRoleId_N" )]
		[XmlElement(ElementName="RepAnoUserSDRoleId_N"   )]
		public short gxTpr_Repanousersdroleid_N
		{
			get {
				return gxTv_SdtRepository_Repanousersdroleid_N ;
			}
			set {
				gxTv_SdtRepository_Repanousersdroleid_N = value;
			}
		}

		public void gxTv_SdtRepository_Repanousersdroleid_N_SetNull()
		{
			gxTv_SdtRepository_Repanousersdroleid_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repanousersdroleid_N_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RepDefRoleId_N" )]
		[XmlElement(ElementName="RepDefRoleId_N"   )]
		public short gxTpr_Repdefroleid_N
		{
			get {
				return gxTv_SdtRepository_Repdefroleid_N ;
			}
			set {
				gxTv_SdtRepository_Repdefroleid_N = value;
			}
		}

		public void gxTv_SdtRepository_Repdefroleid_N_SetNull()
		{
			gxTv_SdtRepository_Repdefroleid_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefroleid_N_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RepDefSecPolId_N" )]
		[XmlElement(ElementName="RepDefSecPolId_N"   )]
		public short gxTpr_Repdefsecpolid_N
		{
			get {
				return gxTv_SdtRepository_Repdefsecpolid_N ;
			}
			set {
				gxTv_SdtRepository_Repdefsecpolid_N = value;
			}
		}

		public void gxTv_SdtRepository_Repdefsecpolid_N_SetNull()
		{
			gxTv_SdtRepository_Repdefsecpolid_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefsecpolid_N_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Gives every field its default and then creates and attaches the transaction object; the
		/// transaction setup comes last, after all fields hold their starting values.
		/// </summary>
		public  void initialize( )
		{
			gxTv_SdtRepository_Repguid = "";
			gxTv_SdtRepository_Repver = "";
			gxTv_SdtRepository_Repupg = "";
			gxTv_SdtRepository_Repnamespace = "";
			gxTv_SdtRepository_Repname = "";
			gxTv_SdtRepository_Repdsc = "";
			gxTv_SdtRepository_Repdefauttypename = "";
			// Some descriptive fields start with non-empty defaults ("name", "None", "A") instead
			// of "", so a fresh instance never serializes these as empty.
			gxTv_SdtRepository_Repuseridentification = "name";
			gxTv_SdtRepository_Repgenaud = "None";
			gxTv_SdtRepository_Repgensessta = "None";
			gxTv_SdtRepository_Repuseracttype = "A";
			gxTv_SdtRepository_Repuserremmetype = "";
			gxTv_SdtRepository_Repuseremailsecadm = "";
			gxTv_SdtRepository_Repanouserguid = "";
			// Creation date starts at MinValue, so the nullable string form reports it as null.
			gxTv_SdtRepository_Repcredate = (DateTime)(DateTime.MinValue);
			gxTv_SdtRepository_Repcreuser = "";
			// Unlike the creation date, the update date starts at the current time taken from the
			// execution context, so a new instance already carries a timestamp.
			gxTv_SdtRepository_Repupddate = DateTimeUtil.Now( context ) ;
			gxTv_SdtRepository_Repupduser = "";
			gxTv_SdtRepository_Mode = "";
			gxTv_SdtRepository_Repguid_Z = "";
			gxTv_SdtRepository_Repver_Z = "";
			gxTv_SdtRepository_Repupg_Z = "";
			gxTv_SdtRepository_Repnamespace_Z = "";
			gxTv_SdtRepository_Repname_Z = "";
			gxTv_SdtRepository_Repdsc_Z = "";
			gxTv_SdtRepository_Repdefauttypename_Z = "";
			gxTv_SdtRepository_Repuseridentification_Z = "";
			gxTv_SdtRepository_Repgenaud_Z = "";
			gxTv_SdtRepository_Repgensessta_Z = "";
			gxTv_SdtRepository_Repuseracttype_Z = "";
			gxTv_SdtRepository_Repuserremmetype_Z = "";
			gxTv_SdtRepository_Repuseremailsecadm_Z = "";
			gxTv_SdtRepository_Repanouserguid_Z = "";
			// All _Z dates start at MinValue, so their nullable forms read as null until set.
			gxTv_SdtRepository_Repcredate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtRepository_Repcreuser_Z = "";
			gxTv_SdtRepository_Repupddate_Z = (DateTime)(DateTime.MinValue);
			gxTv_SdtRepository_Repupduser_Z = "";
			// Boolean policy flags: only OAuth access, required password and required email start
			// as true; the other flags start false.
			gxTv_SdtRepository_Repallowoauthaccess = true;
			gxTv_SdtRepository_Repuseremailunique = false;
			gxTv_SdtRepository_Repkeepsesonlyoriip = false;
			// Numeric defaults every new instance starts with; changing them changes the starting
			// values of records created through this type.
			gxTv_SdtRepository_Repuseracttimeout = 36;
			gxTv_SdtRepository_Repuserrecpwdkeytimeout = 120;
			gxTv_SdtRepository_Repuserchrminlog = 3;
			gxTv_SdtRepository_Repuserattloglockuser = 8;
			gxTv_SdtRepository_Repuserattloglocksession = 10;
			gxTv_SdtRepository_Repusersessioncachetimeout = 60;
			gxTv_SdtRepository_Repusertimetounblock = 30;
			gxTv_SdtRepository_Repuserreqpwd = true;
			gxTv_SdtRepository_Repuserreqemail = true;
			gxTv_SdtRepository_Repuserreqfirstname = false;
			gxTv_SdtRepository_Repuserreqlastname = false;
			gxTv_SdtRepository_Repuserreqbir = false;
			gxTv_SdtRepository_Repuserreqgen = false;
			gxTv_SdtRepository_Repuserreqphone = false;
			gxTv_SdtRepository_Repuserreqaddress = false;
			gxTv_SdtRepository_Repuserreqcity = false;
			gxTv_SdtRepository_Repuserreqstate = false;
			gxTv_SdtRepository_Repuserreqcountry = false;
			gxTv_SdtRepository_Repuserreqpostcode = false;
			gxTv_SdtRepository_Repuserreqlng = false;
			gxTv_SdtRepository_Repuserreqtimezone = false;
			gxTv_SdtRepository_Repuserreqphoto = false;
			// Working strings and a date used by other members of the class are cleared here too.
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);
			IGxSilentTrn obj;
			// Loads the "repository" transaction class by its full type name, passing the current
			// context to its constructor; the result is cast to IGxSilentTrn, so a class that does
			// not implement it fails here with an InvalidCastException.
			obj = (IGxSilentTrn)ClassLoader.FindInstance( "repository",  "Jalnora.Security.API.MySQL.repository_bc", new Object[] {context}, constructorCallingAssembly);;
			// The transaction object is initialized before it is linked to this instance, so its
			// own defaults are in place first.
			obj.initialize();
			// Links the transaction object back to this data type.
			obj.SetSDT(this, 1);
			// Registers the object as this instance's transaction.
			setTransaction( obj) ;
			// Sets the transaction to "INS" after it is attached, so a freshly initialized
			// instance starts in that mode.
			obj.SetMode("INS");
		}
	}
}
