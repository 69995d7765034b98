/*
 * Holds a single business token string and converts it between object form and XML, SOAP and JSON,
 * with a companion wrapper class for REST data contracts. ToXml and FromXml go through the
 * framework XmlSerializer, driven by the attributes on the class and the property. readxml and
 * writexml instead walk the XML element by element through the GeneXus reader and writer. The REST
 * wrapper keeps no data of its own: its token property reads and writes the wrapped instance,
 * which it creates when deserialization starts without one.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using System.ServiceModel;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Data type for a social network's business token, convertible to and from XML, SOAP and JSON
   /// under the "jalnora.security" namespace.
   /// </summary>
   [XmlRoot(ElementName="GAMFacebookUserGraphAPIAddSDT")]
   /* Optimized UserType Serialization */
   [Serializable, XmlType(TypeName ="GAMFacebookUserGraphAPIAddSDT" , Namespace ="jalnora.security")]
   [XmlSerializerFormat]
   public class SdtGAMFacebookUserGraphAPIAddSDT : GxUserType
   {

      /// <summary>
      /// Used where a parameterless constructor is required; it sets the token to an empty string
      /// but assigns no context.
      /// </summary>
      public SdtGAMFacebookUserGraphAPIAddSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtGAMFacebookUserGraphAPIAddSDT_Token_for_business = "";

      }

      /// <summary>
      /// Stores the context and then calls initialize, so the token and the tag name both start
      /// empty.
      /// </summary>
      public SdtGAMFacebookUserGraphAPIAddSDT(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      public override String JsonMap( String value )
      {
         // The table is static, so it is built once on first use and shared by every instance; a
         // key that is not in it yields null.
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value]; ;
      }

      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String sXMLSerializer;
         XmlSerializer oXmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream msArray = new System.IO.MemoryStream() ;
         System.IO.MemoryStream msTemp = msArray;
         System.Xml.XmlWriter oXmlWriter;
         XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
         System.IO.StreamReader srArray;
         System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
         xmlWriterSettings.OmitXmlDeclaration = !includeHeader;

         oXmlWriter = System.Xml.XmlWriter.Create(msTemp,xmlWriterSettings);

         /* Remove the default "xmlns:xsi" and "xmlns:xsd" attributes that have been added
            in .NET 2.0 */
         namespaces = new XmlSerializerNamespaces();
         // A fresh namespace list holding only the empty prefix keeps the serializer from
         // declaring its default schema prefixes on the root.
         namespaces.Add(string.Empty, sNameSpace);

         oXmlSerializer.Serialize(oXmlWriter , this, namespaces);
         msArray.Seek(0, System.IO.SeekOrigin.Begin);
         srArray = new System.IO.StreamReader(msArray);
         sXMLSerializer = srArray.ReadToEnd() ;
         msArray.Close(); // You cannot access the oXmlWriter object anymore.

         return sXMLSerializer;
      }

      public override void FromXml(string s, string name)
      {
         // Empty or whitespace-only input returns at once and leaves the current token unchanged.
         if (s.Trim().Length == 0) { return; }
	      SdtGAMFacebookUserGraphAPIAddSDT sdt;
         XmlSerializer oXmlSerializer = new XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader stringReader = new System.IO.StringReader(s);

         // The XML is read into a separate instance, and its token is then copied onto this
         // object, so the caller keeps the same instance and context.
         sdt = (SdtGAMFacebookUserGraphAPIAddSDT)oXmlSerializer.Deserialize(stringReader);
         stringReader.Close();
         SdtGAMFacebookUserGraphAPIAddSDT sdt1 = this;
         sdt1.gxTpr_Token_for_business = sdt.gxTpr_Token_for_business;
      }

      public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
      {
         short startElem = 1 ;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            startElem = oReader.Read();
            nOutParmCount = 0;
            // The loop runs until the reader reaches the closing tag named in sTagName, or until
            // startElem becomes zero or negative.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( startElem > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "token_for_business") )
               {
                  gxTv_SdtGAMFacebookUserGraphAPIAddSDT_Token_for_business = oReader.Value;
                  if ( startElem > 0 )
                  {
                     readOk = 1;
                  }
                  startElem = oReader.Read();
               }
               // nOutParmCount counts loop passes and becomes the negative result on failure. For
               // example, an unknown element on the first pass leaves readOk at 0 and the count at
               // 1, so -1 is returned, which also ends the loop.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  startElem = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return startElem ;
      }
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
      {
         String sNameSpace1;
         if (string.IsNullOrEmpty(StringUtil.RTrim( sName))) {
            sName = "GAMFacebookUserGraphAPIAddSDT";
         }
         if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace))) {
            sNameSpace = "jalnora.security";
         }
         sNameSpace1 = sNameSpace;
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" writes no xmlns on
         // the root and keeps only the text after the marker. For example, "[*:nosend]x" leaves
         // "x", which is not the fixed namespace, so an xmlns attribute is added after the token
         // element.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0) {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         } else {
            sNameSpace1 = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("token_for_business", StringUtil.RTrim( gxTv_SdtGAMFacebookUserGraphAPIAddSDT_Token_for_business));
         if (StringUtil.StrCmp(sNameSpace1, "jalnora.security") != 0) {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return;
      }

      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("token_for_business", gxTv_SdtGAMFacebookUserGraphAPIAddSDT_Token_for_business, false);
         return;
      }

      [SoapElement(ElementName = "token_for_business")]
      [XmlElement(ElementName = "token_for_business")]
      public string gxTpr_Token_for_business
      {
         get
         {
            return gxTv_SdtGAMFacebookUserGraphAPIAddSDT_Token_for_business;
         }

         set
         {
            gxTv_SdtGAMFacebookUserGraphAPIAddSDT_Token_for_business = (string)(value);
         }

      }

      public void initialize( )
      {
         gxTv_SdtGAMFacebookUserGraphAPIAddSDT_Token_for_business = "";
         sTagName = "";
         return  ;
      }


      private static Hashtable mapper;
      /// <summary>
      /// readOk and nOutParmCount carry readxml's state from one loop pass to the next.
      /// </summary>
      protected short readOk ;
      protected short nOutParmCount ;
      protected String gxTv_SdtGAMFacebookUserGraphAPIAddSDT_Token_for_business ;
      /// <summary>
      /// Name of the element readxml started on; it is used to find the closing tag and to build
      /// the error text.
      /// </summary>
      protected String sTagName;
   }


   [DataContract(Name = @"GAMFacebookUserGraphAPIAddSDT", Namespace = "jalnora.security")]
   public class SdtGAMFacebookUserGraphAPIAddSDT_RESTInterface : GxGenericCollectionItem<SdtGAMFacebookUserGraphAPIAddSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtGAMFacebookUserGraphAPIAddSDT_RESTInterface(  )
      {

      }

      public SdtGAMFacebookUserGraphAPIAddSDT_RESTInterface( SdtGAMFacebookUserGraphAPIAddSDT psdt ) : base(psdt)
      {
      }

      [DataMember(Name="token_for_business", Order=0)]
      public  string gxTpr_Token_for_business
      {
         get {
            // Trailing spaces are trimmed when the token is read, while the setter stores the
            // value exactly as given.
            return StringUtil.RTrim( sdt.gxTpr_Token_for_business) ;
         }

         set {
            sdt.gxTpr_Token_for_business = (string)(value);
         }

      }

      /// <summary>
      /// Typed view of the base class's Sdt, which holds the wrapped instance that the token
      /// property reads and writes.
      /// </summary>
      public SdtGAMFacebookUserGraphAPIAddSDT sdt
      {
         get {
            return (SdtGAMFacebookUserGraphAPIAddSDT)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Runs before any data member is set during deserialization, so the setter, which writes
      /// through sdt, finds an instance instead of null.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMFacebookUserGraphAPIAddSDT() ;
         }
      }

   }

}
