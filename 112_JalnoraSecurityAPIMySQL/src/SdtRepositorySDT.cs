/*
 * Holds one repository's settings in protected gxTv_ fields, plus two collections of
 * SdtDescriptionSDT and SdtPropertySDT items that are created only when first needed, and moves
 * that state in and out of XML and JSON. There are three separate paths. ToXml and FromXml pass
 * the whole object to XmlSerializer, which follows the attributes on the gxTpr_ properties.
 * readxml and writexml walk a GXXMLReader or GXXMLWriter element by element, using the same
 * element names. ToJSON passes each field to AddObjectProperty. A date equal to DateTime.MinValue
 * counts as empty, and each path renders that value in its own way.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Application;
namespace Jalnora.Security.API.MySQL
{
	#region Class

	/// <summary>
	/// XmlRoot and XmlType give XmlSerializer the element name RepositorySDT and the namespace
	/// jalnora.security. XmlInclude registers the two item classes, so the serializer knows them
	/// when it meets entries of the Descriptions and Properties arrays.
	/// </summary>
	[ XmlSerializerFormat ]
	[ XmlRoot(ElementName="RepositorySDT") ]
	[ XmlType(TypeName="RepositorySDT" , Namespace="jalnora.security" ) ]
	[ Serializable ]
	[ XmlInclude(typeof(SdtDescriptionSDT))]
	[ XmlInclude(typeof(SdtPropertySDT))]
	public class SdtRepositorySDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor, and it uses this one for the
		/// temporary instance inside FromXml. It sets only the strings and the two dates. The
		/// context stays unset, and every number and flag keeps its C# default of 0 or false. This
		/// differs from initialize, which sets, for example, Useridentification to "name" and
		/// Loginattemptstolockuser to 8.
		/// </summary>
		public SdtRepositorySDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtRepositorySDT_Guid = "";
			gxTv_SdtRepositorySDT_Namespace = "";
			gxTv_SdtRepositorySDT_Name = "";
			gxTv_SdtRepositorySDT_Description = "";
			gxTv_SdtRepositorySDT_Defaultauthenticationtypename = "";

			gxTv_SdtRepositorySDT_Useridentification = "";
			gxTv_SdtRepositorySDT_Generateauditory = "";
			gxTv_SdtRepositorySDT_Generatesessionstatistics = "";
			gxTv_SdtRepositorySDT_Useractivationmethod = "";
			gxTv_SdtRepositorySDT_Userremembermetype = "";
			gxTv_SdtRepositorySDT_Securityadministratoremail = "";
			gxTv_SdtRepositorySDT_Anonymoususerguid = "";
			// DateTime.MinValue is the "no date" marker throughout the class. writexml turns it
			// into an xsi:nil element, and the _Nullable properties turn it into null.
			gxTv_SdtRepositorySDT_Datecreated = (DateTime)(DateTime.MinValue);
			gxTv_SdtRepositorySDT_Usercreated = "";
			gxTv_SdtRepositorySDT_Dateupdated = (DateTime)(DateTime.MinValue);
			gxTv_SdtRepositorySDT_Userupdated = "";
		}

		/// <summary>
		/// Use this constructor whenever readxml will run. readxml reaches context for date
		/// conversion, for error text and for creating collections, and only this constructor sets
		/// context. initialize then replaces the bare defaults with the repository starting values.
		/// </summary>
		public SdtRepositorySDT (IGxContext context)
		{
			this.context = context;	
			initialize();
		}

        #region Json
        private static Hashtable mapper;
        public override string JsonMap(string value)
        {
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
        }

        #endregion

        #region Xml Serialize
        /// <summary>
        /// Serializes through XmlSerializer into an in-memory stream and returns the text. The
        /// element names and the nullable date handling come from the property attributes, not from
        /// writexml.
        /// </summary>
        public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			// sNameSpace becomes the default namespace for the root element and for every element
			// that has no namespace of its own.
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream =  new System.IO.MemoryStream();
			System.IO.MemoryStream mStream = memoryStream;

			XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();

			// When includeHeader is true, the output begins with the <?xml …?> declaration. When
			// it is false, the output starts directly with the root element.
			xmlWriterSettings.OmitXmlDeclaration = !includeHeader;
			
			System.Xml.XmlWriter xmlWriter =  System.Xml.XmlWriter.Create(mStream, xmlWriterSettings);
			XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes the serializer write an unprefixed
			// default xmlns attribute, instead of inventing prefixes such as q1.
			xmlSerializerNamespaces.Add(String.Empty, sNameSpace);
			serializer.Serialize(xmlWriter, this, xmlSerializerNamespaces);
			// After writing, the stream position sits at the end. Without rewinding, ReadToEnd
			// would return an empty string.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			String xmlString = streamReader.ReadToEnd();
			// The reader is not closed separately. Closing the memory stream releases the buffer
			// once the text has been copied into xmlString.
			memoryStream.Close();
			return xmlString;
		}
		/// <summary>
		/// Input that is empty or only whitespace returns at once and leaves every field unchanged.
		/// Otherwise the text must be in the jalnora.security namespace, because that namespace is
		/// fixed here and does not come from the name parameter.
		/// </summary>
		public override void FromXml(string s, String name)
		{
			// A whitespace-only string such as "   " trims to length 0 and exits here. A null s
			// has no Trim to call and throws NullReferenceException, so callers must pass text.
			if ( s.Trim().Length == 0 ) { return ; }
			System.IO.StringReader stringReader = new System.IO.StringReader(s);

			XmlSerializer serializer = new XmlSerializer(this.GetType(), "jalnora.security");
			// XML that does not match fails inside Deserialize with an exception. This happens
			// before any copying starts, so in that case this instance keeps all of its earlier
			// values.
			SdtRepositorySDT serializableInstance = (SdtRepositorySDT)serializer.Deserialize(stringReader);
			stringReader.Close();
			// Every field of this instance is overwritten from the temporary one, not only those
			// present in the input. An element missing from the XML therefore arrives as the
			// parameterless constructor's value. For example, if Loginattemptstolockuser was 8
			// from initialize and the input has no LoginAttemptsToLockUser element, it becomes 0
			// afterwards.
			SdtRepositorySDT theInstance = this ;
			theInstance.gxTpr_Id = serializableInstance.gxTpr_Id ;
			theInstance.gxTpr_Guid = serializableInstance.gxTpr_Guid;
			theInstance.gxTpr_Namespace = serializableInstance.gxTpr_Namespace;
			theInstance.gxTpr_Name = serializableInstance.gxTpr_Name;
			theInstance.gxTpr_Description = serializableInstance.gxTpr_Description;
			theInstance.gxTpr_Defaultauthenticationtypename = serializableInstance.gxTpr_Defaultauthenticationtypename;
			theInstance.gxTpr_Useridentification = serializableInstance.gxTpr_Useridentification;
			theInstance.gxTpr_Useremailisunique = serializableInstance.gxTpr_Useremailisunique;
			theInstance.gxTpr_Allowoauthaccess = serializableInstance.gxTpr_Allowoauthaccess;
			theInstance.gxTpr_Canregisterusers = serializableInstance.gxTpr_Canregisterusers;
			theInstance.gxTpr_Generateauditory = serializableInstance.gxTpr_Generateauditory;
			theInstance.gxTpr_Generatesessionstatistics = serializableInstance.gxTpr_Generatesessionstatistics;
			theInstance.gxTpr_Useractivationmethod = serializableInstance.gxTpr_Useractivationmethod;
			theInstance.gxTpr_Userautomaticactivationtimeout = serializableInstance.gxTpr_Userautomaticactivationtimeout;
			theInstance.gxTpr_Sessionexpiresonipchange = serializableInstance.gxTpr_Sessionexpiresonipchange;
			theInstance.gxTpr_Userremembermetype = serializableInstance.gxTpr_Userremembermetype;
			theInstance.gxTpr_Userremembermetimeout = serializableInstance.gxTpr_Userremembermetimeout;
			theInstance.gxTpr_Userrecoverypasswordkeytimeout = serializableInstance.gxTpr_Userrecoverypasswordkeytimeout;
			theInstance.gxTpr_Minimumamountcharactersinlogin = serializableInstance.gxTpr_Minimumamountcharactersinlogin;
			theInstance.gxTpr_Loginattemptstolockuser = serializableInstance.gxTpr_Loginattemptstolockuser;
			theInstance.gxTpr_Gamunblockusertimeout = serializableInstance.gxTpr_Gamunblockusertimeout;
			theInstance.gxTpr_Loginattemptstolocksession = serializableInstance.gxTpr_Loginattemptstolocksession;
			theInstance.gxTpr_Usersessioncachetimeout = serializableInstance.gxTpr_Usersessioncachetimeout;
			theInstance.gxTpr_Cachetimeout = serializableInstance.gxTpr_Cachetimeout;
			theInstance.gxTpr_Securityadministratoremail = serializableInstance.gxTpr_Securityadministratoremail;
			theInstance.gxTpr_Giveanonymoussession = serializableInstance.gxTpr_Giveanonymoussession;
			theInstance.gxTpr_Anonymoususerguid = serializableInstance.gxTpr_Anonymoususerguid;
			theInstance.gxTpr_Defaultroleid = serializableInstance.gxTpr_Defaultroleid;
			theInstance.gxTpr_Defaultsecuritypolicyid = serializableInstance.gxTpr_Defaultsecuritypolicyid;
			theInstance.gxTpr_Enabletracing = serializableInstance.gxTpr_Enabletracing;
			theInstance.gxTpr_Canbedeletedbyanyuser = serializableInstance.gxTpr_Canbedeletedbyanyuser;
			theInstance.gxTpr_Requiredpassword = serializableInstance.gxTpr_Requiredpassword;
			theInstance.gxTpr_Requiredemail = serializableInstance.gxTpr_Requiredemail;
			theInstance.gxTpr_Requiredfirstname = serializableInstance.gxTpr_Requiredfirstname;
			theInstance.gxTpr_Requiredlastname = serializableInstance.gxTpr_Requiredlastname;
			theInstance.gxTpr_Requiredbirthday = serializableInstance.gxTpr_Requiredbirthday;
			theInstance.gxTpr_Requiredgender = serializableInstance.gxTpr_Requiredgender;
			theInstance.gxTpr_Requiredphone = serializableInstance.gxTpr_Requiredphone;
			theInstance.gxTpr_Requiredaddress = serializableInstance.gxTpr_Requiredaddress;
			theInstance.gxTpr_Requiredcity = serializableInstance.gxTpr_Requiredcity;
			theInstance.gxTpr_Requiredstate = serializableInstance.gxTpr_Requiredstate;
			theInstance.gxTpr_Requiredpostcode = serializableInstance.gxTpr_Requiredpostcode;
			theInstance.gxTpr_Requiredcountry = serializableInstance.gxTpr_Requiredcountry;
			theInstance.gxTpr_Requiredlanguage = serializableInstance.gxTpr_Requiredlanguage;
			theInstance.gxTpr_Requiredtimezone = serializableInstance.gxTpr_Requiredtimezone;
			theInstance.gxTpr_Requiredphoto = serializableInstance.gxTpr_Requiredphoto;
			// The dates are copied through the DateTime properties. The temporary instance already
			// converted the text through the _Nullable setters, and a nil or missing date shows up
			// here as DateTime.MinValue.
			theInstance.gxTpr_Datecreated = serializableInstance.gxTpr_Datecreated;
			theInstance.gxTpr_Usercreated = serializableInstance.gxTpr_Usercreated;
			theInstance.gxTpr_Dateupdated = serializableInstance.gxTpr_Dateupdated;
			theInstance.gxTpr_Userupdated = serializableInstance.gxTpr_Userupdated;
			// The collections are taken over as references from the temporary instance, which is
			// then dropped. After the call, this object owns them.
			theInstance.gxTpr_Descriptions = serializableInstance.gxTpr_Descriptions;
			theInstance.gxTpr_Properties = serializableInstance.gxTpr_Properties;
			return  ;
		}

		/// <summary>
		/// Parses the element the reader is positioned on into the fields. It returns a positive
		/// value when reading went well, or a negative value on failure. A simple element, one
		/// without children, returns 1 and leaves every field unchanged.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			// The result starts at 1, so the simple-element path returns success without any Read
			// call. Later Read calls overwrite it, and the loop treats any value of 0 or less as
			// the end.
			short GXSoapError = 1;
			// The outer element's name is kept so the loop can recognise its closing tag. Inner
			// elements are matched only by LocalName.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				// This Read moves from the outer start tag to its first child. The loop then
				// checks that child.
				GXSoapError = oReader.Read();
				// nOutParmCount counts loop passes. It is used only to build the negative error
				// code.
				nOutParmCount = 0;
				// The loop continues while the reader is not on a node named like the outer tag,
				// or is on a node of type 1, and while the last result stays positive. Meeting the
				// outer element's end therefore stops it. A nested start element that happens to
				// carry the same name does not stop it.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// readOk is cleared at the start of every pass. Only a branch that matches an
					// element name sets it again.
					readOk = 0;
					// The tests below are plain ifs, not else-ifs. After a match, Read advances,
					// and the following tests look at the new node. Several children in the order
					// listed here can therefore be consumed in one pass. A child that comes
					// earlier in this list than the one just read waits for the next pass.
					if ( StringUtil.StrCmp(oReader.LocalName, "Id") == 0 )
					{
						// NumberUtil.Val reads the text with "." as the decimal separator, and the
						// result is cast to int. An Id of "42" stores 42.
						gxTv_SdtRepositorySDT_Id = (int)(NumberUtil.Val( oReader.Value, "."));
						// readOk depends on the result of the previous Read, not on whether the
						// value parsed. A non-numeric text still counts as a successful element.
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						// Each branch advances the reader itself. That is what lets the next if in
						// the chain inspect the following sibling.
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "GUID") == 0 )
					{
						// Text elements are stored as given, with no trimming. writexml later
						// trims trailing spaces with RTrim.
						gxTv_SdtRepositorySDT_Guid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "NameSpace") == 0 )
					{
						gxTv_SdtRepositorySDT_Namespace = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Name") == 0 )
					{
						gxTv_SdtRepositorySDT_Name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Description") == 0 )
					{
						gxTv_SdtRepositorySDT_Description = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "DefaultAuthenticationTypeName") == 0 )
					{
						gxTv_SdtRepositorySDT_Defaultauthenticationtypename = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserIdentification") == 0 )
					{
						gxTv_SdtRepositorySDT_Useridentification = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserEmailisUnique") == 0 )
					{
						// The text "true" or "1" gives true. Any other value, including an empty
						// element, gives false, so a malformed flag is read silently as false.
						gxTv_SdtRepositorySDT_Useremailisunique = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AllowOauthAccess") == 0 )
					{
						gxTv_SdtRepositorySDT_Allowoauthaccess = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "CanRegisterUsers") == 0 )
					{
						gxTv_SdtRepositorySDT_Canregisterusers = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "GenerateAuditory") == 0 )
					{
						gxTv_SdtRepositorySDT_Generateauditory = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "GenerateSessionStatistics") == 0 )
					{
						gxTv_SdtRepositorySDT_Generatesessionstatistics = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserActivationMethod") == 0 )
					{
						gxTv_SdtRepositorySDT_Useractivationmethod = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserAutomaticActivationTimeout") == 0 )
					{
						// Short fields pass through the same decimal parse and are then cast to
						// short.
						gxTv_SdtRepositorySDT_Userautomaticactivationtimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "SessionExpiresOnIPChange") == 0 )
					{
						gxTv_SdtRepositorySDT_Sessionexpiresonipchange = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRememberMeType") == 0 )
					{
						gxTv_SdtRepositorySDT_Userremembermetype = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRememberMeTimeout") == 0 )
					{
						gxTv_SdtRepositorySDT_Userremembermetimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserRecoveryPasswordKeyTimeout") == 0 )
					{
						gxTv_SdtRepositorySDT_Userrecoverypasswordkeytimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "MinimumAmountCharactersInLogin") == 0 )
					{
						gxTv_SdtRepositorySDT_Minimumamountcharactersinlogin = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "LoginAttemptsToLockUser") == 0 )
					{
						gxTv_SdtRepositorySDT_Loginattemptstolockuser = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "GAMUnblockUserTimeout") == 0 )
					{
						gxTv_SdtRepositorySDT_Gamunblockusertimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "LoginAttemptsToLockSession") == 0 )
					{
						gxTv_SdtRepositorySDT_Loginattemptstolocksession = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserSessionCacheTimeout") == 0 )
					{
						// UserSessionCacheTimeout and CacheTimeout are int fields. writexml gives
						// them six digits of width, wider than the four or two used for the short
						// timeouts.
						gxTv_SdtRepositorySDT_Usersessioncachetimeout = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "CacheTimeout") == 0 )
					{
						gxTv_SdtRepositorySDT_Cachetimeout = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "SecurityAdministratorEmail") == 0 )
					{
						gxTv_SdtRepositorySDT_Securityadministratoremail = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "GiveAnonymousSession") == 0 )
					{
						gxTv_SdtRepositorySDT_Giveanonymoussession = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AnonymousUserGUID") == 0 )
					{
						gxTv_SdtRepositorySDT_Anonymoususerguid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "DefaultRoleId") == 0 )
					{
						// DefaultRoleId is the only long field. writexml writes it with a width of
						// 12.
						gxTv_SdtRepositorySDT_Defaultroleid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "DefaultSecurityPolicyId") == 0 )
					{
						gxTv_SdtRepositorySDT_Defaultsecuritypolicyid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "EnableTracing") == 0 )
					{
						// EnableTracing is read as a number, not as a true/false flag, even though
						// its name sounds boolean.
						gxTv_SdtRepositorySDT_Enabletracing = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "CanBeDeletedByAnyUser") == 0 )
					{
						gxTv_SdtRepositorySDT_Canbedeletedbyanyuser = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredPassword") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredpassword = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredEmail") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredemail = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredFirstName") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredfirstname = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredLastName") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredlastname = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredBirthday") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredbirthday = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredGender") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredgender = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredPhone") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredphone = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredAddress") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredaddress = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredCity") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredcity = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredState") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredstate = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredPostCode") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredpostcode = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredCountry") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredcountry = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredLanguage") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredlanguage = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredTimeZone") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredtimezone = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "RequiredPhoto") == 0 )
					{
						gxTv_SdtRepositorySDT_Requiredphoto = StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "DateCreated") == 0 )
					{
						// Two spellings mean "no date": the literal all-zero timestamp, and an
						// xsi:nil attribute on the element. Both store DateTime.MinValue, which
						// matches what writexml produces for an empty date.
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
						{
							gxTv_SdtRepositorySDT_Datecreated = DateTime.MinValue;
						}
						else
						{
							// The value is cut by 1-based positions of the form
							// YYYY-MM-DDTHH:MM:SS: year at characters 1–4, month at 6–7, day at
							// 9–10, hour at 12–13, minute at 15–16 and second at 18–19. Separators
							// and any text after character 19 are ignored.
							gxTv_SdtRepositorySDT_Datecreated = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserCreated") == 0 )
					{
						gxTv_SdtRepositorySDT_Usercreated = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "DateUpdated") == 0 )
					{
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
						{
							gxTv_SdtRepositorySDT_Dateupdated = DateTime.MinValue;
						}
						else
						{
							// Same positional parse as DateCreated, applied to DateUpdated.
							gxTv_SdtRepositorySDT_Dateupdated = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "UserUpdated") == 0 )
					{
						gxTv_SdtRepositorySDT_Userupdated = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Descriptions") == 0 )
					{
						// The collection is created on first use, with context, the item type name
						// and the namespace. An existing collection is reused and filled further.
						if ( gxTv_SdtRepositorySDT_Descriptions == null )
						{
							gxTv_SdtRepositorySDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
						}
						// For an empty <Descriptions/>, the collection exists afterwards but
						// receives no items, and the result from the previous Read stays in force.
						if ( oReader.IsSimple == 0 )
						{
							// The collection reads its own "Item" children, and its result
							// replaces GXSoapError. A failure inside the collection therefore ends
							// this loop as well.
							GXSoapError = gxTv_SdtRepositorySDT_Descriptions.readxmlcollection(oReader, "Descriptions", "Item");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Properties") == 0 )
					{
						if ( gxTv_SdtRepositorySDT_Properties == null )
						{
							// Properties is handled exactly like Descriptions: created if null,
							// then filled from its "Item" children.
							gxTv_SdtRepositorySDT_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_SdtRepositorySDT_Properties.readxmlcollection(oReader, "Properties", "Item");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// The counter grows once per pass, whether or not an element matched in it.
					nOutParmCount = (short)(nOutParmCount + 1);
					// A pass in which no branch matched means the reader sits on an unknown
					// element. For example, an unknown element met on the third pass gives
					// nOutParmCount 3. The result becomes -3, which ends the loop and is returned.
					if ( readOk == 0 )
					{
						// The message accumulates on the shared context rather than being thrown,
						// so callers must check the returned value and read sSOAPErrMsg.
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			// Callers see 1 or another positive value on success, and a value of 0 or less when a
			// Read or the element matching failed.
			return GXSoapError ;
		}

		/// <summary>
		/// This overload always passes true for sIncludeState.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

        public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A blank or all-space name, after RTrim, falls back to RepositorySDT, the same root
			// name XmlSerializer uses in ToXml.
			if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
			{
				sName = "RepositorySDT";
			}
			// A blank namespace falls back to jalnora.security. In that case the per-field xmlns
			// attributes below are all skipped, because the comparison matches.
			if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// The "[*:nosend]" prefix is exactly 10 characters. It tells the writer to skip the
			// xmlns attribute on this element, and the prefix is then cut away so the later
			// comparisons see the bare namespace. For example, "[*:nosend]jalnora.security" has
			// 27 characters; Right(…, 17) leaves "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Str(value, 9, 0) formats with up to nine digits and no decimals, and Trim removes
			// the padding. An Id of 42 is written as "42".
			oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Id), 9, 0)));
			// Each child element gets its own xmlns attribute whenever the enclosing namespace
			// differs from jalnora.security. That keeps every field in the type's namespace,
			// whatever namespace the caller chose for the outer element.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Text fields lose trailing spaces through RTrim. "abc  " is written as "abc". Leading
			// spaces are kept.
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtRepositorySDT_Guid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtRepositorySDT_Namespace));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtRepositorySDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtRepositorySDT_Description));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("DefaultAuthenticationTypeName", StringUtil.RTrim( gxTv_SdtRepositorySDT_Defaultauthenticationtypename));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("UserIdentification", StringUtil.RTrim( gxTv_SdtRepositorySDT_Useridentification));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			// Flags go through BoolToStr and RTrim. readxml accepts "true" or "1" for true.
			oWriter.WriteElement("UserEmailisUnique", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Useremailisunique)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("AllowOauthAccess", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Allowoauthaccess)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("CanRegisterUsers", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Canregisterusers)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("GenerateAuditory", StringUtil.RTrim( gxTv_SdtRepositorySDT_Generateauditory));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("GenerateSessionStatistics", StringUtil.RTrim( gxTv_SdtRepositorySDT_Generatesessionstatistics));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("UserActivationMethod", StringUtil.RTrim( gxTv_SdtRepositorySDT_Useractivationmethod));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			// Short timeouts use a width of four digits, matching their declared size.
			oWriter.WriteElement("UserAutomaticActivationTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Userautomaticactivationtimeout), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("SessionExpiresOnIPChange", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Sessionexpiresonipchange)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("UserRememberMeType", StringUtil.RTrim( gxTv_SdtRepositorySDT_Userremembermetype));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("UserRememberMeTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Userremembermetimeout), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserRecoveryPasswordKeyTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Userrecoverypasswordkeytimeout), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// MinimumAmountCharactersInLogin and the two LoginAttempts counters use a width of two
			// digits.
			oWriter.WriteElement("MinimumAmountCharactersInLogin", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Minimumamountcharactersinlogin), 2, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("LoginAttemptsToLockUser", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Loginattemptstolockuser), 2, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("GAMUnblockUserTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Gamunblockusertimeout), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("LoginAttemptsToLockSession", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Loginattemptstolocksession), 2, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			// The two int cache timeouts use a width of six digits.
			oWriter.WriteElement("UserSessionCacheTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Usersessioncachetimeout), 6, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("CacheTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Cachetimeout), 6, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("SecurityAdministratorEmail", StringUtil.RTrim( gxTv_SdtRepositorySDT_Securityadministratoremail));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("GiveAnonymousSession", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Giveanonymoussession)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("AnonymousUserGUID", StringUtil.RTrim( gxTv_SdtRepositorySDT_Anonymoususerguid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			// DefaultRoleId is the widest numeric field, formatted with 12 digits.
			oWriter.WriteElement("DefaultRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Defaultroleid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("DefaultSecurityPolicyId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Defaultsecuritypolicyid), 9, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// EnableTracing is written as a number, with a width of four.
			oWriter.WriteElement("EnableTracing", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositorySDT_Enabletracing), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("CanBeDeletedByAnyUser", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Canbedeletedbyanyuser)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredPassword", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredpassword)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredEmail", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredemail)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredFirstName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredfirstname)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredLastName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredlastname)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredBirthday", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredbirthday)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredGender", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredgender)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredPhone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredphone)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredAddress", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredaddress)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredCity", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredcity)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredState", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredstate)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredPostCode", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredpostcode)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredCountry", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredcountry)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredLanguage", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredlanguage)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredTimeZone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredtimezone)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			oWriter.WriteElement("RequiredPhoto", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositorySDT_Requiredphoto)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// An empty date becomes a self-closing element that declares the XML Schema instance
			// namespace and sets xsi:nil="true". readxml maps this back to DateTime.MinValue.
			if ( DateTime.MinValue == gxTv_SdtRepositorySDT_Datecreated )
			{
				oWriter.WriteStartElement("DateCreated");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				// The text is built into the shared scratch field sDateCnv. It is cleared first,
				// because the same field keeps the previous date from an earlier call.
				sDateCnv = "";
				// Each component is formatted with up to ten digits and trimmed. The result is
				// left-padded with zeros taken from "0000" or "00".
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepositorySDT_Datecreated)), 10, 0));
				// The padding is the first 4 minus Len characters of "0000". For year 2024, Len is
				// 4 and nothing is added. For year 5, one digit needs three zeros, giving "0005".
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepositorySDT_Datecreated)), 10, 0));
				// Two-digit padding works the same way. Month 7 gives "7", Len 1, so one zero is
				// taken and the result is "07". Month 12 takes no zero.
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepositorySDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepositorySDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepositorySDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepositorySDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;
				// The final shape is YYYY-MM-DDTHH:MM:SS. These are the same positions that
				// readxml cuts back apart. Fractions of a second are not written.
				oWriter.WriteElement("DateCreated", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("UserCreated", StringUtil.RTrim( gxTv_SdtRepositorySDT_Usercreated));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			
			// DateUpdated follows the same two-way choice as DateCreated: a nil element when
			// empty, a padded timestamp otherwise.
			if ( DateTime.MinValue == gxTv_SdtRepositorySDT_Dateupdated )
			{
				oWriter.WriteStartElement("DateUpdated");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepositorySDT_Dateupdated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepositorySDT_Dateupdated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepositorySDT_Dateupdated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepositorySDT_Dateupdated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepositorySDT_Dateupdated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepositorySDT_Dateupdated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;
				oWriter.WriteElement("DateUpdated", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteElement("UserUpdated", StringUtil.RTrim( gxTv_SdtRepositorySDT_Userupdated));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A null collection produces no Descriptions element at all. Reading that output back
			// leaves whatever collection the target already holds.
			if ( gxTv_SdtRepositorySDT_Descriptions != null )
			{
				string sNameSpace1;
				// When the outer namespace is already jalnora.security, the collection receives
				// the nosend prefix so it does not repeat the xmlns attribute. Otherwise it
				// receives the plain namespace and declares it.
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]" + "jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				// Both the list and its items use "Item" as the item element name, which is the
				// name readxmlcollection expects in readxml.
				gxTv_SdtRepositorySDT_Descriptions.writexmlcollection(oWriter, "Descriptions", sNameSpace1, "Item", sNameSpace1);
			}
			if ( gxTv_SdtRepositorySDT_Properties != null )
			{
				string sNameSpace1;
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]" + "jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtRepositorySDT_Properties.writexmlcollection(oWriter, "Properties", sNameSpace1, "Item", sNameSpace1);
			}
			// This closes the root element opened at the start. Every child above was written in
			// full with WriteElement, so the root is the only element still open here.
			oWriter.WriteEndElement();
		}
        #endregion

        /// <summary>
        /// The parameterless form always includes state.
        /// </summary>
        public override void ToJSON()
        {
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// The JSON property names repeat the XML element names exactly, including the unusual
			// casing of "UserEmailisUnique" and "GUID". Keep these names in step when a field is
			// renamed.
			AddObjectProperty("Id", gxTv_SdtRepositorySDT_Id, false);

			AddObjectProperty("GUID", gxTv_SdtRepositorySDT_Guid, false);

			AddObjectProperty("NameSpace", gxTv_SdtRepositorySDT_Namespace, false);

			AddObjectProperty("Name", gxTv_SdtRepositorySDT_Name, false);

			AddObjectProperty("Description", gxTv_SdtRepositorySDT_Description, false);

			AddObjectProperty("DefaultAuthenticationTypeName", gxTv_SdtRepositorySDT_Defaultauthenticationtypename, false);

			AddObjectProperty("UserIdentification", gxTv_SdtRepositorySDT_Useridentification, false);

			AddObjectProperty("UserEmailisUnique", gxTv_SdtRepositorySDT_Useremailisunique, false);

			AddObjectProperty("AllowOauthAccess", gxTv_SdtRepositorySDT_Allowoauthaccess, false);

			AddObjectProperty("CanRegisterUsers", gxTv_SdtRepositorySDT_Canregisterusers, false);

			AddObjectProperty("GenerateAuditory", gxTv_SdtRepositorySDT_Generateauditory, false);

			AddObjectProperty("GenerateSessionStatistics", gxTv_SdtRepositorySDT_Generatesessionstatistics, false);

			AddObjectProperty("UserActivationMethod", gxTv_SdtRepositorySDT_Useractivationmethod, false);

			AddObjectProperty("UserAutomaticActivationTimeout", gxTv_SdtRepositorySDT_Userautomaticactivationtimeout, false);

			AddObjectProperty("SessionExpiresOnIPChange", gxTv_SdtRepositorySDT_Sessionexpiresonipchange, false);

			AddObjectProperty("UserRememberMeType", gxTv_SdtRepositorySDT_Userremembermetype, false);

			AddObjectProperty("UserRememberMeTimeout", gxTv_SdtRepositorySDT_Userremembermetimeout, false);

			AddObjectProperty("UserRecoveryPasswordKeyTimeout", gxTv_SdtRepositorySDT_Userrecoverypasswordkeytimeout, false);

			AddObjectProperty("MinimumAmountCharactersInLogin", gxTv_SdtRepositorySDT_Minimumamountcharactersinlogin, false);

			AddObjectProperty("LoginAttemptsToLockUser", gxTv_SdtRepositorySDT_Loginattemptstolockuser, false);

			AddObjectProperty("GAMUnblockUserTimeout", gxTv_SdtRepositorySDT_Gamunblockusertimeout, false);

			AddObjectProperty("LoginAttemptsToLockSession", gxTv_SdtRepositorySDT_Loginattemptstolocksession, false);

			AddObjectProperty("UserSessionCacheTimeout", gxTv_SdtRepositorySDT_Usersessioncachetimeout, false);

			AddObjectProperty("CacheTimeout", gxTv_SdtRepositorySDT_Cachetimeout, false);

			AddObjectProperty("SecurityAdministratorEmail", gxTv_SdtRepositorySDT_Securityadministratoremail, false);

			AddObjectProperty("GiveAnonymousSession", gxTv_SdtRepositorySDT_Giveanonymoussession, false);

			AddObjectProperty("AnonymousUserGUID", gxTv_SdtRepositorySDT_Anonymoususerguid, false);

			AddObjectProperty("DefaultRoleId", gxTv_SdtRepositorySDT_Defaultroleid, false);

			AddObjectProperty("DefaultSecurityPolicyId", gxTv_SdtRepositorySDT_Defaultsecuritypolicyid, false);

			AddObjectProperty("EnableTracing", gxTv_SdtRepositorySDT_Enabletracing, false);

			AddObjectProperty("CanBeDeletedByAnyUser", gxTv_SdtRepositorySDT_Canbedeletedbyanyuser, false);

			AddObjectProperty("RequiredPassword", gxTv_SdtRepositorySDT_Requiredpassword, false);

			AddObjectProperty("RequiredEmail", gxTv_SdtRepositorySDT_Requiredemail, false);

			AddObjectProperty("RequiredFirstName", gxTv_SdtRepositorySDT_Requiredfirstname, false);

			AddObjectProperty("RequiredLastName", gxTv_SdtRepositorySDT_Requiredlastname, false);

			AddObjectProperty("RequiredBirthday", gxTv_SdtRepositorySDT_Requiredbirthday, false);

			AddObjectProperty("RequiredGender", gxTv_SdtRepositorySDT_Requiredgender, false);

			AddObjectProperty("RequiredPhone", gxTv_SdtRepositorySDT_Requiredphone, false);

			AddObjectProperty("RequiredAddress", gxTv_SdtRepositorySDT_Requiredaddress, false);

			AddObjectProperty("RequiredCity", gxTv_SdtRepositorySDT_Requiredcity, false);

			AddObjectProperty("RequiredState", gxTv_SdtRepositorySDT_Requiredstate, false);

			AddObjectProperty("RequiredPostCode", gxTv_SdtRepositorySDT_Requiredpostcode, false);

			AddObjectProperty("RequiredCountry", gxTv_SdtRepositorySDT_Requiredcountry, false);

			AddObjectProperty("RequiredLanguage", gxTv_SdtRepositorySDT_Requiredlanguage, false);

			AddObjectProperty("RequiredTimeZone", gxTv_SdtRepositorySDT_Requiredtimezone, false);

			AddObjectProperty("RequiredPhoto", gxTv_SdtRepositorySDT_Requiredphoto, false);
			// Unlike writexml, there is no branch for DateTime.MinValue. An empty date is still
			// rendered through the padding steps into a timestamp string, never into a JSON null.
			datetime_STZ = gxTv_SdtRepositorySDT_Datecreated;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;
			// The same YYYY-MM-DDTHH:MM:SS text as the XML path, built through datetime_STZ and
			// the shared scratch strings.
			AddObjectProperty("DateCreated", sDateCnv, false);

			AddObjectProperty("UserCreated", gxTv_SdtRepositorySDT_Usercreated, false);
			// datetime_STZ is reused for the second date. The earlier value is simply overwritten.
			datetime_STZ = gxTv_SdtRepositorySDT_Dateupdated;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;;
			AddObjectProperty("DateUpdated", sDateCnv, false);

			AddObjectProperty("UserUpdated", gxTv_SdtRepositorySDT_Userupdated, false);
			// Null collections are left out of the JSON. A collection that exists but is empty is
			// passed on as it is.
			if( gxTv_SdtRepositorySDT_Descriptions != null)
			{
				AddObjectProperty("Descriptions", gxTv_SdtRepositorySDT_Descriptions, false);
			}
			if( gxTv_SdtRepositorySDT_Properties != null)
			{
				AddObjectProperty("Properties", gxTv_SdtRepositorySDT_Properties, false);
			}
		}

		#region Properties

		/// <summary>
		/// The gxTpr_ properties are the only members XmlSerializer sees. Their ElementName values
		/// must stay identical to the literals in readxml and writexml, or the two XML paths will
		/// disagree.
		/// </summary>
		[ XmlElement(ElementName="Id")]
		[ SoapElement(ElementName="Id")]
		public int gxTpr_Id
		{
			get { 
				return gxTv_SdtRepositorySDT_Id ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Id = (int)(value);
			}
		}

		/// <summary>
		/// GUID keeps that exact uppercase spelling in all three formats.
		/// </summary>
		[ XmlElement(ElementName="GUID")]
		[ SoapElement(ElementName="GUID")]
		public string gxTpr_Guid
		{
			get { 
				return gxTv_SdtRepositorySDT_Guid ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Guid = (string)(value);
			}
		}

		[ XmlElement(ElementName="NameSpace")]
		[ SoapElement(ElementName="NameSpace")]
		public string gxTpr_Namespace
		{
			get { 
				return gxTv_SdtRepositorySDT_Namespace ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Namespace = (string)(value);
			}
		}

		[ XmlElement(ElementName="Name")]
		[ SoapElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get { 
				return gxTv_SdtRepositorySDT_Name ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Name = (string)(value);
			}
		}

		[ XmlElement(ElementName="Description")]
		[ SoapElement(ElementName="Description")]
		public string gxTpr_Description
		{
			get { 
				return gxTv_SdtRepositorySDT_Description ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Description = (string)(value);
			}
		}

		[ XmlElement(ElementName="DefaultAuthenticationTypeName")]
		[ SoapElement(ElementName="DefaultAuthenticationTypeName")]
		public string gxTpr_Defaultauthenticationtypename
		{
			get { 
				return gxTv_SdtRepositorySDT_Defaultauthenticationtypename ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Defaultauthenticationtypename = (string)(value);
			}
		}

		[ XmlElement(ElementName="UserIdentification")]
		[ SoapElement(ElementName="UserIdentification")]
		public string gxTpr_Useridentification
		{
			get { 
				return gxTv_SdtRepositorySDT_Useridentification ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Useridentification = (string)(value);
			}
		}

		/// <summary>
		/// Boolean properties travel through XmlSerializer as "true" or "false", and readxml also
		/// accepts both.
		/// </summary>
		[ XmlElement(ElementName="UserEmailisUnique")]
		[ SoapElement(ElementName="UserEmailisUnique")]
		public bool gxTpr_Useremailisunique
		{
			get { 
				return gxTv_SdtRepositorySDT_Useremailisunique ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Useremailisunique = (bool)(value);
			}
		}

		[ XmlElement(ElementName="AllowOauthAccess")]
		[ SoapElement(ElementName="AllowOauthAccess")]
		public bool gxTpr_Allowoauthaccess
		{
			get { 
				return gxTv_SdtRepositorySDT_Allowoauthaccess ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Allowoauthaccess = (bool)(value);
			}
		}

		[ XmlElement(ElementName="CanRegisterUsers")]
		[ SoapElement(ElementName="CanRegisterUsers")]
		public bool gxTpr_Canregisterusers
		{
			get { 
				return gxTv_SdtRepositorySDT_Canregisterusers ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Canregisterusers = (bool)(value);
			}
		}

		[ XmlElement(ElementName="GenerateAuditory")]
		[ SoapElement(ElementName="GenerateAuditory")]
		public string gxTpr_Generateauditory
		{
			get { 
				return gxTv_SdtRepositorySDT_Generateauditory ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Generateauditory = (string)(value);
			}
		}

		[ XmlElement(ElementName="GenerateSessionStatistics")]
		[ SoapElement(ElementName="GenerateSessionStatistics")]
		public string gxTpr_Generatesessionstatistics
		{
			get { 
				return gxTv_SdtRepositorySDT_Generatesessionstatistics ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Generatesessionstatistics = (string)(value);
			}
		}

		[ XmlElement(ElementName="UserActivationMethod")]
		[ SoapElement(ElementName="UserActivationMethod")]
		public string gxTpr_Useractivationmethod
		{
			get { 
				return gxTv_SdtRepositorySDT_Useractivationmethod ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Useractivationmethod = (string)(value);
			}
		}

		/// <summary>
		/// The short-typed properties expose the raw fields. Values that need more digits than
		/// writexml's width, such as four for this one, are still stored unchanged.
		/// </summary>
		[ XmlElement(ElementName="UserAutomaticActivationTimeout")]
		[ SoapElement(ElementName="UserAutomaticActivationTimeout")]
		public short gxTpr_Userautomaticactivationtimeout
		{
			get { 
				return gxTv_SdtRepositorySDT_Userautomaticactivationtimeout ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Userautomaticactivationtimeout = (short)(value);
			}
		}

		[ XmlElement(ElementName="SessionExpiresOnIPChange")]
		[ SoapElement(ElementName="SessionExpiresOnIPChange")]
		public bool gxTpr_Sessionexpiresonipchange
		{
			get { 
				return gxTv_SdtRepositorySDT_Sessionexpiresonipchange ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Sessionexpiresonipchange = (bool)(value);
			}
		}

		[ XmlElement(ElementName="UserRememberMeType")]
		[ SoapElement(ElementName="UserRememberMeType")]
		public string gxTpr_Userremembermetype
		{
			get { 
				return gxTv_SdtRepositorySDT_Userremembermetype ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Userremembermetype = (string)(value);
			}
		}

		[ XmlElement(ElementName="UserRememberMeTimeout")]
		[ SoapElement(ElementName="UserRememberMeTimeout")]
		public short gxTpr_Userremembermetimeout
		{
			get { 
				return gxTv_SdtRepositorySDT_Userremembermetimeout ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Userremembermetimeout = (short)(value);
			}
		}

		[ XmlElement(ElementName="UserRecoveryPasswordKeyTimeout")]
		[ SoapElement(ElementName="UserRecoveryPasswordKeyTimeout")]
		public short gxTpr_Userrecoverypasswordkeytimeout
		{
			get { 
				return gxTv_SdtRepositorySDT_Userrecoverypasswordkeytimeout ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Userrecoverypasswordkeytimeout = (short)(value);
			}
		}

		[ XmlElement(ElementName="MinimumAmountCharactersInLogin")]
		[ SoapElement(ElementName="MinimumAmountCharactersInLogin")]
		public short gxTpr_Minimumamountcharactersinlogin
		{
			get { 
				return gxTv_SdtRepositorySDT_Minimumamountcharactersinlogin ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Minimumamountcharactersinlogin = (short)(value);
			}
		}

		[ XmlElement(ElementName="LoginAttemptsToLockUser")]
		[ SoapElement(ElementName="LoginAttemptsToLockUser")]
		public short gxTpr_Loginattemptstolockuser
		{
			get { 
				return gxTv_SdtRepositorySDT_Loginattemptstolockuser ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Loginattemptstolockuser = (short)(value);
			}
		}

		[ XmlElement(ElementName="GAMUnblockUserTimeout")]
		[ SoapElement(ElementName="GAMUnblockUserTimeout")]
		public short gxTpr_Gamunblockusertimeout
		{
			get { 
				return gxTv_SdtRepositorySDT_Gamunblockusertimeout ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Gamunblockusertimeout = (short)(value);
			}
		}

		[ XmlElement(ElementName="LoginAttemptsToLockSession")]
		[ SoapElement(ElementName="LoginAttemptsToLockSession")]
		public short gxTpr_Loginattemptstolocksession
		{
			get { 
				return gxTv_SdtRepositorySDT_Loginattemptstolocksession ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Loginattemptstolocksession = (short)(value);
			}
		}

		[ XmlElement(ElementName="UserSessionCacheTimeout")]
		[ SoapElement(ElementName="UserSessionCacheTimeout")]
		public int gxTpr_Usersessioncachetimeout
		{
			get { 
				return gxTv_SdtRepositorySDT_Usersessioncachetimeout ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Usersessioncachetimeout = (int)(value);
			}
		}

		[ XmlElement(ElementName="CacheTimeout")]
		[ SoapElement(ElementName="CacheTimeout")]
		public int gxTpr_Cachetimeout
		{
			get { 
				return gxTv_SdtRepositorySDT_Cachetimeout ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Cachetimeout = (int)(value);
			}
		}

		[ XmlElement(ElementName="SecurityAdministratorEmail")]
		[ SoapElement(ElementName="SecurityAdministratorEmail")]
		public string gxTpr_Securityadministratoremail
		{
			get { 
				return gxTv_SdtRepositorySDT_Securityadministratoremail ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Securityadministratoremail = (string)(value);
			}
		}

		[ XmlElement(ElementName="GiveAnonymousSession")]
		[ SoapElement(ElementName="GiveAnonymousSession")]
		public bool gxTpr_Giveanonymoussession
		{
			get { 
				return gxTv_SdtRepositorySDT_Giveanonymoussession ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Giveanonymoussession = (bool)(value);
			}
		}

		[ XmlElement(ElementName="AnonymousUserGUID")]
		[ SoapElement(ElementName="AnonymousUserGUID")]
		public string gxTpr_Anonymoususerguid
		{
			get { 
				return gxTv_SdtRepositorySDT_Anonymoususerguid ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Anonymoususerguid = (string)(value);
			}
		}

		/// <summary>
		/// DefaultRoleId is the only long property. A value read from XML is parsed through decimal
		/// before the cast.
		/// </summary>
		[ XmlElement(ElementName="DefaultRoleId")]
		[ SoapElement(ElementName="DefaultRoleId")]
		public long gxTpr_Defaultroleid
		{
			get { 
				return gxTv_SdtRepositorySDT_Defaultroleid ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Defaultroleid = (long)(value);
			}
		}

		[ XmlElement(ElementName="DefaultSecurityPolicyId")]
		[ SoapElement(ElementName="DefaultSecurityPolicyId")]
		public int gxTpr_Defaultsecuritypolicyid
		{
			get { 
				return gxTv_SdtRepositorySDT_Defaultsecuritypolicyid ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Defaultsecuritypolicyid = (int)(value);
			}
		}

		[ XmlElement(ElementName="EnableTracing")]
		[ SoapElement(ElementName="EnableTracing")]
		public short gxTpr_Enabletracing
		{
			get { 
				return gxTv_SdtRepositorySDT_Enabletracing ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Enabletracing = (short)(value);
			}
		}

		[ XmlElement(ElementName="CanBeDeletedByAnyUser")]
		[ SoapElement(ElementName="CanBeDeletedByAnyUser")]
		public bool gxTpr_Canbedeletedbyanyuser
		{
			get { 
				return gxTv_SdtRepositorySDT_Canbedeletedbyanyuser ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Canbedeletedbyanyuser = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredPassword")]
		[ SoapElement(ElementName="RequiredPassword")]
		public bool gxTpr_Requiredpassword
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredpassword ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredpassword = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredEmail")]
		[ SoapElement(ElementName="RequiredEmail")]
		public bool gxTpr_Requiredemail
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredemail ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredemail = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredFirstName")]
		[ SoapElement(ElementName="RequiredFirstName")]
		public bool gxTpr_Requiredfirstname
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredfirstname ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredfirstname = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredLastName")]
		[ SoapElement(ElementName="RequiredLastName")]
		public bool gxTpr_Requiredlastname
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredlastname ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredlastname = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredBirthday")]
		[ SoapElement(ElementName="RequiredBirthday")]
		public bool gxTpr_Requiredbirthday
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredbirthday ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredbirthday = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredGender")]
		[ SoapElement(ElementName="RequiredGender")]
		public bool gxTpr_Requiredgender
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredgender ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredgender = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredPhone")]
		[ SoapElement(ElementName="RequiredPhone")]
		public bool gxTpr_Requiredphone
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredphone ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredphone = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredAddress")]
		[ SoapElement(ElementName="RequiredAddress")]
		public bool gxTpr_Requiredaddress
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredaddress ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredaddress = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredCity")]
		[ SoapElement(ElementName="RequiredCity")]
		public bool gxTpr_Requiredcity
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredcity ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredcity = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredState")]
		[ SoapElement(ElementName="RequiredState")]
		public bool gxTpr_Requiredstate
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredstate ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredstate = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredPostCode")]
		[ SoapElement(ElementName="RequiredPostCode")]
		public bool gxTpr_Requiredpostcode
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredpostcode ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredpostcode = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredCountry")]
		[ SoapElement(ElementName="RequiredCountry")]
		public bool gxTpr_Requiredcountry
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredcountry ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredcountry = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredLanguage")]
		[ SoapElement(ElementName="RequiredLanguage")]
		public bool gxTpr_Requiredlanguage
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredlanguage ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredlanguage = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredTimeZone")]
		[ SoapElement(ElementName="RequiredTimeZone")]
		public bool gxTpr_Requiredtimezone
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredtimezone ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredtimezone = (bool)(value);
			}
		}

		[ XmlElement(ElementName="RequiredPhoto")]
		[ SoapElement(ElementName="RequiredPhoto")]
		public bool gxTpr_Requiredphoto
		{
			get { 
				return gxTv_SdtRepositorySDT_Requiredphoto ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Requiredphoto = (bool)(value);
			}
		}

		/// <summary>
		/// XmlSerializer reads and writes DateCreated through this string twin. The getter returns
		/// null for DateTime.MinValue, and IsNullable then makes the serializer emit an xsi:nil
		/// element.
		/// </summary>
		[ XmlElement(ElementName="DateCreated" , IsNullable=true )]
		[ SoapElement(ElementName="DateCreated" )]
		public string gxTpr_Datecreated_Nullable
		{
			get {
				if ( gxTv_SdtRepositorySDT_Datecreated == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtRepositorySDT_Datecreated).value ;
			}
			// null or GxDatetimeString.NullValue stores DateTime.MinValue. Any other text goes
			// through DateTime.Parse, which follows the current culture and throws FormatException
			// on text it cannot read.
			set {
				if (value == null || (value==GxDatetimeString.NullValue) )
					gxTv_SdtRepositorySDT_Datecreated = DateTime.MinValue;
				else
					gxTv_SdtRepositorySDT_Datecreated = DateTime.Parse( value);
			}
		}

		/// <summary>
		/// XmlIgnore keeps the raw DateTime out of XmlSerializer output, so DateCreated does not
		/// appear twice. Code uses this property directly.
		/// </summary>
		[ XmlIgnore]
		[ SoapIgnore]
		public DateTime gxTpr_Datecreated
		{
			get { 
				return gxTv_SdtRepositorySDT_Datecreated ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Datecreated = (DateTime)(value);
			}
		}

		[ XmlElement(ElementName="UserCreated")]
		[ SoapElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated
		{
			get { 
				return gxTv_SdtRepositorySDT_Usercreated ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Usercreated = (string)(value);
			}
		}

		/// <summary>
		/// Same nullable string mapping as DateCreated, applied to DateUpdated.
		/// </summary>
		[ XmlElement(ElementName="DateUpdated" , IsNullable=true )]
		[ SoapElement(ElementName="DateUpdated" )]
		public string gxTpr_Dateupdated_Nullable
		{
			get {
				if ( gxTv_SdtRepositorySDT_Dateupdated == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtRepositorySDT_Dateupdated).value ;
			}
			set {
				if (value == null || (value==GxDatetimeString.NullValue) )
					gxTv_SdtRepositorySDT_Dateupdated = DateTime.MinValue;
				else
					gxTv_SdtRepositorySDT_Dateupdated = DateTime.Parse( value);
			}
		}

		/// <summary>
		/// Raw DateTime access to DateUpdated, hidden from XmlSerializer.
		/// </summary>
		[ XmlIgnore]
		[ SoapIgnore]
		public DateTime gxTpr_Dateupdated
		{
			get { 
				return gxTv_SdtRepositorySDT_Dateupdated ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Dateupdated = (DateTime)(value);
			}
		}

		[ XmlElement(ElementName="UserUpdated")]
		[ SoapElement(ElementName="UserUpdated")]
		public string gxTpr_Userupdated
		{
			get { 
				return gxTv_SdtRepositorySDT_Userupdated ; 
			}
			set { 
				gxTv_SdtRepositorySDT_Userupdated = (string)(value);
			}
		}

		/// <summary>
		/// The serializer accepts array entries named either "Item" or "DescriptionSDT", each bound
		/// to its own type. The getter never returns null, because it first creates an empty
		/// collection.
		/// </summary>
		[ XmlArray(ElementName="Descriptions")]
		[ XmlArrayItemAttribute(ElementName="Item", Type= typeof( SdtDescriptionSDT ), Namespace="jalnora.security" , IsNullable=false)]
		[ XmlArrayItemAttribute(ElementName="DescriptionSDT", Type= typeof( gxTv_SdtRepositorySDT_Descriptions_SdtDescriptionSDT_80compatibility ), Namespace="jalnora.security" , IsNullable=false)]
		[ SoapElement(ElementName="Descriptions" )]
		public GxObjectCollection gxTpr_Descriptions_GxObjectCollection
		{
			get {
				if ( gxTv_SdtRepositorySDT_Descriptions == null )
				{
					gxTv_SdtRepositorySDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)(gxTv_SdtRepositorySDT_Descriptions) ;
			}
			set {
				if ( gxTv_SdtRepositorySDT_Descriptions == null )
				{
					gxTv_SdtRepositorySDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtRepositorySDT_Descriptions =  value;
			}
		}

		/// <summary>
		/// Code-facing access to the same field. Reading it creates an empty collection when none
		/// exists. Assigning null is allowed and makes writexml and ToJSON skip Descriptions.
		/// </summary>
		[ XmlIgnore]
		[ SoapIgnore]
		public IGxCollection gxTpr_Descriptions
		{

			get { 
				if ( gxTv_SdtRepositorySDT_Descriptions == null )
				{
					gxTv_SdtRepositorySDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtRepositorySDT_Descriptions ; 
			}
			set {
				gxTv_SdtRepositorySDT_Descriptions =  value;
			}
		}

		/// <summary>
		/// Clearing to null removes Descriptions from writexml and ToJSON output. The next read
		/// through a getter quietly creates a new empty collection.
		/// </summary>
		public void gxTv_SdtRepositorySDT_Descriptions_SetNull()
		{
			gxTv_SdtRepositorySDT_Descriptions = null;
			return  ;
		}
		/// <summary>
		/// Reports null without creating anything. Calling a getter instead would make this report
		/// false from then on.
		/// </summary>
		public bool gxTv_SdtRepositorySDT_Descriptions_IsNull()
		{
			if ( gxTv_SdtRepositorySDT_Descriptions == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Same two-name item mapping as Descriptions, for PropertySDT entries.
		/// </summary>
		[ XmlArray(ElementName="Properties")]
		[ XmlArrayItemAttribute(ElementName="Item", Type= typeof( SdtPropertySDT ), Namespace="jalnora.security" , IsNullable=false)]
		[ XmlArrayItemAttribute(ElementName="PropertySDT", Type= typeof( gxTv_SdtRepositorySDT_Properties_SdtPropertySDT_80compatibility ), Namespace="jalnora.security" , IsNullable=false)]
		[ SoapElement(ElementName="Properties" )]
		public GxObjectCollection gxTpr_Properties_GxObjectCollection
		{
			get {
				if ( gxTv_SdtRepositorySDT_Properties == null )
				{
					gxTv_SdtRepositorySDT_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)(gxTv_SdtRepositorySDT_Properties) ;
			}
			set {
				if ( gxTv_SdtRepositorySDT_Properties == null )
				{
					gxTv_SdtRepositorySDT_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtRepositorySDT_Properties =  value;
			}
		}

		/// <summary>
		/// Code-facing access to Properties, created on first read. A null assignment makes the
		/// writers omit it.
		/// </summary>
		[ XmlIgnore]
		[ SoapIgnore]
		public IGxCollection gxTpr_Properties
		{

			get { 
				if ( gxTv_SdtRepositorySDT_Properties == null )
				{
					gxTv_SdtRepositorySDT_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtRepositorySDT_Properties ; 
			}
			set {
				gxTv_SdtRepositorySDT_Properties =  value;
			}
		}

		/// <summary>
		/// After this call, writexml and ToJSON leave Properties out until a getter or readxml
		/// recreates it.
		/// </summary>
		public void gxTv_SdtRepositorySDT_Properties_SetNull()
		{
			gxTv_SdtRepositorySDT_Properties = null;
			return  ;
		}
		/// <summary>
		/// A check for null that, unlike the getters, never creates a collection.
		/// </summary>
		public bool gxTv_SdtRepositorySDT_Properties_IsNull()
		{
			if ( gxTv_SdtRepositorySDT_Properties == null )
			{
				return true ;
			}
			return false ;
		}


		#endregion

		/// <summary>
		/// Starting values for an instance built with a context. Fields not named here stay at 0 or
		/// false. These include Id, CanRegisterUsers, the cache timeouts and all the Required
		/// flags.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtRepositorySDT_Guid = "";
			gxTv_SdtRepositorySDT_Namespace = "";
			gxTv_SdtRepositorySDT_Name = "";
			gxTv_SdtRepositorySDT_Description = "";
			gxTv_SdtRepositorySDT_Defaultauthenticationtypename = "";
			// Four text settings start with fixed codes rather than "": "name", "None" twice, and
			// "A".
			gxTv_SdtRepositorySDT_Useridentification = "name";
			gxTv_SdtRepositorySDT_Generateauditory = "None";
			gxTv_SdtRepositorySDT_Generatesessionstatistics = "None";
			gxTv_SdtRepositorySDT_Useractivationmethod = "A";
			gxTv_SdtRepositorySDT_Userremembermetype = "";
			gxTv_SdtRepositorySDT_Securityadministratoremail = "";
			gxTv_SdtRepositorySDT_Anonymoususerguid = "";
			gxTv_SdtRepositorySDT_Datecreated = DateTime.MinValue;
			gxTv_SdtRepositorySDT_Usercreated = "";
			gxTv_SdtRepositorySDT_Dateupdated = DateTime.MinValue;
			gxTv_SdtRepositorySDT_Userupdated = "";
			gxTv_SdtRepositorySDT_Useremailisunique = false;
			// AllowOauthAccess is the only flag that starts as true.
			gxTv_SdtRepositorySDT_Allowoauthaccess = true;
			// The numeric settings start at 36, 120, 3, 8, 30 and 10, in the order listed. Their
			// units are not stated here.
			gxTv_SdtRepositorySDT_Userautomaticactivationtimeout = 36;
			gxTv_SdtRepositorySDT_Userrecoverypasswordkeytimeout = 120;
			gxTv_SdtRepositorySDT_Minimumamountcharactersinlogin = 3;
			gxTv_SdtRepositorySDT_Loginattemptstolockuser = 8;
			gxTv_SdtRepositorySDT_Gamunblockusertimeout = 30;
			gxTv_SdtRepositorySDT_Loginattemptstolocksession = 10;
			// The scratch fields are reset too, so the first date conversion starts from empty
			// strings.
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = DateTime.MinValue;
		}

		/// <summary>
		/// readOk and nOutParmCount are per-instance state used only while readxml runs. Each pass
		/// resets readOk, and each call resets nOutParmCount.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtRepositorySDT_Id;
		protected int gxTv_SdtRepositorySDT_Usersessioncachetimeout;
		protected int gxTv_SdtRepositorySDT_Cachetimeout;
		protected int gxTv_SdtRepositorySDT_Defaultsecuritypolicyid;
		protected long gxTv_SdtRepositorySDT_Defaultroleid;
		protected string gxTv_SdtRepositorySDT_Guid;
		protected string gxTv_SdtRepositorySDT_Namespace;
		protected string gxTv_SdtRepositorySDT_Name;
		protected string gxTv_SdtRepositorySDT_Description;
		protected string gxTv_SdtRepositorySDT_Defaultauthenticationtypename;
		protected string gxTv_SdtRepositorySDT_Useridentification;
		protected string gxTv_SdtRepositorySDT_Generateauditory;
		protected string gxTv_SdtRepositorySDT_Generatesessionstatistics;
		protected string gxTv_SdtRepositorySDT_Useractivationmethod;
		protected string gxTv_SdtRepositorySDT_Userremembermetype;
		protected string gxTv_SdtRepositorySDT_Securityadministratoremail;
		protected string gxTv_SdtRepositorySDT_Anonymoususerguid;
		/// <summary>
		/// sTagName, sDateCnv and sNumToPad are scratch fields shared by readxml, writexml and
		/// ToJSON. They are instance fields, so calls running at once on one object would share
		/// them.
		/// </summary>
		protected string sTagName;
		protected string sDateCnv;
		protected string sNumToPad;
		protected DateTime gxTv_SdtRepositorySDT_Datecreated;
		protected DateTime gxTv_SdtRepositorySDT_Dateupdated;
		/// <summary>
		/// datetime_STZ holds the date currently being formatted by ToJSON.
		/// </summary>
		protected DateTime datetime_STZ;
		protected bool gxTv_SdtRepositorySDT_Useremailisunique;
		protected bool gxTv_SdtRepositorySDT_Allowoauthaccess;
		protected bool gxTv_SdtRepositorySDT_Canregisterusers;
		protected bool gxTv_SdtRepositorySDT_Sessionexpiresonipchange;
		protected bool gxTv_SdtRepositorySDT_Giveanonymoussession;
		protected bool gxTv_SdtRepositorySDT_Canbedeletedbyanyuser;
		protected bool gxTv_SdtRepositorySDT_Requiredpassword;
		protected bool gxTv_SdtRepositorySDT_Requiredemail;
		protected bool gxTv_SdtRepositorySDT_Requiredfirstname;
		protected bool gxTv_SdtRepositorySDT_Requiredlastname;
		protected bool gxTv_SdtRepositorySDT_Requiredbirthday;
		protected bool gxTv_SdtRepositorySDT_Requiredgender;
		protected bool gxTv_SdtRepositorySDT_Requiredphone;
		protected bool gxTv_SdtRepositorySDT_Requiredaddress;
		protected bool gxTv_SdtRepositorySDT_Requiredcity;
		protected bool gxTv_SdtRepositorySDT_Requiredstate;
		protected bool gxTv_SdtRepositorySDT_Requiredpostcode;
		protected bool gxTv_SdtRepositorySDT_Requiredcountry;
		protected bool gxTv_SdtRepositorySDT_Requiredlanguage;
		protected bool gxTv_SdtRepositorySDT_Requiredtimezone;
		protected bool gxTv_SdtRepositorySDT_Requiredphoto;
		protected short gxTv_SdtRepositorySDT_Userautomaticactivationtimeout;
		protected short gxTv_SdtRepositorySDT_Userremembermetimeout;
		protected short gxTv_SdtRepositorySDT_Userrecoverypasswordkeytimeout;
		protected short gxTv_SdtRepositorySDT_Minimumamountcharactersinlogin;
		protected short gxTv_SdtRepositorySDT_Loginattemptstolockuser;
		protected short gxTv_SdtRepositorySDT_Gamunblockusertimeout;
		protected short gxTv_SdtRepositorySDT_Loginattemptstolocksession;
		protected short gxTv_SdtRepositorySDT_Enabletracing;
		protected string gxTv_SdtRepositorySDT_Usercreated;
		protected string gxTv_SdtRepositorySDT_Userupdated;
		/// <summary>
		/// The attribute records SdtDescriptionSDT as the item type. The field starts null until a
		/// getter, readxml or FromXml fills it.
		/// </summary>
		[ ObjectCollection(ItemType=typeof( SdtDescriptionSDT ))]
		protected IGxCollection gxTv_SdtRepositorySDT_Descriptions=null ;
		/// <summary>
		/// Starts null like Descriptions. The attribute marks SdtPropertySDT as the item type.
		/// </summary>
		[ ObjectCollection(ItemType=typeof( SdtPropertySDT ))]
		protected IGxCollection gxTv_SdtRepositorySDT_Properties=null ;



		#region Nested class compatibility

		/// <summary>
		/// An empty subclass that gives XmlSerializer a second, distinct type to bind to the
		/// alternate item name "DescriptionSDT". It adds no members, so its content reads exactly
		/// like SdtDescriptionSDT.
		/// </summary>
		public class gxTv_SdtRepositorySDT_Descriptions_SdtDescriptionSDT_80compatibility : SdtDescriptionSDT
		{ }

		#endregion
		#region Nested class compatibility

		/// <summary>
		/// The same arrangement for Properties, binding the alternate item name "PropertySDT" to a
		/// member-less subclass of SdtPropertySDT.
		/// </summary>
		public class gxTv_SdtRepositorySDT_Properties_SdtPropertySDT_80compatibility : SdtPropertySDT
		{ }

		#endregion
	}
	#endregion
}
