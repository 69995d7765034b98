/*
 * Holds one application id pair, an old id and a new id, and converts it to and from XML, JSON and
 * a REST data contract. ToXml and FromXml go through the .NET XmlSerializer, guided by the
 * attributes on the two public properties. readxml and writexml instead walk the GeneXus reader
 * and writer element by element. readxml keeps its progress in instance fields, so one instance
 * should parse one document at a time. The REST class wraps an instance and exposes both ids as
 * strings that it parses and formats on each access.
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
   /// XmlRoot and XmlType set the element name and the GAM namespace that ToXml and FromXml depend
   /// on, and XmlSerializerFormat makes the service layer use XmlSerializer for this type.
   /// </summary>
   [XmlRoot(ElementName="SDTApplicationMigration")]
   [XmlType(TypeName="SDTApplicationMigration" , Namespace="GAM" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtSDTApplicationMigration : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs a parameterless constructor, and FromXml uses it to build its
      /// temporary copy; this path leaves context unset and skips initialize.
      /// </summary>
      public SdtSDTApplicationMigration( )
      {
      }

      /// <summary>
      /// Stores the context that readxml appends error text to, then resets the working fields.
      /// </summary>
      public SdtSDTApplicationMigration( IGxContext context )
      {
         this.context = context;
         initialize();
      }


      /// <summary>
      /// Creates the shared table on the first call, then looks the key up; a key not in the table
      /// yields null.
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
         // The given namespace serves as the serializer default and, below, as the empty-prefix
         // mapping, so the elements come out unprefixed.
         System.Xml.Serialization.XmlSerializer xmlSerial = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream   ms = new System.IO.MemoryStream() ;
         // When includeHeader is false, the XML declaration is left out of the result.
         XmlWriter xmlWriter = XmlWriter.Create(ms, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = includeHeader == false  });
         System.Xml.Serialization.XmlSerializerNamespaces xmlNameSpace = new System.Xml.Serialization.XmlSerializerNamespaces();
         xmlNameSpace.Add(string.Empty, sNameSpace);
         xmlSerial.Serialize(xmlWriter, this, xmlNameSpace);
         // Rewind so the reader starts from the first byte written.
         ms.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader xmlReader = new System.IO.StreamReader(ms);
         string xml= xmlReader.ReadToEnd();
         ms.Close();
         return xml;

      }

      public override void FromXml( string s ,
                                    string name )
      {
         // A blank or whitespace-only string leaves both ids unchanged; a null string throws on
         // Trim.
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         // Deserializes into a new object and copies its two ids into this one, so existing
         // references to this instance see the new values.
         System.Xml.Serialization.XmlSerializer xmlSerial = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GAM");
         System.IO.StringReader stringReader = new System.IO.StringReader(s);
         SdtSDTApplicationMigration obj = ( SdtSDTApplicationMigration )xmlSerial.Deserialize(stringReader);
         stringReader.Close();
         SdtSDTApplicationMigration Sdt= this;
         Sdt.gxTpr_Appoldid = obj.gxTpr_Appoldid;
         Sdt.gxTpr_Appnewid = obj.gxTpr_Appnewid;
      }

       public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
       {
          // Starts at 1 for success; a failed read or an unknown element makes it zero or
          // negative, which ends the loop.
          short GXSoapError =  1 ;
         // Remembers the opening element name so the loop can stop at its closing tag.
         sTagName = oReader.Name;
         // Children are walked only when IsSimple is 0; otherwise 1 is returned without reading
         // further.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Loops until the reader sits on a node with the opening name that is not an element
            // start (NodeType 1), that is, the end tag, or until a read fails.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppOldId") )
               {
                  // The text is parsed with '.' as the decimal separator and cast to long, so
                  // "12.9" stores 12.
                  gxTv_SdtSDTApplicationMigration_Appoldid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // Both checks run in every pass, so if the read above lands on AppNewId it is
               // consumed in the same iteration.
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppNewId") )
               {
                  gxTv_SdtSDTApplicationMigration_Appnewid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // If a pass matched neither name, the raw XML is appended to the context message
               // and the code becomes minus the pass count; an unknown third node returns -3.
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
            sName = "SDTApplicationMigration";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with "[*:nosend]" suppresses the root xmlns attribute, and the
         // 10-character prefix is cut off, so "[*:nosend]GAM" becomes "GAM".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Each id is formatted as a number of width 12 with no decimals and then trimmed, so 42
         // is written as "42".
         oWriter.WriteElement("AppOldId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSDTApplicationMigration_Appoldid), 12, 0)));
         // When the effective namespace is not GAM, an xmlns attribute with the value GAM is
         // written after each id element.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("AppNewId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSDTApplicationMigration_Appnewid), 12, 0)));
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
         // Adds both ids as numeric JSON properties under the same names the XML uses.
         AddObjectProperty("AppOldId", gxTv_SdtSDTApplicationMigration_Appoldid, false);
         AddObjectProperty("AppNewId", gxTv_SdtSDTApplicationMigration_Appnewid, false);
      return  ;
      }


      /// <summary>
      /// SOAP and XmlSerializer both use this element name, which matches the name readxml and
      /// writexml use.
      /// </summary>
      [ SoapElement( ElementName = "AppOldId" )]
      [ XmlElement( ElementName = "AppOldId"   )]
      public long gxTpr_Appoldid
      {
         get {
            return gxTv_SdtSDTApplicationMigration_Appoldid ;
         }

         set {
            gxTv_SdtSDTApplicationMigration_Appoldid = value;
         }

      }

      [ SoapElement( ElementName = "AppNewId" )]
      [ XmlElement( ElementName = "AppNewId"   )]
      public long gxTpr_Appnewid
      {
         get {
            return gxTv_SdtSDTApplicationMigration_Appnewid ;
         }

         set {
            gxTv_SdtSDTApplicationMigration_Appnewid = value;
         }

      }

      /// <summary>
      /// Called only from the context constructor; it clears the tag name that readxml sets on each
      /// call.
      /// </summary>
      public void initialize( )
      {
         sTagName = "";

      }

      #region Declaration

      /// <summary>
      /// Static, so a single table is shared by every instance of this type.
      /// </summary>
      private static System.Collections.Hashtable mapper;
      /// <summary>
      /// Set to 1 once the current readxml pass has matched a known element.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected long gxTv_SdtSDTApplicationMigration_Appoldid;
      protected long gxTv_SdtSDTApplicationMigration_Appnewid;
      /// <summary>
      /// Name of the element where the current readxml call started.
      /// </summary>
      protected string sTagName;
      #endregion
   }
   #region Rest interface
   [DataContract(Name = @"SDTApplicationMigration", Namespace = "GAM")]
   public class SdtSDTApplicationMigration_RESTInterface : GxGenericCollectionItem<SdtSDTApplicationMigration>, IRequiresSessionState
   {
      public SdtSDTApplicationMigration_RESTInterface( ) : base()
      {
      }

      public SdtSDTApplicationMigration_RESTInterface( SdtSDTApplicationMigration psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      /// <summary>
      /// Ids travel as strings. The getter formats with width 12 and strips leading spaces. The
      /// setter parses with '.' and truncates, so "7.8" stores 7. Order fixes the member sequence.
      /// </summary>
      [DataMember( Name = "AppOldId" , Order = 0 )]
      public  string gxTpr_Appoldid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appoldid), 12, 0));
         }

         set {
            sdt.gxTpr_Appoldid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppNewId" , Order = 1 )]
      public  string gxTpr_Appnewid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appnewid), 12, 0));
         }

         set {
            sdt.gxTpr_Appnewid = (long)(NumberUtil.Val( value, "."));
         }

      }

      #endregion

      /// <summary>
      /// Typed view of the base class's Sdt; every REST property reads and writes through it.
      /// </summary>
      public SdtSDTApplicationMigration sdt
      {
         get {
            return (SdtSDTApplicationMigration)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContract deserialization runs no constructor, so this creates an empty wrapped object
      /// before members are set, giving the property setters a target.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtSDTApplicationMigration() ;
         }
      }
   }
   #endregion
}
