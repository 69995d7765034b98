/*
 * Converts a session role between its in-memory fields and XML, GeneXus SOAP-style XML and JSON,
 * and provides a REST wrapper for data-contract use. ToXml and FromXml rely on XmlSerializer and
 * the XmlElement attributes on the two gxTpr properties. readxml and writexml walk the child
 * elements by hand with the GeneXus reader and writer. readxml records failures in
 * context.sSOAPErrMsg, and only the context constructor assigns context here. The REST class sends
 * Id as text and ExternalId unchanged, and creates the wrapped role before data-contract
 * deserialization fills it.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Resources;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Session role with a numeric Id and a string ExternalId. It is serialized as XML, SOAP and
   /// JSON under the namespace jalnora.security.
   /// </summary>
   [XmlRoot(ElementName = "SessionRoleSDT")]
   [XmlType(TypeName =  "SessionRoleSDT" , Namespace = "jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtSessionRoleSDT : GxUserType
   {
      /// <summary>
      /// Starts ExternalId as an empty string rather than null, but leaves context and sTagName
      /// unset; XmlSerializer and checkSdt use this constructor.
      /// </summary>
      public SdtSessionRoleSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtSessionRoleSDT_Externalid = "";
      }

      /// <summary>
      /// Stores the context that readxml writes errors into, then empties ExternalId and sTagName.
      /// </summary>
      public SdtSessionRoleSDT(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      #region Json
      private static Hashtable mapper;
      /// <summary>
      /// The static table is private and nothing in this class fills it, so every lookup, such as
      /// JsonMap("Id"), returns null.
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
      /// Writes both properties with XmlSerializer, using sNameSpace as the default namespace with
      /// no prefix; includeState and name are ignored. The stream is rewound before ReadToEnd so
      /// the written text is read from its start.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
            string sXml;
            XmlSerializer oXmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = !includeHeader;
            XmlWriter writer = XmlWriter.Create(stream, settings);
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add( String.Empty, sNameSpace);
            oXmlSerializer.Serialize(writer, this, ns);
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(stream);
            sXml = sr.ReadToEnd();
            stream.Close();
            return sXml;

      }
      public override void FromXml(String s, string name)
      {
            // Blank input leaves the role unchanged; null input throws from Trim.
            if ( s.Trim().Length == 0 )
            {
               return ;
            }
            XmlSerializer deserializer = new XmlSerializer(this.GetType(),"jalnora.security");
            TextReader sr = new StringReader(s);
            // Parsed into a separate object whose Id and ExternalId are then copied, so this
            // instance keeps its context and sTagName.
            SdtSessionRoleSDT newSdtSessionRoleSDT = (SdtSessionRoleSDT)(deserializer.Deserialize(sr));
         sr.Close();
         SdtSessionRoleSDT cfg = this;
         cfg.gxTpr_Id = newSdtSessionRoleSDT.gxTpr_Id ;
         cfg.gxTpr_Externalid = newSdtSessionRoleSDT.gxTpr_Externalid ;
      }

      #endregion
      protected short readOk;
      protected short nOutParmCount;

      /// <summary>
      /// Reads Id and ExternalId children until the outer element's closing tag. It returns 1 on
      /// success, or immediately when IsSimple is non-zero, and a negative pass count on failure.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               // The two name checks run one after the other within a pass. Once Id is read and
               // the reader advances, an ExternalId that follows at once is consumed in the same
               // pass, so <Id>5</Id><ExternalId>x</ExternalId> takes one pass and nOutParmCount
               // ends at 1.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
               {
                  // Parsed with "." as the decimal separator and cast to long; for example, "5"
                  // gives 5.
                  gxTv_SdtSessionRoleSDT_Id = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ExternalId") )
               {
                  // The value is kept exactly as read, without trimming.
                  gxTv_SdtSessionRoleSDT_Externalid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  // A pass that matches neither name, such as one on an unrecognised element,
                  // fails the whole read. The error text is appended to the shared context
                  // message, and the return value becomes minus the pass count, which also stops
                  // the loop.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public  override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                      string sName ,
                                      string sNameSpace )
      {
         // Supplies true for includeState, which the four-argument overload does not use.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public  override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                      string sName ,
                                      string sNameSpace ,
                                      bool sIncludeState )
      {
         // A blank name or namespace falls back to the type's own name or to jalnora.security.
         if (string.IsNullOrEmpty(StringUtil.RTrim(sName)))
         {
            sName = "SessionRoleSDT";
         }
         if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // The [*:nosend] marker prefix suppresses the xmlns on the outer element and is stripped,
         // so "[*:nosend]jalnora.security" leaves "jalnora.security" and no extra declarations
         // follow.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10)) ;
         }
         // Id is formatted into a 12-character field with no decimals and then trimmed, so 5 is
         // written as "5".
         oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSessionRoleSDT_Id), 12, 0)));
         // Child elements are re-declared in jalnora.security whenever the parent namespace
         // differs.
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // ExternalId is right-trimmed on output, so trailing spaces do not reach the XML.
         oWriter.WriteElement("ExternalId", StringUtil.RTrim( gxTv_SdtSessionRoleSDT_Externalid));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Adds Id and ExternalId as stored; includeState has no effect.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("Id", gxTv_SdtSessionRoleSDT_Id, false);
         AddObjectProperty("ExternalId", gxTv_SdtSessionRoleSDT_Externalid, false);
      }

      public override void ToJSON()
      {
         ToJSON(true) ;
      }

      [SoapElement(ElementName="Id" )]
      [XmlElement(ElementName="Id"  )]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtSessionRoleSDT_Id ;
         }

         set {
            gxTv_SdtSessionRoleSDT_Id = value;
         }

      }

      [SoapElement(ElementName="ExternalId" )]
      [XmlElement(ElementName="ExternalId"  )]
      public string gxTpr_Externalid
      {
         get {
            return gxTv_SdtSessionRoleSDT_Externalid ;
         }

         set {
            gxTv_SdtSessionRoleSDT_Externalid = value;
         }

      }

      /// <summary>
      /// Resets only the string fields; Id keeps its default of 0.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSessionRoleSDT_Externalid = "";
         sTagName = "";
      }

      protected long gxTv_SdtSessionRoleSDT_Id;
      protected string sTagName;
      protected string gxTv_SdtSessionRoleSDT_Externalid;
   }

   #region Rest interface
   [DataContract(Name = @"SessionRoleSDT", Namespace = "jalnora.security")]
   public class SdtSessionRoleSDT_RESTInterface : GxGenericCollectionItem<SdtSessionRoleSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtSessionRoleSDT_RESTInterface() : base()
      {
      }

      public SdtSessionRoleSDT_RESTInterface( SdtSessionRoleSDT psdt ) : base(psdt)
      {
      }
  
      #region Rest Properties
      /// <summary>
      /// Id is exposed as text: it is formatted 12 wide with no decimals and left-trimmed, so 5
      /// gives "5". The setter parses with "." as the decimal separator and casts to long.
      /// </summary>
      [DataMember(Name = @"Id", Order = 0)]
      public  String gxTpr_Id
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0)) ;
         }

         set {
            sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember(Name = @"ExternalId", Order = 1)]
      public  String gxTpr_Externalid
      {
         // Unlike Id, ExternalId passes through untouched in both directions.
         get {
            return sdt.gxTpr_Externalid ;
         }

         set {
            sdt.gxTpr_Externalid = value;
         }

      }

      #endregion

      /// <summary>
      /// Typed access to the wrapped role, cast from the base class's Sdt; setting it replaces the
      /// role.
      /// </summary>
      public SdtSessionRoleSDT sdt
      {
         get { 
            return (SdtSessionRoleSDT)Sdt;
         }

         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// Data-contract deserialization does not run the wrapper's constructor, so this callback
      /// creates a role before any member is set; otherwise the Id and ExternalId setters would
      /// dereference null. The new role has no context.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtSessionRoleSDT() ;
         }
      }
   }
   #endregion
}
