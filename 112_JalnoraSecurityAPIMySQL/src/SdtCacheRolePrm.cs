/*
 * Carries a single boolean, isOK, in the jalnora.security namespace and converts it between XML,
 * JSON and a data contract. SdtCacheRolePrm serializes with XmlSerializer in ToXml and FromXml,
 * and walks GeneXus XML readers and writers by hand in readxml and writexml.
 * SdtCacheRolePrm_RESTInterface wraps one instance through its base class and forwards isOK to it,
 * so a REST data contract reads and writes the wrapped record directly.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Runtime.Serialization;
using GeneXus.XML;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System.Data.SqlClient;
using GeneXus.Data.NTier.ADO;
using GeneXus.Security;
using GeneXus.Encryption ;
using System.Data.Common ;
using System.ServiceModel;
using Jalnora.Security ;



namespace Jalnora.Security.API.MySQL
{
   [XmlSerializerFormat]
   [Serializable]
	[XmlRoot(ElementName="CacheRolePrm")]
	[XmlType(TypeName="CacheRolePrm" , Namespace="jalnora.security" )]
   public class SdtCacheRolePrm : GxUserType
   {
      /// <summary>
      /// Leaves isOK at its bool default of false and stores no context.
      /// </summary>
      public SdtCacheRolePrm( )
      {
         /* Constructor for serialization */
      }

      /// <summary>
      /// Stores the context used by readxml's error path, then resets the tag name.
      /// </summary>
      public SdtCacheRolePrm( IGxContext context )
      {
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// The table is created lazily and never filled here, so any lookup yields null.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value]; ;
      }

      /// <summary>
      /// The given namespace is bound to the empty prefix, and includeHeader controls the XML
      /// declaration. The name and includeState arguments are ignored.
      /// </summary>
      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String s;
         XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream stream = new MemoryStream();
         XmlWriter writer;
         writer = XmlWriter.Create(stream, new XmlWriterSettings() { OmitXmlDeclaration = ! includeHeader });
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace );
         xs.Serialize(writer, this, ns);
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         s = sr.ReadToEnd();
         stream.Close();
         return s;
      }

      public override void FromXml( String s, string name)
      {
         if ( s.Trim().Length == 0 )
            return;
         SdtCacheRolePrm ob ;
         // Uses jalnora.security as the default namespace so a document in that namespace maps
         // onto isOK. Only isOK is copied back, which keeps this object's context.
         XmlSerializer xs = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader stringReader = new StringReader(s);
         ob = (SdtCacheRolePrm)xs.Deserialize(stringReader);
         stringReader.Close();
         this.gxTpr_Isok = ob.gxTpr_Isok;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName  )
      {
         short GXSoapError = 1 ;
         // Records the wrapper's name as the end marker. A childless element returns 1 without
         // reading further.
         sTagName = oReader.Name;
         if (oReader.IsSimple == 0)
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Ends at the wrapper-named node unless that node is of type 1, or as soon as Read
            // reports a non-positive status.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = (short)(0);
               // Only the local name is compared; the namespace and node type are not checked.
               if ( StringUtil.StrCmp2( oReader.LocalName, "isOK") )
               {
                  // Only the exact texts true and 1 give true. Any other text, such as false, 0 or
                  // yes, gives false.
                  gxTv_SdtCacheRolePrm_Isok = Convert.ToBoolean( (StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0);
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading " + sTagName + StringUtil.NewLine() ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: " + oReader.ReadRawXML();
                  // For example, an unknown first child makes the status -1 and stops the loop,
                  // with the raw XML appended to sSOAPErrMsg.
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         writexml( oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "CacheRolePrm" ;
         }
         // An empty name or namespace falls back to CacheRolePrm and jalnora.security.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security" ;
         }
         oWriter.WriteStartElement(sName);
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // Strips the ten-character [*:nosend] marker after skipping the wrapper's xmlns, so
            // [*:nosend]urn:b continues as urn:b.
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // The flag is written through BoolToStr and right-trimmed.
         oWriter.WriteElement("isOK", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRolePrm_Isok)));
         // When the remaining namespace is not jalnora.security, an explicit xmlns for it follows
         // isOK so the field stays in that namespace.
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
         // includeState is ignored; isOK is added as a boolean property.
         AddObjectProperty("isOK", gxTv_SdtCacheRolePrm_Isok, false);
         return  ;
      }



      [SoapElement(ElementName="isOK" )]
      [XmlElement(ElementName="isOK"   )]
      public bool gxTpr_Isok
      {
         get {
            return gxTv_SdtCacheRolePrm_Isok ;
         }

         set {
            gxTv_SdtCacheRolePrm_Isok = value;
         }

      }

      public void initialize( )
      {
         // Only the tag name is reset; isOK is left as it is.
         sTagName = "";
      }

      private static Hashtable mapper;
      protected short readOk;
      protected short nOutParmCount;
      protected string sTagName ;
      protected bool gxTv_SdtCacheRolePrm_Isok ;
   }

   /// <summary>
   /// Data-contract view for REST. The generic base holds the wrapped SdtCacheRolePrm, and this
   /// class exposes its isOK as the first member.
   /// </summary>
   [DataContract(Name = @"CacheRolePrm", Namespace = "jalnora.security")]
   public class SdtCacheRolePrm_RESTInterface : GxGenericCollectionItem<SdtCacheRolePrm>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtCacheRolePrm_RESTInterface( ) : base()
      {
      }

      public SdtCacheRolePrm_RESTInterface( SdtCacheRolePrm psdt ) : base(psdt)
      {
      }

      /// <summary>
      /// Getter and setter read and write the wrapped record directly, with no copy in between.
      /// </summary>
      [DataMember(Name="isOK", Order=0)]
      public  bool gxTpr_Isok
      {
         get {
            return sdt.gxTpr_Isok ;
         }

         set {
            sdt.gxTpr_Isok = value;
         }

      }

      /// <summary>
      /// DataContractSerializer builds objects without running their constructors. This hook
      /// therefore creates the wrapped record before members are assigned, so the isOK setter has
      /// an object to write to.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Jalnora.Security.API.MySQL.SdtCacheRolePrm() ;
         }
      }

      /// <summary>
      /// Typed access to the base class's Sdt. A wrapped object of another type would make the cast
      /// throw.
      /// </summary>
      public SdtCacheRolePrm sdt
      {
         get { 
            return (SdtCacheRolePrm)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

   }

}
