/*
 * Wraps two data objects for REST, SOAP-style XML, .NET XML serialization and JSON. SdtCacheAppPrm
 * holds five strings and an isOK flag and converts them to and from each format. It has three XML
 * routes: ToXml/FromXml go through XmlSerializer, and readxml/writexml stream elements by hand
 * through the reader and writer objects. The two _RESTInterface classes are DataContract views
 * that read and write through a wrapped instance held in the base class's Sdt. Every string read
 * through a REST getter has its trailing blanks trimmed, but setters store values untouched.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using System.Xml.Schema;
using GeneXus.Resources;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Uses an empty contract namespace, unlike the CacheAppPrm contract further down, which uses
   /// "jalnora.security". Clients must match each contract's namespace separately.
   /// </summary>
   [DataContract(Name = @"Application_GAM", Namespace = "")]
  public class SdtApplication_GAM_RESTInterface : GxGenericCollectionItem<SdtApplication_GAM>, System.Web.SessionState.IRequiresSessionState
  {
      public SdtApplication_GAM_RESTInterface( ) : base()
      {	
      }

      public SdtApplication_GAM_RESTInterface( SdtApplication_GAM psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name = @"Id", Order = 0 )]
      public  string gxTpr_Id
      {
         get { 
            // Only trailing blanks are removed on the way out. A value such as "abc  " set through
            // the setter stays padded in the wrapped object but is read back here as "abc".
            return StringUtil.RTrim( sdt.gxTpr_Id);
         }

         set { 
            sdt.gxTpr_Id = (string)(value);
         }

      }

    /// <summary>
    /// Casts the base class's untyped Sdt slot, so this wrapper and any other holder of the same
    /// instance see each other's writes.
    /// </summary>
    public SdtApplication_GAM sdt
      {
         get { 
            return (SdtApplication_GAM)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// Runs before any DataMember setter during data-contract deserialization. Without it, the
      /// first setter would dereference a null sdt whenever no wrapped instance had been assigned.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtApplication_GAM() ;
         }
      }
      #endregion
  }
  [XmlRoot(ElementName="CacheAppPrm")]
  [XmlType(TypeName="CacheAppPrm" , Namespace="jalnora.security" )]
  [Serializable]
  [System.ServiceModel.XmlSerializerFormat]
  public class SdtCacheAppPrm : GxUserType
  {
     /// <summary>
     /// Static, so it is shared by every instance, and it is created empty on first use. Hashtable
     /// returns null for a missing key, so JsonMap yields null for any name not in the map.
     /// </summary>
     private static System.Collections.Hashtable mapper;
     /// <summary>
     /// Set to 1 in a readxml pass only when at least one known child element was matched in that
     /// pass.
     /// </summary>
     protected short readOk;
     /// <summary>
     /// Counts readxml loop passes; the count becomes the magnitude of the negative error code.
     /// </summary>
     protected short nOutParmCount ;
     protected String gxTv_SdtCacheAppPrm_Appprmguid ;
     protected String gxTv_SdtCacheAppPrm_Appprmpgmname ;
     protected String gxTv_SdtCacheAppPrm_Appprmpgmpar ;
     protected String gxTv_SdtCacheAppPrm_Appprmdeftype ;
     protected String gxTv_SdtCacheAppPrm_Appprmtokentypeguid ;
     /// <summary>
     /// Name of the element readxml started on; the loop stops when the reader reaches a node with
     /// this name that is not a start element.
     /// </summary>
     protected string sTagName;
     protected bool gxTv_SdtCacheAppPrm_Isok  ;
    /// <summary>
    /// Leaves context unset and AppPrmDefType as "", whereas the context constructor calls
    /// initialize and so gets "R". FromXml depends on this constructor for its temporary instance.
    /// </summary>
    public SdtCacheAppPrm( )
    {
       /* Constructor for serialization */
       gxTv_SdtCacheAppPrm_Appprmguid = "";
       gxTv_SdtCacheAppPrm_Appprmpgmname = "";
       gxTv_SdtCacheAppPrm_Appprmpgmpar = "";
       gxTv_SdtCacheAppPrm_Appprmdeftype = "";
       gxTv_SdtCacheAppPrm_Appprmtokentypeguid = "";
	}

    /// <summary>
    /// The stored context is where readxml appends its error messages, so readxml needs an instance
    /// built this way.
    /// </summary>
    public SdtCacheAppPrm(IGxContext context)
	{
	   this.context = context;	
	   initialize();
	}

    #region Json

    public  override string JsonMap( string value )
    {
      if ( mapper == null )
      {
         mapper = new Hashtable();
      }
      return (string)mapper[value]; ;
    }

      /// <summary>
      /// Element names come from the XmlRoot and XmlElement attributes. sNameSpace is bound to the
      /// empty prefix, so it becomes the default namespace. The declaration is omitted unless
      /// includeHeader is true.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string xml;
         XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream ms = new MemoryStream();
         XmlWriter xtw;
         XmlWriterSettings settings = new XmlWriterSettings();
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         settings.OmitXmlDeclaration = !includeHeader;
         xtw = XmlWriter.Create(ms, settings);
         ns.Add("",sNameSpace);  
         xs.Serialize(xtw, this, ns);
         // The stream is rewound so the reader starts at the first written byte instead of at the
         // end.
         ms.Seek(0,SeekOrigin.Begin);
         StreamReader sr = new StreamReader(ms);
         xml = sr.ReadToEnd();

         ms.Close();
         return xml;
      }

      /// <summary>
      /// A blank or whitespace-only string returns early and leaves every field as it was.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length==0) return;
         SdtCacheAppPrm deserialized;
         // Deserializes into a fresh instance with the fixed namespace "jalnora.security", then
         // copies the six values into this one, so callers holding this reference see the result.
         // An element absent from the input overwrites the current value with the fresh instance's
         // default: "" for strings and false for isOK.
         XmlSerializer xs = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader sr = new StringReader(s);
         deserialized = (SdtCacheAppPrm)xs.Deserialize(sr);
         sr.Close();
         SdtCacheAppPrm obj = this;
         obj.gxTpr_Appprmguid = deserialized.gxTpr_Appprmguid; 
         obj.gxTpr_Appprmpgmname = deserialized.gxTpr_Appprmpgmname; 
         obj.gxTpr_Appprmpgmpar = deserialized.gxTpr_Appprmpgmpar; 
         obj.gxTpr_Appprmdeftype = deserialized.gxTpr_Appprmdeftype; 
         obj.gxTpr_Appprmtokentypeguid = deserialized.gxTpr_Appprmtokentypeguid; 
         obj.gxTpr_Isok = deserialized.gxTpr_Isok; 
      }

      /// <summary>
      /// Returns 1 when IsSimple is nonzero, without reading anything. Otherwise it returns the
      /// last Read result, or a negative code after an unreadable child. The return value is the
      /// loop's only error signal.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader, String sName )
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Continues while the reader is not yet on the closing node of sTagName and the last
            // Read succeeded.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               // The checks are sequential ifs, not else-ifs. After one element is consumed and
               // Read advances, the next element can be matched in the same pass if it comes later
               // in this list. For example, AppPrmGUID followed by AppPrmDefType are both read in
               // one pass.
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmGUID") )
               {
                  gxTv_SdtCacheAppPrm_Appprmguid = oReader.Value;
                  // Tests the result of the previous Read, not a result for this element.
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmPgmName") )
               {
                  gxTv_SdtCacheAppPrm_Appprmpgmname = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmPgmPar") )
               {
                  gxTv_SdtCacheAppPrm_Appprmpgmpar = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmDefType") )
               {
                  gxTv_SdtCacheAppPrm_Appprmdeftype = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppPrmTokenTypeGUID") )
               {
                  gxTv_SdtCacheAppPrm_Appprmtokentypeguid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "isOK") )
               {
                  SdtCacheAppPrm obj = this;
                  // "true" or "1" map to true and any other text maps to false. The Convert calls
                  // turn the 1 or 0 into that bool.
                  obj.gxTv_SdtCacheAppPrm_Isok = (bool)(Convert.ToBoolean(Convert.ToInt32((StringUtil.StrCmp(oReader.Value,"true")==0||StringUtil.StrCmp(oReader.Value,"1")==0) ? 1 : 0)));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               // Counted on every pass, matched or not, so an unmatched element on the third pass
               // gives -3.
               nOutParmCount = (short)(nOutParmCount+1);
               // No known element matched this pass. The raw XML is appended to the context's
               // error text, and the negative code ends the loop on the next check.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)((-1)*nOutParmCount);
               }
            }
         }
         return GXSoapError ;
      }

      /// <summary>
      /// Delegates with the state flag set to true.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Fields are written in a fixed order with trailing blanks trimmed. The state flag is not
      /// consulted.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
      {
         // An empty or blank name or namespace falls back to "CacheAppPrm" and
         // "jalnora.security".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "CacheAppPrm";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses xmlns on the
         // root. The marker is then stripped, so "[*:nosend]jalnora.security" becomes
         // "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // Keeps all but the first 10 characters, which removes only the marker.
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("AppPrmGUID", StringUtil.RTrim( gxTv_SdtCacheAppPrm_Appprmguid));
         // The child namespace is written only when the effective namespace differs from
         // "jalnora.security", so the default case adds no repeated xmlns attributes.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmPgmName", StringUtil.RTrim( gxTv_SdtCacheAppPrm_Appprmpgmname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmPgmPar", StringUtil.RTrim( gxTv_SdtCacheAppPrm_Appprmpgmpar));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmDefType", StringUtil.RTrim( gxTv_SdtCacheAppPrm_Appprmdeftype));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmTokenTypeGUID", StringUtil.RTrim( gxTv_SdtCacheAppPrm_Appprmtokentypeguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The flag passes through BoolToStr before trimming; readxml reads it back as true only
         // for "true" or "1".
         oWriter.WriteElement("isOK", StringUtil.RTrim(StringUtil.BoolToStr( gxTv_SdtCacheAppPrm_Isok)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }


      /// <summary>
      /// Delegates with includeState set to true.
      /// </summary>
      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds the raw field values, without the trailing-blank trimming that writexml and the REST
      /// getters apply. Property names match the XML element names, and includeState is not
      /// consulted.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("AppPrmGUID", gxTv_SdtCacheAppPrm_Appprmguid, false);
         AddObjectProperty("AppPrmPgmName", gxTv_SdtCacheAppPrm_Appprmpgmname, false);
         AddObjectProperty("AppPrmPgmPar", gxTv_SdtCacheAppPrm_Appprmpgmpar, false);
         AddObjectProperty("AppPrmDefType", gxTv_SdtCacheAppPrm_Appprmdeftype, false);
         AddObjectProperty("AppPrmTokenTypeGUID", gxTv_SdtCacheAppPrm_Appprmtokentypeguid, false);

         AddObjectProperty("isOK", gxTv_SdtCacheAppPrm_Isok, false);
      }
    #endregion

    #region Properties

      [SoapElement(ElementName="AppPrmGUID")]
      [XmlElement(ElementName="AppPrmGUID")]
    public String gxTpr_Appprmguid
   {
      get {
         return gxTv_SdtCacheAppPrm_Appprmguid ;
      }

      set {
         gxTv_SdtCacheAppPrm_Appprmguid = (String)(value);
      }

   }

      [SoapElement(ElementName="AppPrmPgmName")]
      [XmlElement(ElementName="AppPrmPgmName")]
    public String gxTpr_Appprmpgmname
   {
      get {
         return gxTv_SdtCacheAppPrm_Appprmpgmname ;
      }

      set {
         gxTv_SdtCacheAppPrm_Appprmpgmname = (String)(value);
      }

   }

      [SoapElement(ElementName="AppPrmPgmPar")]
      [XmlElement(ElementName="AppPrmPgmPar")]
    public String gxTpr_Appprmpgmpar
   {
      get {
         return gxTv_SdtCacheAppPrm_Appprmpgmpar ;
      }

      set {
         gxTv_SdtCacheAppPrm_Appprmpgmpar = (String)(value);
      }

   }

      [XmlElement(ElementName="AppPrmDefType")]
      [SoapElement(ElementName="AppPrmDefType")]
    public String gxTpr_Appprmdeftype
   {
      get {
         return gxTv_SdtCacheAppPrm_Appprmdeftype ;
      }

      set {
         gxTv_SdtCacheAppPrm_Appprmdeftype = (String)(value);
      }

   }

      [SoapElement(ElementName="AppPrmTokenTypeGUID")]
      [XmlElement(ElementName="AppPrmTokenTypeGUID")]
    public String gxTpr_Appprmtokentypeguid
   {
      get {
         return gxTv_SdtCacheAppPrm_Appprmtokentypeguid ;
      }

      set {
         gxTv_SdtCacheAppPrm_Appprmtokentypeguid = (String)(value);
      }

   }

      [XmlElement(ElementName="isOK")]
      [SoapElement(ElementName="isOK")]
    public bool gxTpr_Isok
   {
      get {
         return gxTv_SdtCacheAppPrm_Isok ;
      }

      set {
         gxTv_SdtCacheAppPrm_Isok = (bool)(value);
      }

   }

      #endregion

      /// <summary>
      /// Sets AppPrmDefType to "R", the only non-empty default, and clears the parse state. It does
      /// not touch isOK, which keeps its current value.
      /// </summary>
      public  void initialize( )
      {
         gxTv_SdtCacheAppPrm_Appprmguid = "";
         gxTv_SdtCacheAppPrm_Appprmpgmname = "";
         gxTv_SdtCacheAppPrm_Appprmpgmpar = "";
         gxTv_SdtCacheAppPrm_Appprmdeftype = "R";
         gxTv_SdtCacheAppPrm_Appprmtokentypeguid = "";
         sTagName = "";
         return  ;
      }


   }
   #region Rest interface
   /// <summary>
   /// The DataMember Order values 0 to 5 fix the order in which members are written, matching the
   /// order writexml uses.
   /// </summary>
   [DataContract(Name = @"CacheAppPrm", Namespace = "jalnora.security")]
  public class SdtCacheAppPrm_RESTInterface : GxGenericCollectionItem<SdtCacheAppPrm>, System.Web.SessionState.IRequiresSessionState
  {
      public SdtCacheAppPrm_RESTInterface( ) : base()
      {	
      }

      public SdtCacheAppPrm_RESTInterface( SdtCacheAppPrm psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name = @"AppPrmGUID", Order = 0 )]
      public  string gxTpr_Appprmguid
      {
         // Trims trailing blanks when reading. The setter below stores the value as given.
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Appprmguid);
         }

         set { 
            sdt.gxTpr_Appprmguid = (String)(value);
         }

      }

      [DataMember( Name = @"AppPrmPgmName", Order = 1 )]
      public  string gxTpr_Appprmpgmname
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Appprmpgmname);
         }

         set { 
            sdt.gxTpr_Appprmpgmname = (String)(value);
         }

      }

      [DataMember( Name = @"AppPrmPgmPar", Order = 2 )]
      public  string gxTpr_Appprmpgmpar
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Appprmpgmpar);
         }

         set { 
            sdt.gxTpr_Appprmpgmpar = (String)(value);
         }

      }

      [DataMember( Name = @"AppPrmDefType", Order = 3 )]
      public  string gxTpr_Appprmdeftype
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Appprmdeftype);
         }

         set { 
            sdt.gxTpr_Appprmdeftype = (String)(value);
         }

      }

      [DataMember( Name = @"AppPrmTokenTypeGUID", Order = 4 )]
      public  string gxTpr_Appprmtokentypeguid
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokentypeguid);
         }

         set { 
            sdt.gxTpr_Appprmtokentypeguid = (String)(value);
         }

      }

      /// <summary>
      /// The flag is passed through both ways with no conversion, unlike the string members.
      /// </summary>
      [DataMember( Name = @"isOK", Order = 5 )]
      public bool gxTpr_Isok
      {
         get { 
            return sdt.gxTpr_Isok;
         }

         set { 
            sdt.gxTpr_Isok = value;
         }

      }

    /// <summary>
    /// Same shared typed view over the base Sdt slot as in the Application_GAM wrapper, so changes
    /// made here land on the wrapped SdtCacheAppPrm.
    /// </summary>
    public SdtCacheAppPrm sdt
      {
         get { 
            return (SdtCacheAppPrm)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// Creates a wrapped instance before data-contract deserialization so the member setters have
      /// a target. That instance comes from the parameterless constructor, so context is unset and
      /// AppPrmDefType starts as "".
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtCacheAppPrm() ;
         }
      }
      #endregion
  }
      #endregion
}
