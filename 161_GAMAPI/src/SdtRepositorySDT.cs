/*
 * Holds one repository's settings as a flat record: ids, name strings, timeouts and attempt
 * counts, a set of Required flags, default role and policy ids, audit stamps, and one nested
 * SdtRepositorySDT_Property object. Every field maps to an XML element and a JSON key of the same
 * name. Unlike the lists in the neighbouring types, Property is a single object, created on first
 * read with the context this instance holds. Nothing in the class checks or relates field values;
 * they are stored and emitted as given.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RepositorySDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RepositorySDT")]
	[XmlType(TypeName="RepositorySDT", Namespace="GAM")]
	[Serializable]
	public class SdtRepositorySDT : GxUserType
	{
		public SdtRepositorySDT( )
		{
		}

		public SdtRepositorySDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// includeState is not read. The order here follows the declarations below; a new field
		/// needs both a property and a line here, or it is written to XML but left out of JSON.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("GUID", gxTpr_Guid, false);
			AddObjectProperty("NameSpace", gxTpr_Namespace, false);
			AddObjectProperty("DefaultAuthenticationTypeName", gxTpr_Defaultauthenticationtypename, false);
			AddObjectProperty("GenerateAuditory", gxTpr_Generateauditory, false);
			AddObjectProperty("GenerateSessionStatistics", gxTpr_Generatesessionstatistics, false);
			AddObjectProperty("UserAutomaticActivateType", gxTpr_Userautomaticactivatetype, false);
			AddObjectProperty("UserAutomaticActivateTimeOut", gxTpr_Userautomaticactivatetimeout, false);
			AddObjectProperty("UserRememberMeType", gxTpr_Userremembermetype, false);
			AddObjectProperty("UserRememberMeTimeOut", gxTpr_Userremembermetimeout, false);
			AddObjectProperty("UserRecoveryPasswordKeyTimeOut", gxTpr_Userrecoverypasswordkeytimeout, false);
			AddObjectProperty("MinimumAmountCharactersInLogin", gxTpr_Minimumamountcharactersinlogin, false);
			AddObjectProperty("AttemptsLoginToLockUser", gxTpr_Attemptslogintolockuser, false);
			AddObjectProperty("AttemptsLoginToLockSession", gxTpr_Attemptslogintolocksession, false);
			AddObjectProperty("CanRegisterUsers", gxTpr_Canregisterusers, false);
			AddObjectProperty("GiveAnonymousSession", gxTpr_Giveanonymoussession, false);
			AddObjectProperty("AnonymousUserId", gxTpr_Anonymoususerid, false);
			AddObjectProperty("DefaultRoleId", gxTpr_Defaultroleid, false);
			AddObjectProperty("DefaultSecurityPolicyId", gxTpr_Defaultsecuritypolicyid, false);
			AddObjectProperty("RequiredPassword", gxTpr_Requiredpassword, false);
			AddObjectProperty("RequiredEmail", gxTpr_Requiredemail, false);
			AddObjectProperty("RequiredFirstName", gxTpr_Requiredfirstname, false);
			AddObjectProperty("RequiredLastName", gxTpr_Requiredlastname, false);
			AddObjectProperty("RequiredBirthday", gxTpr_Requiredbirthday, false);
			AddObjectProperty("RequiredGender", gxTpr_Requiredgender, false);
			AddObjectProperty("RequiredPhone", gxTpr_Requiredphone, false);
			AddObjectProperty("RequiredAddress", gxTpr_Requiredaddress, false);
			AddObjectProperty("RequiredCity", gxTpr_Requiredcity, false);
			AddObjectProperty("RequiredState", gxTpr_Requiredstate, false);
			AddObjectProperty("RequiredCountry", gxTpr_Requiredcountry, false);
			AddObjectProperty("RequiredPostCode", gxTpr_Requiredpostcode, false);
			AddObjectProperty("RequiredLanguage", gxTpr_Requiredlanguage, false);
			AddObjectProperty("RequiredTimeZone", gxTpr_Requiredtimezone, false);
			AddObjectProperty("RequiredPhoto", gxTpr_Requiredphoto, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("DateCreated", gxTpr_Datecreated, false);
			AddObjectProperty("UserCreated", gxTpr_Usercreated, false);
			AddObjectProperty("DateUpdated", gxTpr_Dateupdated, false);
			AddObjectProperty("UserUpdated", gxTpr_Userupdated, false);
			AddObjectProperty("Property", gxTpr_Property, false);
		}

		/// <summary>
		/// Id is an int, while AnonymousUserId and DefaultRoleId are long, so moving a long id into
		/// Id needs a cast and loses anything above 2147483647.
		/// </summary>
		[XmlElement(ElementName="Id")]
		public int gxTpr_Id { get; set; }

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";

		[XmlElement(ElementName="NameSpace")]
		public string gxTpr_Namespace { get; set; } = "";

		[XmlElement(ElementName="DefaultAuthenticationTypeName")]
		public string gxTpr_Defaultauthenticationtypename { get; set; } = "";

		/// <summary>
		/// GenerateAuditory, GenerateSessionStatistics and the two Type fields are strings, not
		/// flags, so any text is accepted; empty is the starting value.
		/// </summary>
		[XmlElement(ElementName="GenerateAuditory")]
		public string gxTpr_Generateauditory { get; set; } = "";

		[XmlElement(ElementName="GenerateSessionStatistics")]
		public string gxTpr_Generatesessionstatistics { get; set; } = "";

		[XmlElement(ElementName="UserAutomaticActivateType")]
		public string gxTpr_Userautomaticactivatetype { get; set; } = "";

		/// <summary>
		/// The timeouts, login length and attempt counts are shorts, limited to 32767; (short)40000
		/// stores -25536 in unchecked code, and zero is the value left when unset.
		/// </summary>
		[XmlElement(ElementName="UserAutomaticActivateTimeOut")]
		public short gxTpr_Userautomaticactivatetimeout { get; set; }

		[XmlElement(ElementName="UserRememberMeType")]
		public string gxTpr_Userremembermetype { get; set; } = "";

		[XmlElement(ElementName="UserRememberMeTimeOut")]
		public short gxTpr_Userremembermetimeout { get; set; }

		[XmlElement(ElementName="UserRecoveryPasswordKeyTimeOut")]
		public short gxTpr_Userrecoverypasswordkeytimeout { get; set; }

		[XmlElement(ElementName="MinimumAmountCharactersInLogin")]
		public short gxTpr_Minimumamountcharactersinlogin { get; set; }

		[XmlElement(ElementName="AttemptsLoginToLockUser")]
		public short gxTpr_Attemptslogintolockuser { get; set; }

		[XmlElement(ElementName="AttemptsLoginToLockSession")]
		public short gxTpr_Attemptslogintolocksession { get; set; }

		[XmlElement(ElementName="CanRegisterUsers")]
		public bool gxTpr_Canregisterusers { get; set; }

		[XmlElement(ElementName="GiveAnonymousSession")]
		public bool gxTpr_Giveanonymoussession { get; set; }

		/// <summary>
		/// AnonymousUserId and DefaultRoleId are long, the same type SdtRole uses for RoleId, so
		/// values pass between them without conversion.
		/// </summary>
		[XmlElement(ElementName="AnonymousUserId")]
		public long gxTpr_Anonymoususerid { get; set; }

		[XmlElement(ElementName="DefaultRoleId")]
		public long gxTpr_Defaultroleid { get; set; }

		/// <summary>
		/// DefaultSecurityPolicyId is an int, matching the type of RoleSecPolId in SdtRole.
		/// </summary>
		[XmlElement(ElementName="DefaultSecurityPolicyId")]
		public int gxTpr_Defaultsecuritypolicyid { get; set; }

		/// <summary>
		/// Each of the fifteen Required flags starts false and is written to JSON even when false,
		/// so the output always carries all fifteen keys.
		/// </summary>
		[XmlElement(ElementName="RequiredPassword")]
		public bool gxTpr_Requiredpassword { get; set; }

		[XmlElement(ElementName="RequiredEmail")]
		public bool gxTpr_Requiredemail { get; set; }

		[XmlElement(ElementName="RequiredFirstName")]
		public bool gxTpr_Requiredfirstname { get; set; }

		[XmlElement(ElementName="RequiredLastName")]
		public bool gxTpr_Requiredlastname { get; set; }

		[XmlElement(ElementName="RequiredBirthday")]
		public bool gxTpr_Requiredbirthday { get; set; }

		[XmlElement(ElementName="RequiredGender")]
		public bool gxTpr_Requiredgender { get; set; }

		[XmlElement(ElementName="RequiredPhone")]
		public bool gxTpr_Requiredphone { get; set; }

		[XmlElement(ElementName="RequiredAddress")]
		public bool gxTpr_Requiredaddress { get; set; }

		[XmlElement(ElementName="RequiredCity")]
		public bool gxTpr_Requiredcity { get; set; }

		[XmlElement(ElementName="RequiredState")]
		public bool gxTpr_Requiredstate { get; set; }

		[XmlElement(ElementName="RequiredCountry")]
		public bool gxTpr_Requiredcountry { get; set; }

		[XmlElement(ElementName="RequiredPostCode")]
		public bool gxTpr_Requiredpostcode { get; set; }

		[XmlElement(ElementName="RequiredLanguage")]
		public bool gxTpr_Requiredlanguage { get; set; }

		[XmlElement(ElementName="RequiredTimeZone")]
		public bool gxTpr_Requiredtimezone { get; set; }

		[XmlElement(ElementName="RequiredPhoto")]
		public bool gxTpr_Requiredphoto { get; set; }

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		/// <summary>
		/// Unset dates hold DateTime.MinValue and are emitted as such; a check for an unset date
		/// has to compare against that value, since a DateTime is never null.
		/// </summary>
		[XmlElement(ElementName="DateCreated")]
		public DateTime gxTpr_Datecreated { get; set; }

		[XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated { get; set; } = "";

		[XmlElement(ElementName="DateUpdated")]
		public DateTime gxTpr_Dateupdated { get; set; }

		[XmlElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated { get; set; } = "";

		[XmlElement(ElementName="Property")]
		public SdtRepositorySDT_Property gxTpr_Property
		{
			get {
				if ( gxTv_Property == null )
				{
					// Created on first read with the context this instance holds, so ToJSON always
					// emits a Property object even when no caller touched it.
					gxTv_Property = new SdtRepositorySDT_Property( context);
				}
				return gxTv_Property ;
			}
			set {
				// Null is accepted here; the following read creates a new object, so the getter
				// never yields null.
				gxTv_Property = value;
			}
		}
		private SdtRepositorySDT_Property gxTv_Property ;

		/// <summary>
		/// Empty, so the context constructor does no work beyond storing the context and calling
		/// assembly.
		/// </summary>
		public void initialize( )
		{
		}
	}
}
