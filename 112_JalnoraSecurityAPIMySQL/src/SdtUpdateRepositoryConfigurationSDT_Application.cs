/*
 * Represents one entry of the application list, holding a single identifier, and converts it to
 * and from XML and JSON. ToXml and FromXml go through XmlSerializer with the
 * UpdateRepositoryConfigurationSDT.Application root. readxml and writexml handle the element by
 * hand and accept a namespace carrying the "[*:nosend]" prefix, the form the parent passes to its
 * collection. The REST class forwards each member to a wrapped instance, and the parent's REST
 * list is built from it.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.IO;
using GeneXus.XML;

namespace Jalnora.Security.API.MySQL
{ 
   [XmlRoot(ElementName = "UpdateRepositoryConfigurationSDT.Application")]
   [XmlType(TypeName =  "UpdateRepositoryConfigurationSDT.Application" , Namespace = "jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtUpdateRepositoryConfigurationSDT_Application : GxUserType
   {
      /// <summary>
      /// Sets only the identifier and leaves context unset; readxml reports errors through context,
      /// so reading needs the context constructor.
      /// </summary>
      public SdtUpdateRepositoryConfigurationSDT_Application( )
      {
         gxTv_SdtUpdateRepositoryConfigurationSDT_Application_Identifier = "";
      }

      public SdtUpdateRepositoryConfigurationSDT_Application( IGxContext context )
      {
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// Created lazily and never filled in this class, so JsonMap gets null for every key.
      /// </summary>
      private static Hashtable mapper;
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// The empty prefix is bound to sNameSpace, so the elements come out unprefixed;
      /// includeHeader decides whether the XML declaration appears.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string s;
         System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace)	;
         MemoryStream stream = new MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         XmlWriter writer = XmlWriter.Create(stream, settings );
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         ser.Serialize( writer,  this, ns);
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         s  = sr.ReadToEnd();
         stream.Close();
         return s;
      }

      /// <summary>
      /// Whitespace-only input is ignored. Otherwise only the identifier is copied from a freshly
      /// deserialized instance, so this object keeps its context.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if ( s.Trim().Length == 0)
            return;
         System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security")	;
         StringReader reader = new StringReader(s);
         SdtUpdateRepositoryConfigurationSDT_Application obj;
         obj = (SdtUpdateRepositoryConfigurationSDT_Application)(ser.Deserialize(reader));
         reader.Close();

         SdtUpdateRepositoryConfigurationSDT_Application aux = this;
         aux.gxTpr_Identifier = obj.gxTpr_Identifier;
      }

      /// <summary>
      /// Follows the same return rules as the parent's readxml. For example, with children
      /// Identifier and then Other, the first pass reads Identifier, and the second finds Other
      /// unknown with nOutParmCount at 2, so it returns -2.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short readResult ;
         readResult = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            readResult = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "Identifier") )
               {
                  // Taken as is with no trimming; only writexml and the REST getter right-trim.
                  gxTv_SdtUpdateRepositoryConfigurationSDT_Application_Identifier = oReader.Value;
                  if ( readResult > 0 )
                     readOk = 1;
                  readResult = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount + 1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg  = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine()  ;
                  context.sSOAPErrMsg  = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML()  ;
                  readResult = (short)(nOutParmCount*-1);
               }
            }
         }

         return readResult;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// A blank name falls back to the type name. Unlike the parent, a blank namespace is not
      /// replaced by a default but written as given.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "UpdateRepositoryConfigurationSDT.Application";
         }
         oWriter.WriteStartElement(sName);
         // The "[*:nosend]" prefix, which the parent uses when it is already in
         // "jalnora.security", suppresses the xmlns attribute; the prefix is stripped before the
         // comparison below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
            sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace)-10))  ;

         oWriter.WriteElement("Identifier", StringUtil.RTrim( gxTv_SdtUpdateRepositoryConfigurationSDT_Application_Identifier));
         // The comparison runs after the prefix is stripped, so a nosend call for jalnora.security
         // writes no attribute here either.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();

      }

      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// The identifier is added untrimmed, unlike in writexml and the REST getter.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Identifier", gxTv_SdtUpdateRepositoryConfigurationSDT_Application_Identifier, false);
         return;
      }

      [SoapElement(ElementName="Identifier")]
      [XmlElement(ElementName="Identifier")]
      public string gxTpr_Identifier
      {
         get {
            return gxTv_SdtUpdateRepositoryConfigurationSDT_Application_Identifier; 
         }
         set {
            gxTv_SdtUpdateRepositoryConfigurationSDT_Application_Identifier = value;
         }
      }

      /// <summary>
      /// Called only by the context constructor. With the parameterless constructor, sTagName stays
      /// null until readxml sets it.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtUpdateRepositoryConfigurationSDT_Application_Identifier = "";
         sTagName = "";
         return  ;
      }

      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtUpdateRepositoryConfigurationSDT_Application_Identifier ;
      protected string sTagName;
   }

   /// <summary>
   /// Data contract wrapper whose members read and write the wrapped sdt; the parent's REST
   /// property wraps its list in these.
   /// </summary>
   [DataContract(Name = @"UpdateRepositoryConfigurationSDT.Application", Namespace = "jalnora.security")]
   public class SdtUpdateRepositoryConfigurationSDT_Application_RESTInterface : GxGenericCollectionItem<SdtUpdateRepositoryConfigurationSDT_Application>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtUpdateRepositoryConfigurationSDT_Application_RESTInterface( ) : base()
      {	
      }

      public SdtUpdateRepositoryConfigurationSDT_Application_RESTInterface( SdtUpdateRepositoryConfigurationSDT_Application psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name="Identifier", Order=0)]
      public  string gxTpr_Identifier
      {
         get {
            // Trailing spaces are removed when read but not when written.
            return StringUtil.RTrim( sdt.gxTpr_Identifier) ;
         }

         set {
            sdt.gxTpr_Identifier = value;
         }

      }
      #endregion

      public SdtUpdateRepositoryConfigurationSDT_Application sdt
      {
         get {
            return (SdtUpdateRepositoryConfigurationSDT_Application)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// The data contract serializer skips constructors, so this supplies an empty instance before
      /// the Identifier setter runs.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtUpdateRepositoryConfigurationSDT_Application() ;
         }
      }

   }
}
