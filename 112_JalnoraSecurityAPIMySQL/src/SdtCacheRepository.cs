/*
 * Holds one cached repository record (identifiers, string settings, numeric timeouts and limits, a
 * set of Required flags, an expiration timestamp and three child collections) and converts it to
 * and from XML and JSON. ToXml and FromXml go through System.Xml.Serialization and the attributed
 * gxTpr_ properties. readxml and writexml walk a GeneXus reader or writer element by element over
 * the same element names, and ToJSON hands those names to AddObjectProperty. Every route reads or
 * writes the protected backing fields, and writexml and ToJSON also share the sDateCnv and
 * sNumToPad scratch strings. readxml and the lazy collection getters depend on context, which only
 * the context constructor assigns.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Root element name and namespace must stay as they are, because FromXml deserializes with the
	/// fixed namespace "jalnora.security". A change here breaks round trips of XML that is already
	/// stored or cached.
	/// </summary>
	[XmlSerializerFormat]
	[XmlRoot(ElementName = "CacheRepository")]
	[XmlType(TypeName = "CacheRepository", Namespace = "jalnora.security")]
	[Serializable]
	[XmlInclude(typeof(SdtCacheRepository_Authentication))]
	[XmlInclude(typeof(SdtCacheConnectionSrv))]
	[XmlInclude(typeof(SdtPropertySDT))]
	public class SdtCacheRepository : GxUserType
	{
		/// <summary>
		/// XmlSerializer builds its instances through this public parameterless constructor, so the
		/// temporary object in FromXml comes from here. It only empties the strings and sets the
		/// expiration date to DateTime.MinValue. It does not call initialize, so every numeric
		/// field stays 0 and context stays unassigned.
		/// </summary>
		public SdtCacheRepository( )
		{
			gxTv_SdtCacheRepository_Guid = "";
			gxTv_SdtCacheRepository_Key = "";
			gxTv_SdtCacheRepository_Namespace = "";
			gxTv_SdtCacheRepository_Defaultauthenticationtypename = "";
			gxTv_SdtCacheRepository_Useridentification = "";
			gxTv_SdtCacheRepository_Generateauditory = "";
			gxTv_SdtCacheRepository_Generatesessionstatistics = "";
			gxTv_SdtCacheRepository_Useractivationmethod = "";
			gxTv_SdtCacheRepository_Userremembermetype = "";
			gxTv_SdtCacheRepository_Anonymoususerguid = "";
			// DateTime.MinValue is the "no date" marker throughout the class: writexml turns it
			// into an xsi:nil element, and the nullable string property turns it into null.
			gxTv_SdtCacheRepository_Cacheexpirationdate = DateTime.MinValue;
		}

		/// <summary>
		/// Use this constructor before calling readxml. readxml converts the expiration date
		/// through context.localUtil and creates child collections with context, and this is the
		/// only constructor that assigns context.
		/// </summary>
		public SdtCacheRepository(IGxContext context)
		{
			// context is stored before initialize runs. This matches the rest of the class, where
			// context is used by the later collection getters and by readxml.
			this.context = context;	
			initialize();
		}


		#region JsonInterface

		/// <summary>
		/// Looks up an external JSON name in a static Hashtable shared by all instances. The
		/// indexer returns null for a key that is not present, so any name without an entry maps to
		/// null.
		/// </summary>
		public override string JsonMap(string value)
		{
         // The table is created on first use and kept for the life of the process, because the
         // field is static.
         if (mapper == null)
         {
            mapper = new System.Collections.Hashtable();
         }
         // The cast to string fails only if a non-string value was stored under that key. A
         // missing key returns null rather than throwing.
         return (string)mapper[value];
		}

		#endregion

		#region Serialize

		/// <summary>
		/// Serializes the whole object with XmlSerializer into an in-memory buffer and returns the
		/// text. The serializer uses the XmlElement and XmlArray attributes on the gxTpr_
		/// properties, so the element names match those of writexml. includeHeader decides whether
		/// an XML declaration is written.
		/// </summary>
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
         String sXml;
			// A new serializer is built on every call with sNameSpace as the default namespace, so
			// the root element, which has no namespace of its own, lands in the namespace the
			// caller passes.
			System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream ms= new System.IO.MemoryStream();
			System.IO.MemoryStream ms2 = ms;
			System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
			// When includeHeader is false, the result starts directly with the root element, with
			// no XML declaration in front of it.
			xmlWriterSettings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter xr = System.Xml.XmlWriter.Create(ms2, xmlWriterSettings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Binding sNameSpace to the empty prefix makes it the default xmlns, so elements in
			// that namespace are written without a prefix.
			ns.Add(String.Empty, sNameSpace);
			xs.Serialize(xr, this, ns);
			// The writer has left the stream position at the end, so the buffer is rewound before
			// it is read back as text.
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(ms);
			// ReadToEnd returns the full serialized document as one string. Closing the
			// MemoryStream afterwards only releases the buffer.
			sXml = sr.ReadToEnd();
			ms.Close();
			return sXml;
		}

		/// <summary>
		/// Rebuilds this instance from XML produced by ToXml. A temporary object is deserialized
		/// with the fixed namespace, and then each property is copied onto this, so this object's
		/// identity and context are kept. The name argument is not consulted.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input returns at once and leaves every field as it was.
			if (s.Trim().Length==0) return;
			SdtCacheRepository obj;
			System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			// If the text is not valid for this type, Deserialize throws before any copying
			// starts, so this instance is left unchanged.
			obj = (SdtCacheRepository) xs.Deserialize(sr);
			sr.Close();
			// The copy goes through the public properties. For the three collections, the getter
			// on the temporary object creates an empty collection when none was read. After this
			// method, all three collections on this instance are non-null.
			SdtCacheRepository sdt=this;
			sdt.gxTpr_Id=obj.gxTpr_Id;
			sdt.gxTpr_Guid=obj.gxTpr_Guid;
			sdt.gxTpr_Key=obj.gxTpr_Key;
			sdt.gxTpr_Namespace=obj.gxTpr_Namespace;
			sdt.gxTpr_Defaultauthenticationtypename=obj.gxTpr_Defaultauthenticationtypename;
			sdt.gxTpr_Gamunblockusertimeout=obj.gxTpr_Gamunblockusertimeout;
			sdt.gxTpr_Useremailisunique=obj.gxTpr_Useremailisunique;
			sdt.gxTpr_Useridentification=obj.gxTpr_Useridentification;
			sdt.gxTpr_Allowoauthaccess=obj.gxTpr_Allowoauthaccess;
			sdt.gxTpr_Generateauditory=obj.gxTpr_Generateauditory;
			sdt.gxTpr_Generatesessionstatistics=obj.gxTpr_Generatesessionstatistics;
			sdt.gxTpr_Useractivationmethod=obj.gxTpr_Useractivationmethod;
			sdt.gxTpr_Userautomaticactivationtimeout=obj.gxTpr_Userautomaticactivationtimeout;
			sdt.gxTpr_Userremembermetype=obj.gxTpr_Userremembermetype;
			sdt.gxTpr_Userremembermetimeout=obj.gxTpr_Userremembermetimeout;
			sdt.gxTpr_Userrecoverypasswordkeytimeout=obj.gxTpr_Userrecoverypasswordkeytimeout;
			sdt.gxTpr_Minimumamountcharactersinlogin=obj.gxTpr_Minimumamountcharactersinlogin;
			sdt.gxTpr_Loginattemptstolockuser=obj.gxTpr_Loginattemptstolockuser;
			sdt.gxTpr_Loginattemptstolocksession=obj.gxTpr_Loginattemptstolocksession;
			sdt.gxTpr_Usersessioncachetimeout=obj.gxTpr_Usersessioncachetimeout;
			sdt.gxTpr_Cachetimeout=obj.gxTpr_Cachetimeout;
			sdt.gxTpr_Anonymoususerguid=obj.gxTpr_Anonymoususerguid;
			sdt.gxTpr_Canregisterusers=obj.gxTpr_Canregisterusers;
			sdt.gxTpr_Giveanonymoussession=obj.gxTpr_Giveanonymoussession;
			sdt.gxTpr_Sessionexpiresonipchange=obj.gxTpr_Sessionexpiresonipchange;
			sdt.gxTpr_Defaultroleid=obj.gxTpr_Defaultroleid;
			sdt.gxTpr_Defaultsecuritypolicyid=obj.gxTpr_Defaultsecuritypolicyid;
			sdt.gxTpr_Enabletracing=obj.gxTpr_Enabletracing;
			sdt.gxTpr_Canbedeletedbyanyuser=obj.gxTpr_Canbedeletedbyanyuser;
			sdt.gxTpr_Requiredpassword=obj.gxTpr_Requiredpassword;
			sdt.gxTpr_Requiredemail=obj.gxTpr_Requiredemail;
			sdt.gxTpr_Requiredfirstname=obj.gxTpr_Requiredfirstname;
			sdt.gxTpr_Requiredlastname=obj.gxTpr_Requiredlastname;
			sdt.gxTpr_Requiredbirthday=obj.gxTpr_Requiredbirthday;
			sdt.gxTpr_Requiredgender=obj.gxTpr_Requiredgender;
			sdt.gxTpr_Requiredphone=obj.gxTpr_Requiredphone;
			sdt.gxTpr_Requiredaddress=obj.gxTpr_Requiredaddress;
			sdt.gxTpr_Requiredcity=obj.gxTpr_Requiredcity;
			sdt.gxTpr_Requiredstate=obj.gxTpr_Requiredstate;
			sdt.gxTpr_Requiredpostcode=obj.gxTpr_Requiredpostcode;
			sdt.gxTpr_Requiredcountry=obj.gxTpr_Requiredcountry;
			sdt.gxTpr_Requiredlanguage=obj.gxTpr_Requiredlanguage;
			sdt.gxTpr_Requiredtimezone=obj.gxTpr_Requiredtimezone;
			sdt.gxTpr_Requiredphoto=obj.gxTpr_Requiredphoto;
			// The DateTime property is copied rather than the nullable string form, so MinValue
			// (the "no date" marker) passes through unchanged.
			sdt.gxTpr_Cacheexpirationdate=obj.gxTpr_Cacheexpirationdate;
			// The collections are assigned by reference. This instance takes over the collection
			// objects the temporary one built, and no element copy is made.
			sdt.gxTpr_Connections=obj.gxTpr_Connections;
			sdt.gxTpr_Properties=obj.gxTpr_Properties;
			sdt.gxTpr_Authentications=obj.gxTpr_Authentications;
		}

		/// <summary>
		/// Reads this object from a GeneXus XML reader positioned on its element. It loops over
		/// child nodes until it reaches the end tag with the same name. Elements that are not
		/// present keep their current values. It returns a positive value on success, 0 or less
		/// when the reader stops, and a negative pass count when a pass recognizes nothing.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			// 1 is returned unchanged when the element is simple and no child is read.
			short nRet = 1;
			// The element's own name is remembered so the loop can tell when it has come back to
			// this element's closing tag.
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0 )
			{
				// Steps from the opening tag to the first child. Its return value becomes the
				// loop's "still reading" flag.
				nRet = oReader.Read();
				nOutParmCount = 0;
				// The loop continues while the current node is not this element's name, or is an
				// element start (NodeType 1), and the last read succeeded. In practice it stops at
				// this element's end tag.
				while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) && (nRet > 0) )
				{
					// readOk marks whether any block in this pass consumed a node, and the check
					// at the bottom of the loop depends on it.
					readOk = 0;
					// The blocks are separate ifs, not else-ifs. After one block reads a value and
					// advances, a later block in the same pass can take the next element. Elements
					// that arrive in the same order as these blocks are consumed in one pass. An
					// element earlier in the chain is picked up on the next pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
					{
						// Numbers are parsed with "." as the decimal separator and then narrowed
						// to the field's type: int here, short or long in other blocks.
						gxTv_SdtCacheRepository_Id = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							// A match counts only when the previous read succeeded. After a failed
							// Read, nRet stays at 0 or less and the loop ends.
							readOk = 1;
						}
						// Each block advances the reader after taking its value, so the next if
						// sees the following node.
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
					{
						gxTv_SdtCacheRepository_Guid = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Key") )
					{
						gxTv_SdtCacheRepository_Key = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "NameSpace") )
					{
						gxTv_SdtCacheRepository_Namespace = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "DefaultAuthenticationTypeName") )
					{
						gxTv_SdtCacheRepository_Defaultauthenticationtypename = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GAMUnblockUserTimeout") )
					{
						gxTv_SdtCacheRepository_Gamunblockusertimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserEmailisUnique") )
					{
						// Only the exact text "true" or "1" becomes true, and any other value
						// reads as false. writexml emits booleans through BoolToStr, which this
						// test reads back.
						gxTv_SdtCacheRepository_Useremailisunique = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserIdentification") )
					{
						gxTv_SdtCacheRepository_Useridentification = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AllowOauthAccess") )
					{
						gxTv_SdtCacheRepository_Allowoauthaccess = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GenerateAuditory") )
					{
						gxTv_SdtCacheRepository_Generateauditory = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GenerateSessionStatistics") )
					{
						gxTv_SdtCacheRepository_Generatesessionstatistics = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserActivationMethod") )
					{
						gxTv_SdtCacheRepository_Useractivationmethod = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAutomaticActivationTimeout") )
					{
						gxTv_SdtCacheRepository_Userautomaticactivationtimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserRememberMeType") )
					{
						gxTv_SdtCacheRepository_Userremembermetype = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserRememberMeTimeout") )
					{
						gxTv_SdtCacheRepository_Userremembermetimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecoveryPasswordKeyTimeout") )
					{
						gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "MinimumAmountCharactersInLogin") )
					{
						gxTv_SdtCacheRepository_Minimumamountcharactersinlogin = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LoginAttemptsToLockUser") )
					{
						gxTv_SdtCacheRepository_Loginattemptstolockuser = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LoginAttemptsToLockSession") )
					{
						gxTv_SdtCacheRepository_Loginattemptstolocksession = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserSessionCacheTimeout") )
					{
						gxTv_SdtCacheRepository_Usersessioncachetimeout = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CacheTimeout") )
					{
						gxTv_SdtCacheRepository_Cachetimeout = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AnonymousUserGUID") )
					{
						gxTv_SdtCacheRepository_Anonymoususerguid = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CanRegisterUsers") )
					{
						gxTv_SdtCacheRepository_Canregisterusers = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GiveAnonymousSession") )
					{
						gxTv_SdtCacheRepository_Giveanonymoussession = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SessionExpiresOnIPChange") )
					{
						gxTv_SdtCacheRepository_Sessionexpiresonipchange = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "DefaultRoleId") )
					{
						// DefaultRoleId is the only field narrowed to long. Its writexml width is
						// 12 digits, against 9 for the int identifiers.
						gxTv_SdtCacheRepository_Defaultroleid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "DefaultSecurityPolicyId") )
					{
						gxTv_SdtCacheRepository_Defaultsecuritypolicyid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "EnableTracing") )
					{
						gxTv_SdtCacheRepository_Enabletracing = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CanBeDeletedByAnyUser") )
					{
						gxTv_SdtCacheRepository_Canbedeletedbyanyuser = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredPassword") )
					{
						gxTv_SdtCacheRepository_Requiredpassword = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredEmail") )
					{
						gxTv_SdtCacheRepository_Requiredemail = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredFirstName") )
					{
						gxTv_SdtCacheRepository_Requiredfirstname = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredLastName") )
					{
						gxTv_SdtCacheRepository_Requiredlastname = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredBirthday") )
					{
						gxTv_SdtCacheRepository_Requiredbirthday = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredGender") )
					{
						gxTv_SdtCacheRepository_Requiredgender = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredPhone") )
					{
						gxTv_SdtCacheRepository_Requiredphone = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredAddress") )
					{
						gxTv_SdtCacheRepository_Requiredaddress = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredCity") )
					{
						gxTv_SdtCacheRepository_Requiredcity = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredState") )
					{
						gxTv_SdtCacheRepository_Requiredstate = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredPostCode") )
					{
						gxTv_SdtCacheRepository_Requiredpostcode = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredCountry") )
					{
						gxTv_SdtCacheRepository_Requiredcountry = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredLanguage") )
					{
						gxTv_SdtCacheRepository_Requiredlanguage = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredTimeZone") )
					{
						gxTv_SdtCacheRepository_Requiredtimezone = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RequiredPhoto") )
					{
						gxTv_SdtCacheRepository_Requiredphoto = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CacheExpirationDate") )
					{
						// The all-zero timestamp text and an xsi:nil attribute both mean "no
						// date". Either one stores DateTime.MinValue, which is the case writexml
						// produces for an empty date.
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") != 0 && !( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							// The value is sliced by 1-based position in the form
							// YYYY-MM-DDTHH:MM:SS: year at 1 for 4 characters, then month at 6,
							// day at 9, hour at 12, minute at 15 and second at 18, each 2
							// characters. Anything after position 19 is ignored.
							gxTv_SdtCacheRepository_Cacheexpirationdate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						else
						{
							gxTv_SdtCacheRepository_Cacheexpirationdate = (System.DateTime)(System.DateTime.MinValue);
						}
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Connections") )
					{
						// An existing collection is reused, not replaced. A new one is built only
						// when none exists, with the item type and namespace that writexml and the
						// serializer also use.
						if ( gxTv_SdtCacheRepository_Connections == null )
						{
							gxTv_SdtCacheRepository_Connections = new GxObjectCollection(context, "CacheConnectionSrv", "jalnora.security", "SdtCacheConnectionSrv", "Jalnora.Security.API.MySQL");
						}
						// An empty Connections element is not passed to the collection reader, so
						// it adds no items but still counts as a match.
						if ( oReader.IsSimple == 0 )
						{
							// The collection reader consumes the container and each Connection
							// child. Its return value replaces nRet, so a failure inside the
							// collection ends this loop too.
							nRet = gxTv_SdtCacheRepository_Connections.readxmlcollection(oReader, "Connections", "Connection");
						}
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Properties") )
					{
						if ( gxTv_SdtCacheRepository_Properties == null )
						{
							gxTv_SdtCacheRepository_Properties = new GxObjectCollection(context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							// Properties items are read under the element name "Item". This
							// matches the name writexml passes and the first XmlArrayItem on the
							// serializer property.
							nRet = gxTv_SdtCacheRepository_Properties.readxmlcollection(oReader, "Properties", "Item");
						}
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Authentications") )
					{
						if ( gxTv_SdtCacheRepository_Authentications == null )
						{
							gxTv_SdtCacheRepository_Authentications = new GxObjectCollection(context, "CacheRepository.Authentication", "jalnora.security", "SdtCacheRepository_Authentication", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							// Authentications items use the element name "Authentication", which
							// matches writexml and the serializer mapping.
							nRet = gxTv_SdtCacheRepository_Authentications.readxmlcollection(oReader, "Authentications", "Authentication");
						}
						if ( nRet > 0 )
						{
							readOk = 1;
						}
						nRet = oReader.Read();
					}
					// nOutParmCount counts loop passes. Its value is used only to build the error
					// return.
					nOutParmCount = (short)(nOutParmCount + 1);
					// A pass that matched none of the known element names is treated as an error.
					// The unknown element is not skipped, because looping again would stay on the
					// same node.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						// The raw XML of the unrecognized node is appended to the context's error
						// message, after the line naming this element.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// The pass count is returned as a negative number, which also ends the
						// loop. For example, failing on the third pass gives -3, so callers can
						// tell this apart from an ordinary stop.
						nRet = (short)(nOutParmCount*-1);
					}
				}
			}
			return nRet ;
		}

		/// <summary>
		/// Writes with state included. It only forwards to the four-argument overload.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes this object as one element whose children, in fixed order, carry the same names
		/// readxml recognizes. The expiration date and the three collections are handled separately
		/// at the end. A blank name or namespace falls back to the defaults below.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1 = "";
			// A blank element name falls back to the type's own root name, so callers can pass ""
			// and still get output that readxml and FromXml recognize.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "CacheRepository";
			}
			if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// The "[*:nosend]" prefix, which is 10 characters long, asks for the namespace to be
			// assumed rather than declared. Without it, the element gets an explicit xmlns
			// attribute.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// The marker is stripped so that later comparisons see the real namespace. For
				// example, "[*:nosend]jalnora.security" is 26 characters long, so the rightmost 16
				// are kept, which is exactly the fixed namespace, and no child then gets its own
				// xmlns.
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Str pads the number to the given width with no decimals, and Trim removes that
			// padding. Id uses width 9, and 36 at width 4 comes out as "36".
			oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Id), 9, 0)));
			// Each child element gets its own xmlns when the element itself was written under
			// another namespace. This keeps the children in "jalnora.security" so readxml and
			// FromXml still match them.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtCacheRepository_Guid));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Key", StringUtil.RTrim( gxTv_SdtCacheRepository_Key));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtCacheRepository_Namespace));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("DefaultAuthenticationTypeName", StringUtil.RTrim( gxTv_SdtCacheRepository_Defaultauthenticationtypename));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The short timeouts use width 4. Each value is written as plain digits with no
			// padding, which is the form readxml parses back with "." as separator.
			oWriter.WriteElement("GAMUnblockUserTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Gamunblockusertimeout), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Booleans go out as BoolToStr text. readxml sets the flag back to true only for
			// "true" or "1".
			oWriter.WriteElement("UserEmailisUnique", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Useremailisunique)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserIdentification", StringUtil.RTrim( gxTv_SdtCacheRepository_Useridentification));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AllowOauthAccess", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Allowoauthaccess)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("GenerateAuditory", StringUtil.RTrim( gxTv_SdtCacheRepository_Generateauditory));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("GenerateSessionStatistics", StringUtil.RTrim( gxTv_SdtCacheRepository_Generatesessionstatistics));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserActivationMethod", StringUtil.RTrim( gxTv_SdtCacheRepository_Useractivationmethod));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserAutomaticActivationTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Userautomaticactivationtimeout), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserRememberMeType", StringUtil.RTrim( gxTv_SdtCacheRepository_Userremembermetype));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserRememberMeTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Userremembermetimeout), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserRecoveryPasswordKeyTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Width 2 is used for this field and the two login-attempt counters that follow. The
			// default of 3 from initialize, for example, is written as "3".
			oWriter.WriteElement("MinimumAmountCharactersInLogin", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Minimumamountcharactersinlogin), 2, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("LoginAttemptsToLockUser", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Loginattemptstolockuser), 2, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("LoginAttemptsToLockSession", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Loginattemptstolocksession), 2, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The two cache timeouts are ints written at width 6.
			oWriter.WriteElement("UserSessionCacheTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Usersessioncachetimeout), 6, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("CacheTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Cachetimeout), 6, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AnonymousUserGUID", StringUtil.RTrim( gxTv_SdtCacheRepository_Anonymoususerguid));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("CanRegisterUsers", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Canregisterusers)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("GiveAnonymousSession", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Giveanonymoussession)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("SessionExpiresOnIPChange", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Sessionexpiresonipchange)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("DefaultRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Defaultroleid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("DefaultSecurityPolicyId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Defaultsecuritypolicyid), 9, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("EnableTracing", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheRepository_Enabletracing), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("CanBeDeletedByAnyUser", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Canbedeletedbyanyuser)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredPassword", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredpassword)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredEmail", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredemail)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredFirstName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredfirstname)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredLastName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredlastname)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredBirthday", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredbirthday)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredGender", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredgender)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredPhone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredphone)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredAddress", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredaddress)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredCity", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredcity)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredState", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredstate)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredPostCode", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredpostcode)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredCountry", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredcountry)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredLanguage", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredlanguage)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredTimeZone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredtimezone)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RequiredPhoto", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Requiredphoto)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// An unset date is written as an empty element marked xsi:nil="true", with the xsi
			// prefix declared on the element itself. readxml maps that attribute back to
			// DateTime.MinValue.
			if ( (DateTime.MinValue==gxTv_SdtCacheRepository_Cacheexpirationdate) )
			{
				oWriter.WriteStartElement("CacheExpirationDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				// The timestamp is built by hand as YYYY-MM-DDTHH:MM:SS, the layout that readxml
				// slices by position. Each part is turned to digits and then left-padded with
				// zeros.
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtCacheRepository_Cacheexpirationdate)), 10, 0));
				// The pad length is 4 minus the digit count. A year with 4 digits takes an empty
				// slice of "0000" and is added as is.
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtCacheRepository_Cacheexpirationdate)), 10, 0));
				// Two-digit parts take 2 minus the digit count from "00". A month of 3 gives "0"
				// plus "3", so "03".
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtCacheRepository_Cacheexpirationdate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtCacheRepository_Cacheexpirationdate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtCacheRepository_Cacheexpirationdate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtCacheRepository_Cacheexpirationdate)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				// The date element gets the same per-element namespace handling as the scalar
				// elements above.
				oWriter.WriteElement("CacheExpirationDate", sDateCnv);
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			// A null collection writes no element at all, while an empty but non-null collection
			// still writes its container. After FromXml or a getter call the collections are
			// non-null.
			if ( gxTv_SdtCacheRepository_Connections != null )
			{
				// When this element already sits in the fixed namespace, the collection is told
				// not to declare it again. Otherwise the collection declares the fixed namespace
				// itself.
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
					sNameSpace1 = "[*:nosend]" + "jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				// Container and item names passed here ("Connections"/"Connection",
				// "Properties"/"Item", "Authentications"/"Authentication") must match the
				// readxmlcollection calls in readxml.
				gxTv_SdtCacheRepository_Connections.writexmlcollection(oWriter, "Connections", sNameSpace1, "Connection", sNameSpace1);
			}
			if ( gxTv_SdtCacheRepository_Properties != null )
			{
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
					sNameSpace1 = "[*:nosend]" + "jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtCacheRepository_Properties.writexmlcollection(oWriter, "Properties", sNameSpace1, "Item", sNameSpace1);
			}
			if ( gxTv_SdtCacheRepository_Authentications != null )
			{
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
					sNameSpace1 = "[*:nosend]" + "jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtCacheRepository_Authentications.writexmlcollection(oWriter, "Authentications", sNameSpace1, "Authentication", sNameSpace1);
			}
			// Closes the element opened at the start. readxml's loop ends on this end tag.
			oWriter.WriteEndElement();
		}

		#endregion

		/// <summary>
		/// Forwards to the overload with state included.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}
		/// <summary>
		/// Adds every scalar field to the JSON object under the same names as the XML elements, and
		/// then adds each collection that is not null. includeState does not change what is
		/// written.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Id", gxTv_SdtCacheRepository_Id, false);
			AddObjectProperty("GUID", gxTv_SdtCacheRepository_Guid, false);
			AddObjectProperty("Key", gxTv_SdtCacheRepository_Key, false);
			AddObjectProperty("NameSpace", gxTv_SdtCacheRepository_Namespace, false);
			AddObjectProperty("DefaultAuthenticationTypeName", gxTv_SdtCacheRepository_Defaultauthenticationtypename, false);
			AddObjectProperty("GAMUnblockUserTimeout", gxTv_SdtCacheRepository_Gamunblockusertimeout, false);
			AddObjectProperty("UserEmailisUnique", gxTv_SdtCacheRepository_Useremailisunique, false);
			AddObjectProperty("UserIdentification", gxTv_SdtCacheRepository_Useridentification, false);
			AddObjectProperty("AllowOauthAccess", gxTv_SdtCacheRepository_Allowoauthaccess, false);
			AddObjectProperty("GenerateAuditory", gxTv_SdtCacheRepository_Generateauditory, false);
			AddObjectProperty("GenerateSessionStatistics", gxTv_SdtCacheRepository_Generatesessionstatistics, false);
			AddObjectProperty("UserActivationMethod", gxTv_SdtCacheRepository_Useractivationmethod, false);
			AddObjectProperty("UserAutomaticActivationTimeout", gxTv_SdtCacheRepository_Userautomaticactivationtimeout, false);
			AddObjectProperty("UserRememberMeType", gxTv_SdtCacheRepository_Userremembermetype, false);
			AddObjectProperty("UserRememberMeTimeout", gxTv_SdtCacheRepository_Userremembermetimeout, false);
			AddObjectProperty("UserRecoveryPasswordKeyTimeout", gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout, false);
			AddObjectProperty("MinimumAmountCharactersInLogin", gxTv_SdtCacheRepository_Minimumamountcharactersinlogin, false);
			AddObjectProperty("LoginAttemptsToLockUser", gxTv_SdtCacheRepository_Loginattemptstolockuser, false);
			AddObjectProperty("LoginAttemptsToLockSession", gxTv_SdtCacheRepository_Loginattemptstolocksession, false);
			AddObjectProperty("UserSessionCacheTimeout", gxTv_SdtCacheRepository_Usersessioncachetimeout, false);
			AddObjectProperty("CacheTimeout", gxTv_SdtCacheRepository_Cachetimeout, false);
			AddObjectProperty("AnonymousUserGUID", gxTv_SdtCacheRepository_Anonymoususerguid, false);
			AddObjectProperty("CanRegisterUsers", gxTv_SdtCacheRepository_Canregisterusers, false);
			AddObjectProperty("GiveAnonymousSession", gxTv_SdtCacheRepository_Giveanonymoussession, false);
			AddObjectProperty("SessionExpiresOnIPChange", gxTv_SdtCacheRepository_Sessionexpiresonipchange, false);
			AddObjectProperty("DefaultRoleId", gxTv_SdtCacheRepository_Defaultroleid, false);
			AddObjectProperty("DefaultSecurityPolicyId", gxTv_SdtCacheRepository_Defaultsecuritypolicyid, false);
			AddObjectProperty("EnableTracing", gxTv_SdtCacheRepository_Enabletracing, false);
			AddObjectProperty("CanBeDeletedByAnyUser", gxTv_SdtCacheRepository_Canbedeletedbyanyuser, false);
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
			AddObjectProperty("RequiredPostCode", gxTv_SdtCacheRepository_Requiredpostcode, false);
			AddObjectProperty("RequiredCountry", gxTv_SdtCacheRepository_Requiredcountry, false);
			AddObjectProperty("RequiredLanguage", gxTv_SdtCacheRepository_Requiredlanguage, false);
			AddObjectProperty("RequiredTimeZone", gxTv_SdtCacheRepository_Requiredtimezone, false);
			AddObjectProperty("RequiredPhoto", gxTv_SdtCacheRepository_Requiredphoto, false);
			// The date is copied into datetime_STZ and formatted with the same padding steps as
			// writexml. Unlike writexml, there is no DateTime.MinValue branch, so an unset date is
			// still written as a formatted string rather than omitted or marked null.
			datetime_STZ = gxTv_SdtCacheRepository_Cacheexpirationdate;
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
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			// The date goes into the JSON as the string built above, not as a DateTime value.
			AddObjectProperty("CacheExpirationDate", sDateCnv, false);

			// Collections that are null are left out of the JSON. The lazy getters do not run
			// here, so ToJSON does not create them.
			if (gxTv_SdtCacheRepository_Connections != null)
			{
				AddObjectProperty("Connections", gxTv_SdtCacheRepository_Connections, false);
			}
			if (gxTv_SdtCacheRepository_Properties != null)
			{
				AddObjectProperty("Properties", gxTv_SdtCacheRepository_Properties, false);
			}
			if (gxTv_SdtCacheRepository_Authentications != null)
			{
				AddObjectProperty("Authentications", gxTv_SdtCacheRepository_Authentications, false);
			}
			return;
		}



		#region Properties

		/// <summary>
		/// Each gxTpr_ property pairs an XmlElement and a SoapElement with the same name as the
		/// element readxml and writexml handle. XmlSerializer in ToXml and FromXml reads and writes
		/// the backing fields through these properties.
		/// </summary>
		[XmlElement(ElementName = "Id")]
		[SoapElement(ElementName = "Id")]
		public int gxTpr_Id
		{
			get {
				return gxTv_SdtCacheRepository_Id ;
			}
			set {
				gxTv_SdtCacheRepository_Id = value;
			}
		}

		[SoapElement(ElementName = "GUID")]
		[XmlElement(ElementName = "GUID")]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtCacheRepository_Guid ;
			}
			set {
				gxTv_SdtCacheRepository_Guid = value;
			}
		}

		[XmlElement(ElementName = "Key")]
		[SoapElement(ElementName = "Key")]
		public string gxTpr_Key
		{
			get {
				return gxTv_SdtCacheRepository_Key ;
			}
			set {
				gxTv_SdtCacheRepository_Key = value;
			}
		}

		[SoapElement(ElementName = "NameSpace")]
		[XmlElement(ElementName = "NameSpace")]
		public string gxTpr_Namespace
		{
			get {
				return gxTv_SdtCacheRepository_Namespace ;
			}
			set {
				gxTv_SdtCacheRepository_Namespace = value;
			}
		}

		[SoapElement(ElementName = "DefaultAuthenticationTypeName")]
		[XmlElement(ElementName = "DefaultAuthenticationTypeName")]
		public string gxTpr_Defaultauthenticationtypename
		{
			get {
				return gxTv_SdtCacheRepository_Defaultauthenticationtypename ;
			}
			set {
				gxTv_SdtCacheRepository_Defaultauthenticationtypename = value;
			}
		}

		[XmlElement(ElementName = "GAMUnblockUserTimeout")]
		[SoapElement(ElementName = "GAMUnblockUserTimeout")]
		public short gxTpr_Gamunblockusertimeout
		{
			get {
				return gxTv_SdtCacheRepository_Gamunblockusertimeout ;
			}
			set {
				gxTv_SdtCacheRepository_Gamunblockusertimeout = value;
			}
		}

		[XmlElement(ElementName = "UserEmailisUnique")]
		[SoapElement(ElementName = "UserEmailisUnique")]
		public bool gxTpr_Useremailisunique
		{
			get {
				return gxTv_SdtCacheRepository_Useremailisunique ;
			}
			set {
				gxTv_SdtCacheRepository_Useremailisunique = value;
			}
		}

		[XmlElement(ElementName = "UserIdentification")]
		[SoapElement(ElementName = "UserIdentification")]
		public string gxTpr_Useridentification
		{
			get {
				return gxTv_SdtCacheRepository_Useridentification ;
			}
			set {
				gxTv_SdtCacheRepository_Useridentification = value;
			}
		}

		[SoapElement(ElementName = "AllowOauthAccess")]
		[XmlElement(ElementName = "AllowOauthAccess")]
		public bool gxTpr_Allowoauthaccess
		{
			get {
				return gxTv_SdtCacheRepository_Allowoauthaccess ;
			}
			set {
				gxTv_SdtCacheRepository_Allowoauthaccess = value;
			}
		}

		[XmlElement(ElementName = "GenerateAuditory")]
		[SoapElement(ElementName = "GenerateAuditory")]
		public string gxTpr_Generateauditory
		{
			get {
				return gxTv_SdtCacheRepository_Generateauditory ;
			}
			set {
				gxTv_SdtCacheRepository_Generateauditory = value;
			}
		}

		[SoapElement(ElementName = "GenerateSessionStatistics")]
		[XmlElement(ElementName = "GenerateSessionStatistics")]
		public string gxTpr_Generatesessionstatistics
		{
			get {
				return gxTv_SdtCacheRepository_Generatesessionstatistics ;
			}
			set {
				gxTv_SdtCacheRepository_Generatesessionstatistics = value;
			}
		}

		[SoapElement(ElementName = "UserActivationMethod")]
		[XmlElement(ElementName = "UserActivationMethod")]
		public string gxTpr_Useractivationmethod
		{
			get {
				return gxTv_SdtCacheRepository_Useractivationmethod ;
			}
			set {
				gxTv_SdtCacheRepository_Useractivationmethod = value;
			}
		}

		[SoapElement(ElementName = "UserAutomaticActivationTimeout")]
		[XmlElement(ElementName = "UserAutomaticActivationTimeout")]
		public short gxTpr_Userautomaticactivationtimeout
		{
			get {
				return gxTv_SdtCacheRepository_Userautomaticactivationtimeout ;
			}
			set {
				gxTv_SdtCacheRepository_Userautomaticactivationtimeout = value;
			}
		}

		[XmlElement(ElementName = "UserRememberMeType")]
		[SoapElement(ElementName = "UserRememberMeType")]
		public string gxTpr_Userremembermetype
		{
			get {
				return gxTv_SdtCacheRepository_Userremembermetype ;
			}
			set {
				gxTv_SdtCacheRepository_Userremembermetype = value;
			}
		}

		[SoapElement(ElementName = "UserRememberMeTimeout")]
		[XmlElement(ElementName = "UserRememberMeTimeout")]
		public short gxTpr_Userremembermetimeout
		{
			get {
				return gxTv_SdtCacheRepository_Userremembermetimeout ;
			}
			set {
				gxTv_SdtCacheRepository_Userremembermetimeout = value;
			}
		}

		[XmlElement(ElementName = "UserRecoveryPasswordKeyTimeout")]
		[SoapElement(ElementName = "UserRecoveryPasswordKeyTimeout")]
		public short gxTpr_Userrecoverypasswordkeytimeout
		{
			get {
				return gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout ;
			}
			set {
				gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout = value;
			}
		}

		[SoapElement(ElementName = "MinimumAmountCharactersInLogin")]
		[XmlElement(ElementName = "MinimumAmountCharactersInLogin")]
		public short gxTpr_Minimumamountcharactersinlogin
		{
			get {
				return gxTv_SdtCacheRepository_Minimumamountcharactersinlogin ;
			}
			set {
				gxTv_SdtCacheRepository_Minimumamountcharactersinlogin = value;
			}
		}

		[XmlElement(ElementName = "LoginAttemptsToLockUser")]
		[SoapElement(ElementName = "LoginAttemptsToLockUser")]
		public short gxTpr_Loginattemptstolockuser
		{
			get {
				return gxTv_SdtCacheRepository_Loginattemptstolockuser ;
			}
			set {
				gxTv_SdtCacheRepository_Loginattemptstolockuser = value;
			}
		}

		[SoapElement(ElementName = "LoginAttemptsToLockSession")]
		[XmlElement(ElementName = "LoginAttemptsToLockSession")]
		public short gxTpr_Loginattemptstolocksession
		{
			get {
				return gxTv_SdtCacheRepository_Loginattemptstolocksession ;
			}
			set {
				gxTv_SdtCacheRepository_Loginattemptstolocksession = value;
			}
		}

		[XmlElement(ElementName = "UserSessionCacheTimeout")]
		[SoapElement(ElementName = "UserSessionCacheTimeout")]
		public int gxTpr_Usersessioncachetimeout
		{
			get {
				return gxTv_SdtCacheRepository_Usersessioncachetimeout ;
			}
			set {
				gxTv_SdtCacheRepository_Usersessioncachetimeout = value;
			}
		}

		[SoapElement(ElementName = "CacheTimeout")]
		[XmlElement(ElementName = "CacheTimeout")]
		public int gxTpr_Cachetimeout
		{
			get {
				return gxTv_SdtCacheRepository_Cachetimeout ;
			}
			set {
				gxTv_SdtCacheRepository_Cachetimeout = value;
			}
		}

		[XmlElement(ElementName = "AnonymousUserGUID")]
		[SoapElement(ElementName = "AnonymousUserGUID")]
		public string gxTpr_Anonymoususerguid
		{
			get {
				return gxTv_SdtCacheRepository_Anonymoususerguid ;
			}
			set {
				gxTv_SdtCacheRepository_Anonymoususerguid = value;
			}
		}

		[SoapElement(ElementName = "CanRegisterUsers")]
		[XmlElement(ElementName = "CanRegisterUsers")]
		public bool gxTpr_Canregisterusers
		{
			get {
				return gxTv_SdtCacheRepository_Canregisterusers ;
			}
			set {
				gxTv_SdtCacheRepository_Canregisterusers = value;
			}
		}

		[XmlElement(ElementName = "GiveAnonymousSession")]
		[SoapElement(ElementName = "GiveAnonymousSession")]
		public bool gxTpr_Giveanonymoussession
		{
			get {
				return gxTv_SdtCacheRepository_Giveanonymoussession ;
			}
			set {
				gxTv_SdtCacheRepository_Giveanonymoussession = value;
			}
		}

		[SoapElement(ElementName = "SessionExpiresOnIPChange")]
		[XmlElement(ElementName = "SessionExpiresOnIPChange")]
		public bool gxTpr_Sessionexpiresonipchange
		{
			get {
				return gxTv_SdtCacheRepository_Sessionexpiresonipchange ;
			}
			set {
				gxTv_SdtCacheRepository_Sessionexpiresonipchange = value;
			}
		}

		/// <summary>
		/// long matches the widest field. writexml formats it at 12 digits.
		/// </summary>
		[SoapElement(ElementName = "DefaultRoleId")]
		[XmlElement(ElementName = "DefaultRoleId")]
		public long gxTpr_Defaultroleid
		{
			get {
				return gxTv_SdtCacheRepository_Defaultroleid ;
			}
			set {
				gxTv_SdtCacheRepository_Defaultroleid = value;
			}
		}

		[XmlElement(ElementName = "DefaultSecurityPolicyId")]
		[SoapElement(ElementName = "DefaultSecurityPolicyId")]
		public int gxTpr_Defaultsecuritypolicyid
		{
			get {
				return gxTv_SdtCacheRepository_Defaultsecuritypolicyid ;
			}
			set {
				gxTv_SdtCacheRepository_Defaultsecuritypolicyid = value;
			}
		}

		[SoapElement(ElementName = "EnableTracing")]
		[XmlElement(ElementName = "EnableTracing")]
		public short gxTpr_Enabletracing
		{
			get {
				return gxTv_SdtCacheRepository_Enabletracing ;
			}
			set {
				gxTv_SdtCacheRepository_Enabletracing = value;
			}
		}

		[XmlElement(ElementName = "CanBeDeletedByAnyUser")]
		[SoapElement(ElementName = "CanBeDeletedByAnyUser")]
		public bool gxTpr_Canbedeletedbyanyuser
		{
			get {
				return gxTv_SdtCacheRepository_Canbedeletedbyanyuser ;
			}
			set {
				gxTv_SdtCacheRepository_Canbedeletedbyanyuser = value;
			}
		}

		[XmlElement(ElementName = "RequiredPassword")]
		[SoapElement(ElementName = "RequiredPassword")]
		public bool gxTpr_Requiredpassword
		{
			get {
				return gxTv_SdtCacheRepository_Requiredpassword ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredpassword = value;
			}
		}

		[SoapElement(ElementName = "RequiredEmail")]
		[XmlElement(ElementName = "RequiredEmail")]
		public bool gxTpr_Requiredemail
		{
			get {
				return gxTv_SdtCacheRepository_Requiredemail ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredemail = value;
			}
		}

		[XmlElement(ElementName = "RequiredFirstName")]
		[SoapElement(ElementName = "RequiredFirstName")]
		public bool gxTpr_Requiredfirstname
		{
			get {
				return gxTv_SdtCacheRepository_Requiredfirstname ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredfirstname = value;
			}
		}

		[SoapElement(ElementName = "RequiredLastName")]
		[XmlElement(ElementName = "RequiredLastName")]
		public bool gxTpr_Requiredlastname
		{
			get {
				return gxTv_SdtCacheRepository_Requiredlastname ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredlastname = value;
			}
		}

		[XmlElement(ElementName = "RequiredBirthday")]
		[SoapElement(ElementName = "RequiredBirthday")]
		public bool gxTpr_Requiredbirthday
		{
			get {
				return gxTv_SdtCacheRepository_Requiredbirthday ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredbirthday = value;
			}
		}

		[XmlElement(ElementName = "RequiredGender")]
		[SoapElement(ElementName = "RequiredGender")]
		public bool gxTpr_Requiredgender
		{
			get {
				return gxTv_SdtCacheRepository_Requiredgender ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredgender = value;
			}
		}

		[XmlElement(ElementName = "RequiredPhone")]
		[SoapElement(ElementName = "RequiredPhone")]
		public bool gxTpr_Requiredphone
		{
			get {
				return gxTv_SdtCacheRepository_Requiredphone ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredphone = value;
			}
		}

		[XmlElement(ElementName = "RequiredAddress")]
		[SoapElement(ElementName = "RequiredAddress")]
		public bool gxTpr_Requiredaddress
		{
			get {
				return gxTv_SdtCacheRepository_Requiredaddress ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredaddress = value;
			}
		}

		[XmlElement(ElementName = "RequiredCity")]
		[SoapElement(ElementName = "RequiredCity")]
		public bool gxTpr_Requiredcity
		{
			get {
				return gxTv_SdtCacheRepository_Requiredcity ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredcity = value;
			}
		}

		[SoapElement(ElementName = "RequiredState")]
		[XmlElement(ElementName = "RequiredState")]
		public bool gxTpr_Requiredstate
		{
			get {
				return gxTv_SdtCacheRepository_Requiredstate ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredstate = value;
			}
		}

		[XmlElement(ElementName = "RequiredPostCode")]
		[SoapElement(ElementName = "RequiredPostCode")]
		public bool gxTpr_Requiredpostcode
		{
			get {
				return gxTv_SdtCacheRepository_Requiredpostcode ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredpostcode = value;
			}
		}

		[SoapElement(ElementName = "RequiredCountry")]
		[XmlElement(ElementName = "RequiredCountry")]
		public bool gxTpr_Requiredcountry
		{
			get {
				return gxTv_SdtCacheRepository_Requiredcountry ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredcountry = value;
			}
		}

		[SoapElement(ElementName = "RequiredLanguage")]
		[XmlElement(ElementName = "RequiredLanguage")]
		public bool gxTpr_Requiredlanguage
		{
			get {
				return gxTv_SdtCacheRepository_Requiredlanguage ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredlanguage = value;
			}
		}

		[SoapElement(ElementName = "RequiredTimeZone")]
		[XmlElement(ElementName = "RequiredTimeZone")]
		public bool gxTpr_Requiredtimezone
		{
			get {
				return gxTv_SdtCacheRepository_Requiredtimezone ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredtimezone = value;
			}
		}

		[XmlElement(ElementName = "RequiredPhoto")]
		[SoapElement(ElementName = "RequiredPhoto")]
		public bool gxTpr_Requiredphoto
		{
			get {
				return gxTv_SdtCacheRepository_Requiredphoto ;
			}
			set {
				gxTv_SdtCacheRepository_Requiredphoto = value;
			}
		}

		/// <summary>
		/// This is the form XmlSerializer sees for the expiration date. MinValue reads as null, and
		/// IsNullable makes a null value serialize as xsi:nil rather than being omitted.
		/// </summary>
		[XmlElement(ElementName = "CacheExpirationDate" , IsNullable=true)]
		[SoapElement(ElementName = "CacheExpirationDate" )]
		public string gxTpr_Cacheexpirationdate_Nullable
		{
			get {
				if ( gxTv_SdtCacheRepository_Cacheexpirationdate == DateTime.MinValue)
					return null;
				// A set date is converted to text by GxDatetimeString, not by the manual padding
				// used in writexml and ToJSON.
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtCacheRepository_Cacheexpirationdate).value ;
			}
			set {
				// Null or GxDatetimeString's null text sets the "no date" marker. Any other text
				// goes through DateTime.Parse, which throws FormatException on text it cannot
				// read.
				if (value == null || (value==GeneXus.Utils.GxDatetimeString.NullValue) )
					gxTv_SdtCacheRepository_Cacheexpirationdate = DateTime.MinValue;
				else
					gxTv_SdtCacheRepository_Cacheexpirationdate = DateTime.Parse( value);
			}
		}

		/// <summary>
		/// The DateTime view is hidden from both serializers, so only the nullable string form
		/// above is mapped. Code inside the class uses this property, for example when FromXml
		/// copies the date.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Cacheexpirationdate
		{
			get {
				return gxTv_SdtCacheRepository_Cacheexpirationdate ;
			}
			set {
				gxTv_SdtCacheRepository_Cacheexpirationdate = value;
			}
		}


		/// <summary>
		/// This is the serializer-facing view of the connections. Items named "Connection" map to
		/// SdtCacheConnectionSrv, and items named "CacheConnectionSrv" map to the nested subclass,
		/// so either element name deserializes.
		/// </summary>
		[XmlArray(ElementName = "Connections")]
		[XmlArrayItem(ElementName = "Connection", Namespace = "jalnora.security", Type= typeof( SdtCacheConnectionSrv ), IsNullable=false)]
		[XmlArrayItem(ElementName = "CacheConnectionSrv", Namespace = "jalnora.security", Type= typeof( SdtCacheRepository.gxTv_SdtCacheRepository_Connections_SdtCacheConnectionSrv_80compatibility ), IsNullable=false)]
		[SoapElement(ElementName = "Connections" )]
		public GxObjectCollection gxTpr_Connections_GxObjectCollection
		{
			// The getter creates an empty collection when none exists. Every read through it
			// therefore leaves the field non-null.
			get {
				if ( gxTv_SdtCacheRepository_Connections == null )
				{
					gxTv_SdtCacheRepository_Connections = new GxObjectCollection(context, "CacheConnectionSrv", "jalnora.security", "SdtCacheConnectionSrv", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection) gxTv_SdtCacheRepository_Connections;
			}
			set {
				if ( gxTv_SdtCacheRepository_Connections == null )
				{
					gxTv_SdtCacheRepository_Connections = new GxObjectCollection(context, "CacheConnectionSrv", "jalnora.security", "SdtCacheConnectionSrv", "Jalnora.Security.API.MySQL");
				}
				// The assigned collection replaces whatever the field held, and a null value is
				// stored as null.
				gxTv_SdtCacheRepository_Connections=value;
			}
		}

		/// <summary>
		/// This is the typed view used in code. The serializers ignore it, and like the other
		/// getter it creates an empty collection on first read.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Connections
		{
			get {
				if ( gxTv_SdtCacheRepository_Connections == null )
				{
					gxTv_SdtCacheRepository_Connections = new GxObjectCollection(context, "CacheConnectionSrv", "jalnora.security", "SdtCacheConnectionSrv", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtCacheRepository_Connections ;
			}
			set {
				// Unlike the serializer-facing setter, this one assigns directly and accepts null.
				gxTv_SdtCacheRepository_Connections = value;
			}
		}

		/// <summary>
		/// Clearing the field makes writexml and ToJSON leave the connections out. The next read
		/// through either getter creates an empty collection again.
		/// </summary>
		public void gxTv_SdtCacheRepository_Connections_SetNull()
		{
			gxTv_SdtCacheRepository_Connections = null;
		}

		/// <summary>
		/// Check this before touching the getters. Reading gxTpr_Connections creates a collection,
		/// and after that this method returns false.
		/// </summary>
		public bool gxTv_SdtCacheRepository_Connections_IsNull()
		{
			if (gxTv_SdtCacheRepository_Connections == null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Serializer view of the properties. "Item" elements become SdtPropertySDT, and
		/// "PropertySDT" elements become the nested subclass.
		/// </summary>
		[XmlArray(ElementName = "Properties")]
		[XmlArrayItem(ElementName = "Item", Namespace = "jalnora.security", Type= typeof( SdtPropertySDT ), IsNullable=false)]
		[XmlArrayItem(ElementName = "PropertySDT", Namespace = "jalnora.security", Type= typeof( SdtCacheRepository.gxTv_SdtCacheRepository_Properties_SdtPropertySDT_80compatibility ), IsNullable=false)]
		[SoapElement(ElementName = "Properties" )]
		public GxObjectCollection gxTpr_Properties_GxObjectCollection
		{
			get {
				if ( gxTv_SdtCacheRepository_Properties == null )
				{
					gxTv_SdtCacheRepository_Properties = new GxObjectCollection(context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection) gxTv_SdtCacheRepository_Properties;
			}
			set {
				if ( gxTv_SdtCacheRepository_Properties == null )
				{
					gxTv_SdtCacheRepository_Properties = new GxObjectCollection(context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtCacheRepository_Properties=value;
			}
		}

		/// <summary>
		/// Typed view of the properties. It is created on first read in the same way as the
		/// connections.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Properties
		{
			get {
				if ( gxTv_SdtCacheRepository_Properties == null )
				{
					gxTv_SdtCacheRepository_Properties = new GxObjectCollection(context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtCacheRepository_Properties ;
			}
			set {
				gxTv_SdtCacheRepository_Properties = value;
			}
		}

		/// <summary>
		/// After this, the properties are omitted from writexml and ToJSON until a getter creates
		/// them again.
		/// </summary>
		public void gxTv_SdtCacheRepository_Properties_SetNull()
		{
			gxTv_SdtCacheRepository_Properties = null;
		}

		public bool gxTv_SdtCacheRepository_Properties_IsNull()
		{
			if (gxTv_SdtCacheRepository_Properties == null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Serializer view of the authentications. "Authentication" elements become
		/// SdtCacheRepository_Authentication, and "CacheRepository.Authentication" elements become
		/// the nested subclass.
		/// </summary>
		[XmlArray(ElementName = "Authentications")]
		[XmlArrayItem(ElementName = "Authentication", Type= typeof( SdtCacheRepository_Authentication ), IsNullable=false)]
		[XmlArrayItem(ElementName = "CacheRepository.Authentication", Type= typeof( SdtCacheRepository.gxTv_SdtCacheRepository_Authentications_SdtCacheRepository_Authentication_80compatibility ), IsNullable=false)]
		[SoapElement(ElementName = "Authentications" )]
		public GxObjectCollection gxTpr_Authentications_GxObjectCollection
		{
			get {
				if ( gxTv_SdtCacheRepository_Authentications == null )
				{
					gxTv_SdtCacheRepository_Authentications = new GxObjectCollection(context, "CacheRepository.Authentication", "jalnora.security", "SdtCacheRepository_Authentication", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection) gxTv_SdtCacheRepository_Authentications;
			}
			set {
				if ( gxTv_SdtCacheRepository_Authentications == null )
				{
					gxTv_SdtCacheRepository_Authentications = new GxObjectCollection(context, "CacheRepository.Authentication", "jalnora.security", "SdtCacheRepository_Authentication", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtCacheRepository_Authentications=value;
			}
		}

		/// <summary>
		/// Typed view of the authentications, lazily created like the others.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Authentications
		{
			get {
				if ( gxTv_SdtCacheRepository_Authentications == null )
				{
					gxTv_SdtCacheRepository_Authentications = new GxObjectCollection(context, "CacheRepository.Authentication", "jalnora.security", "SdtCacheRepository_Authentication", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtCacheRepository_Authentications ;
			}
			set {
				gxTv_SdtCacheRepository_Authentications = value;
			}
		}

		/// <summary>
		/// Clearing this makes the authentications disappear from writexml and ToJSON output until
		/// a getter recreates them.
		/// </summary>
		public void gxTv_SdtCacheRepository_Authentications_SetNull()
		{
			gxTv_SdtCacheRepository_Authentications = null;
		}

		public bool gxTv_SdtCacheRepository_Authentications_IsNull()
		{
			if (gxTv_SdtCacheRepository_Authentications == null)
			{
				return true ;
			}
			return false ;
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Sets the defaults for an instance built with a context. The strings become empty, the
		/// date gets the "no date" marker, and five numeric settings get non-zero starting values.
		/// Every other number stays 0, every flag other than UserEmailisUnique keeps the field
		/// default of false, and the collections stay null.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtCacheRepository_Guid = "";
			gxTv_SdtCacheRepository_Key = "";
			gxTv_SdtCacheRepository_Namespace = "";
			gxTv_SdtCacheRepository_Defaultauthenticationtypename = "";
			gxTv_SdtCacheRepository_Useridentification = "";
			gxTv_SdtCacheRepository_Generateauditory = "";
			gxTv_SdtCacheRepository_Generatesessionstatistics = "";
			gxTv_SdtCacheRepository_Useractivationmethod = "";
			gxTv_SdtCacheRepository_Userremembermetype = "";
			gxTv_SdtCacheRepository_Anonymoususerguid = "";
			// DateTime.MinValue here means readers of the object see "no date" until one is
			// assigned or read.
			gxTv_SdtCacheRepository_Cacheexpirationdate = DateTime.MinValue;
			gxTv_SdtCacheRepository_Useremailisunique = false;
			// These five starting values come only from this method. An instance made by the
			// parameterless constructor, which includes the temporary object in FromXml, has 0 in
			// all of them.
			gxTv_SdtCacheRepository_Userautomaticactivationtimeout = 36;
			gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout = 120;
			gxTv_SdtCacheRepository_Minimumamountcharactersinlogin = 3;
			gxTv_SdtCacheRepository_Loginattemptstolockuser = 8;
			gxTv_SdtCacheRepository_Loginattemptstolocksession = 10;
			// The scratch strings used by readxml, writexml and ToJSON are reset so that none
			// starts out null.
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);
		}

		#endregion

		#region Declaration

		/// <summary>
		/// The backing fields are protected rather than private, so a derived type can reach them
		/// directly and bypass the properties.
		/// </summary>
		protected short gxTv_SdtCacheRepository_Gamunblockusertimeout;
		protected short gxTv_SdtCacheRepository_Userautomaticactivationtimeout;
		protected short gxTv_SdtCacheRepository_Userremembermetimeout;
		protected short gxTv_SdtCacheRepository_Userrecoverypasswordkeytimeout;
		protected short gxTv_SdtCacheRepository_Minimumamountcharactersinlogin;
		protected short gxTv_SdtCacheRepository_Loginattemptstolockuser;
		protected short gxTv_SdtCacheRepository_Loginattemptstolocksession;
		protected short gxTv_SdtCacheRepository_Enabletracing;
		/// <summary>
		/// These two fields hold per-pass state for readxml. They are rewritten on each call and
		/// mean nothing outside it.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtCacheRepository_Id;
		protected int gxTv_SdtCacheRepository_Usersessioncachetimeout;
		protected int gxTv_SdtCacheRepository_Cachetimeout;
		protected int gxTv_SdtCacheRepository_Defaultsecuritypolicyid;
		protected long gxTv_SdtCacheRepository_Defaultroleid;
		protected string gxTv_SdtCacheRepository_Guid;
		protected string gxTv_SdtCacheRepository_Key;
		protected string gxTv_SdtCacheRepository_Namespace;
		protected string gxTv_SdtCacheRepository_Defaultauthenticationtypename;
		protected string gxTv_SdtCacheRepository_Useridentification;
		protected string gxTv_SdtCacheRepository_Generateauditory;
		protected string gxTv_SdtCacheRepository_Generatesessionstatistics;
		protected string gxTv_SdtCacheRepository_Useractivationmethod;
		protected string gxTv_SdtCacheRepository_Userremembermetype;
		protected string gxTv_SdtCacheRepository_Anonymoususerguid;
		/// <summary>
		/// sTagName holds the element name readxml is inside. sDateCnv and sNumToPad are scratch
		/// buffers that writexml and ToJSON overwrite while formatting the date.
		/// </summary>
		protected string sTagName;
		protected string sDateCnv;
		protected string sNumToPad;
		/// <summary>
		/// The single stored form of the expiration date. DateTime.MinValue stands for "no date" in
		/// every conversion in this class.
		/// </summary>
		protected DateTime gxTv_SdtCacheRepository_Cacheexpirationdate;
		/// <summary>
		/// Holds the date only while ToJSON formats it.
		/// </summary>
		protected DateTime datetime_STZ;
		protected bool gxTv_SdtCacheRepository_Useremailisunique;
		protected bool gxTv_SdtCacheRepository_Allowoauthaccess;
		protected bool gxTv_SdtCacheRepository_Canregisterusers;
		protected bool gxTv_SdtCacheRepository_Giveanonymoussession;
		protected bool gxTv_SdtCacheRepository_Sessionexpiresonipchange;
		protected bool gxTv_SdtCacheRepository_Canbedeletedbyanyuser;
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
		protected bool gxTv_SdtCacheRepository_Requiredpostcode;
		protected bool gxTv_SdtCacheRepository_Requiredcountry;
		protected bool gxTv_SdtCacheRepository_Requiredlanguage;
		protected bool gxTv_SdtCacheRepository_Requiredtimezone;
		protected bool gxTv_SdtCacheRepository_Requiredphoto;
		/// <summary>
		/// ObjectCollection names each collection's item type. All three start as null and are
		/// created by the getters or by readxml.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtCacheRepository_Authentication ))]
		protected IGxCollection gxTv_SdtCacheRepository_Authentications=null ;
		[ObjectCollection(ItemType=typeof( SdtCacheConnectionSrv ))]
		protected IGxCollection gxTv_SdtCacheRepository_Connections=null ;
		[ObjectCollection(ItemType=typeof( SdtPropertySDT ))]
		protected IGxCollection gxTv_SdtCacheRepository_Properties=null ;
		#endregion
		/// <summary>
		/// The three nested classes add nothing to their bases. They exist so that a second
		/// XmlArrayItem type can map the item element named after the base type.
		/// </summary>
		public class gxTv_SdtCacheRepository_Connections_SdtCacheConnectionSrv_80compatibility : SdtCacheConnectionSrv
		{
		}
		public class gxTv_SdtCacheRepository_Properties_SdtPropertySDT_80compatibility : SdtPropertySDT
		{
		}
		public class gxTv_SdtCacheRepository_Authentications_SdtCacheRepository_Authentication_80compatibility : SdtCacheRepository_Authentication
		{
		}

      /// <summary>
      /// Shared by every instance, and created on first use by JsonMap.
      /// </summary>
      private static System.Collections.Hashtable mapper;
	}
}
