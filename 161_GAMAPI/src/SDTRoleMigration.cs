/*
 * Holds one role id pair, an old id and a new id, and moves it between XML, JSON and a REST data
 * contract. XmlSerializer handles ToXml and FromXml, guided by the attributes on the two public
 * properties. readxml and writexml step through the GeneXus reader and writer node by node.
 * readxml stores its parsing state in instance fields, so an instance must not parse two documents
 * at once. The REST class wraps an instance and converts the ids to and from strings on every
 * property access.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mime;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using System.Security.Cryptography.X509Certificates;
using GeneXus.Http;

namespace GAM.API
{
   /// <summary>
   /// The element name and the GAM namespace set here control what ToXml produces and what FromXml
   /// accepts.
   /// </summary>
   [XmlRoot(ElementName="SDTRoleMigration")]
   [XmlType(TypeName="SDTRoleMigration" , Namespace="GAM" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtSDTRoleMigration : GxUserType
   {
      /// <summary>
      /// Used by XmlSerializer inside FromXml; no context is stored and initialize is not called.
      /// </summary>
      public SdtSDTRoleMigration( )
      {
      }

      /// <summary>
      /// Keeps the context that receives readxml error messages, then resets the working fields.
      /// </summary>
      public SdtSDTRoleMigration( IGxContext context )
      {
         this.context = context;
         initialize();
      }


      /// <summary>
      /// Creates the static table on first use and returns the entry for the key, or null when the
      /// key is absent.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)mapper[value]; ;
      }

      public override String ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         // The same namespace is the serializer default and the empty-prefix mapping, so no
         // prefixes appear in the output.
         System.Xml.Serialization.XmlSerializer xmlSerial = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream   ms = new System.IO.MemoryStream() ;
         // Passing includeHeader as false omits the XML declaration.
         XmlWriter xmlWriter = XmlWriter.Create(ms, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = includeHeader == false  });
         System.Xml.Serialization.XmlSerializerNamespaces xmlNameSpace = new System.Xml.Serialization.XmlSerializerNamespaces();
         xmlNameSpace.Add(string.Empty, sNameSpace);
         xmlSerial.Serialize(xmlWriter, this, xmlNameSpace);
         // The stream position is at the end after writing, so it is reset before reading the text
         // back.
         ms.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader xmlReader = new System.IO.StreamReader(ms);
         string xml= xmlReader.ReadToEnd();
         ms.Close();
         return xml;

      }

      public override void FromXml( string s ,
                                    string name )
      {
         // Whitespace-only or empty input returns with the ids untouched; null input throws on
         // Trim.
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         // Parses into a separate object and copies the two ids across, keeping this instance's
         // identity for its callers.
         System.Xml.Serialization.XmlSerializer xmlSerial = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GAM");
         System.IO.StringReader stringReader = new System.IO.StringReader(s);
         SdtSDTRoleMigration obj = ( SdtSDTRoleMigration )xmlSerial.Deserialize(stringReader);
         stringReader.Close();
         SdtSDTRoleMigration Sdt= this;
         Sdt.gxTpr_Roleoldid = obj.gxTpr_Roleoldid;
         Sdt.gxTpr_Rolenewid = obj.gxTpr_Rolenewid;
      }

       public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
       {
          // 1 means success; the loop exits as soon as this becomes zero or negative.
          short GXSoapError =  1 ;
         // Remembers the start tag name so the loop can detect its matching end.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Stops on a node named like the start tag that is not an element start (NodeType 1),
            // so a nested element with the same name does not end the walk early.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "RoleOldId") )
               {
                  // Parsed with '.' as decimal separator and truncated by the long cast, so "5.7"
                  // gives 5.
                  gxTv_SdtSDTRoleMigration_Roleoldid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // Tested in the same pass as RoleOldId, so two adjacent known elements can both be
               // read before the pass ends.
               if ( StringUtil.StrCmp2(oReader.LocalName, "RoleNewId") )
               {
                  gxTv_SdtSDTRoleMigration_Rolenewid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // This pass count becomes the magnitude of the error code.
               nOutParmCount = (short)(nOutParmCount+1);
               // An unmatched node records "Error reading", the tag and its raw XML in the
               // context, then returns minus the pass count, for example -2 on the second pass.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {

         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "SDTRoleMigration";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         // With the "[*:nosend]" marker, no root xmlns attribute is written and the 10 marker
         // characters are removed, so "[*:nosend]X" leaves "X".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Formatted with width 12 and no decimals, then trimmed, so 305 becomes "305".
         oWriter.WriteElement("RoleOldId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSDTRoleMigration_Roleoldid), 12, 0)));
         // When the namespace in effect is not GAM, an xmlns attribute with the value GAM is
         // written after each child.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RoleNewId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSDTRoleMigration_Rolenewid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      public override void ToJSON( bool includeState )
      {
         // Writes both ids as numbers under the XML element names.
         AddObjectProperty("RoleOldId", gxTv_SdtSDTRoleMigration_Roleoldid, false);
         AddObjectProperty("RoleNewId", gxTv_SdtSDTRoleMigration_Rolenewid, false);
      return  ;
      }


      /// <summary>
      /// One element name shared by SOAP and XmlSerializer, and identical to the name readxml
      /// matches.
      /// </summary>
      [ SoapElement( ElementName = "RoleOldId" )]
      [ XmlElement( ElementName = "RoleOldId"   )]
      public long gxTpr_Roleoldid
      {
         get {
            return gxTv_SdtSDTRoleMigration_Roleoldid ;
         }

         set {
            gxTv_SdtSDTRoleMigration_Roleoldid = value;
         }

      }

      [ SoapElement( ElementName = "RoleNewId" )]
      [ XmlElement( ElementName = "RoleNewId"   )]
      public long gxTpr_Rolenewid
      {
         get {
            return gxTv_SdtSDTRoleMigration_Rolenewid ;
         }

         set {
            gxTv_SdtSDTRoleMigration_Rolenewid = value;
         }

      }

      /// <summary>
      /// Invoked only by the context constructor; clears the tag name that readxml fills.
      /// </summary>
      public void initialize( )
      {
         sTagName = "";

      }

      #region Declaration

      /// <summary>
      /// Shared by every instance because it is static.
      /// </summary>
      private static System.Collections.Hashtable mapper;
      /// <summary>
      /// Flag showing whether the current pass recognised an element.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected long gxTv_SdtSDTRoleMigration_Roleoldid;
      protected long gxTv_SdtSDTRoleMigration_Rolenewid;
      /// <summary>
      /// Start element name for the readxml call in progress.
      /// </summary>
      protected string sTagName;
      #endregion
   }
   #region Rest interface
   /// <summary>
   /// Publishes the wrapped object under the same name and GAM namespace for REST requests and
   /// responses.
   /// </summary>
   [DataContract(Name = @"SDTRoleMigration", Namespace = "GAM")]
   public class SdtSDTRoleMigration_RESTInterface : GxGenericCollectionItem<SdtSDTRoleMigration>, IRequiresSessionState
   {
      public SdtSDTRoleMigration_RESTInterface( ) : base()
      {
      }

      public SdtSDTRoleMigration_RESTInterface( SdtSDTRoleMigration psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      /// <summary>
      /// The getter renders the id with width 12 and removes leading spaces; the setter parses with
      /// '.' and truncates, so "9.1" stores 9. Order 0 puts this member first.
      /// </summary>
      [DataMember( Name = "RoleOldId" , Order = 0 )]
      public  string gxTpr_Roleoldid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleoldid), 12, 0));
         }

         set {
            sdt.gxTpr_Roleoldid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "RoleNewId" , Order = 1 )]
      public  string gxTpr_Rolenewid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Rolenewid), 12, 0));
         }

         set {
            sdt.gxTpr_Rolenewid = (long)(NumberUtil.Val( value, "."));
         }

      }

      #endregion

      /// <summary>
      /// Casts the base class's stored item to this type; the REST properties go through it.
      /// </summary>
      public SdtSDTRoleMigration sdt
      {
         get {
            return (SdtSDTRoleMigration)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// No constructor runs during DataContract deserialization, so this supplies a fresh wrapped
      /// object before the setters write into it.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtSDTRoleMigration() ;
         }
      }
   }
   #endregion
}
