/*
 * Carries a single boolean, isOK, and converts it between an object and XML or JSON. XML has two
 * routes: ToXml and FromXml go through XmlSerializer and the element attribute on gxTpr_Isok,
 * while readxml and writexml walk the framework's reader and writer by hand. All routes use the
 * element name isOK. The REST wrapper forwards its one property to the wrapped SdtCacheUserPrm.
 * readxml reports failures through the shared context, so an instance built with a context is the
 * one to use for reading.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml;
using GeneXus.Encryption;
using GeneXus.Http.Model;
using GeneXus.Security;

namespace Jalnora.Security.API.MySQL
{
   [XmlRoot(ElementName="CacheUserPrm")]
   [XmlType(TypeName="CacheUserPrm" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtCacheUserPrm : GxUserType
   {
      /// <summary>
      /// Created lazily by JsonMap. Nothing in this class adds entries, so every lookup returns
      /// null.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Reset on each readxml pass and set to 1 once a known child element has been read in that
      /// pass.
      /// </summary>
      protected short readOk;
      /// <summary>
      /// Counts readxml loop passes; its negation becomes the error code.
      /// </summary>
      protected short nOutParmCount;
      /// <summary>
      /// Name of the element readxml started on; the loop stops at that element's end tag.
      /// </summary>
      protected string sTagName;

      protected bool gxTv_SdtCacheUserPrm_Isok ;

      public SdtCacheUserPrm( )
      {
      }

      public SdtCacheUserPrm( IGxContext context )
      {
         // Only this constructor sets context, which readxml needs to report errors; the
         // parameterless one leaves sTagName null until readxml runs.
         this.context = context;	
         initialize();
      }

      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value] ;
      }

      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace
                                  )
      {
         string sXML;
         // The caller's namespace becomes the serializer's default namespace. includeHeader false
         // drops the XML declaration.
         XmlSerializer xmlSer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream mstream = new System.IO.MemoryStream();
         System.IO.MemoryStream stream = mstream;
         XmlWriterSettings settings = new XmlWriterSettings
			{
         OmitXmlDeclaration = !includeHeader
			};
         XmlWriter writer = XmlWriter.Create(stream,  settings);

         XmlSerializerNamespaces ns;
         ns = new XmlSerializerNamespaces();
         // An empty prefix maps sNameSpace as the default xmlns rather than a generated prefix.
         ns.Add("", sNameSpace);
         xmlSer.Serialize(writer, this, ns);

         // Rewinds so the reader returns the whole document that was just written.
         mstream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader reader = new System.IO.StreamReader(mstream);
         sXML = reader.ReadToEnd();
         mstream.Close();
         return sXML;
      }

      public override void FromXml(string s, string name)
      {
         // Blank or whitespace-only input leaves the current value unchanged.
         if ( s.Trim().Length == 0 ) return;
         SdtCacheUserPrm def;
         // The namespace is fixed whatever name is passed, so the root element must be in
         // jalnora.security to match.
         XmlSerializer xmlSer = new XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader sr = new System.IO.StringReader( s );
         // Deserializes into a separate object and copies the value over, so this instance keeps
         // its own context.
         def = (SdtCacheUserPrm)(xmlSer.Deserialize( (System.IO.TextReader) sr ));
         sr.Close();
         SdtCacheUserPrm obj ;
         obj = this;
         obj.gxTpr_Isok = def.gxTpr_Isok;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName
                                   )
      {
         short GXSoapError = 1;

         sTagName = oReader.Name;
         // A simple element has no children to walk, so the method returns 1 without reading
         // further.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // The loop runs until the end tag of the starting element (same name and not node type
            // 1) or until Read returns a non-positive code.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "isOK") )
               {
                  // Only "true" or "1" give true; any other text, such as "0" or "false", gives
                  // false.
                  gxTv_SdtCacheUserPrm_Isok = (bool)(StringUtil.StrCmp(oReader.Value, "true") == 0 || StringUtil.StrCmp(oReader.Value, "1") == 0);
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  // Moves past the consumed element so the next check sees the following node.
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // When no known element matched in this pass, the raw XML goes into the context
               // message and the code becomes the negated pass count, which ends the loop. An
               // unknown element on the first pass returns -1.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override  void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                      string sName ,
                                      string sNameSpace
                                    )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState
                                   )
      {
         // A blank name or namespace falls back to the type defaults, so writexml(w, "", "")
         // writes a CacheUserPrm element with xmlns jalnora.security.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "CacheUserPrm";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker [*:nosend] suppresses the xmlns
         // attribute and is kept without the marker, e.g. [*:nosend]jalnora.security becomes
         // jalnora.security.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("isOK", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheUserPrm_Isok)));
         // When the parent namespace differs, the xmlns written after isOK keeps that child in
         // jalnora.security.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("isOK", gxTv_SdtCacheUserPrm_Isok, false);
         return  ;
      }



      [ XmlElement( ElementName = "isOK"   )]
      [ SoapElement( ElementName = "isOK" )]
      public bool gxTpr_Isok
      {
         get {
            return gxTv_SdtCacheUserPrm_Isok ;
         }

         set {
            gxTv_SdtCacheUserPrm_Isok = value;
         }

      }

      public void initialize( )
      {
         sTagName = "";
         return  ;
      }

   }

   [DataContract(Name=@"CacheUserPrm", Namespace="jalnora.security")]
   public class SdtCacheUserPrm_RESTInterface : GxGenericCollectionItem<SdtCacheUserPrm>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtCacheUserPrm_RESTInterface( ) : base()
      {
      }

      public SdtCacheUserPrm_RESTInterface( SdtCacheUserPrm psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember( Name="isOK" , Order=0 )]
      public bool gxTpr_Isok
      {
         get {
            return sdt.gxTpr_Isok ;
         }

         set {
            sdt.gxTpr_Isok = value;
         }

      }

      #endregion

      /// <summary>
      /// Typed view of the base class's Sdt, which the REST property reads and writes through.
      /// </summary>
      public SdtCacheUserPrm sdt
      {
         get {
            return (SdtCacheUserPrm)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Data-contract deserialization skips constructors, so this hook creates the wrapped object
      /// before isOK is set through sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtCacheUserPrm() ;
         }
      }

   }
}
