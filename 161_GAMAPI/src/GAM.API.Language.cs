/*
 * Holds one Language record (an id, an ISO code, a name and a child collection of translation
 * rows) together with state fields: Mode, Initialized and three _Z fields. The constructor that
 * takes a context calls initialize, which finds a "language_bc" transaction, binds this object to
 * it and sets it to insert mode. Load and GetMessages then delegate to that transaction. The
 * record converts to and from XML in two ways: through XmlSerializer in ToXml and FromXml, and
 * through the hand-written readxml and writexml. It also converts to JSON, and an includeState
 * flag decides whether the state fields are emitted.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using GAM.API;
namespace GAM.API
{
   /// <summary>
   /// The root element is "Language" in namespace "GAM", and XmlInclude lets XmlSerializer handle
   /// the SdtLanguage_LanguageTranslation items held in the translation collection.
   /// </summary>
   [XmlRoot(ElementName="Language")]
   [XmlSerializerFormat]
   [XmlType(TypeName="Language" , Namespace="GAM" )]
        [XmlInclude(typeof(SdtLanguage_LanguageTranslation))]
   [Serializable]
   public class SdtLanguage : GxSilentTrnSdt, IRequiresSessionState
   {
      /// <summary>
      /// Only sets the string fields to empty and does not call initialize, so no context or
      /// transaction is attached. XmlSerializer needs a parameterless constructor like this one,
      /// and FromXml's temporary instance is built through it.
      /// </summary>
      public SdtLanguage( )
      {
         gxTv_SdtLanguage_Languageid = "";
         gxTv_SdtLanguage_Languageiso = "";
         gxTv_SdtLanguage_Languagename = "";
         gxTv_SdtLanguage_Mode = "";
         gxTv_SdtLanguage_Languageid_Z = "";
         gxTv_SdtLanguage_Languageiso_Z = "";
         gxTv_SdtLanguage_Languagename_Z = "";
      }

      /// <summary>
      /// The calling assembly must be stored before initialize runs, because initialize passes it
      /// to ClassLoader.FindInstance to locate the transaction class.
      /// </summary>
      public SdtLanguage( IGxContext context )
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// The mapper table is static and shared by all instances, and it is created on first use.
      /// The Hashtable indexer returns null for a key that has no entry, so an unmapped name yields
      /// null.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value];
      }

      /// <summary>
      /// The one-element key array must match the single key column declared by GetBCKey.
      /// </summary>
      public void Load( string AV97LanguageId )
      {
         IGxSilentTrn obj;
         obj = getTransaction();
         obj.LoadKey(new Object[] {(string)AV97LanguageId});
         return  ;
      }

      /// <summary>
      /// Declares a single key column, LanguageId of type string; Load passes its key values in
      /// this same order.
      /// </summary>
      public override Object[][] GetBCKey( )
      {
         return (Object[][])(new Object[][]{new Object[]{"LanguageId",typeof(string)}});
      }

      /// <summary>
      /// Copies the transaction's message list into a new collection. The list is 1-based, so with
      /// ItemCount 2 the loop reads items 1 and 2 and stops when item reaches 3. With ItemCount 0
      /// the loop does not run and an empty collection is returned.
      /// </summary>
      public override IGxCollection GetMessages( )
      {
         short item = 1;
         IGxCollection msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API") ;
         SdtMessages_Message m1 ;
         IGxSilentTrn trn;
         trn = getTransaction();
         msglist loader;
         loader = trn.GetMessages();
         while ( ( item <= loader.ItemCount ) )
         {
            m1 = new SdtMessages_Message(context);
            m1.gxTpr_Id = loader.getItemValue(item);
            m1.gxTpr_Description = loader.getItemText(item);
            m1.gxTpr_Type = loader.getItemType(item);
            msgs.Add(m1, 0);
            item = (short)(item+1);
         }
         return msgs ;
      }

      /// <summary>
      /// Describes the record: LanguageId is the primary key, there is one child level,
      /// LanguageTranslation, and insert, update and delete are all allowed.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Language");
         metadata.Set("BT", "Language");
         metadata.Set("PK", "[ \"LanguageId\" ]");
         metadata.Set("Levels", "[ \"LanguageTranslation\" ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// XmlSerializer instances built with attribute overrides are not reused by the framework.
      /// They are therefore cached here, keyed by type and namespace. The table is synchronized
      /// because the cache is static and shared across threads.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      public override String ToXml( bool includeHeader ,
                                    bool includeState ,
                                    String name ,
                                    String sNameSpace )
      {
         String sXml ;
         XmlSerializer s;
         XmlAttributeOverrides attrOverrides;
         XmlAttributes attrs;
         // Without state, the serializer ignores Mode, Initialized, the _Z fields and also the
         // translation collection, so the XML holds only LanguageId, LanguageISO and LanguageName.
         if ( ! includeState )
         {
            attrOverrides = new XmlAttributeOverrides();
            attrs = new XmlAttributes();
            attrs.XmlIgnore = true;
            attrOverrides.Add(GetType(), "gxTpr_Translation_GxSilentTrnGridCollection", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Mode", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Initialized", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Languageid_Z", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Languageiso_Z", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Languagename_Z", attrs);
            // Two threads that miss the cache at the same moment may each build a serializer; the
            // later store simply replaces the earlier entry.
            s = (XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
            if ( s == null )
               statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = s = new XmlSerializer( GetType(), attrOverrides,  new Type[] {},  null , sNameSpace);
         }
         else
         {
            // With state, a plain serializer without overrides is built on every call, and it is
            // not cached.
            s = new XmlSerializer(GetType(), sNameSpace);
         }
         System.IO.MemoryStream m = new System.IO.MemoryStream();
         System.Xml.XmlWriter w;
         XmlWriterSettings settings;
         settings = new System.Xml.XmlWriterSettings();
         // The XML declaration is written only when includeHeader is true.
         settings.OmitXmlDeclaration = ! ( includeHeader );
         w = XmlWriter.Create(m, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes elements come out without a prefix.
         ns.Add("", sNameSpace);
         s.Serialize(w, this, ns);
         // The stream is rewound to its start so the reader can return everything that was
         // written.
         m.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sr = new System.IO.StreamReader(m);
         sXml = sr.ReadToEnd();
         m.Close();
         return sXml ;
      }

      /// <summary>
      /// Blank or whitespace-only input returns early and leaves the object unchanged. Otherwise
      /// the text is deserialized into a temporary instance in namespace "GAM" and its values are
      /// copied onto this object through the public setters.
      /// </summary>
      public override  void FromXml( String s ,
                                     String name )
      {
         if ( s.Trim().Length == 0 )
         {
            return ;
         }
         SdtLanguage sdt;
         XmlSerializer serializer = new XmlSerializer(GetType(), "GAM");
         System.IO.StringReader sr = new System.IO.StringReader(s);
         sdt = (SdtLanguage)(serializer.Deserialize(sr));
         sr.Close();
         SdtLanguage obj;
         obj = this;
         // Languageid is assigned first. If the id differs, its setter sets Mode to "INS" and
         // clears the _Z fields, but the lines after it overwrite Translation, Mode and the _Z
         // fields again. The end result therefore matches the deserialized values.
         obj.gxTpr_Languageid = sdt.gxTpr_Languageid;
         obj.gxTpr_Languageiso = sdt.gxTpr_Languageiso;
         obj.gxTpr_Languagename = sdt.gxTpr_Languagename;
         // Takes the temporary instance's collection object itself rather than copying its items.
         obj.gxTpr_Translation = sdt.gxTpr_Translation;
         obj.gxTpr_Mode = sdt.gxTpr_Mode;
         obj.gxTpr_Initialized = sdt.gxTpr_Initialized;
         obj.gxTpr_Languageid_Z = sdt.gxTpr_Languageid_Z;
         obj.gxTpr_Languageiso_Z = sdt.gxTpr_Languageiso_Z;
         obj.gxTpr_Languagename_Z = sdt.gxTpr_Languagename_Z;
      }

      /// <summary>
      /// Returns 1 at once, without reading children, when the element is simple. Otherwise it
      /// walks the child elements and stores each known tag. On the first pass that matches no tag
      /// it returns the negative pass count, so a failure on the third pass returns -3.
      /// </summary>
      public override short readxml( GXXMLReader oReader ,
                                     String sName )
      {
         short result = 1 ;
         sTagName = oReader.Name ;
         if ( oReader.IsSimple == 0 )
         {
            result = oReader.Read();
            nOutParmCount = 0 ;
            // Keeps looping until it reaches the closing node whose name equals the starting tag;
            // a start element (NodeType 1) with that name does not stop the loop. The loop also
            // stops when a read returns 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( result > 0 ) )
            {
               readOk = 0;
               // The tag checks run one after another within a single pass, and each match
               // advances the reader. Consecutive fields that appear in this order can therefore
               // all be consumed in one pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "LanguageId") )
               {
                  gxTv_SdtLanguage_Languageid = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LanguageISO") )
               {
                  gxTv_SdtLanguage_Languageiso = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LanguageName") )
               {
                  gxTv_SdtLanguage_Languagename = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               // The collection is created on demand. Its own readxml runs only when the element
               // has content or attributes, and the following Read then moves past the element.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Translation") )
               {
                  if ( gxTv_SdtLanguage_Translation == null )
                  {
                     gxTv_SdtLanguage_Translation = new GxSilentTrnGridCollection(context, "Language.LanguageTranslation", "GAM", "SdtLanguage_LanguageTranslation", "GAM.API");
                  }
                  if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
                  {
                     result = ((GxSimpleCollection)(gxTv_SdtLanguage_Translation)).readxml(oReader, "Translation");
                  }
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtLanguage_Mode = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  // Parses the text with "." as the decimal separator and narrows the result to
                  // short.
                  gxTv_SdtLanguage_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LanguageId_Z") )
               {
                  gxTv_SdtLanguage_Languageid_Z = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LanguageISO_Z") )
               {
                  gxTv_SdtLanguage_Languageiso_Z = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LanguageName_Z") )
               {
                  gxTv_SdtLanguage_Languagename_Z = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               // Counts passes so that a failure can report which pass went wrong.
               nOutParmCount = (short)(nOutParmCount+1);
               // On an unmatched tag, the tag name and the raw XML are appended to
               // context.sSOAPErrMsg. The negative result then ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  result = (short)(nOutParmCount*-1);
               }
            }
         }
         return result  ;
      }

      /// <summary>
      /// Writes with state included by default.
      /// </summary>
      public override  void writexml( GXXMLWriter oWriter ,
                                      String sName ,
                                      String sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// A name or namespace that is empty or only trailing spaces falls back to "Language" and
      /// "GAM".
      /// </summary>
      public override  void writexml( GXXMLWriter oWriter ,
                                      String sName ,
                                      String sNameSpace ,
                                      bool sIncludeState )
      {
         String sXMLNS;
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "Language";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character prefix "[*:nosend]" suppresses the xmlns
         // attribute on the outer element and is then stripped, so "[*:nosend]GAM" becomes "GAM"
         // for the checks that follow.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("LanguageId", StringUtil.RTrim( gxTv_SdtLanguage_Languageid));
         // Whenever the effective namespace is not "GAM", an xmlns attribute of "GAM" is written
         // after each child element. This pattern repeats for every field below.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("LanguageISO", StringUtil.RTrim( gxTv_SdtLanguage_Languageiso));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("LanguageName", StringUtil.RTrim( gxTv_SdtLanguage_Languagename));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         if ( sIncludeState )
         {
            if ( gxTv_SdtLanguage_Translation != null )
            {
               // When the parent is already in "GAM", the collection gets the nosend prefix so it
               // does not write the declaration again; otherwise it gets plain "GAM".
               sXMLNS = (StringUtil.StrCmp(sNameSpace, "GAM")==0) ? "[*:nosend]GAM" : "GAM";
               ((GxSimpleCollection)(gxTv_SdtLanguage_Translation)).writexml(oWriter, "Translation", sXMLNS);
            }
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtLanguage_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            // Formats the value as a number of width 4 with no decimals and then trims it, so 1 is
            // written as "1".
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtLanguage_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("LanguageId_Z", StringUtil.RTrim( gxTv_SdtLanguage_Languageid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("LanguageISO_Z", StringUtil.RTrim( gxTv_SdtLanguage_Languageiso_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("LanguageName_Z", StringUtil.RTrim( gxTv_SdtLanguage_Languagename_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Emits JSON with state included by default.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// The three key fields are always emitted. Translation is emitted only once the collection
      /// exists and receives includeState as well. Mode, Initialized and the _Z fields are emitted
      /// only with state.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("LanguageId", gxTv_SdtLanguage_Languageid, false);

         AddObjectProperty("LanguageISO", gxTv_SdtLanguage_Languageiso, false);

         AddObjectProperty("LanguageName", gxTv_SdtLanguage_Languagename, false);

         if ( gxTv_SdtLanguage_Translation != null )
         {
            AddObjectProperty("Translation", gxTv_SdtLanguage_Translation, includeState);
         }

         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtLanguage_Mode, false);

            AddObjectProperty("Initialized", gxTv_SdtLanguage_Initialized, false);

            AddObjectProperty("LanguageId_Z", gxTv_SdtLanguage_Languageid_Z, false);

            AddObjectProperty("LanguageISO_Z", gxTv_SdtLanguage_Languageiso_Z, false);

            AddObjectProperty("LanguageName_Z", gxTv_SdtLanguage_Languagename_Z, false);
         }
         return  ;
      }


      /// <summary>
      /// Changing the id turns the record into a new insert. Mode becomes "INS", the _Z fields are
      /// cleared, and every existing translation row is marked "INS" and Modified = 1. For example,
      /// changing a loaded "en" to "fr" triggers all of this, while setting "en" again changes
      /// nothing.
      /// </summary>
      [SoapElement(ElementName="LanguageId" )]
      [XmlElement(ElementName="LanguageId"   )]
      public string gxTpr_Languageid
      {
         get {
            return gxTv_SdtLanguage_Languageid ;
         }

         set {
            if ( StringUtil.StrCmp(gxTv_SdtLanguage_Languageid, value) != 0 )
            {
               gxTv_SdtLanguage_Mode = "INS";
               this.gxTv_SdtLanguage_Languageid_Z_SetNull( );
               this.gxTv_SdtLanguage_Languageiso_Z_SetNull( );
               this.gxTv_SdtLanguage_Languagename_Z_SetNull( );
               if ( gxTv_SdtLanguage_Translation != null )
               {
                  GxSilentTrnGridCollection collectionTranslation = gxTv_SdtLanguage_Translation ;
                  SdtLanguage_LanguageTranslation currItemTranslation ;
                  short idx = 1 ;
                  while ( idx <= collectionTranslation.Count )
                  {
                     currItemTranslation = ((SdtLanguage_LanguageTranslation)((SdtLanguage_LanguageTranslation)collectionTranslation.Item(idx)));
                     currItemTranslation.gxTpr_Mode = "INS";
                     currItemTranslation.gxTpr_Modified = 1;
                     idx = (short)(idx+1);
                  }
               }
            }
            gxTv_SdtLanguage_Languageid = value;
         }

      }

      /// <summary>
      /// A plain setter: unlike the id, changing the ISO code does not touch Mode or the
      /// translation rows.
      /// </summary>
      [SoapElement(ElementName="LanguageISO" )]
      [XmlElement(ElementName="LanguageISO"   )]
      public string gxTpr_Languageiso
      {
         get {
            return gxTv_SdtLanguage_Languageiso ;
         }

         set {
            gxTv_SdtLanguage_Languageiso = value;
         }

      }

      [SoapElement(ElementName="LanguageName" )]
      [XmlElement(ElementName="LanguageName"   )]
      public string gxTpr_Languagename
      {
         get {
            return gxTv_SdtLanguage_Languagename ;
         }

         set {
            gxTv_SdtLanguage_Languagename = value;
         }

      }

      /// <summary>
      /// The view of the translation collection that XmlSerializer uses. The getter creates an
      /// empty collection on demand, so serialization never sees null. The setter replaces the
      /// collection with the given value.
      /// </summary>
      [SoapElement(ElementName="Translation" )]
      [XmlArray(ElementName="Translation"  )]
      [XmlArrayItemAttribute(Type= typeof( SdtLanguage_LanguageTranslation ), ElementName="Language.LanguageTranslation"  , IsNullable=false)]
      public GxSilentTrnGridCollection gxTpr_Translation_GxSilentTrnGridCollection
      {
         get {
            if ( gxTv_SdtLanguage_Translation == null )
            {
               gxTv_SdtLanguage_Translation = new GxSilentTrnGridCollection( context, "Language.LanguageTranslation", "GAM", "SdtLanguage_LanguageTranslation", "GAM.API");
            }
            return gxTv_SdtLanguage_Translation ;
         }

         set {
            if ( gxTv_SdtLanguage_Translation == null )
            {
               gxTv_SdtLanguage_Translation = new GxSilentTrnGridCollection( context, "Language.LanguageTranslation", "GAM", "SdtLanguage_LanguageTranslation", "GAM.API");
            }
            gxTv_SdtLanguage_Translation = value;
         }

      }

      /// <summary>
      /// The same collection, hidden from XML and SOAP serialization and meant for use in code.
      /// Reading it creates an empty collection if none exists, while the setter may store null.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public GxSilentTrnGridCollection gxTpr_Translation
      {
         get {
            if ( gxTv_SdtLanguage_Translation == null )
            {
               gxTv_SdtLanguage_Translation = new GxSilentTrnGridCollection( context, "Language.LanguageTranslation", "GAM", "SdtLanguage_LanguageTranslation", "GAM.API");
            }
            return gxTv_SdtLanguage_Translation ;
         }

         set {
            gxTv_SdtLanguage_Translation = value;
         }

      }

      /// <summary>
      /// Drops the collection. ToJSON and writexml then omit Translation until a getter creates a
      /// new empty collection.
      /// </summary>
      public void gxTv_SdtLanguage_Translation_SetNull( )
      {
         gxTv_SdtLanguage_Translation = null;
         return  ;
      }

      public bool gxTv_SdtLanguage_Translation_IsNull( )
      {
         if ( gxTv_SdtLanguage_Translation == null )
         {
            return true ;
         }
         return false ;
      }

      [SoapElement(ElementName="Mode" )]
      [XmlElement(ElementName="Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtLanguage_Mode ;
         }

         set {
            gxTv_SdtLanguage_Mode = value;
         }

      }

      /// <summary>
      /// Resets Mode to empty. Like the other scalar state fields, Mode's IsNull always reports
      /// false, because these fields hold empty or zero values rather than null.
      /// </summary>
      public void gxTv_SdtLanguage_Mode_SetNull( )
      {
         gxTv_SdtLanguage_Mode = "";
         return  ;
      }

      public bool gxTv_SdtLanguage_Mode_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="Initialized" )]
      [XmlElement(ElementName="Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtLanguage_Initialized ;
         }

         set {
            gxTv_SdtLanguage_Initialized = value;
         }

      }

      /// <summary>
      /// Resets Initialized to 0; its IsNull below never reports true.
      /// </summary>
      public void gxTv_SdtLanguage_Initialized_SetNull( )
      {
         gxTv_SdtLanguage_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtLanguage_Initialized_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="LanguageId_Z" )]
      [XmlElement(ElementName="LanguageId_Z"   )]
      public string gxTpr_Languageid_Z
      {
         get {
            return gxTv_SdtLanguage_Languageid_Z ;
         }

         set {
            gxTv_SdtLanguage_Languageid_Z = value;
         }

      }

      /// <summary>
      /// The _Z SetNull methods set an empty string, which is the same thing the id setter does
      /// when the key changes.
      /// </summary>
      public void gxTv_SdtLanguage_Languageid_Z_SetNull( )
      {
         gxTv_SdtLanguage_Languageid_Z = "";
         return  ;
      }

      public bool gxTv_SdtLanguage_Languageid_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="LanguageISO_Z" )]
      [XmlElement(ElementName="LanguageISO_Z"   )]
      public string gxTpr_Languageiso_Z
      {
         get {
            return gxTv_SdtLanguage_Languageiso_Z ;
         }

         set {
            gxTv_SdtLanguage_Languageiso_Z = value;
         }

      }

      public void gxTv_SdtLanguage_Languageiso_Z_SetNull( )
      {
         gxTv_SdtLanguage_Languageiso_Z = "";
         return  ;
      }

      public bool gxTv_SdtLanguage_Languageiso_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="LanguageName_Z" )]
      [XmlElement(ElementName="LanguageName_Z"   )]
      public string gxTpr_Languagename_Z
      {
         get {
            return gxTv_SdtLanguage_Languagename_Z ;
         }

         set {
            gxTv_SdtLanguage_Languagename_Z = value;
         }

      }

      public void gxTv_SdtLanguage_Languagename_Z_SetNull( )
      {
         gxTv_SdtLanguage_Languagename_Z = "";
         return  ;
      }

      public bool gxTv_SdtLanguage_Languagename_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets the strings and then builds the transaction. It finds "GAM.API.language_bc" with
      /// this object's context and the stored calling assembly, initializes it, binds this object
      /// with SetSDT, keeps it through setTransaction and sets it to "INS". A freshly built record
      /// therefore starts out as an insert.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtLanguage_Languageid = "";
         gxTv_SdtLanguage_Languageiso = "";
         gxTv_SdtLanguage_Languagename = "";
         gxTv_SdtLanguage_Mode = "";
         gxTv_SdtLanguage_Languageid_Z = "";
         gxTv_SdtLanguage_Languageiso_Z = "";
         gxTv_SdtLanguage_Languagename_Z = "";
         sTagName = "";
         IGxSilentTrn obj ;
         obj = (IGxSilentTrn)(ClassLoader.FindInstance( "language",  "GAM.API.language_bc", new Object[] {context}, constructorCallingAssembly));
         obj.initialize();
         obj.SetSDT(this, 1);
         setTransaction( obj);
         obj.SetMode("INS");
         return  ;
      }



      /// <summary>
      /// Filled by readxml from the "Initialized" element and written back as text by writexml and
      /// ToJSON.
      /// </summary>
      private short gxTv_SdtLanguage_Initialized ;

      /// <summary>
      /// Scratch state for readxml: set to 1 when the current pass matched a tag.
      /// </summary>
      private short readOk ;

      /// <summary>
      /// Scratch state for readxml: the pass counter whose negation becomes the error result.
      /// </summary>
      private short nOutParmCount ;

      private string gxTv_SdtLanguage_Languageid ;

      private string gxTv_SdtLanguage_Languageiso ;

      private string gxTv_SdtLanguage_Languagename ;

      private string gxTv_SdtLanguage_Mode ;

      private string gxTv_SdtLanguage_Languageid_Z ;

      private string gxTv_SdtLanguage_Languageiso_Z ;

      private string gxTv_SdtLanguage_Languagename_Z ;

      /// <summary>
      /// Holds the name of the element readxml started on, so the loop can recognise its closing
      /// tag.
      /// </summary>
      private string sTagName ;
      /// <summary>
      /// Set only by the constructor that takes a context, before initialize uses it.
      /// </summary>
      private Assembly constructorCallingAssembly ;

      /// <summary>
      /// Shared by all instances and created by JsonMap on first use.
      /// </summary>
      private static System.Collections.Hashtable mapper;
      /// <summary>
      /// Null until a getter or readxml creates it, or until a setter assigns it.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtLanguage_LanguageTranslation ))]
      private GxSilentTrnGridCollection gxTv_SdtLanguage_Translation=null ;
      /// <summary>
      /// A nested subclass of the translation item type that adds no members of its own.
      /// </summary>
      public class gxTv_SdtLanguage_Translation_SdtLanguage_LanguageTranslation_80compatibility : SdtLanguage_LanguageTranslation
      {

         public gxTv_SdtLanguage_Translation_SdtLanguage_LanguageTranslation_80compatibility()
         {
         }

      }

   }

}
