/*
 * Holds the inputs GamAdminUser, GamAdminPass, RepAdminName and FinalGamVersion, two flags and a
 * nested SdtImportRepositoryConfigurationSDT, and converts them between objects, XML and JSON. XML
 * has two routes: ToXml and FromXml go through XmlSerializer and the element attributes on the
 * properties, while readxml and writexml walk the framework's reader and writer by hand. The
 * hand-written pair passes the ImportConfiguration element to the nested type's own readxml and
 * writexml. The nested configuration is created on demand by readxml and by its property getter,
 * and it is written to XML or JSON only while the field is non-null.
 * SdtDP_ImportaDataInputSDT_RESTInterface exposes the same seven fields in a fixed data-contract
 * order and wraps the nested configuration in that type's REST wrapper.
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
   [XmlRoot(ElementName="DP_ImportaDataInputSDT")]
   [XmlInclude( typeof(SdtImportRepositoryConfigurationSDT))]
   [XmlType(TypeName="DP_ImportaDataInputSDT" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtDP_ImportaDataInputSDT : GxUserType
   {
      /// <summary>
      /// Created lazily by JsonMap. Nothing in this class adds entries, so every lookup returns
      /// null.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Reset at the start of each readxml pass and set to 1 once any known child has been read in
      /// that pass.
      /// </summary>
      protected short readOk;
      /// <summary>
      /// Counts readxml loop passes, not fields; its negation is the error code returned when a
      /// pass matches nothing.
      /// </summary>
      protected short nOutParmCount;
      protected string gxTv_SdtDP_ImportaDataInputSDT_Gamadminpass ;
      protected string gxTv_SdtDP_ImportaDataInputSDT_Finalgamversion ;
      /// <summary>
      /// Name of the element readxml started on; the loop stops at that element's end tag.
      /// </summary>
      protected string sTagName;

      protected bool gxTv_SdtDP_ImportaDataInputSDT_Mustcreatenewrepository ;
      protected bool gxTv_SdtDP_ImportaDataInputSDT_Isverbosemode ;
      protected string gxTv_SdtDP_ImportaDataInputSDT_Gamadminuser ;
      protected string gxTv_SdtDP_ImportaDataInputSDT_Repadminname ;
      /// <summary>
      /// Stays null until it is read, assigned or touched through gxTpr_Importconfiguration. While
      /// null, the element is left out of XML and JSON.
      /// </summary>
      protected SdtImportRepositoryConfigurationSDT gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration=null ;

      public SdtDP_ImportaDataInputSDT( )
      {
         // Strings start empty rather than null, so RTrim and the writers always get text. This
         // constructor leaves context unset.
         gxTv_SdtDP_ImportaDataInputSDT_Gamadminuser = "";
         gxTv_SdtDP_ImportaDataInputSDT_Gamadminpass = "";
         gxTv_SdtDP_ImportaDataInputSDT_Repadminname = "";
         gxTv_SdtDP_ImportaDataInputSDT_Finalgamversion = "";
      }

      public SdtDP_ImportaDataInputSDT( IGxContext context )
      {
         // Only this constructor sets context, which readxml uses for error messages and passes on
         // to a configuration it creates.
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
         // Blank or whitespace-only input leaves every current value unchanged.
         if ( s.Trim().Length == 0 ) return;
         SdtDP_ImportaDataInputSDT def;
         // The namespace is fixed whatever name is passed, so the root element must be in
         // jalnora.security to match.
         XmlSerializer xmlSer = new XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader sr = new System.IO.StringReader( s );
         def = (SdtDP_ImportaDataInputSDT)(xmlSer.Deserialize( (System.IO.TextReader) sr ));
         sr.Close();
         SdtDP_ImportaDataInputSDT obj ;
         obj = this;
         // Every property is copied from the temporary object, so fields missing from the input
         // are reset to the temporary object's defaults rather than kept.
         obj.gxTpr_Gamadminuser = def.gxTpr_Gamadminuser;
         obj.gxTpr_Gamadminpass = def.gxTpr_Gamadminpass;
         obj.gxTpr_Repadminname = def.gxTpr_Repadminname;
         obj.gxTpr_Finalgamversion = def.gxTpr_Finalgamversion;
         obj.gxTpr_Mustcreatenewrepository = def.gxTpr_Mustcreatenewrepository;
         obj.gxTpr_Isverbosemode = def.gxTpr_Isverbosemode;
         // def.gxTpr_Importconfiguration goes through the getter, which creates an empty
         // configuration when the input had none. After FromXml this field is therefore never
         // null.
         obj.gxTpr_Importconfiguration = def.gxTpr_Importconfiguration;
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
               // The field checks run one after another inside a single pass, and each match reads
               // ahead. Children that appear in this declared order can therefore all be consumed
               // in one pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "GamAdminUser") )
               {
                  gxTv_SdtDP_ImportaDataInputSDT_Gamadminuser = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "GamAdminPass") )
               {
                  gxTv_SdtDP_ImportaDataInputSDT_Gamadminpass = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RepAdminName") )
               {
                  gxTv_SdtDP_ImportaDataInputSDT_Repadminname = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "FinalGamVersion") )
               {
                  gxTv_SdtDP_ImportaDataInputSDT_Finalgamversion = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "MustCreateNewRepository") )
               {
                  // Only "true" or "1" give true; any other text, such as "0" or "false", gives
                  // false. IsVerboseMode below uses the same test.
                  gxTv_SdtDP_ImportaDataInputSDT_Mustcreatenewrepository = (bool)(StringUtil.StrCmp(oReader.Value, "true") == 0 || StringUtil.StrCmp(oReader.Value, "1") == 0);
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "IsVerboseMode") )
               {
                  gxTv_SdtDP_ImportaDataInputSDT_Isverbosemode = (bool)(StringUtil.StrCmp(oReader.Value, "true") == 0 || StringUtil.StrCmp(oReader.Value, "1") == 0);
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ImportConfiguration") )
               {
                  // Created on first sight with this object's context, so the nested reader
                  // reports errors into the same message.
                  if ( gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration == null )
                  {
                     gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration = new SdtImportRepositoryConfigurationSDT(context);
                  }
                  // A simple element with no attributes carries no nested content, so the empty
                  // configuration is kept and only the Read below moves past it.
                  if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
                  {
                     GXSoapError = gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration.readxml(oReader, "ImportConfiguration");
                  }
                  // readOk is set here only when the code from the nested read, or from the step
                  // before it, is positive.
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // When no known element matched in this pass, the raw XML goes into the context
               // message and the code becomes the negated pass count, which ends the loop. An
               // unknown element met on the second pass returns -2.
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
         string sNameSpace1 ;
         // A blank name or namespace falls back to the type defaults, so writexml(w, "", "")
         // writes a DP_ImportaDataInputSDT element with xmlns jalnora.security.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "DP_ImportaDataInputSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace carrying the [*:nosend] marker writes no xmlns and is used from here on
         // without the marker.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Strings are right-trimmed before writing, so "admin  " goes out as "admin".
         oWriter.WriteElement("GamAdminUser", StringUtil.RTrim( gxTv_SdtDP_ImportaDataInputSDT_Gamadminuser));
         // When the parent is in another namespace, the xmlns written after each child keeps that
         // child in jalnora.security.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("GamAdminPass", StringUtil.RTrim( gxTv_SdtDP_ImportaDataInputSDT_Gamadminpass));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RepAdminName", StringUtil.RTrim( gxTv_SdtDP_ImportaDataInputSDT_Repadminname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("FinalGamVersion", StringUtil.RTrim( gxTv_SdtDP_ImportaDataInputSDT_Finalgamversion));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("MustCreateNewRepository", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtDP_ImportaDataInputSDT_Mustcreatenewrepository)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("IsVerboseMode", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtDP_ImportaDataInputSDT_Isverbosemode)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A null configuration writes nothing, and readxml then leaves the field as it was.
         if ( gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration != null )
         {
            // If the parent is already in jalnora.security, the marker stops the nested element
            // repeating xmlns. Otherwise it declares the namespace itself.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            // The nested type writes its own ImportConfiguration element inside this one, before
            // the end tag closes it.
            gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration.writexml(oWriter, "ImportConfiguration", sNameSpace1);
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
         // JSON uses the same names as the XML elements, but the strings are added without the
         // RTrim that writexml applies.
         AddObjectProperty("GamAdminUser", gxTv_SdtDP_ImportaDataInputSDT_Gamadminuser, false);

         AddObjectProperty("GamAdminPass", gxTv_SdtDP_ImportaDataInputSDT_Gamadminpass, false);

         AddObjectProperty("RepAdminName", gxTv_SdtDP_ImportaDataInputSDT_Repadminname, false);

         AddObjectProperty("FinalGamVersion", gxTv_SdtDP_ImportaDataInputSDT_Finalgamversion, false);

         AddObjectProperty("MustCreateNewRepository", gxTv_SdtDP_ImportaDataInputSDT_Mustcreatenewrepository, false);

         AddObjectProperty("IsVerboseMode", gxTv_SdtDP_ImportaDataInputSDT_Isverbosemode, false);

         // The configuration is left out of JSON while null, matching writexml.
         if ( gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration != null )
         {
            AddObjectProperty("ImportConfiguration", gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration, false);
         }
         return  ;
      }



      [ XmlElement( ElementName = "GamAdminUser"   )]
      [ SoapElement( ElementName = "GamAdminUser" )]
      public string gxTpr_Gamadminuser
      {
         get {
            return gxTv_SdtDP_ImportaDataInputSDT_Gamadminuser ;
         }

         set {
            gxTv_SdtDP_ImportaDataInputSDT_Gamadminuser = value;
         }

      }

      [ XmlElement( ElementName = "GamAdminPass"   )]
      [ SoapElement( ElementName = "GamAdminPass" )]
      public string gxTpr_Gamadminpass
      {
         get {
            return gxTv_SdtDP_ImportaDataInputSDT_Gamadminpass ;
         }

         set {
            gxTv_SdtDP_ImportaDataInputSDT_Gamadminpass = value;
         }

      }

      [ XmlElement( ElementName = "RepAdminName"   )]
      [ SoapElement( ElementName = "RepAdminName" )]
      public string gxTpr_Repadminname
      {
         get {
            return gxTv_SdtDP_ImportaDataInputSDT_Repadminname ;
         }

         set {
            gxTv_SdtDP_ImportaDataInputSDT_Repadminname = value;
         }

      }

      [ XmlElement( ElementName = "FinalGamVersion"   )]
      [ SoapElement( ElementName = "FinalGamVersion" )]
      public string gxTpr_Finalgamversion
      {
         get {
            return gxTv_SdtDP_ImportaDataInputSDT_Finalgamversion ;
         }

         set {
            gxTv_SdtDP_ImportaDataInputSDT_Finalgamversion = value;
         }

      }

      [ XmlElement( ElementName = "MustCreateNewRepository"   )]
      [ SoapElement( ElementName = "MustCreateNewRepository" )]
      public bool gxTpr_Mustcreatenewrepository
      {
         get {
            return gxTv_SdtDP_ImportaDataInputSDT_Mustcreatenewrepository ;
         }

         set {
            gxTv_SdtDP_ImportaDataInputSDT_Mustcreatenewrepository = value;
         }

      }

      [ XmlElement( ElementName = "IsVerboseMode"   )]
      [ SoapElement( ElementName = "IsVerboseMode" )]
      public bool gxTpr_Isverbosemode
      {
         get {
            return gxTv_SdtDP_ImportaDataInputSDT_Isverbosemode ;
         }

         set {
            gxTv_SdtDP_ImportaDataInputSDT_Isverbosemode = value;
         }

      }

      [ XmlElement( ElementName = "ImportConfiguration"   )]
      [ SoapElement( ElementName = "ImportConfiguration" )]
      public SdtImportRepositoryConfigurationSDT gxTpr_Importconfiguration
      {
         // Reading the property creates an empty configuration when none is set, so a read alone
         // makes writexml and ToJSON include it from then on. The _IsNull method tests without
         // creating one.
         get {
            if ( gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration == null )
            {
               gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration = new SdtImportRepositoryConfigurationSDT(context);
            }
            return gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration ;
         }

         set {
            gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration = value;
         }

      }

      /// <summary>
      /// Clears the configuration so it is left out of XML and JSON again.
      /// </summary>
      public void gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration_SetNull( )
      {
         gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration = (SdtImportRepositoryConfigurationSDT)null;
         return  ;
      }

      public bool gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration_IsNull( )
      {
         if ( gxTv_SdtDP_ImportaDataInputSDT_Importconfiguration == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Resets the four strings and sTagName only; the flags and the nested configuration keep
      /// their values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtDP_ImportaDataInputSDT_Gamadminuser = "";
         gxTv_SdtDP_ImportaDataInputSDT_Gamadminpass = "";
         gxTv_SdtDP_ImportaDataInputSDT_Repadminname = "";
         gxTv_SdtDP_ImportaDataInputSDT_Finalgamversion = "";
         sTagName = "";
         return  ;
      }

   }

   [DataContract(Name=@"DP_ImportaDataInputSDT", Namespace="jalnora.security")]
   public class SdtDP_ImportaDataInputSDT_RESTInterface : GxGenericCollectionItem<SdtDP_ImportaDataInputSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtDP_ImportaDataInputSDT_RESTInterface( ) : base()
      {
      }

      public SdtDP_ImportaDataInputSDT_RESTInterface( SdtDP_ImportaDataInputSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember( Name="GamAdminUser" , Order=0 )]
      public string gxTpr_Gamadminuser
      {
         get {
            return sdt.gxTpr_Gamadminuser ;
         }

         set {
            sdt.gxTpr_Gamadminuser = value;
         }

      }

      [DataMember( Name="GamAdminPass" , Order=1 )]
      public string gxTpr_Gamadminpass
      {
         get {
            // GamAdminPass and FinalGamVersion are right-trimmed on the way out, unlike the other
            // strings. Setters store values untrimmed.
            return StringUtil.RTrim( sdt.gxTpr_Gamadminpass) ;
         }

         set {
            sdt.gxTpr_Gamadminpass = value;
         }

      }

      [DataMember( Name="RepAdminName" , Order=2 )]
      public string gxTpr_Repadminname
      {
         get {
            return sdt.gxTpr_Repadminname ;
         }

         set {
            sdt.gxTpr_Repadminname = value;
         }

      }

      [DataMember( Name="FinalGamVersion" , Order=3 )]
      public string gxTpr_Finalgamversion
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Finalgamversion) ;
         }

         set {
            sdt.gxTpr_Finalgamversion = value;
         }

      }

      [DataMember( Name="MustCreateNewRepository" , Order=4 )]
      public bool gxTpr_Mustcreatenewrepository
      {
         get {
            return sdt.gxTpr_Mustcreatenewrepository ;
         }

         set {
            sdt.gxTpr_Mustcreatenewrepository = value;
         }

      }

      [DataMember( Name="IsVerboseMode" , Order=5 )]
      public bool gxTpr_Isverbosemode
      {
         get {
            return sdt.gxTpr_Isverbosemode ;
         }

         set {
            sdt.gxTpr_Isverbosemode = value;
         }

      }

      [DataMember( Name="ImportConfiguration" , Order=6 )]
      public SdtImportRepositoryConfigurationSDT_RESTInterface gxTpr_Importconfiguration
      {
         get {
            // Each get wraps the nested object in a new REST wrapper, and the sdt getter creates
            // the configuration if it was null, so REST output always carries it.
            return new SdtImportRepositoryConfigurationSDT_RESTInterface(sdt.gxTpr_Importconfiguration) ;
         }

         set {
            // Stores the wrapper's inner object, so the wrapper and this object share one
            // configuration instance.
            sdt.gxTpr_Importconfiguration = value.sdt;
         }

      }

      #endregion

      /// <summary>
      /// Typed view of the base class's Sdt, which every REST property reads and writes through.
      /// </summary>
      public SdtDP_ImportaDataInputSDT sdt
      {
         get {
            return (SdtDP_ImportaDataInputSDT)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Data-contract deserialization skips constructors, so this hook creates the wrapped object
      /// before any property is set through sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtDP_ImportaDataInputSDT() ;
         }
      }

   }
}
