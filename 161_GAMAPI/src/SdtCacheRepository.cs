/*
 * Holds one settings record made of text fields, numbers, yes/no flags and a nested collection of
 * authentication entries, and converts it to and from XML and JSON. There are two independent XML
 * paths: ToXml and FromXml go through the .NET XmlSerializer driven by the attributes on the
 * gxTpr_ properties, while readxml and writexml walk a GeneXus reader or writer element by element
 * using the same element names. ToJSON pushes every field into the base type's JSON object through
 * AddObjectProperty. The Authentications collection is created lazily by the getters and by
 * readxml, and writexml and ToJSON only emit it when the field is not null.
 */
using System;
using GeneXus.JSON;
using GeneXus.Utils;
using GeneXus.Application;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.ServiceModel;

namespace GAM.API
{
	/// <summary>
	/// The root element and type are named CacheRepository in the GAM namespace, and XmlInclude
	/// makes the authentication entry type known to XmlSerializer so collection items of that type
	/// can be written and read.
	/// </summary>
	[XmlRoot(ElementName = "CacheRepository")]
	[XmlType(TypeName =@"CacheRepository", Namespace =@"GAM")]
	[XmlInclude(typeof(SdtCacheRepository_Authentication ))]
	[Serializable()]
	[XmlSerializerFormat]
	public class SdtCacheRepository : GeneXus.Utils.GxUserType
	{
		/// <summary>
		/// XmlSerializer needs this parameterless constructor to build instances in FromXml. It
		/// gives every string field an empty value so later RTrim and compare calls never see null,
		/// but unlike the context constructor it does not call initialize, so sTagName stays null
		/// until readxml sets it.
		/// </summary>
		public SdtCacheRepository( )
		{
			/* Constructor for serialization */
			gxTv_SdtCacheRepository_Guid = "";

			gxTv_SdtCacheRepository_Key = "";

			gxTv_SdtCacheRepository_Namespace = "";

			gxTv_SdtCacheRepository_Defaultauthenticationtypename = "";

			gxTv_SdtCacheRepository_Generateauditory = "";
			gxTv_SdtCacheRepository_Generatesessionstatistics = "";
			gxTv_SdtCacheRepository_Userautomaticactivatetype = "";
			gxTv_SdtCacheRepository_Userremembermetype = "";
		}

		/// <summary>
		/// The context is stored before initialize runs because the collection getters and readxml
		/// pass this context into every GxObjectCollection they create.
		/// </summary>
		public SdtCacheRepository(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Static, so one table is shared by every instance; it is built lazily on the first
		/// JsonMap call.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Translates a JSON property name through the shared table. The table starts empty and
		/// this class adds no entries to it, so the Hashtable indexer returns null for any key and
		/// the method returns null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Serializes the whole object into a string through XmlSerializer. Only includeHeader and
		/// sNameSpace change the output; the element names come from the XmlRoot, XmlElement and
		/// XmlArray attributes rather than from the name argument.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String sXml;
			// The namespace argument becomes the default namespace for the serializer, so calling
			// with "GAM" produces elements that FromXml can read back.
			XmlSerializer createSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream createMemStream = new System.IO.MemoryStream();
			XmlWriterSettings createXmlWriterSettings = new XmlWriterSettings();
			// With includeHeader false the XML declaration line is left out, which suits embedding
			// the result inside another document.
			createXmlWriterSettings.OmitXmlDeclaration = !includeHeader;
			XmlWriter createWriter = XmlWriter.Create(createMemStream,createXmlWriterSettings);
			XmlSerializerNamespaces createNamespaces = new XmlSerializerNamespaces();
			// Binding the empty prefix to the namespace makes the serializer write it as a plain
			// xmlns attribute instead of inventing a generated prefix.
			createNamespaces.Add( string.Empty, sNameSpace);
			createSerializer.Serialize(createWriter,this,createNamespaces);
			// The stream position sits at the end after writing, so it must be rewound to the
			// start or the reader below would return an empty string.
			createMemStream.Seek( 0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(createMemStream);
			// The whole buffer is decoded back into text; the writer's default UTF-8 output is
			// read by StreamReader, which handles the byte order mark.
			sXml = sr.ReadToEnd();
			createMemStream.Close();
			return sXml;
		}

		/// <summary>
		/// Deserializes a complete CacheRepository document into a temporary instance and copies
		/// each property onto this object, so the current object keeps its identity and context.
		/// The name argument plays no part.
		/// </summary>
		public override void FromXml(String s, String name)
		{
			// Text that is empty or only whitespace leaves every field unchanged. A null argument
			// is not accepted, since Trim is called on it before the test.
			if (s.Trim().Length == 0) return;



			SdtCacheRepository deserialized;
			// The namespace is fixed to "GAM" here, regardless of what was passed to ToXml, so
			// only documents written in that namespace deserialize.
			XmlSerializer createSerializer = new XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader createReader = new System.IO.StringReader(s);
			// The temporary instance comes from the parameterless constructor, so fields that are
			// absent from the XML keep that constructor's defaults: empty strings, zero numbers
			// and false flags.
			deserialized = (SdtCacheRepository)(createSerializer.Deserialize(createReader));
			createReader.Close();
			// Every value is copied through its public property, so any field missing from the
			// document overwrites this object's value with the default of the temporary instance
			// rather than keeping the old value.
			this.gxTpr_Id = deserialized.gxTpr_Id;
			this.gxTpr_Guid = deserialized.gxTpr_Guid;
			this.gxTpr_Key = deserialized.gxTpr_Key;
			this.gxTpr_Namespace = deserialized.gxTpr_Namespace;
			this.gxTpr_Defaultauthenticationtypename = deserialized.gxTpr_Defaultauthenticationtypename;
			this.gxTpr_Generateauditory = deserialized.gxTpr_Generateauditory;
			this.gxTpr_Generatesessionstatistics = deserialized.gxTpr_Generatesessionstatistics;
			this.gxTpr_Userautomaticactivatetype = deserialized.gxTpr_Userautomaticactivatetype;
			this.gxTpr_Userautomaticactivatetimeout = deserialized.gxTpr_Userautomaticactivatetimeout;
			this.gxTpr_Userremembermetype = deserialized.gxTpr_Userremembermetype;
			this.gxTpr_Userremembermetimeout = deserialized.gxTpr_Userremembermetimeout;
			this.gxTpr_Userrecoverypasswordkeytimeout = deserialized.gxTpr_Userrecoverypasswordkeytimeout;
			this.gxTpr_Minimumamountcharactersinlogin = deserialized.gxTpr_Minimumamountcharactersinlogin;
			this.gxTpr_Attemptslogintolockuser = deserialized.gxTpr_Attemptslogintolockuser;
			this.gxTpr_Attemptslogintolocksession = deserialized.gxTpr_Attemptslogintolocksession;
			this.gxTpr_Anonymoususerid = deserialized.gxTpr_Anonymoususerid;
			this.gxTpr_Canregisterusers = deserialized.gxTpr_Canregisterusers;
			this.gxTpr_Giveanonymoussession = deserialized.gxTpr_Giveanonymoussession;
			this.gxTpr_Defaultroleid = deserialized.gxTpr_Defaultroleid;
			this.gxTpr_Defaultsecuritypolicyid = deserialized.gxTpr_Defaultsecuritypolicyid;
			this.gxTpr_Requiredpassword = deserialized.gxTpr_Requiredpassword;
			this.gxTpr_Requiredemail = deserialized.gxTpr_Requiredemail;
			this.gxTpr_Requiredfirstname = deserialized.gxTpr_Requiredfirstname;
			this.gxTpr_Requiredlastname = deserialized.gxTpr_Requiredlastname;
			this.gxTpr_Requiredbirthday = deserialized.gxTpr_Requiredbirthday;
			this.gxTpr_Requiredgender = deserialized.gxTpr_Requiredgender;
			this.gxTpr_Requiredphone = deserialized.gxTpr_Requiredphone;
			this.gxTpr_Requiredaddress = deserialized.gxTpr_Requiredaddress;
			this.gxTpr_Requiredcity = deserialized.gxTpr_Requiredcity;
			this.gxTpr_Requiredstate = deserialized.gxTpr_Requiredstate;
			this.gxTpr_Requiredcountry = deserialized.gxTpr_Requiredcountry;
			this.gxTpr_Requiredpostcode = deserialized.gxTpr_Requiredpostcode;
			this.gxTpr_Requiredlanguage = deserialized.gxTpr_Requiredlanguage;
			this.gxTpr_Requiredtimezone = deserialized.gxTpr_Requiredtimezone;
			this.gxTpr_Requiredphoto = deserialized.gxTpr_Requiredphoto;
			// This assigns the collection object itself, so this instance takes over the
			// collection built during deserialization instead of merging entries into its own
			// existing collection.
			this.gxTpr_Authentications = deserialized.gxTpr_Authentications;
		}
		#endregion

		#region Xml Reader/Writer
		/// <summary>
		/// Reads this object from a GeneXus XML reader positioned on its start element and returns
		/// a status: a positive value when the walk ended normally, the last Read result when input
		/// ran out, or a negative value when an element was not recognised. Errors are appended to
		/// context.sSOAPErrMsg, so the context must be set.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			// The start element's name is remembered so the loop can stop when the reader reaches
			// the matching end tag.
			sTagName = oReader.Name;
			// An element with no content, such as an empty CacheRepository tag, skips the whole
			// loop, leaves all fields as they were and returns 1.
			if ( oReader.IsSimple == 0 )
			{
				// Moves past the start tag onto the first child node; a non-positive result ends
				// the loop at once and is returned as the status.
				GXSoapError = oReader.Read();
				// Counts loop passes so that a failure can report which pass went wrong through a
				// negative status.
				nOutParmCount = 0;
				// Keeps going while reads succeed and the reader is not on the closing tag of the
				// start element; a node of type 1 is an element, so a nested element that shares
				// the outer name does not end the loop early.
				while ( ( GXSoapError > 0 ) && ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ||  oReader.NodeType == 1 ) )
				{
					// Reset on each pass; any branch that matches sets it to 1, and a pass in
					// which nothing matches is treated as an error below.
					readOk = (short)(0);
					// These tests are separate if statements, not else-if, and each match calls
					// Read, so one pass can consume several consecutive child elements when they
					// arrive in the same order as the tests; an element that appears before the
					// previous one in this order is handled on the next pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
					{
						// Numeric text is parsed with "." as the decimal separator and then cast
						// to the field type, for example "42" sets the id to 42.
						gxTv_SdtCacheRepository_Id = (int)(NumberUtil.Val( oReader.Value, "."));
						// The element counts as read only if the previous Read succeeded; the Read
						// that follows advances the reader to the next node for the next test.
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
					{
						gxTv_SdtCacheRepository_Guid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Key") )
					{
						gxTv_SdtCacheRepository_Key = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "NameSpace") )
					{
						gxTv_SdtCacheRepository_Namespace = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "DefaultAuthenticationTypeName") )
					{
						gxTv_SdtCacheRepository_Defaultauthenticationtypename = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GenerateAuditory") )
					{
						gxTv_SdtCacheRepository_Generateauditory = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GenerateSessionStatistics") )
					{
						gxTv_SdtCacheRepository_Generatesessionstatistics = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAutomaticActivateType") )
					{
						gxTv_SdtCacheRepository_Userautomaticactivatetype = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAutomaticActivateTimeOut") )
					{
						// Timeouts and counters are stored as short, so the parsed value is
						// narrowed to that type before assignment.
						gxTv_SdtCacheRepository_Userautomaticactivatetimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserRememberMeType") )
					{
						gxTv_SdtCacheRepository_Userremembermetype = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserRememberMeTimeOut") )
					{
						gxTv_SdtCacheRepository_Userremembermetimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecoveryPasswordKeyTimeOut") )
					{
						gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "MinimumAmountCharactersInLogin") )
					{
						gxTv_SdtCacheRepository_Minimumamountcharactersinlogin = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AttemptsLoginToLockUser") )
					{
						gxTv_SdtCacheRepository_Attemptslogintolockuser = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AttemptsLoginToLockSession") )
					{
						gxTv_SdtCacheRepository_Attemptslogintolocksession = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AnonymousUserId") )
					{
						// Id values written with 12 digits by writexml are read back into long
						// fields so they fit without narrowing.
						gxTv_SdtCacheRepository_Anonymoususerid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CanRegisterUsers") )
					{
						// The flag is true only when the text compares equal to "true" or "1"; any
						// other text, including an empty value, sets it to false.
						gxTv_SdtCacheRepository_Canregisterusers = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GiveAnonymousSession") )
					{
						gxTv_SdtCacheRepository_Giveanonymoussession = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "DefaultRoleId") )
					{
						gxTv_SdtCacheRepository_Defaultroleid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "DefaultSecurityPolicyId") )
					{
						gxTv_SdtCacheRepository_Defaultsecuritypolicyid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredPassword") )
					{
						gxTv_SdtCacheRepository_Requiredpassword = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredEmail") )
					{
						gxTv_SdtCacheRepository_Requiredemail = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredFirstName") )
					{
						gxTv_SdtCacheRepository_Requiredfirstname = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredLastName") )
					{
						gxTv_SdtCacheRepository_Requiredlastname = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredBirthday") )
					{
						gxTv_SdtCacheRepository_Requiredbirthday = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredGender") )
					{
						gxTv_SdtCacheRepository_Requiredgender = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredPhone") )
					{
						gxTv_SdtCacheRepository_Requiredphone = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredAddress") )
					{
						gxTv_SdtCacheRepository_Requiredaddress = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredCity") )
					{
						gxTv_SdtCacheRepository_Requiredcity = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredState") )
					{
						gxTv_SdtCacheRepository_Requiredstate = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredCountry") )
					{
						gxTv_SdtCacheRepository_Requiredcountry = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredPostCode") )
					{
						gxTv_SdtCacheRepository_Requiredpostcode = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredLanguage") )
					{
						gxTv_SdtCacheRepository_Requiredlanguage = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredTimeZone") )
					{
						gxTv_SdtCacheRepository_Requiredtimezone = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredPhoto") )
					{
						gxTv_SdtCacheRepository_Requiredphoto = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0 || StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// The collection element is handed to the collection's own reader, which walks
					// its Authentication children.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Authentications") )
					{
						// An existing collection is reused rather than replaced, so a collection
						// already held by this object receives the entries that are read.
						if ( gxTv_SdtCacheRepository_Authentications == null )
						{
							gxTv_SdtCacheRepository_Authentications = new GxObjectCollection( context, "CacheRepository.Authentication", "GAM", "SdtCacheRepository_Authentication", "GAM.API");
						}
						// An empty Authentications element is not passed to the collection reader,
						// so the status from the previous step is kept.
						if ( oReader.IsSimple == 0 )
						{
							// The collection reader takes over the reader position for the whole
							// element and its status replaces GXSoapError.
							GXSoapError = gxTv_SdtCacheRepository_Authentications.readxmlcollection(oReader, "Authentications", "Authentication");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Incremented on every pass, whether or not anything matched, so a failure on
					// the third pass yields a status of -3.
					nOutParmCount = (short)(nOutParmCount + 1);
					// When no branch recognised the current node, the tag name and the raw XML of
					// that node are appended to the shared error text in the context.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// Making the status negative ends the loop, because the condition requires
						// a positive value; for example an unknown element met on the second pass
						// returns -2.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			// A positive value means the end tag was reached; zero or a negative value means the
			// read stopped early.
			return GXSoapError ;
		}

		/// <summary>
		/// Writes with state included; it forwards to the four-argument overload.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes this object as one element with one child element per field, in a fixed order,
		/// followed by the Authentications collection when it exists. Passing an empty name or
		/// namespace falls back to CacheRepository and GAM.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
		{
			// Blank or null names, including names made only of trailing spaces, are replaced so
			// the element is never written without a tag.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "CacheRepository";
			}
			// The default namespace is GAM, the namespace in which every child element below is
			// declared.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the ten-character "[*:nosend]" marker tells this method
			// that the caller has already declared the namespace, so no xmlns attribute is written
			// on the outer element.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// The marker is cut off so that later comparisons see the plain namespace:
				// "[*:nosend]GAM" becomes "GAM", which also stops the per-child xmlns attributes.
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Numbers are formatted to a fixed width with no decimals and then trimmed, so an id
			// of 42 is padded to nine characters and written as "42".
			oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Id), 9, 0)));
			// When the outer namespace is not GAM, each child element gets its own xmlns="GAM"
			// attribute so the children stay in the GAM namespace even though the parent is in
			// another.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// Trailing spaces in text fields are dropped before writing; leading spaces are kept.
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtCacheRepository_Guid));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Key", StringUtil.RTrim( gxTv_SdtCacheRepository_Key));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtCacheRepository_Namespace));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("DefaultAuthenticationTypeName", StringUtil.RTrim( gxTv_SdtCacheRepository_Defaultauthenticationtypename));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("GenerateAuditory", StringUtil.RTrim( gxTv_SdtCacheRepository_Generateauditory));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("GenerateSessionStatistics", StringUtil.RTrim( gxTv_SdtCacheRepository_Generatesessionstatistics));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("UserAutomaticActivateType", StringUtil.RTrim( gxTv_SdtCacheRepository_Userautomaticactivatetype));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// Timeouts and counters are formatted with a width of four digits before trimming.
			oWriter.WriteElement("UserAutomaticActivateTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Userautomaticactivatetimeout), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("UserRememberMeType", StringUtil.RTrim( gxTv_SdtCacheRepository_Userremembermetype));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("UserRememberMeTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Userremembermetimeout), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("UserRecoveryPasswordKeyTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// This value uses a width of only two digits, unlike the other short fields.
			oWriter.WriteElement("MinimumAmountCharactersInLogin", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Minimumamountcharactersinlogin), 2, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("AttemptsLoginToLockUser", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Attemptslogintolockuser), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("AttemptsLoginToLockSession", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Attemptslogintolocksession), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// Ids stored as long use a width of twelve digits.
			oWriter.WriteElement("AnonymousUserId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Anonymoususerid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// Flags are turned into text by BoolToStr and trimmed; readxml accepts "true" or "1"
			// when reading them back.
			oWriter.WriteElement("CanRegisterUsers", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Canregisterusers)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("GiveAnonymousSession", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Giveanonymoussession)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("DefaultRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Defaultroleid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("DefaultSecurityPolicyId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Defaultsecuritypolicyid), 9, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredPassword", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredpassword)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredEmail", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredemail)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredFirstName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredfirstname)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredLastName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredlastname)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredBirthday", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredbirthday)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredGender", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredgender)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredPhone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredphone)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredAddress", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredaddress)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredCity", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredcity)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredState", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredstate)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredCountry", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredcountry)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredPostCode", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredpostcode)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredLanguage", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredlanguage)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredTimeZone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredtimezone)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RequiredPhoto", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredphoto)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// A null collection produces no Authentications element at all, while an empty but
			// created collection still produces one; reading gxTpr_Authentications creates the
			// collection and so switches between these two outcomes.
			if ( gxTv_SdtCacheRepository_Authentications != null)
			{
				String sNameSpace1;
				// When the parent is in GAM, the marker tells the collection writer not to repeat
				// the xmlns declaration; otherwise "GAM" is passed plainly so the collection
				// declares it for itself.
				if (StringUtil.StrCmp(sNameSpace, "GAM") == 0)
				{
					sNameSpace1 = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 = "GAM";
				}
				gxTv_SdtCacheRepository_Authentications.writexmlcollection(oWriter, "Authentications", sNameSpace1, "Authentication", sNameSpace1);
			}
			// Closes the element opened at the start, after the collection, so the entries are
			// nested inside the CacheRepository element.
			oWriter.WriteEndElement();



		}
		#endregion

		#region Json
		/// <summary>
		/// Builds the JSON form with state included by forwarding to the overload that takes a
		/// flag.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}
		/// <summary>
		/// Adds every field to the base type's JSON object under the same names used by the XML
		/// paths, in the same order as writexml. The includeState flag does not change which
		/// properties are added.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			// Each value is passed with its own type, so numbers and flags stay JSON numbers and
			// booleans instead of the padded text used in XML.
			AddObjectProperty("Id", gxTv_SdtCacheRepository_Id, false);


			AddObjectProperty("GUID", gxTv_SdtCacheRepository_Guid, false);


			AddObjectProperty("Key", gxTv_SdtCacheRepository_Key, false);


			AddObjectProperty("NameSpace", gxTv_SdtCacheRepository_Namespace, false);


			AddObjectProperty("DefaultAuthenticationTypeName", gxTv_SdtCacheRepository_Defaultauthenticationtypename, false);


			AddObjectProperty("GenerateAuditory", gxTv_SdtCacheRepository_Generateauditory, false);


			AddObjectProperty("GenerateSessionStatistics", gxTv_SdtCacheRepository_Generatesessionstatistics, false);


			AddObjectProperty("UserAutomaticActivateType", gxTv_SdtCacheRepository_Userautomaticactivatetype, false);

			AddObjectProperty("UserAutomaticActivateTimeOut", gxTv_SdtCacheRepository_Userautomaticactivatetimeout, false);


			AddObjectProperty("UserRememberMeType", gxTv_SdtCacheRepository_Userremembermetype, false);

			AddObjectProperty("UserRememberMeTimeOut", gxTv_SdtCacheRepository_Userremembermetimeout, false);

			AddObjectProperty("UserRecoveryPasswordKeyTimeOut", gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout, false);

			AddObjectProperty("MinimumAmountCharactersInLogin", gxTv_SdtCacheRepository_Minimumamountcharactersinlogin, false);

			AddObjectProperty("AttemptsLoginToLockUser", gxTv_SdtCacheRepository_Attemptslogintolockuser, false);

			AddObjectProperty("AttemptsLoginToLockSession", gxTv_SdtCacheRepository_Attemptslogintolocksession, false);

			AddObjectProperty("AnonymousUserId", gxTv_SdtCacheRepository_Anonymoususerid, false);

			AddObjectProperty("CanRegisterUsers", gxTv_SdtCacheRepository_Canregisterusers, false);

			AddObjectProperty("GiveAnonymousSession", gxTv_SdtCacheRepository_Giveanonymoussession, false);

			AddObjectProperty("DefaultRoleId", gxTv_SdtCacheRepository_Defaultroleid, false);

			AddObjectProperty("DefaultSecurityPolicyId", gxTv_SdtCacheRepository_Defaultsecuritypolicyid, false);

			AddObjectProperty("RequiredPassword", gxTv_SdtCacheRepository_Requiredpassword, false);

			AddObjectProperty("RequiredEmail", gxTv_SdtCacheRepository_Requiredemail, false);

			AddObjectProperty("RequiredFirstName", gxTv_SdtCacheRepository_Requiredfirstname, false);

			AddObjectProperty("RequiredLastName", gxTv_SdtCacheRepository_Requiredlastname, false);

			AddObjectProperty("RequiredBirthday", gxTv_SdtCacheRepository_Requiredbirthday, false);

			AddObjectProperty("RequiredGender", gxTv_SdtCacheRepository_Requiredgender, false);

			AddObjectProperty("RequiredPhone", gxTv_SdtCacheRepository_Requiredphone, false);

			AddObjectProperty("RequiredAddress", gxTv_SdtCacheRepository_Requiredaddress, false);

			AddObjectProperty("RequiredCity", gxTv_SdtCacheRepository_Requiredcity, false);

			AddObjectProperty("RequiredState", gxTv_SdtCacheRepository_Requiredstate, false);

			AddObjectProperty("RequiredCountry", gxTv_SdtCacheRepository_Requiredcountry, false);

			AddObjectProperty("RequiredPostCode", gxTv_SdtCacheRepository_Requiredpostcode, false);

			AddObjectProperty("RequiredLanguage", gxTv_SdtCacheRepository_Requiredlanguage, false);

			AddObjectProperty("RequiredTimeZone", gxTv_SdtCacheRepository_Requiredtimezone, false);

			AddObjectProperty("RequiredPhoto", gxTv_SdtCacheRepository_Requiredphoto, false);
			// As in writexml, the collection appears in JSON only when the field is not null.
			if (gxTv_SdtCacheRepository_Authentications != null)
			{
				AddObjectProperty("Authentications", gxTv_SdtCacheRepository_Authentications, false);
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// The element name attributes on each property must match the names used by readxml and
		/// writexml, because XmlSerializer in ToXml and FromXml relies only on these attributes
		/// while the GeneXus paths use the literal strings.
		/// </summary>
		[SoapElement(ElementName="Id" )]
		[XmlElement(ElementName="Id" )]
		public int gxTpr_Id
		{
			get { 
				return gxTv_SdtCacheRepository_Id; 
			}
			set { 
				gxTv_SdtCacheRepository_Id = value;
			}
		}

		[SoapElement(ElementName="GUID" )]
		[XmlElement(ElementName="GUID" )]
		public string gxTpr_Guid
		{
			get { 
				return gxTv_SdtCacheRepository_Guid; 
			}
			set { 
				gxTv_SdtCacheRepository_Guid = value;
			}
		}

		[SoapElement(ElementName="Key" )]
		[XmlElement(ElementName="Key" )]
		public string gxTpr_Key
		{
			get { 
				return gxTv_SdtCacheRepository_Key; 
			}
			set { 
				gxTv_SdtCacheRepository_Key = value;
			}
		}

		[SoapElement(ElementName="NameSpace" )]
		[XmlElement(ElementName="NameSpace" )]
		public string gxTpr_Namespace
		{
			get { 
				return gxTv_SdtCacheRepository_Namespace; 
			}
			set { 
				gxTv_SdtCacheRepository_Namespace = value;
			}
		}

		[SoapElement(ElementName="DefaultAuthenticationTypeName" )]
		[XmlElement(ElementName="DefaultAuthenticationTypeName" )]
		public string gxTpr_Defaultauthenticationtypename
		{
			get { 
				return gxTv_SdtCacheRepository_Defaultauthenticationtypename; 
			}
			set { 
				gxTv_SdtCacheRepository_Defaultauthenticationtypename = value;
			}
		}

		[SoapElement(ElementName="GenerateAuditory" )]
		[XmlElement(ElementName="GenerateAuditory" )]
		public string gxTpr_Generateauditory
		{
			get { 
				return gxTv_SdtCacheRepository_Generateauditory; 
			}
			set { 
				gxTv_SdtCacheRepository_Generateauditory = value;
			}
		}

		[SoapElement(ElementName="GenerateSessionStatistics" )]
		[XmlElement(ElementName="GenerateSessionStatistics" )]
		public string gxTpr_Generatesessionstatistics
		{
			get { 
				return gxTv_SdtCacheRepository_Generatesessionstatistics; 
			}
			set { 
				gxTv_SdtCacheRepository_Generatesessionstatistics = value;
			}
		}

		[SoapElement(ElementName="UserAutomaticActivateType" )]
		[XmlElement(ElementName="UserAutomaticActivateType" )]
		public string gxTpr_Userautomaticactivatetype
		{
			get { 
				return gxTv_SdtCacheRepository_Userautomaticactivatetype; 
			}
			set { 
				gxTv_SdtCacheRepository_Userautomaticactivatetype = value;
			}
		}

		[SoapElement(ElementName="UserAutomaticActivateTimeOut" )]
		[XmlElement(ElementName="UserAutomaticActivateTimeOut" )]
		public short gxTpr_Userautomaticactivatetimeout
		{
			get { 
				return gxTv_SdtCacheRepository_Userautomaticactivatetimeout; 
			}
			set { 
				gxTv_SdtCacheRepository_Userautomaticactivatetimeout = value;
			}
		}

		[SoapElement(ElementName="UserRememberMeType" )]
		[XmlElement(ElementName="UserRememberMeType" )]
		public string gxTpr_Userremembermetype
		{
			get { 
				return gxTv_SdtCacheRepository_Userremembermetype; 
			}
			set { 
				gxTv_SdtCacheRepository_Userremembermetype = value;
			}
		}

		[SoapElement(ElementName="UserRememberMeTimeOut" )]
		[XmlElement(ElementName="UserRememberMeTimeOut" )]
		public short gxTpr_Userremembermetimeout
		{
			get { 
				return gxTv_SdtCacheRepository_Userremembermetimeout; 
			}
			set { 
				gxTv_SdtCacheRepository_Userremembermetimeout = value;
			}
		}

		[SoapElement(ElementName="UserRecoveryPasswordKeyTimeOut" )]
		[XmlElement(ElementName="UserRecoveryPasswordKeyTimeOut" )]
		public short gxTpr_Userrecoverypasswordkeytimeout
		{
			get { 
				return gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout; 
			}
			set { 
				gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout = value;
			}
		}

		[SoapElement(ElementName="MinimumAmountCharactersInLogin" )]
		[XmlElement(ElementName="MinimumAmountCharactersInLogin" )]
		public short gxTpr_Minimumamountcharactersinlogin
		{
			get { 
				return gxTv_SdtCacheRepository_Minimumamountcharactersinlogin; 
			}
			set { 
				gxTv_SdtCacheRepository_Minimumamountcharactersinlogin = value;
			}
		}

		[SoapElement(ElementName="AttemptsLoginToLockUser" )]
		[XmlElement(ElementName="AttemptsLoginToLockUser" )]
		public short gxTpr_Attemptslogintolockuser
		{
			get { 
				return gxTv_SdtCacheRepository_Attemptslogintolockuser; 
			}
			set { 
				gxTv_SdtCacheRepository_Attemptslogintolockuser = value;
			}
		}

		[SoapElement(ElementName="AttemptsLoginToLockSession" )]
		[XmlElement(ElementName="AttemptsLoginToLockSession" )]
		public short gxTpr_Attemptslogintolocksession
		{
			get { 
				return gxTv_SdtCacheRepository_Attemptslogintolocksession; 
			}
			set { 
				gxTv_SdtCacheRepository_Attemptslogintolocksession = value;
			}
		}

		[SoapElement(ElementName="AnonymousUserId" )]
		[XmlElement(ElementName="AnonymousUserId" )]
		public long gxTpr_Anonymoususerid
		{
			get { 
				return gxTv_SdtCacheRepository_Anonymoususerid; 
			}
			set { 
				gxTv_SdtCacheRepository_Anonymoususerid = value;
			}
		}

		[SoapElement(ElementName="CanRegisterUsers" )]
		[XmlElement(ElementName="CanRegisterUsers" )]
		public bool gxTpr_Canregisterusers
		{
			get { 
				return gxTv_SdtCacheRepository_Canregisterusers; 
			}
			set { 
				gxTv_SdtCacheRepository_Canregisterusers = value;
			}
		}

		[SoapElement(ElementName="GiveAnonymousSession" )]
		[XmlElement(ElementName="GiveAnonymousSession" )]
		public bool gxTpr_Giveanonymoussession
		{
			get { 
				return gxTv_SdtCacheRepository_Giveanonymoussession; 
			}
			set { 
				gxTv_SdtCacheRepository_Giveanonymoussession = value;
			}
		}

		[SoapElement(ElementName="DefaultRoleId" )]
		[XmlElement(ElementName="DefaultRoleId" )]
		public long gxTpr_Defaultroleid
		{
			get { 
				return gxTv_SdtCacheRepository_Defaultroleid; 
			}
			set { 
				gxTv_SdtCacheRepository_Defaultroleid = value;
			}
		}

		[SoapElement(ElementName="DefaultSecurityPolicyId" )]
		[XmlElement(ElementName="DefaultSecurityPolicyId" )]
		public int gxTpr_Defaultsecuritypolicyid
		{
			get { 
				return gxTv_SdtCacheRepository_Defaultsecuritypolicyid; 
			}
			set { 
				gxTv_SdtCacheRepository_Defaultsecuritypolicyid = value;
			}
		}

		[SoapElement(ElementName="RequiredPassword" )]
		[XmlElement(ElementName="RequiredPassword" )]
		public bool gxTpr_Requiredpassword
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredpassword; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredpassword = value;
			}
		}

		[SoapElement(ElementName="RequiredEmail" )]
		[XmlElement(ElementName="RequiredEmail" )]
		public bool gxTpr_Requiredemail
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredemail; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredemail = value;
			}
		}

		[SoapElement(ElementName="RequiredFirstName" )]
		[XmlElement(ElementName="RequiredFirstName" )]
		public bool gxTpr_Requiredfirstname
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredfirstname; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredfirstname = value;
			}
		}

		[SoapElement(ElementName="RequiredLastName" )]
		[XmlElement(ElementName="RequiredLastName" )]
		public bool gxTpr_Requiredlastname
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredlastname; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredlastname = value;
			}
		}

		[SoapElement(ElementName="RequiredBirthday" )]
		[XmlElement(ElementName="RequiredBirthday" )]
		public bool gxTpr_Requiredbirthday
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredbirthday; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredbirthday = value;
			}
		}

		[SoapElement(ElementName="RequiredGender" )]
		[XmlElement(ElementName="RequiredGender" )]
		public bool gxTpr_Requiredgender
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredgender; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredgender = value;
			}
		}

		[SoapElement(ElementName="RequiredPhone" )]
		[XmlElement(ElementName="RequiredPhone" )]
		public bool gxTpr_Requiredphone
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredphone; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredphone = value;
			}
		}

		[SoapElement(ElementName="RequiredAddress" )]
		[XmlElement(ElementName="RequiredAddress" )]
		public bool gxTpr_Requiredaddress
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredaddress; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredaddress = value;
			}
		}

		[SoapElement(ElementName="RequiredCity" )]
		[XmlElement(ElementName="RequiredCity" )]
		public bool gxTpr_Requiredcity
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredcity; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredcity = value;
			}
		}

		[SoapElement(ElementName="RequiredState" )]
		[XmlElement(ElementName="RequiredState" )]
		public bool gxTpr_Requiredstate
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredstate; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredstate = value;
			}
		}

		[SoapElement(ElementName="RequiredCountry" )]
		[XmlElement(ElementName="RequiredCountry" )]
		public bool gxTpr_Requiredcountry
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredcountry; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredcountry = value;
			}
		}

		[SoapElement(ElementName="RequiredPostCode" )]
		[XmlElement(ElementName="RequiredPostCode" )]
		public bool gxTpr_Requiredpostcode
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredpostcode; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredpostcode = value;
			}
		}

		[SoapElement(ElementName="RequiredLanguage" )]
		[XmlElement(ElementName="RequiredLanguage" )]
		public bool gxTpr_Requiredlanguage
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredlanguage; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredlanguage = value;
			}
		}

		[SoapElement(ElementName="RequiredTimeZone" )]
		[XmlElement(ElementName="RequiredTimeZone" )]
		public bool gxTpr_Requiredtimezone
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredtimezone; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredtimezone = value;
			}
		}

		[SoapElement(ElementName="RequiredPhoto" )]
		[XmlElement(ElementName="RequiredPhoto" )]
		public bool gxTpr_Requiredphoto
		{
			get { 
				return gxTv_SdtCacheRepository_Requiredphoto; 
			}
			set { 
				gxTv_SdtCacheRepository_Requiredphoto = value;
			}
		}

		/// <summary>
		/// This is the member XmlSerializer uses for the collection: Authentications is the
		/// wrapping element and each entry is written as an Authentication element.
		/// </summary>
		[SoapElement(ElementName="Authentications" )]
		[XmlArray(ElementName="Authentications"  )]
		[XmlArrayItem(ElementName="Authentication" , IsNullable=false , Type= typeof(SdtCacheRepository_Authentication))]
		[XmlArrayItem(ElementName="CacheRepository.Authentication" , IsNullable=false , Type= typeof(gxTv_SdtCacheRepository_Authentications_SdtCacheRepository_Authentication_80compatibility))]
		public GxObjectCollection gxTpr_Authentications_GxObjectCollection
		{
			// The getter creates an empty collection on first use so the serializer always has an
			// object to fill. The cast needs the field to hold a GxObjectCollection; a different
			// IGxCollection implementation stored through gxTpr_Authentications would make it
			// throw.
			get {
				if ( gxTv_SdtCacheRepository_Authentications == null )
				{
					gxTv_SdtCacheRepository_Authentications = new GxObjectCollection( context, "CacheRepository.Authentication", "GAM", "SdtCacheRepository_Authentication", "GAM.API");
				}
				return (GxObjectCollection)(gxTv_SdtCacheRepository_Authentications);
			}
			// After this setter runs, the field holds the supplied value, including null.
			set { 
				if ( gxTv_SdtCacheRepository_Authentications == null )
				{
					gxTv_SdtCacheRepository_Authentications = new GxObjectCollection( context, "CacheRepository.Authentication", "GAM", "SdtCacheRepository_Authentication", "GAM.API");
				}
				gxTv_SdtCacheRepository_Authentications = value;
			}
		}

		/// <summary>
		/// Hidden from both serializers so the collection is serialized only once, through
		/// gxTpr_Authentications_GxObjectCollection.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Authentications
		{
			// Reading this property creates an empty collection when none exists, so afterwards
			// IsNull returns false and writexml and ToJSON emit an empty Authentications entry.
			get {
				if ( gxTv_SdtCacheRepository_Authentications == null )
				{
					gxTv_SdtCacheRepository_Authentications = new GxObjectCollection( context, "CacheRepository.Authentication", "GAM", "SdtCacheRepository_Authentication", "GAM.API");
				}
				return gxTv_SdtCacheRepository_Authentications; 
			}
			// Accepts null; the next get then replaces it with a new empty collection.
			set { 
				gxTv_SdtCacheRepository_Authentications = value;
			}
		}

		/// <summary>
		/// Clears the collection so that writexml and ToJSON leave it out entirely.
		/// </summary>
		public void gxTv_SdtCacheRepository_Authentications_SetNull()
		{
			gxTv_SdtCacheRepository_Authentications = null;
		}

		/// <summary>
		/// Reports whether the collection field is null without creating it, unlike reading
		/// gxTpr_Authentications.
		/// </summary>
		public bool gxTv_SdtCacheRepository_Authentications_IsNull()
		{
			if (gxTv_SdtCacheRepository_Authentications == null)
			{
				return true;
			}
			return false;
		}
		#endregion


		/// <summary>
		/// Adds no members; its only use in this class is as the item type for the
		/// CacheRepository.Authentication element name on gxTpr_Authentications_GxObjectCollection.
		/// </summary>
		public class gxTv_SdtCacheRepository_Authentications_SdtCacheRepository_Authentication_80compatibility : GAM.API.SdtCacheRepository_Authentication
		{
		}


		/// <summary>
		/// Sets the defaults used by the context constructor: empty text for every string field and
		/// for the tag name used by readxml. Numbers and flags keep the language defaults of zero
		/// and false.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtCacheRepository_Guid = "";
			gxTv_SdtCacheRepository_Key = "";
			gxTv_SdtCacheRepository_Namespace = "";
			gxTv_SdtCacheRepository_Defaultauthenticationtypename = "";
			gxTv_SdtCacheRepository_Generateauditory = "";
			gxTv_SdtCacheRepository_Generatesessionstatistics = "";
			gxTv_SdtCacheRepository_Userautomaticactivatetype = "";
			gxTv_SdtCacheRepository_Userremembermetype = "";
			// Set explicitly to zero, which is already the language default for a long field.
			gxTv_SdtCacheRepository_Anonymoususerid = 0;
			// Starts empty so readxml always has a non-null value before it overwrites this with
			// the start element name.
			sTagName = "";
		}

		#region Declaration

		/// <summary>
		/// Backing fields for the properties; each property reads and writes exactly one of these
		/// without checks, so ranges depend only on the casts in readxml and the widths in
		/// writexml.
		/// </summary>
		protected short gxTv_SdtCacheRepository_Userautomaticactivatetimeout;

		protected short gxTv_SdtCacheRepository_Userremembermetimeout;

		protected short gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout;

		protected short gxTv_SdtCacheRepository_Minimumamountcharactersinlogin;

		protected short gxTv_SdtCacheRepository_Attemptslogintolockuser;

		protected short gxTv_SdtCacheRepository_Attemptslogintolocksession;

		/// <summary>
		/// Working state for readxml: set to 1 when the current pass matched an element, left at 0
		/// otherwise.
		/// </summary>
		protected short readOk;
		/// <summary>
		/// Working state for readxml: the number of loop passes so far, used to build the negative
		/// error status.
		/// </summary>
		protected short nOutParmCount;
		protected int gxTv_SdtCacheRepository_Id;

		protected int gxTv_SdtCacheRepository_Defaultsecuritypolicyid;

		protected long gxTv_SdtCacheRepository_Anonymoususerid;

		protected long gxTv_SdtCacheRepository_Defaultroleid;

		protected string gxTv_SdtCacheRepository_Guid;

		protected string gxTv_SdtCacheRepository_Key;

		protected string gxTv_SdtCacheRepository_Namespace;

		protected string gxTv_SdtCacheRepository_Defaultauthenticationtypename;

		protected string gxTv_SdtCacheRepository_Generateauditory;

		protected string gxTv_SdtCacheRepository_Generatesessionstatistics;

		protected string gxTv_SdtCacheRepository_Userautomaticactivatetype;

		protected string gxTv_SdtCacheRepository_Userremembermetype;
		/// <summary>
		/// Working state for readxml: the name of the element whose end tag stops the loop.
		/// </summary>
		protected string sTagName;

		protected bool gxTv_SdtCacheRepository_Canregisterusers;

		protected bool gxTv_SdtCacheRepository_Giveanonymoussession;

		protected bool gxTv_SdtCacheRepository_Requiredpassword;

		protected bool gxTv_SdtCacheRepository_Requiredemail;

		protected bool gxTv_SdtCacheRepository_Requiredfirstname;

		protected bool gxTv_SdtCacheRepository_Requiredlastname;

		protected bool gxTv_SdtCacheRepository_Requiredbirthday;

		protected bool gxTv_SdtCacheRepository_Requiredgender;

		protected bool gxTv_SdtCacheRepository_Requiredphone;

		protected bool gxTv_SdtCacheRepository_Requiredaddress;

		protected bool gxTv_SdtCacheRepository_Requiredcity;

		protected bool gxTv_SdtCacheRepository_Requiredstate;

		protected bool gxTv_SdtCacheRepository_Requiredcountry;

		protected bool gxTv_SdtCacheRepository_Requiredpostcode;

		protected bool gxTv_SdtCacheRepository_Requiredlanguage;

		protected bool gxTv_SdtCacheRepository_Requiredtimezone;

		protected bool gxTv_SdtCacheRepository_Requiredphoto;
		/// <summary>
		/// Starts as null and is created on demand by the getters or readxml; the attribute names
		/// the item type held in the collection.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtCacheRepository_Authentication ))]
		protected IGxCollection gxTv_SdtCacheRepository_Authentications=null ;


		#endregion
	}
}
