/*
 * Holds three text values, Id, Token and Value, and converts them between XML, SOAP, REST and JSON
 * forms in the "GAM" XML namespace. The three protected string fields are the single store. The
 * gxTpr_ properties, the XmlSerializer-based ToXml/FromXml pair, the reader-driven readxml, the
 * writer-driven writexml and ToJSON all read or write those same fields. The REST class at the end
 * wraps one instance through its sdt property and forwards each data-contract member to it.
 * FromXml parses only in the "GAM" namespace, so ToXml output parses back only when ToXml was
 * given "GAM".
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.XML;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Web.Services.Protocols;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Two paths serialize this class: XmlSerializer uses the property attributes, and
   /// readxml/writexml spell out the element names themselves. The element names must therefore
   /// match in both places for the two paths to agree.
   /// </summary>
   [XmlRoot(ElementName="GAMWS_v20LoginCusParSDT")]
   [XmlType(TypeName="GAMWS_v20LoginCusParSDT" , Namespace="GAM" )]
   [Serializable]
   [XmlSerializerFormat()]
   public class SdtGAMWS_v20LoginCusParSDT : GxUserType
   {
      /// <summary>
      /// Leaves context unassigned, and readxml's error branch writes through context. Only the
      /// context-taking constructor below sets it.
      /// </summary>
      public SdtGAMWS_v20LoginCusParSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtGAMWS_v20LoginCusParSDT_Id = "";
         gxTv_SdtGAMWS_v20LoginCusParSDT_Token = "";
         gxTv_SdtGAMWS_v20LoginCusParSDT_Value = "";
      }

      public SdtGAMWS_v20LoginCusParSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// One table per class, shared by every instance and created empty on first use. Nothing here
      /// adds entries, so JsonMap returns null for any name.
      /// </summary>
      static private Hashtable mapper;
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value];
      }

      public  override string ToXml( bool includeHeader ,
                       bool includeState ,
                       string name ,
                       string sNameSpace )
      {
         string stringValue ;
         // Only includeHeader and sNameSpace affect the output; includeState and name are not
         // read.
         XmlSerializer serializer = new XmlSerializer( this.GetType( ),sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream() ;
         XmlWriterSettings settings1 ;
         settings1 = new XmlWriterSettings();
         // With includeHeader false the <?xml ...?> declaration is left out.
         settings1.OmitXmlDeclaration = ! includeHeader;
         XmlWriter writer = XmlWriter.Create(stream, settings1);
         XmlSerializerNamespaces ns ;
         ns = new XmlSerializerNamespaces();
         ns.Add("",sNameSpace);
         serializer.Serialize( writer,  this, ns);
         // Rewinds the memory stream so ReadToEnd starts at the first byte the serializer wrote
         // rather than at the end, which would give an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin) ;
         StreamReader sr = new System.IO.StreamReader( stream);
         stringValue = sr.ReadToEnd( ) ;
         stream.Close();
         return stringValue ;
      }

      /// <summary>
      /// Updates this object in place: it deserializes a fresh instance from the string and then
      /// copies its three properties across.
      /// </summary>
      public  override void FromXml( string xmlString ,
                       string name )
      {
         // Blank or whitespace-only input leaves every field unchanged. xmlString must not be
         // null, because Trim is called on it.
         if ( StringUtil.StrCmp(xmlString.Trim(), "")==0 )
         {
            return  ;
         }
         SdtGAMWS_v20LoginCusParSDT deserialized ;
         XmlSerializer deserializer = new XmlSerializer( this.GetType( ),"GAM");
         StringReader stringReader = new System.IO.StringReader(xmlString) ;
         deserialized = (SdtGAMWS_v20LoginCusParSDT)(deserializer.Deserialize( stringReader ));
         stringReader.Close();
         // cloned is this same object cast to its own type, so the assignments below overwrite
         // this instance. An element missing from the XML copies the fresh instance's empty
         // string.
         SdtGAMWS_v20LoginCusParSDT cloned = (SdtGAMWS_v20LoginCusParSDT)(this);
         cloned.gxTpr_Id = deserialized.gxTpr_Id;
         cloned.gxTpr_Token = deserialized.gxTpr_Token;
         cloned.gxTpr_Value = deserialized.gxTpr_Value;
         return  ;
      }

      /// <summary>
      /// Fills the fields from the children of the element the reader is on. It returns the last
      /// Read status, or minus the pass count when a child is not recognised.
      /// </summary>
      public override short readxml( GXXMLReader oReader ,
                                     string sName )
      {
         short gxTags = 1;
         sTagName = oReader.Name ;
         // When IsSimple is nonzero nothing is read, the fields stay as they are and 1 is
         // returned.
         if ( oReader.IsSimple == 0 )
         {
            gxTags = oReader.Read( ) ;
            nOutParmCount = 0 ;
            // Passes continue until a node named like the outer element appears with a node type
            // other than 1, or until Read returns zero or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTags > 0 ) )
            {
               readOk = 0 ;
               // The three checks are separate ifs, so one pass can consume Id, Token and Value
               // when they arrive in that order. Children in another order take extra passes.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Id") )
               {
                  gxTv_SdtGAMWS_v20LoginCusParSDT_Id = oReader.Value;
                  if ( gxTags > 0 )
                  {
                     readOk = 1 ;
                  }
                  gxTags = oReader.Read( ) ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Token") )
               {
                  gxTv_SdtGAMWS_v20LoginCusParSDT_Token = oReader.Value;
                  if ( gxTags > 0 )
                  {
                     readOk = 1 ;
                  }
                  gxTags = oReader.Read( ) ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Value") )
               {
                  gxTv_SdtGAMWS_v20LoginCusParSDT_Value = oReader.Value;
                  if ( gxTags > 0 )
                  {
                     readOk = 1 ;
                  }
                  gxTags = oReader.Read( ) ;
               }
               nOutParmCount = (short)(nOutParmCount+1) ;
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML( ) ;
                  // Example: if the third pass matches no child, readOk stays 0, the reader's raw
                  // XML is appended to sSOAPErrMsg, and gxTags becomes -3, which ends the loop and
                  // is returned.
                  gxTags = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return gxTags ;
      }

      public  override void writexml( GXXMLWriter oWriter ,
                       string sName ,
                       string sNameSpace )
      {
         // Delegates with sIncludeState true; the four-argument form does not read that flag.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public  override void writexml( GXXMLWriter oWriter ,
                       string sName ,
                       string sNameSpace ,
                       bool sIncludeState )
      {
         // An empty or blank name or namespace falls back to "GAMWS_v20LoginCusParSDT" and "GAM".
         if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
         {
            sName = "GAMWS_v20LoginCusParSDT" ;
         }
         if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
         {
            sNameSpace = "GAM" ;
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" gets no xmlns
         // attribute on the outer element and is cut to the remainder. For example,
         // "[*:nosend]GAM" becomes "GAM".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are right-trimmed before writing, so trailing spaces never reach the XML.
         oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginCusParSDT_Id));
         // Each child gets xmlns="GAM" only when the effective namespace is not "GAM". With the
         // default namespace no child attribute is written.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("Token", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginCusParSDT_Token));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginCusParSDT_Value));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return;
      }

      public override void ToJSON( bool includeState )
      {
         // Unlike writexml, ToJSON does not trim the values, and includeState is not consulted.
         AddObjectProperty("Id", gxTv_SdtGAMWS_v20LoginCusParSDT_Id, false);
         AddObjectProperty("Token", gxTv_SdtGAMWS_v20LoginCusParSDT_Token, false);
         AddObjectProperty("Value", gxTv_SdtGAMWS_v20LoginCusParSDT_Value, false);
         return;
      }

      [SoapElement(ElementName="Id")]
      [XmlElement(ElementName="Id")]
      public string gxTpr_Id
      {
         get {
            return gxTv_SdtGAMWS_v20LoginCusParSDT_Id ;
         }

         set {
            gxTv_SdtGAMWS_v20LoginCusParSDT_Id = value;
         }

      }

      [SoapElement(ElementName="Token")]
      [XmlElement(ElementName="Token")]
      public string gxTpr_Token
      {
         get {
            return gxTv_SdtGAMWS_v20LoginCusParSDT_Token ;
         }

         set {
            gxTv_SdtGAMWS_v20LoginCusParSDT_Token = value;
         }

      }

      [SoapElement(ElementName="Value")]
      [XmlElement(ElementName="Value")]
      public string gxTpr_Value
      {
         get {
            return gxTv_SdtGAMWS_v20LoginCusParSDT_Value ;
         }

         set {
            gxTv_SdtGAMWS_v20LoginCusParSDT_Value = value;
         }

      }

      public void initialize( )
      {
         gxTv_SdtGAMWS_v20LoginCusParSDT_Id = "";
         gxTv_SdtGAMWS_v20LoginCusParSDT_Token = "";
         gxTv_SdtGAMWS_v20LoginCusParSDT_Value = "";
         sTagName = "";
         return  ;
      }

      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtGAMWS_v20LoginCusParSDT_Id ;
      protected string gxTv_SdtGAMWS_v20LoginCusParSDT_Token ;
      protected string sTagName;
      protected string gxTv_SdtGAMWS_v20LoginCusParSDT_Value ;
   }

   /// <summary>
   /// REST data contract that stores no values of its own: every member reads and writes the
   /// wrapped object through sdt.
   /// </summary>
   [DataContract(Name = @"GAMWS_v20LoginCusParSDT", Namespace = "GAM")]
   public class SdtGAMWS_v20LoginCusParSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v20LoginCusParSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtGAMWS_v20LoginCusParSDT_RESTInterface( ) : base()
      {
      }

      public SdtGAMWS_v20LoginCusParSDT_RESTInterface( SdtGAMWS_v20LoginCusParSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      /// <summary>
      /// Id and Token are right-trimmed when read, while Value below is returned as stored. A JSON
      /// client therefore sees trailing spaces only in Value.
      /// </summary>
      [DataMember(Name="Id", Order=0)]
      public  string gxTpr_Id
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Id) ;
         }

         set { 
            sdt.gxTpr_Id = value;
         }

      }

      [DataMember(Name="Token", Order=1)]
      public  string gxTpr_Token
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Token) ;
         }

         set { 
            sdt.gxTpr_Token = value;
         }

      }

      [DataMember(Name="Value", Order=2)]
      public  string gxTpr_Value
      {
         get { 
            return sdt.gxTpr_Value ;
         }

         set { 
            sdt.gxTpr_Value = value;
         }

      }

      #endregion

      public SdtGAMWS_v20LoginCusParSDT sdt
      {
         get { 
            return (SdtGAMWS_v20LoginCusParSDT)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer creates objects without running their constructors, so this hook
      /// runs first. It makes sure sdt exists before the member setters write through it.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMWS_v20LoginCusParSDT() ;
         }
      }
   }
}
