/*
 * Holds one pair of strings, GAMAddParId and GAMAddParValue, and moves it between objects, XML and
 * JSON, and it also gives REST wrappers for this SDT and for SdtGAMWS_v10LoginInSDT. XML goes two
 * ways: ToXml and FromXml use the framework XmlSerializer and the property attributes, while
 * readxml and writexml walk elements by hand with the GeneXus reader and writer. readxml keeps its
 * progress in the instance fields sTagName, readOk and nOutParmCount, and it reports faults
 * through the context's SOAP error text. The REST wrappers keep the wrapped SDT in the base
 * class's Sdt slot and pass each property through to it.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
   [XmlRoot(ElementName="GAMWS_v10UsrPwdValAddParSDT" )]
   [XmlType(TypeName="GAMWS_v10UsrPwdValAddParSDT" , Namespace="http://gxportal.com/" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtGAMWS_v10UsrPwdValAddParSDT : GxUserType
   {
      /// <summary>
      /// This table is shared by all instances and is created on the first JsonMap call. No member
      /// of this class adds entries, so every lookup here returns null.
      /// </summary>
      static System.Collections.Hashtable mapper;
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)(mapper[value]) ;
      }

      /// <summary>
      /// XmlSerializer needs this parameterless constructor. It sets both values to empty but
      /// leaves context and sTagName unset, unlike the context constructor, which runs initialize.
      /// </summary>
      public SdtGAMWS_v10UsrPwdValAddParSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparid = "";
         gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparvalue = "";
      }

      public SdtGAMWS_v10UsrPwdValAddParSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Serialize
      /// <summary>
      /// sNameSpace is registered with the empty prefix, so elements come out unprefixed, and
      /// includeHeader false drops the XML declaration. The stream is rewound before it is read
      /// back, because writing leaves its position at the end.
      /// </summary>
      public override string ToXml( bool includeHeader ,  bool includeState , string name , string sNameSpace )
      {
         String ret;
         var ser = new System.Xml.Serialization.XmlSerializer( this.GetType(), sNameSpace );
         var stream = new System.IO.MemoryStream();
         var writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = !includeHeader });
         var xns = new System.Xml.Serialization.XmlSerializerNamespaces();
         xns.Add(String.Empty, sNameSpace);
         ser.Serialize(writer,this,xns);
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         var sr = new System.IO.StreamReader(stream);
         ret=sr.ReadToEnd();
         stream.Close();
         return ret;
      }

      /// <summary>
      /// Blank or whitespace-only text leaves the object unchanged, and null text throws from Trim.
      /// The text is parsed into a new instance and its two values are copied across, so this
      /// object and its context stay in place.
      /// </summary>
      public override void FromXml(String s,String name)
      {
         if (s.Trim().Length == 0) return;

         SdtGAMWS_v10UsrPwdValAddParSDT obj;
         var ser = new System.Xml.Serialization.XmlSerializer(this.GetType(),"http://gxportal.com/");
         var sr = new System.IO.StringReader(s);
         obj = (SdtGAMWS_v10UsrPwdValAddParSDT)ser.Deserialize(sr);
         sr.Close();
         this.gxTpr_Gamaddparid = obj.gxTpr_Gamaddparid;
         this.gxTpr_Gamaddparvalue = obj.gxTpr_Gamaddparvalue;
      }

      /// <summary>
      /// Returns a positive value while reading succeeds. It returns minus the number of passes
      /// when a pass matches neither element, so a failure on the third pass gives -3, which also
      /// ends the loop.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName  )
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         // When IsSimple is nonzero, nothing is read and 1 is returned.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // The loop goes on until the reader is back at a node named like the opening tag that
            // is not node type 1, or until a Read or a failed pass makes the result non-positive.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               // Both names are tested in the same pass. When the read after GAMAddParId lands on
               // GAMAddParValue, both values are stored in one pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "GAMAddParId") )
               {
                  gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "GAMAddParValue") )
               {
                  gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparvalue = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // This counter exists only to build the negative error code below.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( );
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace  )
      {
         this.writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// An empty or blank name or namespace falls back to the type's defaults. Element values are
      /// right-trimmed before writing.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState  )
      {
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMWS_v10UsrPwdValAddParSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "http://gxportal.com/";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker gets no xmlns attribute, and the
         // marker is stripped. For example, "[*:nosend]urn:x" (15 characters) becomes "urn:x".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("GAMAddParId", StringUtil.RTrim( gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparid));
         // After each child element, the default namespace is written as xmlns whenever the
         // namespace in effect differs from it, including after a marker was stripped.
         if ( StringUtil.StrCmp(sNameSpace, "http://gxportal.com/") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "http://gxportal.com/");
         }
         oWriter.WriteElement("GAMAddParValue", StringUtil.RTrim( gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparvalue));
         if ( StringUtil.StrCmp(sNameSpace, "http://gxportal.com/") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "http://gxportal.com/");
         }
         oWriter.WriteEndElement();
      }

      #endregion
      #region Json
      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Both values are added under their XML element names, and includeState is not consulted.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("GAMAddParId", gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparid, false);

         AddObjectProperty("GAMAddParValue", gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparvalue, false);
         return;
      }

      #endregion

      [SoapElement(ElementName="GAMAddParId" )]
      [XmlElement(ElementName="GAMAddParId"   )]
      public  string gxTpr_Gamaddparid
      {
         get {
            return gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparid ;
         }

         set {
            gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparid = value;
         }

      }

      [SoapElement(ElementName="GAMAddParValue" )]
      [XmlElement(ElementName="GAMAddParValue"   )]
      public  string gxTpr_Gamaddparvalue
      {
         get {
            return gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparvalue ;
         }

         set {
            gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparvalue = value;
         }

      }

      /// <summary>
      /// Called by the context constructor. Unlike the parameterless one, it also clears sTagName.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparid = "";
         gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparvalue = "";
         sTagName = "";
         return  ;
      }
      #region Variables

      /// <summary>
      /// These are scratch state for readxml, so concurrent readxml calls on one instance would
      /// share them.
      /// </summary>
      protected short readOk ;
      protected short nOutParmCount ;
      protected string gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparid ;
      protected string gxTv_SdtGAMWS_v10UsrPwdValAddParSDT_Gamaddparvalue ;
      protected string sTagName ;

      #endregion
   }
   #region Rest interface
   /// <summary>
   /// The REST wrapper for the login input. Reads and writes go through to the wrapped SDT.
   /// </summary>
   [DataContract(Name=@"GAMWS_v10LoginInSDT", Namespace="http://gxportal.com/")]
   public class SdtGAMWS_v10LoginInSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v10LoginInSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtGAMWS_v10LoginInSDT_RESTInterface( ) : base()
      {
      }

      public SdtGAMWS_v10LoginInSDT_RESTInterface( SdtGAMWS_v10LoginInSDT psdt ) : base(psdt)
      {
      }

      /// <summary>
      /// Getters right-trim the stored value, so trailing blanks never reach the REST output, while
      /// setters store the value as given.
      /// </summary>
      [DataMember( Name="GAMUsrLogin" , Order=0 )]
      public  string gxTpr_Gamusrlogin
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Gamusrlogin) ;
         }

         set {
            sdt.gxTpr_Gamusrlogin = value;
         }

      }

      [DataMember( Name="GAMUsrPwd" , Order=1 )]
      public  string gxTpr_Gamusrpwd
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Gamusrpwd) ;
         }

         set {
            sdt.gxTpr_Gamusrpwd = value;
         }

      }

      /// <summary>
      /// Each get builds a new GxGenericCollection of item wrappers over the SDT's collection.
      /// </summary>
      [DataMember( Name="GAMUsrAddPar" , Order=2 )]
      public GxGenericCollection<SdtGAMWS_v10UsrPwdValAddParSDT_RESTInterface> gxTpr_Gamusraddpar
      {
         get {
            return new GxGenericCollection<SdtGAMWS_v10UsrPwdValAddParSDT_RESTInterface>(sdt.gxTpr_Gamusraddpar) ;
         }

         // The incoming wrapper collection is given the SDT's own collection through
         // LoadCollection.
         set {
            value.LoadCollection(sdt.gxTpr_Gamusraddpar);
         }

      }

      /// <summary>
      /// DataContract deserialization runs no constructor, so without this hook sdt would be null
      /// when the property setters run.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMWS_v10LoginInSDT() ;
         }
      }

      /// <summary>
      /// Casts the base class's untyped Sdt slot back to the wrapped type.
      /// </summary>
      public SdtGAMWS_v10LoginInSDT sdt
      {
         get {
            return (SdtGAMWS_v10LoginInSDT)Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

   }
   /// <summary>
   /// The REST wrapper for one identifier/value pair. Both getters right-trim.
   /// </summary>
   [DataContract(Name=@"GAMWS_v10UsrPwdValAddParSDT", Namespace="http://gxportal.com/")]
   public class SdtGAMWS_v10UsrPwdValAddParSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v10UsrPwdValAddParSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtGAMWS_v10UsrPwdValAddParSDT_RESTInterface( ) : base()
      {
      }

      public SdtGAMWS_v10UsrPwdValAddParSDT_RESTInterface( SdtGAMWS_v10UsrPwdValAddParSDT psdt ) : base(psdt)
      {
      }

      [DataMember( Name="GAMAddParId" , Order=0 )]
      public  string gxTpr_Gamaddparid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Gamaddparid) ;
         }

         set {
            sdt.gxTpr_Gamaddparid = value;
         }

      }

      [DataMember( Name="GAMAddParValue" , Order=1 )]
      public  string gxTpr_Gamaddparvalue
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Gamaddparvalue) ;
         }

         set {
            sdt.gxTpr_Gamaddparvalue = value;
         }

      }

      /// <summary>
      /// Creates the wrapped SDT before member setters run, for the same reason as the login
      /// wrapper.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMWS_v10UsrPwdValAddParSDT() ;
         }
      }

      public SdtGAMWS_v10UsrPwdValAddParSDT sdt
      {
         get {
            return (SdtGAMWS_v10UsrPwdValAddParSDT)Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

   }
   #endregion
}
