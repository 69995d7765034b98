/*
 * Holds the reply of a login web service: a version string, an integer status, a message, a nested
 * user record and an application-data string. The object converts to and from XML in two ways.
 * ToXml and FromXml use the .NET XmlSerializer with the attributes on the class and properties.
 * readxml and writexml walk a GeneXus XML reader or writer element by element and hand the User
 * element to the nested type's own readxml and writexml. ToJSON fills the base object's property
 * list, and a DataContract wrapper exposes every field as a REST member backed by a wrapped
 * instance. readxml keeps its progress in the protected fields readOk, nOutParmCount and sTagName,
 * and it reads context, which in this class only the context-taking constructor sets.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using System.Collections;
using System.Xml;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Http.Server;
using System.Web.Services.Protocols;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The serializer attributes root the XML at GAMWSLoginOutSDT in namespace GAM, and XmlInclude
   /// registers the nested user type so ToXml and FromXml can handle the User member.
   /// </summary>
   [XmlRoot(ElementName="GAMWSLoginOutSDT")]
   [XmlType(TypeName="GAMWSLoginOutSDT" , Namespace="GAM" )]
   [XmlSerializerFormat]
   [XmlInclude(typeof(Sdtgamwslogin_v20GAMWSLoginOutUserSDT))]
   [Serializable]
   public class Sdtgamwslogin_v20GAMWSLoginOutSDT : GxUserType
   {
      /// <summary>
      /// Leaves WSStatus at 0 and User null and does not set context, so a nested User built later
      /// gets whatever context the base holds.
      /// </summary>
      public Sdtgamwslogin_v20GAMWSLoginOutSDT( )
      {
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsversion = "";
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsmessage = "";
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Applicationdata = "";
      }

      /// <summary>
      /// Sets context before initialize, so a User that readxml or the lazy getter creates later
      /// receives this same context.
      /// </summary>
      public Sdtgamwslogin_v20GAMWSLoginOutSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// Shared by all instances, and created empty on first lookup.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Nothing in this class adds entries to the table, so the lookup returns null for every key.
      /// </summary>
      public override string JsonMap( string value )
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      #endregion

      /// <summary>
      /// Maps sNameSpace to the empty prefix so it becomes the default namespace, and omits the XML
      /// declaration when includeHeader is false.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace  )
      {
         string value ;
         XmlSerializer serializer = new XmlSerializer( this.GetType(), sNameSpace );
         MemoryStream memStream = new MemoryStream();
         XmlWriterSettings  setting = new XmlWriterSettings();
         setting.OmitXmlDeclaration = !includeHeader;
         XmlWriter writer = XmlWriter.Create(memStream, setting);
         XmlSerializerNamespaces xNamespaces = new XmlSerializerNamespaces();
         xNamespaces.Add( string.Empty, sNameSpace);
         serializer.Serialize( writer , this, xNamespaces);
         // The writer leaves the stream at its end, so the stream is rewound before ReadToEnd
         // reads the text back.
         memStream.Seek(0, SeekOrigin.Begin);
         StreamReader streamReader = new StreamReader(memStream);
         value = streamReader.ReadToEnd();
         memStream.Close();
         return value ;
      }

      /// <summary>
      /// Parses into a separate instance with the namespace fixed to GAM and then copies the five
      /// values across, so the existing object and its context are kept.
      /// </summary>
      public override void FromXml(string s, string name)
      {
	 // Blank or whitespace-only input returns early and leaves every field unchanged.
	 if ( s.Trim().Length == 0 )
              return ;
         Sdtgamwslogin_v20GAMWSLoginOutSDT sdt;
         XmlSerializer ser = new XmlSerializer(this.GetType(), "GAM");
         StringReader stringReader = new StringReader( s);
         sdt = (Sdtgamwslogin_v20GAMWSLoginOutSDT) ser.Deserialize(stringReader);
         stringReader.Close();
         this.gxTpr_Wsversion = (string)(sdt.gxTpr_Wsversion);
         this.gxTpr_Wsstatus = (int)(sdt.gxTpr_Wsstatus);
         this.gxTpr_Wsmessage = (string)(sdt.gxTpr_Wsmessage);
         // Copies the reference, not the contents; the parsed instance's lazy getter creates an
         // empty user if the XML had none, so User is never null afterwards.
         this.gxTpr_User = (Sdtgamwslogin_v20GAMWSLoginOutUserSDT)(sdt.gxTpr_User);
         this.gxTpr_Applicationdata = (string)(sdt.gxTpr_Applicationdata);
      }

      /// <summary>
      /// Returns 1 or another positive reader result on success, and a negative number after the
      /// first pass that matches no known child.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         // A self-closing element has no children to read, so it returns 1 and leaves the fields
         // as they are.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Loops until the reader is on a node named like the opening tag that is not of type
            // 1, or until a read or an error drives GXSoapError to zero or below.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // Each pass starts as failed, and any child matched in the pass marks it read; the
               // checks run one after another, so children in schema order can all be consumed in
               // a single pass.
               readOk = (short)(0);
               if ( StringUtil.StrCmp2( oReader.LocalName, "WSVersion") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsversion = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "WSStatus") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  // Parses with "." as the decimal separator and casts to int, so "200" gives 200.
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsstatus = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "WSMessage") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsmessage = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "User") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  // Creates the user with this context even for an empty element, so a present
                  // User tag always leaves a non-null user.
                  if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User == null )
                  {
                     gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User = new Sdtgamwslogin_v20GAMWSLoginOutUserSDT(context);
                  }
                  // Delegates only when the element has content or attributes; a bare User element
                  // leaves the new user at its defaults.
                  if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
                  {
                     GXSoapError = gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User.readxml(oReader, "User");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               // This match uses the local name alone, without the node-type and namespace tests
               // of the other children.
               if ( StringUtil.StrCmp2( oReader.LocalName, "ApplicationData") )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Applicationdata = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               // Counts passes, so the error code shows which pass failed: an unknown child met on
               // the third pass makes the method return -3 and ends the loop.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml(    GeneXus.XML.GXXMLWriter oWriter ,
                                        string sName ,
                                        string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// An empty or blank name or namespace falls back to GAMWSLoginOutSDT and GAM.
      /// </summary>
      public override void writexml(    GeneXus.XML.GXXMLWriter oWriter ,
                                        string sName ,
                                        string sNameSpace ,
                                        bool sIncludeState  )
      {
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMWSLoginOutSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         // A "[*:nosend]" prefix means the caller has already declared the namespace, so no xmlns
         // is written and the 10-character prefix is stripped: "[*:nosend]GAM" becomes "GAM".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("WSVersion", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsversion));
         // When the container's namespace is not GAM, an xmlns attribute of GAM is written after
         // the child element.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // Formats the status with 9 digits and no decimals, then trims the padding, so 42 is
         // written as "42".
         oWriter.WriteElement("WSStatus", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsstatus), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("WSMessage", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsmessage));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User != null )
         {
            // When the container is already in GAM, the nosend prefix stops the user element from
            // repeating the declaration; otherwise GAM is passed and declared on it.
            if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User.writexml(oWriter, "User", "[*:nosend]GAM");
            }
            else
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User.writexml(oWriter, "User", "GAM");
            }
         }
         oWriter.WriteElement("ApplicationData", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Applicationdata));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// includeState is not consulted; a null User is left out of the JSON, while the strings are
      /// always added.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("WSVersion", gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsversion, false);
         AddObjectProperty("WSStatus", gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsstatus, false);
         AddObjectProperty("WSMessage", gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsmessage, false);
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User != null )
         {
            AddObjectProperty("User", gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User, false);
         }
         AddObjectProperty("ApplicationData", gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Applicationdata, false);
         return;
      }
	
	[SoapElement(ElementName="WSVersion")]
	[XmlElement(ElementName="WSVersion", Namespace="GAM")]
	public string gxTpr_Wsversion
	{
	   // Simple property set wrappers
	   get {
	      return gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsversion ;
	   }
	   set {
	      gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsversion = (string)(value);
	   }
	}

	
	[SoapElement(ElementName="WSStatus")]
	[XmlElement(ElementName="WSStatus", Namespace="GAM")]
	public int gxTpr_Wsstatus
	{
	   // Simple property set wrappers
	   get {
	      return gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsstatus ;
	   }
	   set {
	      gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsstatus = (int)(value);
	   }
	}

	
	[SoapElement(ElementName="WSMessage")]
	[XmlElement(ElementName="WSMessage", Namespace="GAM")]
	public string gxTpr_Wsmessage
	{
	   // Simple property set wrappers
	   get {
	      return gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsmessage ;
	   }
	   set {
	      gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsmessage = (string)(value);
	   }
	}

	
	[SoapElement(ElementName="User")]
	[XmlElement(ElementName="User", Namespace="GAM")]
	public Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginOutUserSDT gxTpr_User
	{
	   // Complex property set wrappers
	   get {
	      // Reading the property creates an empty user on demand, so callers that must not
	      // allocate one should test with the IsNull method below.
	      if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User == null )
	      {
	         gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User = new Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginOutUserSDT(context);
	      }
	      return gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User ;
	   }
	   set {
	      gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User = value;
	   }
	}

	/// <summary>
	/// Clears the user so that writexml and ToJSON omit it until it is set or read again.
	/// </summary>
	public void gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User_SetNull()
	{
	   gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User = null;
	   return  ;
	}

   public bool gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User_IsNull()
   {
      if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User == null )
      {
         return true ;
      }
      return false ;
   }

	[SoapElement(ElementName="ApplicationData")]
	[XmlElement(ElementName="ApplicationData")]
	public string gxTpr_Applicationdata
	{
	   // Simple property set wrappers
	   get {
	      return gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Applicationdata ;
	   }
	   set {
	      gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Applicationdata = (string)(value);
	   }
	}

   #region Initialization

   /// <summary>
   /// Runs only from the context constructor; it resets the strings and the tag name, and WSStatus
   /// keeps its default of 0.
   /// </summary>
   public void initialize( )
      {
      gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsversion = "";
      gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsmessage = "";
      gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Applicationdata = "";
      sTagName = "";
      return  ;
   }
   #endregion

   #region Declaration
   /// <summary>
   /// Scratch state for readxml: readOk flags a pass that matched a child, nOutParmCount counts
   /// passes, and sTagName holds the element name that ends the loop.
   /// </summary>
   protected short readOk;
   protected short nOutParmCount;
   protected int gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsstatus ;
   protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsversion ;
   protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Wsmessage ;
   protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_Applicationdata ;
   protected string sTagName;
   protected Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginOutUserSDT gxTv_Sdtgamwslogin_v20GAMWSLoginOutSDT_User=null ;
   #endregion
}
}
namespace Jalnora.Security.API.MySQL
{
    /// <summary>
    /// DataContract view of the login reply for REST; every member reads and writes through the
    /// wrapped instance in sdt.
    /// </summary>
    [DataContract(Name="gamwslogin_v20GAMWSLoginOutSDT", Namespace="GAM")]
   public class Sdtgamwslogin_v20GAMWSLoginOutSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v20GAMWSLoginOutSDT>, System.Web.SessionState.IRequiresSessionState
   {	
      public Sdtgamwslogin_v20GAMWSLoginOutSDT_RESTInterface( ) : base()
      {	
      }

      public Sdtgamwslogin_v20GAMWSLoginOutSDT_RESTInterface( Sdtgamwslogin_v20GAMWSLoginOutSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      /// <summary>
      /// Getters trim trailing spaces from the stored strings, and setters store the value
      /// unchanged.
      /// </summary>
      [DataMember(Name="WSVersion", Order=0)] 
      public  string gxTpr_Wsversion
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Wsversion) ;
         }
         set { 
            sdt.gxTpr_Wsversion = value;
         }
      }

      [DataMember(Name="WSStatus", Order=1)] 
      public  string gxTpr_Wsstatus
      {
         get { 
            // Exposes the status as text, using the same 9-digit format with the leading padding
            // trimmed, so 5 reads as "5".
            return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Wsstatus), 9, 0)) ;
         }
         set { 
            // Parses the text with "." as the decimal separator and casts it to int.
            sdt.gxTpr_Wsstatus = (int)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember(Name="WSMessage", Order=2)] 
      public  string gxTpr_Wsmessage
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Wsmessage) ;
         }
         set { 
            sdt.gxTpr_Wsmessage = value;
         }
      }

      [DataMember(Name="User", Order=3)]
      public Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginOutUserSDT_RESTInterface gxTpr_User
      {
         get { 
            // Builds a new wrapper on each read around the wrapped user, which the lazy getter
            // creates if absent.
            return new Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginOutUserSDT_RESTInterface(sdt.gxTpr_User);
         }
         set { 
             // Stores the user instance held by the incoming wrapper, so both share the same
             // object.
             sdt.gxTpr_User = value.sdt;
         }
      }
      [DataMember(Name="ApplicationData", Order=4)] 
      public  string gxTpr_Applicationdata
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Applicationdata) ;
         }
         set { 
            sdt.gxTpr_Applicationdata = value;
         }
      }

#endregion
      /// <summary>
      /// Typed access to the instance stored by the generic base class.
      /// </summary>
      public Sdtgamwslogin_v20GAMWSLoginOutSDT sdt
      {
         get {
            return (Sdtgamwslogin_v20GAMWSLoginOutSDT)Sdt ;
         }
         set { 
            Sdt = value;
         }
      }
      /// <summary>
      /// DataContract deserialization does not run constructors, so this callback creates the
      /// wrapped instance before the member setters write into it.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgamwslogin_v20GAMWSLoginOutSDT() ;
         }
      }
   }
}
