/*
 * Holds the result of a web-service login and moves it between object form, XML and JSON: a
 * version string, an integer status, a message and an optional nested user record. Two XML paths
 * exist. ToXml and FromXml use the framework XmlSerializer, driven by the attributes on the gxTpr_
 * properties. readxml and writexml walk a GeneXus reader or writer by hand and recurse into the
 * user record's own readxml and writexml. The user record is created lazily by its getter and by
 * readxml, and otherwise stays null, which decides whether writexml and ToJSON emit it. A second
 * class wraps an instance for REST data-contract serialization and turns the status into text.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Web.SessionState;
using System.Web;
using System.Security.Principal;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// SDT: GAMWSLoginOutSDT
   /// </summary>
   [XmlRoot(ElementName="GAMWSLoginOutSDT")]
   [XmlType(TypeName="GAMWSLoginOutSDT" , Namespace="GAM" )]
   [XmlInclude(typeof(Sdtgamwslogin_v10GAMWSLoginOutUserSDT))]
   [Serializable]
   [XmlSerializerFormat]
   public class Sdtgamwslogin_v10GAMWSLoginOutSDT : GxUserType
   {
      /// <summary>
      /// SDT Mapper
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Constructs an empty instance of <see cref="Sdtgamwslogin_v10GAMWSLoginOutSDT"/>
      /// </summary>
      public Sdtgamwslogin_v10GAMWSLoginOutSDT( )
      {
         // The parameterless path leaves context unset. Only the IGxContext constructor stores it
         // and runs initialize, and readxml relies on context both for its error text and for
         // creating the user record.
         gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsversion = "";
         gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsmessage = "";
      }

      /// <summary>
      /// Constructs an instance of <see cref="Sdtgamwslogin_v10GAMWSLoginOutSDT"/>
      /// </summary>
      /// <param name="context">An instance of <see cref="GeneXus.Application.IGxContext"/></param>
      public Sdtgamwslogin_v10GAMWSLoginOutSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Maps an SDT property to a specified column.
      /// </summary>
      /// <param name="value">Column name</param>
      /// <returns>SDT property name</returns>
      public override string JsonMap(string value)
      {
         // The static map is created on first use, but nothing in this class adds entries, so any
         // lookup returns null.
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// Serializes this SDT using the specified parameters.
      /// </summary>
      /// <param name="includeHeader">Include 'xml' version header</param>
      /// <param name="includeState">Include state information</param>
      /// <param name="sName">Element name</param>
      /// <param name="sNameSpace">Namespace</param>
      /// <returns>A valid XML string containing the serialized data</returns>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string sName ,
                                    string sNameSpace )
      {
         String sXml;

         // The element name comes from the XmlRoot attribute rather than from sName, and
         // sNameSpace becomes the default namespace of the output.
         XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);

         System.IO.MemoryStream stream = new System.IO.MemoryStream();

         XmlWriterSettings settings = new XmlWriterSettings();
         // Passing includeHeader as false drops the XML declaration from the result.
         settings.OmitXmlDeclaration = !includeHeader;

         XmlWriter xmlWriter = XmlWriter.Create(stream, settings);

         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements are
         // written without a prefix.
         ns.Add(String.Empty, sNameSpace);

         serializer.Serialize(xmlWriter, this,ns);
         // The stream is rewound because writing leaves its position at the end, and the reader
         // must start from the first byte.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sReader = new System.IO.StreamReader(stream);
         sXml = sReader.ReadToEnd();
         stream.Close();

         return sXml;
      }
      public override void FromXml(string value, string name)
      {
         // Deserializing empty/null values produces and invalid XML, so we skip right away
         if (value.Trim().Length == 0) return ;

         // Input is always parsed against the GAM namespace, whatever the name argument says.
         XmlSerializer serializer = new XmlSerializer(this.GetType(), "GAM") ;
         System.IO.StringReader reader = new System.IO.StringReader(value);

         Sdtgamwslogin_v10GAMWSLoginOutSDT obj;
         // The XML is parsed into a separate object and its fields are then copied onto this
         // instance, because the serializer builds a new object rather than filling an existing
         // one.
         obj = (Sdtgamwslogin_v10GAMWSLoginOutSDT)serializer.Deserialize(reader);
         reader.Close();
         Sdtgamwslogin_v10GAMWSLoginOutSDT sdt ;
         sdt = this;
         sdt.gxTpr_Wsversion = obj.gxTpr_Wsversion;
         sdt.gxTpr_Wsstatus = obj.gxTpr_Wsstatus;
         sdt.gxTpr_Wsmessage = obj.gxTpr_Wsmessage;
         // Reading obj.gxTpr_User runs the lazy getter, so this instance ends up with a user
         // record even when the XML had no User element.
         sdt.gxTpr_User = obj.gxTpr_User;
      }

      /// <summary>
      /// Deserializes data from an instance of <see cref="GeneXus.XML.GXXMLReader"/>
      /// </summary>
      /// <param name="oReader">An instance of <see cref="GeneXus.XML.GXXMLReader"/></param>
      /// <param name="sName">Element name</param>
      /// <returns>An integer value indicating the end of the data.</returns>
      public override Int16 readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         Int16 RETURN ;
         // Starts at 1, so when IsSimple is not 0 the method returns success without reading
         // further.
         RETURN = 1 ;
         // The opening tag's name is remembered so the loop can recognise the matching node that
         // ends it.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            RETURN = oReader.Read() ;
            nOutParmCount = 0 ;
            // Loops over child nodes until the reader returns to a node named like the opening tag
            // that is not of type 1, or until a Read returns 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( RETURN > 0 ) )
            {
               /* Clear variables */
               readOk = 0 ;
               // The checks are separate ifs in declaration order, not alternatives. One pass can
               // therefore consume WSVersion, WSStatus, WSMessage and User in turn when they
               // appear in that order. Each match records success and advances the reader.
               if ( StringUtil.StrCmp2(oReader.LocalName, "WSVersion") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsversion = (string)(oReader.Value);
                  if ( RETURN > 0 )
                  {
                     readOk = 1 ;
                  }
                  RETURN = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "WSStatus") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  // The text is parsed with "." as the decimal separator and cast to int, so "200"
                  // becomes 200.
                  gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsstatus = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( RETURN > 0 )
                  {
                     readOk = 1 ;
                  }
                  RETURN = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "WSMessage") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsmessage = (string)(oReader.Value);
                  if ( RETURN > 0 )
                  {
                     readOk = 1 ;
                  }
                  RETURN = oReader.Read() ;
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "User") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  // The user record is created with this instance's context before the nested
                  // read, so the nested call has a context for its own error reporting.
                  if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User == null )
                  {
                     gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User = new Sdtgamwslogin_v10GAMWSLoginOutUserSDT(context);
                  }
                  // The nested reader runs only for an element with content or attributes; an
                  // empty User element leaves a freshly created, empty user record.
                  if ( (oReader.IsSimple == 0) || (oReader.AttributeCount>0) )
                  {
                     RETURN = gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User.readxml(oReader, "User");
                  }
                  if ( RETURN > 0 )
                  {
                     readOk = 1 ;
                  }
                  // Advances past the node on which the nested read stopped.
                  RETURN = oReader.Read() ;
               }
               // Counts passes of the loop, not elements, and is used only to build the negative
               // result below.
               nOutParmCount = (short)(nOutParmCount+1) ;
               // No child in this pass matched a known name in the GAM namespace. The raw XML is
               // appended to the shared SOAP error message, and the result becomes minus the pass
               // count, for example -3 on the third pass, which also ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
                  RETURN = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return RETURN ;
      }

      /// <summary>
      /// Serializes this instance using the specified parameters.
      /// </summary>
      /// <param name="oWriter">An instance of <see cref="GeneXus.XML.GXXMLWriter"/></param>
      /// <param name="sName">Element name</param>
      /// <param name="sNameSpace">Namespace</param>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // Delegates to the four-argument overload with sIncludeState set to true.
         this.writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Serializes this instance using the specified parameters.
      /// </summary>
      /// <param name="oWriter">An instance of <see cref="GeneXus.XML.GXXMLWriter"/></param>
      /// <param name="sName">Element name</param>
      /// <param name="sNameSpace">Namespace</param>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // A blank name or namespace falls back to the SDT's own element name GAMWSLoginOutSDT and
         // the GAM namespace.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMWSLoginOutSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the ten characters "[*:nosend]" suppresses the xmlns
         // attribute on this element. The prefix is then stripped, so "[*:nosend]GAM" becomes
         // "GAM" for the checks below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
         }
         oWriter.WriteElement("WSVersion", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsversion));
         // When the element's namespace is not GAM, an xmlns="GAM" attribute is written right
         // after the child; the same check follows WSStatus and WSMessage.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // The status is formatted with width 9 and no decimals and then trimmed, so 200 is
         // written as "200".
         oWriter.WriteElement("WSStatus", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsstatus), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("WSMessage", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsmessage));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // A null user record is left out entirely. The field is tested directly because reading
         // gxTpr_User would create a record.
         if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User != null )
         {
            string sNameSpace1;
            // If this element already uses GAM, the nested element gets the [*:nosend] prefix so
            // it does not repeat the xmlns attribute; otherwise it declares GAM itself.
            if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
            {
               sNameSpace1 = "[*:nosend]GAM";
            }
            else
            {
               sNameSpace1 = "GAM";
            }
            gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User.writexml(oWriter, "User", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Serializes this instance to JSON using the specified parameters.
      /// </summary>
      public override void ToJSON( )
      {
         this.ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Serializes this instance to JSON using the specified parameters.
      /// </summary>
      /// <param name="includeState">Include state information</param>
      public override void ToJSON( bool includeState)
      {
         // The strings and status are always added, while User is added only when the field is
         // non-null, mirroring writexml.
         AddObjectProperty("WSVersion", gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsversion, false);
         AddObjectProperty("WSStatus", gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsstatus, false);
         AddObjectProperty("WSMessage", gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsmessage, false);
         if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User != null )
         {
            AddObjectProperty("User", gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User, false);
         }
         return  ;
      }

      /// <summary>
      /// Description
      /// </summary>
      [  XmlElement(ElementName="WSVersion" , Namespace="GAM" )]
      [  SoapElement(ElementName="WSVersion" )]
      public string gxTpr_Wsversion
      {
         get {
            return gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsversion ;
         }

         set {
            gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsversion = (string)(value);
         }

      }

      [  SoapElement(ElementName="WSStatus" )]
      [  XmlElement(ElementName="WSStatus"   , Namespace="GAM")]
      public int gxTpr_Wsstatus
      {
         get {
            return gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsstatus ;
         }

         set {
            gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsstatus = (int)(value);
         }

      }

      [  XmlElement(ElementName="WSMessage" , Namespace="GAM" )]
      [  SoapElement(ElementName="WSMessage" )]
      public string gxTpr_Wsmessage
      {
         get {
            return gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsmessage ;
         }

         set {
            gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsmessage = (string)(value);
         }

      }

      [  XmlElement(ElementName="User" , Namespace="GAM" )]
      [  SoapElement(ElementName="User" )]
      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT gxTpr_User
      {
         get {
            // Reading the property never returns null, because the first read creates an empty
            // user record bound to this instance's context.
            if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User == null )
            {
               gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User = new Sdtgamwslogin_v10GAMWSLoginOutUserSDT(context);
            }
            return gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User ;
         }

         set {
            gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User = value;
         }

      }

      /// <summary>
      /// SetNull and IsNull work on the field directly, so callers can clear or test the user
      /// record without triggering the lazy creation in the getter.
      /// </summary>
      public void gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User_SetNull( )
      {
         gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User = null;
         return  ;
      }

      public bool gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User_IsNull( )
      {
         if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Initializes this instance
      /// </summary>
      public void initialize( )
      {
         // Only the strings and the remembered tag name are reset; WSStatus keeps its default 0
         // and User stays null.
         gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsversion = "";
         gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsmessage = "";
         sTagName = "";
         return  ;
      }

      #region Private variables
      /// <summary>
      /// sTagName, readOk and nOutParmCount are scratch state for readxml and are overwritten on
      /// every call.
      /// </summary>
      protected string sTagName;
      protected short readOk;
      protected short nOutParmCount ;
      protected int gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsstatus ;
      protected string gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsversion ;
      protected string gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_Wsmessage ;
      protected Sdtgamwslogin_v10GAMWSLoginOutUserSDT gxTv_Sdtgamwslogin_v10GAMWSLoginOutSDT_User=null ;
      #endregion
   }
   #region REST proxy interface
   /// <summary>
   /// Wraps a login result for REST data-contract serialization, presenting the status as text and
   /// the user record through its own REST wrapper.
   /// </summary>
   [DataContract(Name="gamwslogin_v10GAMWSLoginOutSDT", Namespace="GAM")]
   public class Sdtgamwslogin_v10GAMWSLoginOutSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v10GAMWSLoginOutSDT>, IRequiresSessionState
   {
      public Sdtgamwslogin_v10GAMWSLoginOutSDT_RESTInterface( ) : base()
      {
      }

      public Sdtgamwslogin_v10GAMWSLoginOutSDT_RESTInterface( Sdtgamwslogin_v10GAMWSLoginOutSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember(Name="WSVersion", Order=0)]
      public  string gxTpr_Wsversion
      {
         get {
            // Trailing spaces are trimmed on output only, here and for WSMessage; incoming strings
            // are stored unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Wsversion) ;
         }

         set {
            sdt.gxTpr_Wsversion = (string)(value);
         }

      }

      [DataMember(Name="WSStatus", Order=1)]
      public  string gxTpr_Wsstatus
      {
         get {
            // Outgoing status is formatted to width 9 with no decimals and left-trimmed, so 200 is
            // sent as "200". The setter parses incoming text back to int the same way readxml
            // does.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Wsstatus), 9, 0)) ;
         }

         set {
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
            sdt.gxTpr_Wsmessage = (string)(value);
         }

      }

      [DataMember(Name="User", Order=3)]
      public  Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RESTInterface gxTpr_User
      {
         get {
            // Each read builds a new wrapper around sdt.gxTpr_User, and that property's lazy
            // getter means a User object is always present in the output.
            return new Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RESTInterface(sdt.gxTpr_User) ;
         }

         set {
            // The incoming wrapper's SDT is stored by reference, so both wrappers then share one
            // user record.
            sdt.gxTpr_User = value.sdt;
         }

      }


      #endregion

      #region Rest Carrier
      public Sdtgamwslogin_v10GAMWSLoginOutSDT sdt
      {
         get {
            return (Sdtgamwslogin_v10GAMWSLoginOutSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // Data-contract deserialization does not run constructors, so this creates the wrapped
         // login result before any property setter dereferences it.
         if ( sdt == null )
         {
            sdt = new Sdtgamwslogin_v10GAMWSLoginOutSDT() ;
         }
      }

      #endregion
   }
   #endregion
}
