/*
 * Carries one error text and moves it between object form, XML and JSON. There are two independent
 * XML paths. ToXml and FromXml go through XmlSerializer and the attributes on gxTpr_Error, while
 * readxml and writexml walk and write nodes by hand with the GeneXus reader and writer.
 * SdtGAMExternalErrorSDT_RESTInterface wraps an instance for REST and right-trims the text it
 * returns.
 */
using System ;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Error record with a single text member, error, in namespace jalnora.security. It can be
   /// written and read through XmlSerializer, the GeneXus XML reader and writer, and JSON.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName="GAMExternalErrorSDT")]
   [XmlType(TypeName="GAMExternalErrorSDT" , Namespace="jalnora.security" )]
   [Serializable]
   public class SdtGAMExternalErrorSDT : GxUserType
   {
      /// <summary>
      /// This constructor leaves context unset. readxml's failure path appends to
      /// context.sSOAPErrMsg, so it depends on the context given by the other constructor.
      /// </summary>
      public SdtGAMExternalErrorSDT( )
      {
         gxTv_SdtGAMExternalErrorSDT_Error = "" ;
      }

      public SdtGAMExternalErrorSDT( IGxContext context )
      {
         this.context = context;	
         initialize();
      }

      #region Json
      /// <summary>
      /// The table is static and shared by all instances. It starts empty and this class adds no
      /// entries, so JsonMap returns null for every name.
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
      /// sNameSpace is both the serializer's default namespace and mapped to the empty prefix, so
      /// elements come out without a prefix. includeHeader only controls the XML declaration;
      /// includeState and name are not read.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXML;
         XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream memStream = new MemoryStream();
         XmlWriter writer = XmlWriter.Create(memStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         ser.Serialize(writer, this, ns);
         // Serialization leaves the stream position at the end, so it is rewound before the text
         // is read back.
         memStream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(memStream);
         sXML = sr.ReadToEnd();
         memStream.Close();
         return sXML;
      }
      public override void FromXml(string s, string name)
      {
         // Empty or whitespace-only input leaves the object unchanged. A null string would throw
         // on Trim.
         if (s.Trim().Length == 0)
            return;

         SdtGAMExternalErrorSDT obj;
         // The namespace is fixed to jalnora.security and name is not used. The result is copied
         // into this object rather than replacing it.
         XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader reader = new StringReader(s);
         obj = (SdtGAMExternalErrorSDT)ser.Deserialize(reader);
         reader.Close();

         SdtGAMExternalErrorSDT local = this;
         local.gxTpr_Error = obj.gxTpr_Error;
      }

      /// <summary>
      /// Returns a positive count on success, or the negated number of children processed on
      /// failure. When the current element is simple it returns 1 without reading. The loop stops
      /// on a node with the opening tag's name whose NodeType is not 1, or when Read returns 0 or
      /// less.
      /// </summary>
      public override Int16 readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         Int16 Combined_Count = 1 ;
         sTagName = oReader.Name ;
         if ( ( oReader.IsSimple == 0 ) )
         {
            Combined_Count = oReader.Read();
            nOutParmCount = 0;
            while ( ((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 )) && ((Combined_Count>0)) )
            {
               readOk = 0;
               // Any child other than error leaves readOk at 0 and ends the loop with a negative
               // result. For example, an error child followed by an unknown child gives
               // nOutParmCount 2 and returns -2.
               if ( StringUtil.StrCmp2(oReader.LocalName, "error") )
               {
                  gxTv_SdtGAMExternalErrorSDT_Error = oReader.Value ;
                  if ( ((Combined_Count>0)) )
                  {
                     readOk = 1;
                  }
                  Combined_Count = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  // The failure message includes the tag name and the raw XML of the offending
                  // node. It is appended to context.sSOAPErrMsg, not thrown.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  Combined_Count = (short)(nOutParmCount*-1);
               }
            }
         }
         return Combined_Count ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMExternalErrorSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker [*:nosend] suppresses the xmlns
         // attribute, and the marker is stripped. For example, "[*:nosend]jalnora.security"
         // becomes "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Trailing spaces are stripped when writing, so the text read back may be shorter than
         // the text held in memory.
         oWriter.WriteElement("error", StringUtil.RTrim( gxTv_SdtGAMExternalErrorSDT_Error));
         // Declares jalnora.security only when the caller's namespace is different.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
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
         // JSON carries the error text as stored, without right-trimming.
         AddObjectProperty("error", gxTv_SdtGAMExternalErrorSDT_Error, false);
         return  ;
      }
      #endregion

      /// <summary>
      /// These names drive the XmlSerializer path in ToXml and FromXml, not the hand-written
      /// readxml and writexml.
      /// </summary>
      [XmlElement(ElementName="error")]
      [SoapElement(ElementName="error")]
      public string gxTpr_Error
      {
         get {
            return gxTv_SdtGAMExternalErrorSDT_Error ;
         }

         set {
            gxTv_SdtGAMExternalErrorSDT_Error = value;
            return  ;
         }

      }

      /// <summary>
      /// Resets the error text and the reader's tag name; context is set by the caller before this.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtGAMExternalErrorSDT_Error = "" ;
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// Scratch state for readxml, kept per instance between its loop iterations.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtGAMExternalErrorSDT_Error ;
      protected string sTagName ;
   }

   /// <summary>
   /// Data-contract wrapper that exposes the error record to REST under the same name and
   /// namespace.
   /// </summary>
   [DataContract(Name = @"GAMExternalErrorSDT", Namespace = "jalnora.security")]
   public class SdtGAMExternalErrorSDT_RESTInterface : GxGenericCollectionItem<SdtGAMExternalErrorSDT>, IRequiresSessionState
   {
      public SdtGAMExternalErrorSDT_RESTInterface( ) : base()
      {
      }

      public SdtGAMExternalErrorSDT_RESTInterface( SdtGAMExternalErrorSDT psdt ) : base(psdt)
      {
         
      }

      #region Rest Properties
      [DataMember(Name="error", Order=0)]
      public  String gxTpr_Error
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Error) ;
         }

         set {
            sdt.gxTpr_Error = value;
         }

      }

      #endregion
      #region Sdt Properties
      public SdtGAMExternalErrorSDT sdt
      {
         get {
            return (SdtGAMExternalErrorSDT)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      #endregion
      /// <summary>
      /// The data-contract serializer skips constructors, so an empty record is created before the
      /// error setter writes into it.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMExternalErrorSDT() ;
         }
      }
   }
}
