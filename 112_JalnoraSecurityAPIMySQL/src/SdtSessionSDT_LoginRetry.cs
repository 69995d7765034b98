/*
 * Holds one login-retry record (a user login string and a short count) and converts it to and from
 * XML and JSON. A second class wraps a session record for data-contract serialization. ToXml and
 * FromXml round-trip through XmlSerializer using the property attributes. readxml and writexml
 * walk the GeneXus reader and writer element by element, and readxml keeps sTagName, readOk and
 * nOutParmCount as scratch state for one read. SdtSessionSDT_RESTInterface exposes each session
 * field as text, a nullable number or a nested wrapper, converting on get and set and writing
 * straight through to the wrapped record.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.XML;
using System.Xml;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Jalnora.Security.API.MySQL
{
[Serializable]
[XmlSerializerFormat]
[XmlRoot(ElementName = "SessionSDT.LoginRetry")]
[XmlType(TypeName = "SessionSDT.LoginRetry", Namespace = "jalnora.security")]
 public class SdtSessionSDT_LoginRetry : GxUserType
   {

   /// <summary>
   /// Sets the login to an empty string so it is never null. context stays unset here, so readxml's
   /// error path needs an instance built with the other constructor.
   /// </summary>
   public SdtSessionSDT_LoginRetry( )
      {
         /* Constructor for serialization */
         gxTv_SdtSessionSDT_LoginRetry_Userlogin = "";

   }

   /// <summary>
   /// context is stored before initialize runs, and initialize resets the login and tag name.
   /// </summary>
   public SdtSessionSDT_LoginRetry(IGxContext context)
      {
         this.context = context;
         initialize();
      }
   #region JsonMap
   /// <summary>
   /// The static map is created on first call and nothing ever adds to it, so every lookup returns
   /// null.
   /// </summary>
   public override string JsonMap( string value )
   {
      if ( mapper == null )
      {
         mapper = new Hashtable();
      }
      return (string)mapper[value]; ;
   }
#endregion


   /// <summary>
   /// Serializes through a memory stream, binding the empty prefix to sNameSpace so elements carry
   /// it as the default xmlns. When includeHeader is false the XML declaration is left out.
   /// </summary>
   public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
   {
      string sXMLValue;
      XmlSerializer xmlser;
      MemoryStream stream;
      XmlWriter writer;
      XmlSerializerNamespaces ns;
      StreamReader sr;
      xmlser = new XmlSerializer(this.GetType(), sNameSpace);
      stream = new MemoryStream();
      XmlWriterSettings ws = new XmlWriterSettings();
      ws.OmitXmlDeclaration = !includeHeader;
      writer = XmlWriter.Create(stream,ws);
      ns = new XmlSerializerNamespaces() ;
      ns.Add( string.Empty, sNameSpace) ;
      xmlser.Serialize(writer, this, ns);
      // Rewinds the stream after writing. Without this, ReadToEnd would start at the end and
      // return an empty string.
      stream.Seek(0, SeekOrigin.Begin);
      sr = new StreamReader(stream);
      sXMLValue = sr.ReadToEnd();
      stream.Close();
      return sXMLValue;
   }

   public override void FromXml(string s, string name)
   {
      // Empty or whitespace-only input leaves the current values untouched.
      if ( s.Trim().Length == 0 )
         return ;
      SdtSessionSDT_LoginRetry ObjSdtSDT;
      XmlSerializer xmlser;
      StringReader reader;
      // The namespace is fixed to "jalnora.security", so XML written by ToXml with a different
      // namespace will not match the root on reading.
      xmlser = new XmlSerializer(this.GetType(), "jalnora.security");
      reader = new StringReader(s);
      // Deserializes into a new object and then copies both fields into this, so references
      // already held to this instance see the new values.
      ObjSdtSDT = (SdtSessionSDT_LoginRetry)(xmlser.Deserialize(reader));
      reader.Close();
      SdtSessionSDT_LoginRetry obj ;
      obj = this;
      obj.gxTpr_Userlogin = ObjSdtSDT.gxTpr_Userlogin;
      obj.gxTpr_Number = ObjSdtSDT.gxTpr_Number;
   }

   /// <summary>
   /// Reads from the current element to its matching end tag. Children are matched by local name to
   /// UserLogin or Number. The result is positive on success. When a child matches neither name,
   /// the result is minus the count of children visited, so an unknown third child returns -3.
   /// </summary>
   public override short readxml( GXXMLReader oReader ,
                                  String sName )
   {
      short nRet = 1;
      // The outer element name is remembered so the loop can recognise its own closing tag.
      sTagName = (String)(oReader.Name);
      if ( !(oReader.IsSimple != 0) )
      {
         nRet = oReader.Read();
         nOutParmCount = (short)(0);
         // The loop ends at an end node with the outer name, since a start node with that name has
         // NodeType 1. It also ends once Read stops returning a positive value.
         while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( nRet > 0 ) )
         {
            readOk = (short)(0);
            if ( StringUtil.StrCmp2(oReader.LocalName, "UserLogin") )
            {
               gxTv_SdtSessionSDT_LoginRetry_Userlogin = oReader.Value;
               if ( nRet > 0 )
               {
                  readOk = (short)(1);
               }
               // Advancing here lets the Number check below handle the next sibling in the same
               // pass.
               nRet = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "Number") )
            {
               // The value is parsed with "." as the decimal separator, and the decimal-to-short
               // cast drops any fraction.
               gxTv_SdtSessionSDT_LoginRetry_Number = (short)(NumberUtil.Val( oReader.Value, "."));
               if ( nRet > 0 )
               {
                  readOk = (short)(1);
               }
               nRet = oReader.Read();
            }
            nOutParmCount = (short)(nOutParmCount+1);
            // A pass that matched no known child appends the tag and raw XML to the SOAP error
            // text. The negative nRet then stops the loop.
            if ( readOk == 0 )
            {
               context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
               context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
               nRet = (short)(nOutParmCount*-1);
            }
         }
      }
      return nRet ;
   }

   public override void writexml( GXXMLWriter oWriter ,
                                  String sName ,
                                  String sNameSpace )
   {
      // Delegates with the state flag set to true.
      writexml(oWriter, sName, sNameSpace, true);
   }

   public override void writexml( GXXMLWriter oWriter ,
                                  String sName ,
                                  String sNameSpace ,
                                  bool sIncludeState )
   {
      // A blank or space-only name falls back to the type's XML root name.
      if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
      {
         sName = "SessionSDT.LoginRetry";
      }
      oWriter.WriteStartElement(sName);
      // A namespace starting with "[*:nosend]" writes no xmlns, and the 10-character marker is
      // stripped first. For example, "[*:nosend]jalnora.security" becomes "jalnora.security", so
      // the checks below also add no attributes.
      if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
      {
         oWriter.WriteAttribute("xmlns", sNameSpace);
      }
      else
      {
         sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
      }
      oWriter.WriteElement("UserLogin", StringUtil.RTrim( gxTv_SdtSessionSDT_LoginRetry_Userlogin));
      // Each child gets its own xmlns when the outer namespace differs, so it stays in
      // "jalnora.security".
      if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "jalnora.security");
      }
      // Number is written as a whole-number string and trimmed, so 7 becomes "7".
      oWriter.WriteElement("Number", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSessionSDT_LoginRetry_Number), 3, 0)));
      if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "jalnora.security");
      }
      oWriter.WriteEndElement();
   }

   public override void ToJSON( )
   {
      ToJSON(true) ;
      return  ;
   }

   /// <summary>
   /// JSON property names match the XML element names.
   /// </summary>
   public override void ToJSON(bool includeState)
   {
      AddObjectProperty("UserLogin", gxTv_SdtSessionSDT_LoginRetry_Userlogin, false);

      AddObjectProperty("Number", gxTv_SdtSessionSDT_LoginRetry_Number, false);
   }

   [SoapElement(ElementName = "UserLogin" )]
   [XmlElement(ElementName = "UserLogin"   )]
   public string gxTpr_Userlogin
   {
      get {
         return gxTv_SdtSessionSDT_LoginRetry_Userlogin ;
      }

      set {
         gxTv_SdtSessionSDT_LoginRetry_Userlogin = (string)(value);
      }

   }

   [SoapElement(ElementName = "Number" )]
   [XmlElement(ElementName = "Number"   )]
   public short gxTpr_Number
   {
      get {
         return gxTv_SdtSessionSDT_LoginRetry_Number ;
      }

      set {
         gxTv_SdtSessionSDT_LoginRetry_Number = (short)(value);
      }

   }

   /// <summary>
   /// Resets the login to empty and clears the tag name used by readxml.
   /// </summary>
   public void initialize( )
   {
      gxTv_SdtSessionSDT_LoginRetry_Userlogin = "";
      sTagName = "";
      return  ;
   }

   /// <summary>
   /// Shared by all instances and only created by JsonMap.
   /// </summary>
   private static Hashtable mapper;
   protected short gxTv_SdtSessionSDT_LoginRetry_Number;
   /// <summary>
   /// readOk, nOutParmCount and sTagName are scratch values set during readxml.
   /// </summary>
   protected short readOk;
   protected short nOutParmCount;
   protected string sTagName;
   protected string gxTv_SdtSessionSDT_LoginRetry_Userlogin;
   }
   /// <summary>
   /// Wraps a session record for data-contract serialization. Each member reads from and writes
   /// straight into sdt, so changes made through the wrapper change the wrapped record.
   /// </summary>
   [DataContract(Name = @"SessionSDT", Namespace = "jalnora.security")]
public class SdtSessionSDT_RESTInterface : GxGenericCollectionItem<SdtSessionSDT>, System.Web.SessionState.IRequiresSessionState
{
   public SdtSessionSDT_RESTInterface( ) : base()
   {
   }

   public SdtSessionSDT_RESTInterface(SdtSessionSDT psdt ) : base(psdt)
   {
	}

	#region Non-Generic members

	[DataMember(Name="Token", Order=0)]
	public  string gxTpr_Token
	{
		get { 
          // Getters right-trim padded strings, while setters store the incoming text unchanged.
          return StringUtil.RTrim(sdt.gxTpr_Token);
        }

		set { 
           sdt.gxTpr_Token = value;
        }
	}

	[DataMember(Name="User", Order=1)]
	public SdtUserSDT_RESTInterface gxTpr_User
	{
		get { 
          // Each get builds a new wrapper around the same inner user object, so edits through it
          // still reach the session.
          return new SdtUserSDT_RESTInterface(sdt.gxTpr_User) ;
        }

		set { 
           sdt.gxTpr_User = value.sdt;
        }
	}

	[DataMember(Name="Date", Order=2)]
	public string gxTpr_Date
	{
		get { 
          // Dates travel as text, formatted with TToC2 on get and parsed with CToT2 on set.
          return DateTimeUtil.TToC2(sdt.gxTpr_Date);
        }

		set { 
           sdt.gxTpr_Date = DateTimeUtil.CToT2(value);
        }
	}

	[DataMember(Name="Status", Order=3)]
	public  string gxTpr_Status
	{
		get { 
          return StringUtil.RTrim(sdt.gxTpr_Status);
        }

		set { 
           sdt.gxTpr_Status = value;
        }
	}

	[DataMember(Name="Type", Order=4)]
	public Nullable<short> gxTpr_Type
	{
		get { 
          return sdt.gxTpr_Type;
        }

		set { 
           // A null Type is stored as 0, so the getter always returns a value.
           sdt.gxTpr_Type = (short)(value.HasValue ? value.Value : 0);
        }
	}

	[DataMember(Name="InitialURL", Order=5)]
	public  string gxTpr_Initialurl
	{
		get { 
          return sdt.gxTpr_Initialurl;
        }

		set { 
           sdt.gxTpr_Initialurl = value;
        }
	}

	[DataMember(Name="InitialIPAddress", Order=6)]
	public  string gxTpr_Initialipaddress
	{
		get { 
          return StringUtil.RTrim(sdt.gxTpr_Initialipaddress);
        }

		set { 
           sdt.gxTpr_Initialipaddress = value;
        }
	}

	[DataMember(Name="InitialDeviceId", Order=7)]
	public  string gxTpr_Initialdeviceid
	{
		get { 
          return StringUtil.RTrim(sdt.gxTpr_Initialdeviceid);
        }

		set { 
           sdt.gxTpr_Initialdeviceid = value;
        }
	}

	[DataMember(Name="BrowserId", Order=8)]
	public Nullable<short> gxTpr_Browserid
	{
		get { 
          return sdt.gxTpr_Browserid;
        }

		set { 
           sdt.gxTpr_Browserid = (short)(value.HasValue ? value.Value : 0);
        }
	}

	[DataMember(Name="OperatingSystemId", Order=9)]
	public Nullable<short> gxTpr_Operatingsystemid
	{
		get { 
          return sdt.gxTpr_Operatingsystemid;
        }

		set { 
           sdt.gxTpr_Operatingsystemid = (short)(value.HasValue ? value.Value : 0);
        }
	}

	[DataMember(Name="LastAccess", Order=10)]
	public string gxTpr_Lastaccess
	{
		get { 
          return DateTimeUtil.TToC2(sdt.gxTpr_Lastaccess);
        }

		set { 
           sdt.gxTpr_Lastaccess = DateTimeUtil.CToT2(value);
        }
	}

	[DataMember(Name="LastURL", Order=11)]
	public  string gxTpr_Lasturl
	{
		get { 
          return sdt.gxTpr_Lasturl;
        }

		set { 
           sdt.gxTpr_Lasturl = value;
        }
	}

	[DataMember(Name="SecurityPolicy", Order=12)]
	public SdtSecurityPolicySDT_RESTInterface gxTpr_Securitypolicy
	{
		get { 
          return new SdtSecurityPolicySDT_RESTInterface(sdt.gxTpr_Securitypolicy) ;
        }

		set { 
           sdt.gxTpr_Securitypolicy = value.sdt;
        }
	}

	[DataMember(Name="LoginDate", Order=13)]
	public string gxTpr_Logindate
	{
		get { 
          return DateTimeUtil.TToC2(sdt.gxTpr_Logindate);
        }

		set { 
           sdt.gxTpr_Logindate = DateTimeUtil.CToT2(value);
        }
	}

	[DataMember(Name="AuthenticationTypeName", Order=14)]
	public  string gxTpr_Authenticationtypename
	{
		get { 
          return StringUtil.RTrim(sdt.gxTpr_Authenticationtypename);
        }

		set { 
           sdt.gxTpr_Authenticationtypename = value;
        }
	}

	[DataMember(Name="LoginRetryCount", Order=15)]
	public Nullable<int> gxTpr_Loginretrycount
	{
		get { 
          return sdt.gxTpr_Loginretrycount;
        }

		set { 
           sdt.gxTpr_Loginretrycount = (int)(value.HasValue ? value.Value : 0);
        }
	}

	[DataMember(Name="IsAnonymous", Order=16)]
	public bool gxTpr_Isanonymous
	{
		get { 
          return sdt.gxTpr_Isanonymous;
        }

		set { 
           sdt.gxTpr_Isanonymous = value;
        }
	}

	[DataMember(Name="ExternalToken", Order=17)]
	public  string gxTpr_Externaltoken
	{
		get { 
          return sdt.gxTpr_Externaltoken;
        }

		set { 
           sdt.gxTpr_Externaltoken = value;
        }
	}

	[DataMember(Name="IsEnded", Order=18)]
	public bool gxTpr_Isended
	{
		get { 
          return sdt.gxTpr_Isended;
        }

		set { 
           sdt.gxTpr_Isended = value;
        }
	}

	[DataMember(Name="Ended", Order=19)]
	public string gxTpr_Ended
	{
		get { 
          return DateTimeUtil.TToC2(sdt.gxTpr_Ended);
        }

		set { 
           sdt.gxTpr_Ended = DateTimeUtil.CToT2(value);
        }
	}

	[DataMember(Name="ApplicationId", Order=20)]
	public string gxTpr_Applicationid
	{
		get { 
          // The long id is formatted with no decimals and left-trimmed, so 42 becomes "42". The
          // setter parses it with "." as the decimal separator.
          return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
        }

		set { 
           sdt.gxTpr_Applicationid = (long)(NumberUtil.Val(value, "."));
        }
	}

	[DataMember(Name="Expires", Order=21)]
	public string gxTpr_Expires
	{
		get { 
          return DateTimeUtil.TToC2(sdt.gxTpr_Expires);
        }

		set { 
           sdt.gxTpr_Expires = DateTimeUtil.CToT2(value);
        }
	}

	[DataMember(Name="RefreshToken", Order=22)]
	public  string gxTpr_Refreshtoken
	{
		get { 
          return StringUtil.RTrim(sdt.gxTpr_Refreshtoken);
        }

		set { 
           sdt.gxTpr_Refreshtoken = value;
        }
	}

	[DataMember(Name="Scope", Order=23)]
	public  string gxTpr_Scope
	{
		get { 
          return sdt.gxTpr_Scope;
        }

		set { 
           sdt.gxTpr_Scope = value;
        }
	}

	[DataMember(Name="PermissionToken", Order=24)]
	public  string gxTpr_Permissiontoken
	{
		get { 
          return StringUtil.RTrim(sdt.gxTpr_Permissiontoken);
        }

		set { 
           sdt.gxTpr_Permissiontoken = value;
        }
	}

	[DataMember(Name="LastAccessDB", Order=25)]
	public string gxTpr_Lastaccessdb
	{
		get { 
          return DateTimeUtil.TToC2(sdt.gxTpr_Lastaccessdb);
        }

		set { 
           sdt.gxTpr_Lastaccessdb = DateTimeUtil.CToT2(value);
        }
	}

	[DataMember(Name="SessionInDB", Order=26)]
	public bool gxTpr_Sessionindb
	{
		get { 
          return sdt.gxTpr_Sessionindb;
        }

		set { 
           sdt.gxTpr_Sessionindb = value;
        }
	}

	[DataMember(Name="LoginRetries", Order=27)]
	public GxGenericCollection<SdtSessionSDT_LoginRetry_RESTInterface> gxTpr_Loginretries
	{
		get { 
          // Each get builds a new collection view over the session's list. The setter loads the
          // incoming items into that existing list instead of replacing it.
          return new GxGenericCollection<SdtSessionSDT_LoginRetry_RESTInterface>(sdt.gxTpr_Loginretries);
        }

		set { 
          value.LoadCollection(sdt.gxTpr_Loginretries);
        }
	}

	[DataMember(Name="Roles", Order=28)]
	public GxGenericCollection<SdtSessionRoleSDT_RESTInterface> gxTpr_Roles
	{
		get { 
          return new GxGenericCollection<SdtSessionRoleSDT_RESTInterface>(sdt.gxTpr_Roles);
        }

		set { 
          value.LoadCollection(sdt.gxTpr_Roles);
        }
	}
	#endregion

	/// <summary>
	/// Casts the base item's stored object to the session type.
	/// </summary>
	public SdtSessionSDT sdt
	{
		get { 
			return (SdtSessionSDT)Sdt;
		}

		set { 
			Sdt = value;
		}
	}

	/// <summary>
	/// DataContractSerializer does not call constructors, so this ensures an inner session exists
	/// before any member setter writes to it.
	/// </summary>
	[OnDeserializing]
	void checkSdt( StreamingContext ctx )
	{
		if ( sdt == null )
		{
			sdt = new SdtSessionSDT() ;
		}
	}
}
}
