/*
 * Holds an Id and Value pair of strings in the GAM namespace and converts it to and from XML and
 * JSON, and it exposes the pair to REST through a DataContract wrapper. ToXml and FromXml rely on
 * XmlSerializer and the property attributes, while readxml and writexml step through elements with
 * the GeneXus reader and writer. readxml keeps its progress in instance fields and writes failures
 * into the context's SOAP error text, which needs a context set through the context constructor.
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
   [XmlRoot(ElementName="GAMWS_v20LoginOutUserAttMVSDT" )]
   [XmlType(TypeName="GAMWS_v20LoginOutUserAttMVSDT" , Namespace="GAM" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtGAMWS_v20LoginOutUserAttMVSDT : GxUserType
   {
      /// <summary>
      /// This table is created on first use and never filled in this class, so JsonMap returns null
      /// for any key.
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
      /// The parameterless constructor used by XmlSerializer. It leaves context null and sTagName
      /// unset.
      /// </summary>
      public SdtGAMWS_v20LoginOutUserAttMVSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Id = "";
         gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Value = "";
      }

      public SdtGAMWS_v20LoginOutUserAttMVSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Serialize
      /// <summary>
      /// The declaration is omitted when includeHeader is false. The memory stream is rewound so
      /// that ReadToEnd returns the whole document.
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
      /// Whitespace-only text is ignored. Parsed values are copied into this instance instead of
      /// replacing it.
      /// </summary>
      public override void FromXml(String s,String name)
      {
         if (s.Trim().Length == 0) return;

         SdtGAMWS_v20LoginOutUserAttMVSDT obj;
         var ser = new System.Xml.Serialization.XmlSerializer(this.GetType(),"GAM");
         var sr = new System.IO.StringReader(s);
         obj = (SdtGAMWS_v20LoginOutUserAttMVSDT)ser.Deserialize(sr);
         sr.Close();
         this.gxTpr_Id = obj.gxTpr_Id;
         this.gxTpr_Value = obj.gxTpr_Value;
      }

      /// <summary>
      /// A pass that matches neither Id nor Value logs the tag and raw XML, then returns minus the
      /// pass count, such as -2 for a failure on the second pass.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName  )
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
               // Both element tests run in each pass, so consecutive Id and Value elements can
               // both be read in a single pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
               {
                  gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Id = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Value") )
               {
                  gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Value = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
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
      /// A namespace that starts with the "[*:nosend]" marker suppresses the root xmlns attribute
      /// and is stored without the marker. A length-14 value, for example, keeps its last 4
      /// characters.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState  )
      {
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMWS_v20LoginOutUserAttMVSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Id));
         // Each child gets an explicit GAM xmlns when the namespace in effect is something else.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Value));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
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
      /// Adds Id and Value as JSON properties, untrimmed and regardless of includeState.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Id", gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Id, false);

         AddObjectProperty("Value", gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Value, false);
         return;
      }

      #endregion

      [SoapElement(ElementName="Id" )]
      [XmlElement(ElementName="Id"   )]
      public  string gxTpr_Id
      {
         get {
            return gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Id ;
         }

         set {
            gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Id = value;
         }

      }

      [SoapElement(ElementName="Value" )]
      [XmlElement(ElementName="Value"   )]
      public  string gxTpr_Value
      {
         get {
            return gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Value ;
         }

         set {
            gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Value = value;
         }

      }

      /// <summary>
      /// Resets both values and the reader's tag name to empty.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Id = "";
         gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Value = "";
         sTagName = "";
         return  ;
      }
      #region Variables

      /// <summary>
      /// Scratch fields written only by readxml.
      /// </summary>
      protected short readOk ;
      protected short nOutParmCount ;
      protected string gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Id ;
      protected string gxTv_SdtGAMWS_v20LoginOutUserAttMVSDT_Value ;
      protected string sTagName ;

      #endregion
   }
   #region Rest interface
   /// <summary>
   /// The REST wrapper whose properties forward to the wrapped SdtGAMWS_v20LoginOutUserAttMVSDT.
   /// </summary>
   [DataContract(Name=@"GAMWS_v20LoginOutUserAttMVSDT", Namespace="GAM")]
   public class SdtGAMWS_v20LoginOutUserAttMVSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v20LoginOutUserAttMVSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtGAMWS_v20LoginOutUserAttMVSDT_RESTInterface( ) : base()
      {
      }

      public SdtGAMWS_v20LoginOutUserAttMVSDT_RESTInterface( SdtGAMWS_v20LoginOutUserAttMVSDT psdt ) : base(psdt)
      {
      }

      /// <summary>
      /// Id is right-trimmed on output.
      /// </summary>
      [DataMember( Name="Id" , Order=0 )]
      public  string gxTpr_Id
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Id) ;
         }

         set {
            sdt.gxTpr_Id = value;
         }

      }

      /// <summary>
      /// Value is returned as stored, without the trailing-blank trim that Id gets.
      /// </summary>
      [DataMember( Name="Value" , Order=1 )]
      public  string gxTpr_Value
      {
         get {
            return sdt.gxTpr_Value ;
         }

         set {
            sdt.gxTpr_Value = value;
         }

      }

      /// <summary>
      /// Runs before DataContract member setters, which would otherwise meet a null sdt, because no
      /// constructor runs during deserialization.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMWS_v20LoginOutUserAttMVSDT() ;
         }
      }

      /// <summary>
      /// A typed view of the base class's Sdt slot.
      /// </summary>
      public SdtGAMWS_v20LoginOutUserAttMVSDT sdt
      {
         get {
            return (SdtGAMWS_v20LoginOutUserAttMVSDT)Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

   }
   #endregion
}
