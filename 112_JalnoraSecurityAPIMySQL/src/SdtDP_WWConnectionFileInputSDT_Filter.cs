/*
 * Holds a filter made of two strings, a repository and a connection name, and moves it between
 * objects, XML and JSON. ToXml and FromXml go through XmlSerializer and the attributes on the
 * class and properties, while readxml and writexml walk the same element names by hand through the
 * GeneXus reader and writer. Two data-contract wrappers follow: one exposes a parent input type
 * (mode, admin user, target directories, filter list) and one exposes this filter. Each wrapper
 * reads and writes the wrapped object through its sdt property and creates an empty one before
 * deserialization starts.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using System.Xml;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Properties;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Reorg;
using GeneXus.XML;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The XmlRoot and XmlType names must match the element names used in readxml and writexml so
   /// that both XML paths read each other's output.
   /// </summary>
   [XmlRoot(ElementName="DP_WWConnectionFileInputSDT.Filter" )]
   [XmlType(TypeName="DP_WWConnectionFileInputSDT.Filter" , Namespace="jalnora.security" )]   
   [Serializable]
   [XmlSerializerFormat]
   public class SdtDP_WWConnectionFileInputSDT_Filter : GxUserType
   {

      /// <summary>
      /// XmlSerializer builds instances through this constructor. Both strings start empty rather
      /// than null, but context and sTagName are not set here.
      /// </summary>
      public SdtDP_WWConnectionFileInputSDT_Filter( )
      {
         /* Constructor for serialization */
         gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Repository = "";

         gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Connectionname = "";

      }

      /// <summary>
      /// readxml appends error text to context, so objects that will parse XML by hand need this
      /// constructor.
      /// </summary>
      public SdtDP_WWConnectionFileInputSDT_Filter( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// Shared by every instance. The table is only created in this class and never filled, so
      /// JsonMap returns null for any key.
      /// </summary>
      private static Hashtable mapper;
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      #endregion

      /// <summary>
      /// The serializer and the empty prefix both use sNameSpace, so the root and its children are
      /// written in that namespace with no prefix. When includeHeader is false the XML declaration
      /// is left out.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string outString = "";
         XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream();

          XmlWriterSettings settings = new XmlWriterSettings();
          settings.OmitXmlDeclaration = !includeHeader;
          System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, settings);
          XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(string.Empty, sNameSpace);
         serializer.Serialize(writer, this, ns);

         // Serializing leaves the stream at its end, so without this rewind ReadToEnd would return
         // an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin);

         System.IO.StreamReader streamReader = new System.IO.StreamReader(stream);
         outString = streamReader.ReadToEnd();
         stream.Close();
         return outString;
      }

      public override void FromXml(string s, String name)
      {
         if ( s.Trim().Length == 0 )
         {
            return;
         }

         // The namespace is fixed here, so input must use "jalnora.security" no matter which
         // namespace ToXml was given.
         XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security" );
         System.IO.StringReader sr = new System.IO.StringReader( s );
         // The XML is parsed into a separate instance, and only its two values are copied into
         // this one, so this object keeps its context.
         SdtDP_WWConnectionFileInputSDT_Filter sobj = (SdtDP_WWConnectionFileInputSDT_Filter)deserializer.Deserialize( sr );
         sr.Close();

         SdtDP_WWConnectionFileInputSDT_Filter obj = this;
         obj.gxTpr_Repository = sobj.gxTpr_Repository;

         obj.gxTpr_Connectionname = sobj.gxTpr_Connectionname;

      }
      /// <summary>
      /// Returns 1 on success or a non-positive code from the reader. For an unknown child element
      /// it returns the negated count of child steps taken so far.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         // If the reader reports a simple element, nothing is read and 1 is returned with both
         // fields unchanged.
         if ( oReader.IsSimple == 0 )
         {
            {
               GXSoapError = oReader.Read();
               nOutParmCount = 0;
               // Keeps going until the reader is back on a node named like the opening tag that is
               // not node type 1, or until a read or parse step fails.
               while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
               {
                  readOk = 0;
                  if ( StringUtil.StrCmp2(oReader.LocalName, "Repository") )
                  {
                     gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Repository = oReader.Value;
                     if ( GXSoapError > 0 )
                     {
                        readOk = 1;
                     }
                     GXSoapError = oReader.Read();
                  }
                  // This is a separate if rather than else-if, so a Repository element directly
                  // followed by ConnectionName is consumed in one loop pass.
                  if ( StringUtil.StrCmp2(oReader.LocalName, "ConnectionName") )
                  {
                     gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Connectionname = oReader.Value;
                     if ( GXSoapError > 0 )
                     {
                        readOk = 1;
                     }
                     GXSoapError = oReader.Read();
                  }
                  nOutParmCount = (short)(nOutParmCount+1);
                  // Example: for Repository, then Foo, the first pass sets Repository and the
                  // count becomes 1. The second pass matches nothing, so the count becomes 2 and
                  // the result is -2, which ends the loop.
                  if ( readOk == 0 )
                  {
                     context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                     context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
                     GXSoapError = (short)(nOutParmCount*-1);
                  }
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      /// <summary>
      /// If sName is blank, the element name falls back to the type's XML name. sIncludeState does
      /// not change the output.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
         {
            sName = "DP_WWConnectionFileInputSDT.Filter";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character "[*:nosend]" suppresses the outer xmlns
         // attribute, and the prefix is stripped. For example, "[*:nosend]jalnora.security" has
         // length 26, Right keeps 16 characters, and the result "jalnora.security" then skips the
         // child xmlns attributes too.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are right-trimmed on output, so trailing spaces are lost when the XML is read
         // back.
         oWriter.WriteElement("Repository", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Repository));
         // Each child gets its own xmlns attribute whenever the outer namespace differs from
         // "jalnora.security", so the children stay in that namespace.
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ConnectionName", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Connectionname));
         if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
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

      public override void ToJSON(bool includeState)
      {
         // Unlike writexml, JSON output uses the stored values without trimming.
         AddObjectProperty("Repository", gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Repository, false);

         AddObjectProperty("ConnectionName", gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Connectionname, false);
         return;
      }
      #region GeneXus properties

      [XmlElement(ElementName="Repository")]
      [SoapElement(ElementName="Repository" )]
      public string gxTpr_Repository
      {
         get {
            return gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Repository ;
         }

         set {
            gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Repository = value;
         }

      }

      [XmlElement(ElementName="ConnectionName")]
      [SoapElement(ElementName="ConnectionName" )]
      public string gxTpr_Connectionname
      {
         get {
            return gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Connectionname ;
         }

         set {
            gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Connectionname = value;
         }

      }

      #endregion
      #region GeneXus properties

      #endregion

      /// <summary>
      /// Sets all three strings to empty. It is called by the context constructor.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Repository = "";

         gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Connectionname = "";

         sTagName = "";

         return  ;
      }

      /// <summary>
      /// Scratch state for readxml: whether the current pass matched an element, and how many
      /// passes have run, which feeds the negative error code.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;

      protected string gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Repository;
      protected string gxTv_SdtDP_WWConnectionFileInputSDT_Filter_Connectionname;	
      protected string sTagName;

   }
   /// <summary>
   /// Data-contract view of the parent input type. Reads and writes go straight through to the
   /// wrapped object held by the base class.
   /// </summary>
   [DataContract(Name = @"DP_WWConnectionFileInputSDT", Namespace = "jalnora.security")]
   public class SdtDP_WWConnectionFileInputSDT_RESTInterface : GxGenericCollectionItem<SdtDP_WWConnectionFileInputSDT>, IRequiresSessionState
   {
      public SdtDP_WWConnectionFileInputSDT_RESTInterface( ) : base()
      {
      }

      public SdtDP_WWConnectionFileInputSDT_RESTInterface( SdtDP_WWConnectionFileInputSDT psdt ) : base(psdt)
      {
      }
      #region GX Properties
      [DataMember( Name = "Mode", Order = 0 )]
      public Nullable<short> gxTpr_Mode
      {
         get{
            return sdt.gxTpr_Mode ;
         }

         set {
            // A JSON null or a missing Mode is stored as 0, because the wrapped property is a
            // plain short.
            sdt.gxTpr_Mode = (short)(value.GetValueOrDefault());
         }

      }

      [DataMember( Name = "AdminUserName", Order = 1 )]
      public string gxTpr_Adminusername
      {
         get{
            return sdt.gxTpr_Adminusername ;
         }

         set {
            sdt.gxTpr_Adminusername = value;
         }

      }

      [DataMember( Name = "AdminUserPass", Order = 2 )]
      public string gxTpr_Adminuserpass
      {
         get{
            // Trailing spaces are trimmed only when the password is read out. The setter stores
            // the value as given.
            return StringUtil.RTrim( sdt.gxTpr_Adminuserpass) ;
         }

         set {
            sdt.gxTpr_Adminuserpass = value;
         }

      }

      [DataMember( Name = "TargetDirectories", Order = 3 )]
      public GxSimpleCollection gxTpr_Targetdirectories
      {
         get{
            return (GxSimpleCollection)sdt.gxTpr_Targetdirectories;
         }

         set {
            sdt.gxTpr_Targetdirectories=value;
         }

      }

      [DataMember( Name = "Filters", Order = 4 )]
      public GxGenericCollection<SdtDP_WWConnectionFileInputSDT_Filter_RESTInterface> gxTpr_Filters
      {
         get{
            // Each get builds a new wrapper collection over the parent's filter list, so changes
            // to the returned collection object itself are not kept between calls.
            return new GxGenericCollection<SdtDP_WWConnectionFileInputSDT_Filter_RESTInterface>(sdt.gxTpr_Filters) ;
         }

         set {
            // The incoming collection is loaded into the parent's own filter collection instead of
            // replacing it.
            value.LoadCollection(sdt.gxTpr_Filters);
         }

      }
      #endregion

      #region IGxSilentTrn
      public SdtDP_WWConnectionFileInputSDT sdt
      {
         get{
            return (SdtDP_WWConnectionFileInputSDT)Sdt;
         }

         set {
            Sdt=value;
         }

      }

      /// <summary>
      /// The data-contract serializer does not run constructors, so sdt would be null when the
      /// member setters run. This creates an empty target first.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if( sdt == null )
         {
            sdt = new SdtDP_WWConnectionFileInputSDT() ;
         }
      }
      #endregion
   }
   /// <summary>
   /// Data-contract view of a single filter, used as the item type of the parent's Filters list.
   /// </summary>
   [DataContract(Name = @"DP_WWConnectionFileInputSDT.Filter", Namespace = "jalnora.security")]
   public class SdtDP_WWConnectionFileInputSDT_Filter_RESTInterface : GxGenericCollectionItem<SdtDP_WWConnectionFileInputSDT_Filter>, IRequiresSessionState
   {
      public SdtDP_WWConnectionFileInputSDT_Filter_RESTInterface( ) : base()
      {
      }

      public SdtDP_WWConnectionFileInputSDT_Filter_RESTInterface( SdtDP_WWConnectionFileInputSDT_Filter psdt ) : base(psdt)
      {
      }

      #region GX Properties
      [DataMember( Name = "Repository", Order = 0 )]
      public string gxTpr_Repository
      {
         get{
            // Right-trimmed on output like the XML writer, so clients never see trailing spaces.
            return StringUtil.RTrim( sdt.gxTpr_Repository) ;
         }

         set {
            sdt.gxTpr_Repository = value;
         }

      }

      [DataMember( Name = "ConnectionName", Order = 1 )]
      public string gxTpr_Connectionname
      {
         get{
            return StringUtil.RTrim( sdt.gxTpr_Connectionname) ;
         }

         set {
            sdt.gxTpr_Connectionname = value;
         }

      }
      #endregion

      #region IGxSilentTrn
      public SdtDP_WWConnectionFileInputSDT_Filter sdt
      {
         get{
            return (SdtDP_WWConnectionFileInputSDT_Filter)Sdt;
         }

         set {
            Sdt=value;
         }

      }

      /// <summary>
      /// Runs before any member is set during deserialization, giving the Repository and
      /// ConnectionName setters an object to write to.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if( sdt == null )
         {
            sdt = new SdtDP_WWConnectionFileInputSDT_Filter() ;
         }
      }
      #endregion
   }
}
