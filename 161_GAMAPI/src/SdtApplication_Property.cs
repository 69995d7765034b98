/*
 * Holds one application property, an AppPropId and an AppPropValue, together with transaction
 * state: Mode, a Modified flag, an Initialized flag and _Z copies of the id and value. It converts
 * that data to and from XML in two ways. ToXml and FromXml go through .NET XmlSerializer over the
 * gxTpr_ properties, while readxml and writexml stream element by element through the GeneXus XML
 * reader and writer. ToJSON adds the same fields through the base class. In every writer an
 * includeState flag decides whether the five state fields are emitted. The setters for the id, the
 * value, Initialized and both _Z fields set Modified to 1, but setting Mode or Modified itself
 * does not.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections;
using System.IO;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Application;
using System.Reflection;
namespace GAM.API
{
/// <summary>
/// SdtApplication_Property
/// </summary>
[XmlRoot(ElementName="Application.Property")]
[XmlType(TypeName="Application.Property" , Namespace="GAM" )]
[Serializable]
[System.ServiceModel.XmlSerializerFormat]
public class SdtApplication_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
{
   /// <summary>
   /// Used by XML deserialization. It sets every string field to "" directly instead of calling
   /// initialize, and does not assign context itself; readxml writes to context.sSOAPErrMsg when it
   /// meets an unknown element.
   /// </summary>
   public SdtApplication_Property( )
   {
      /* Constructor for serialization */
      gxTv_SdtApplication_Property_Apppropid = "";
      gxTv_SdtApplication_Property_Apppropvalue = "";


      gxTv_SdtApplication_Property_Mode = "";
      gxTv_SdtApplication_Property_Apppropid_Z = "";
      gxTv_SdtApplication_Property_Apppropvalue_Z = "";

   }

   /// <summary>
   /// Keeps the context for later error reporting, then runs initialize so all strings start as ""
   /// and sTagName is cleared.
   /// </summary>
   public SdtApplication_Property(IGxContext context )
   {
      this.context = context;
		constructorCallingAssembly = Assembly.GetCallingAssembly();
	 initialize();
   }

   #region Json
   /// <summary>
   /// Looks a JSON name up in a static table that is created empty on first use; Hashtable returns
   /// null for a key it does not hold, so an unmapped name comes back as null.
   /// </summary>
   public override string JsonMap(string value)
   {
      if (mapper == null)
      {
         mapper = new Hashtable();
      }
      return (string)mapper[value]; ;
   }

   /// <summary>
   /// Describes the business transaction behind this type. Its primary key is AppPropId, with two
   /// foreign-key lists (RepId alone, and RepId with AppId), and insert, update and delete all
   /// allowed; PK and FKList are JSON text held in strings.
   /// </summary>
   public override GXProperties GetMetadata()
   {
      GXProperties metadata = new GXProperties();
      metadata.Set("Name", "Property");
      metadata.Set("BT", "ApplicationProp");
      metadata.Set("PK", @"[ ""AppPropId"" ]");
      metadata.Set("FKList", @"[ { ""FK"":[ ""RepId"" ],""FKMap"":[  ] },{ ""FK"":[ ""RepId"",""AppId"" ],""FKMap"":[  ] } ]");
      metadata.Set("AllowInsert", "True");
      metadata.Set("AllowUpdate", "True");
      metadata.Set("AllowDelete", "True");
      return metadata;
   }

   /// <summary>
   /// Cache of stateless serializers keyed by runtime type and namespace. An XmlSerializer built
   /// with attribute overrides generates new code each time, so reusing one avoids that cost; the
   /// synchronized wrapper lets concurrent ToXml calls share the table.
   /// </summary>
   private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
   /// <summary>
   /// Serializes this object with XmlSerializer into a memory stream and returns the text.
   /// includeHeader controls the XML declaration, and includeState chooses between the full
   /// serializer and a cached one that hides the state fields.
   /// </summary>
   public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
   {
      string descString;
      XmlSerializer ser;
      if (!includeState)
      {
         // The overrides mark Mode, Modified, Initialized and both _Z properties as XmlIgnore, so
         // only AppPropId and AppPropValue reach the output.
         XmlAttributeOverrides xOver = new XmlAttributeOverrides();
         XmlAttributes attrs = new XmlAttributes();
         attrs.XmlIgnore = true;
         xOver.Add(this.GetType(), "gxTpr_Mode", attrs);
         xOver.Add(this.GetType(), "gxTpr_Modified", attrs);
         xOver.Add(this.GetType(), "gxTpr_Initialized", attrs);
         xOver.Add(this.GetType(), "gxTpr_Apppropid_Z", attrs);
         xOver.Add(this.GetType(), "gxTpr_Apppropvalue_Z", attrs);
         // Tuple.Create compares by value, so a later call with the same type and namespace finds
         // the serializer stored here.
         ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
         if ( ser == null )
            statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), xOver, new Type[0], null, sNameSpace);
      }
      else
      {
         // The XmlSerializer(Type, string) constructor reuses its generated code internally, so
         // this serializer is not put in the cache.
         ser = new XmlSerializer(this.GetType(), sNameSpace);
      }
      MemoryStream stream = new MemoryStream();
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.OmitXmlDeclaration = !includeHeader;
      XmlWriter xmlwriter = XmlWriter.Create(stream, settings);
      XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
      // Maps the empty prefix to sNameSpace, so elements are written in that default namespace
      // without a prefix.
      ns.Add(string.Empty, sNameSpace);
      ser.Serialize(xmlwriter, this, ns);
      // The writer leaves the position at the end of the stream; it must be rewound before
      // ReadToEnd can return the text.
      stream.Seek(0, SeekOrigin.Begin);
      StreamReader reader = new StreamReader(stream);
      descString = reader.ReadToEnd();
      stream.Close();
      return ( descString ) ;

   }

   /// <summary>
   /// Empty or whitespace-only input leaves the object unchanged. Otherwise it parses with
   /// namespace "GAM" into a new instance and copies all seven properties onto this one through
   /// their setters.
   /// </summary>
   public override void FromXml(string s, string name)
   {
      if (s.Trim().Length == 0)
         return;
      SdtApplication_Property deserialized;
      XmlSerializer deser = new XmlSerializer(this.GetType(), "GAM");
      System.IO.StringReader stringReader = new System.IO.StringReader(s);
      deserialized = (SdtApplication_Property)deser.Deserialize(stringReader);
      stringReader.Close();
      SdtApplication_Property deserializedSdt = (SdtApplication_Property)(this);
      deserializedSdt.gxTpr_Apppropid = deserialized.gxTpr_Apppropid;
      deserializedSdt.gxTpr_Apppropvalue = deserialized.gxTpr_Apppropvalue;
      deserializedSdt.gxTpr_Mode = deserialized.gxTpr_Mode;
      deserializedSdt.gxTpr_Modified = deserialized.gxTpr_Modified;
      // The Initialized and _Z setters run after Modified has been copied, and each one sets
      // Modified to 1. So after FromXml, Modified is 1 whatever the input held.
      deserializedSdt.gxTpr_Initialized = deserialized.gxTpr_Initialized;
      deserializedSdt.gxTpr_Apppropid_Z = deserialized.gxTpr_Apppropid_Z;
      deserializedSdt.gxTpr_Apppropvalue_Z = deserialized.gxTpr_Apppropvalue_Z;
      return;
   }

   #endregion

   /// <summary>
   /// Reads the child elements of the current element until its end tag, storing each recognized
   /// field. It returns 1 (or the reader's last positive result) on success, and a negative number
   /// when a pass over the known names matches nothing.
   /// </summary>
   public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
   {
      short GXSoapError = 1;
      sTagName = oReader.Name;
      // When IsSimple is not 0 the loop is skipped and 1 is returned with no field read.
      if ( oReader.IsSimple == 0 )
      {
         GXSoapError = oReader.Read();
         nOutParmCount = 0;
         // The loop runs until the reader is back on a non-start node named sTagName (the end
         // tag), or until GXSoapError drops to 0 or below. NodeType 1 is an element start.
         while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
         {
            readOk = 0;
            // Every field check runs in turn on each pass. A match stores the value and advances
            // the reader, so one pass can take several consecutive elements when they appear in
            // this same order.
            if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropId") )
            {
               gxTv_SdtApplication_Property_Apppropid = oReader.Value;
               if (GXSoapError > 0)
               {
               readOk = 1;
               }
               GXSoapError = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropValue") )
            {
               gxTv_SdtApplication_Property_Apppropvalue = oReader.Value;
               if (GXSoapError > 0)
               {
               readOk = 1;
               }
               GXSoapError = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
            {
               gxTv_SdtApplication_Property_Mode = oReader.Value;
               if (GXSoapError > 0)
               {
               readOk = 1;
               }
               GXSoapError = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
            {
               // Numeric fields are parsed with "." as the decimal separator and then narrowed to
               // short.
               gxTv_SdtApplication_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
               if (GXSoapError > 0)
               {
               readOk = 1;
               }
               GXSoapError = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
            {
               gxTv_SdtApplication_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
               if (GXSoapError > 0)
               {
               readOk = 1;
               }
               GXSoapError = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropId_Z") )
            {
               gxTv_SdtApplication_Property_Apppropid_Z = oReader.Value;
               if (GXSoapError > 0)
               {
               readOk = 1;
               }
               GXSoapError = oReader.Read();
            }
            if ( StringUtil.StrCmp2(oReader.LocalName, "AppPropValue_Z") )
            {
               gxTv_SdtApplication_Property_Apppropvalue_Z = oReader.Value;
               if (GXSoapError > 0)
               {
               readOk = 1;
               }
               GXSoapError = oReader.Read();
            }
            // nOutParmCount counts passes. It is used below to build the error code.
            nOutParmCount = (short)(nOutParmCount + 1);
            if ( readOk == 0 )
            {
               context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine( ) ;
               context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
               // If no name matched on this pass, the error text is recorded and the code turns
               // negative, which ends the loop. For example, a failure on the third pass returns
               // -3.
               GXSoapError = (short)(nOutParmCount*-1);
            }
         }
      }
      return GXSoapError ;
   }

   /// <summary>
   /// This overload always includes the state fields.
   /// </summary>
   public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
   {
      writexml(oWriter, sName, sNameSpace, true);
   }

   /// <summary>
   /// Writes the element named sName, or "Application.Property" when the name is blank. If the
   /// namespace starts with the 10-character marker "[*:nosend]", the xmlns attribute is left off
   /// the root and the marker is stripped. For example, "[*:nosend]GAM" becomes "GAM", and then no
   /// child gets an xmlns either. Otherwise each child is followed by an xmlns="GAM" attribute
   /// whenever the effective namespace differs from "GAM".
   /// </summary>
   public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
   {
      if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
      {
         sName = "Application.Property";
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
      oWriter.WriteElement("AppPropId", StringUtil.RTrim( gxTv_SdtApplication_Property_Apppropid));
      if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GAM");
      }
      oWriter.WriteElement("AppPropValue", StringUtil.RTrim( gxTv_SdtApplication_Property_Apppropvalue));
      if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
      {
         oWriter.WriteAttribute("xmlns", "GAM");
      }
      if ( sIncludeState )
      {
         oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtApplication_Property_Mode));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // Str with width 4 and no decimals pads the number, and Trim removes the padding, so
         // Modified 1 is written as "1".
         oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Property_Modified), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Property_Initialized), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("AppPropId_Z", StringUtil.RTrim( gxTv_SdtApplication_Property_Apppropid_Z));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("AppPropValue_Z", StringUtil.RTrim( gxTv_SdtApplication_Property_Apppropvalue_Z));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
      }
      oWriter.WriteEndElement();
   }

   public override void ToJSON()
   {
      ToJSON(true) ;
      return;
   }

   /// <summary>
   /// AppPropId and AppPropValue are always added; the five state fields are added only when
   /// includeState is true.
   /// </summary>
   public override void ToJSON(bool includeState)
   {
      AddObjectProperty("AppPropId", gxTv_SdtApplication_Property_Apppropid, false);
      AddObjectProperty("AppPropValue", gxTv_SdtApplication_Property_Apppropvalue, false);
      if ( includeState )
      {
         AddObjectProperty("Mode", gxTv_SdtApplication_Property_Mode, false);
         AddObjectProperty("Modified", gxTv_SdtApplication_Property_Modified, false);
         AddObjectProperty("Initialized", gxTv_SdtApplication_Property_Initialized, false);
         AddObjectProperty("AppPropId_Z", gxTv_SdtApplication_Property_Apppropid_Z, false);
         AddObjectProperty("AppPropValue_Z", gxTv_SdtApplication_Property_Apppropvalue_Z, false);
      }
      return;
   }

   #region Properties

   /// <summary>
   /// Every assignment sets Modified to 1, even when it stores the same value again.
   /// </summary>
   [  SoapElement( ElementName = "AppPropId" )]
   [  XmlElement( ElementName = "AppPropId"   )]
   public string gxTpr_Apppropid
   {
      get {
         return gxTv_SdtApplication_Property_Apppropid ;
      }

      set {
         gxTv_SdtApplication_Property_Apppropid = (string)(value);
         gxTv_SdtApplication_Property_Modified = 1;
      }

   }

   [  SoapElement( ElementName = "AppPropValue" )]
   [  XmlElement( ElementName = "AppPropValue"   )]
   public string gxTpr_Apppropvalue
   {
      get {
         return gxTv_SdtApplication_Property_Apppropvalue ;
      }

      set {
         gxTv_SdtApplication_Property_Apppropvalue = (string)(value);
         gxTv_SdtApplication_Property_Modified = 1;
      }

   }

   /// <summary>
   /// Unlike the data fields, setting Mode leaves Modified untouched.
   /// </summary>
   [  XmlElement( ElementName = "Mode"   )]
   [  SoapElement( ElementName = "Mode" )]
   public string gxTpr_Mode
   {
      get {
         return gxTv_SdtApplication_Property_Mode ;
      }

      set {
         gxTv_SdtApplication_Property_Mode = (string)(value);
      }

   }

   /// <summary>
   /// The _SetNull methods reset a field to "" or 0 without touching Modified, and each _IsNull
   /// method returns false whatever the field holds.
   /// </summary>
   public void gxTv_SdtApplication_Property_Mode_SetNull()
   {
      gxTv_SdtApplication_Property_Mode = "";
      return  ;
   }

   public bool gxTv_SdtApplication_Property_Mode_IsNull()
   {
      return false ;
   }

   /// <summary>
   /// Stores the value as given. Apart from _SetNull, this is the only member that can put Modified
   /// back to 0.
   /// </summary>
   [  XmlElement( ElementName = "Modified"   )]
   [  SoapElement( ElementName = "Modified" )]
   public short gxTpr_Modified
   {
      get {
         return gxTv_SdtApplication_Property_Modified ;
      }

      set {
         gxTv_SdtApplication_Property_Modified = (short)(value);
      }

   }

   public void gxTv_SdtApplication_Property_Modified_SetNull()
   {
      gxTv_SdtApplication_Property_Modified = 0;
      return  ;
   }

   public bool gxTv_SdtApplication_Property_Modified_IsNull()
   {
      return false ;
   }

   /// <summary>
   /// Setting Initialized also sets Modified to 1.
   /// </summary>
   [  SoapElement( ElementName = "Initialized" )]
   [  XmlElement( ElementName = "Initialized"   )]
   public short gxTpr_Initialized
   {
      get {
         return gxTv_SdtApplication_Property_Initialized ;
      }

      set {
         gxTv_SdtApplication_Property_Initialized = (short)(value);
         gxTv_SdtApplication_Property_Modified = 1;
      }

   }

   public void gxTv_SdtApplication_Property_Initialized_SetNull()
   {
      gxTv_SdtApplication_Property_Initialized = 0;
      return  ;
   }

   public bool gxTv_SdtApplication_Property_Initialized_IsNull()
   {
      return false ;
   }

   /// <summary>
   /// The _Z setters mark Modified as well, like the data fields.
   /// </summary>
   [  SoapElement( ElementName = "AppPropId_Z" )]
   [  XmlElement( ElementName = "AppPropId_Z"   )]
   public string gxTpr_Apppropid_Z
   {
      get {
         return gxTv_SdtApplication_Property_Apppropid_Z ;
      }

      set {
         gxTv_SdtApplication_Property_Apppropid_Z = (string)(value);
         gxTv_SdtApplication_Property_Modified = 1;
      }

   }

   public void gxTv_SdtApplication_Property_Apppropid_Z_SetNull()
   {
      gxTv_SdtApplication_Property_Apppropid_Z = "";
      return  ;
   }

   public bool gxTv_SdtApplication_Property_Apppropid_Z_IsNull()
   {
      return false ;
   }

   [  SoapElement( ElementName = "AppPropValue_Z" )]
   [  XmlElement( ElementName = "AppPropValue_Z"   )]
   public string gxTpr_Apppropvalue_Z
   {
      get {
         return gxTv_SdtApplication_Property_Apppropvalue_Z ;
      }

      set {
         gxTv_SdtApplication_Property_Apppropvalue_Z = (string)(value);
         gxTv_SdtApplication_Property_Modified = 1;
      }

   }

   public void gxTv_SdtApplication_Property_Apppropvalue_Z_SetNull()
   {
      gxTv_SdtApplication_Property_Apppropvalue_Z = "";
      return  ;
   }

   public bool gxTv_SdtApplication_Property_Apppropvalue_Z_IsNull()
   {
      return false ;
   }

   /// <summary>
   /// Resets the four strings and sTagName to "". Modified and Initialized are not touched, so on a
   /// new instance they stay at their default of 0.
   /// </summary>
   public void initialize( )
   {
      gxTv_SdtApplication_Property_Apppropid = "";
      gxTv_SdtApplication_Property_Apppropvalue = "";

      gxTv_SdtApplication_Property_Mode = "";
      gxTv_SdtApplication_Property_Apppropid_Z = "";
      gxTv_SdtApplication_Property_Apppropvalue_Z = "";
      sTagName = "";
      return  ;
   }


   #endregion
   #region Declaration

   /// <summary>
   /// Static, so one mapping table is shared by every instance; JsonMap creates it lazily.
   /// </summary>
   private static Hashtable mapper;
   private short gxTv_SdtApplication_Property_Modified ;
   private short gxTv_SdtApplication_Property_Initialized ;
   /// <summary>
   /// readOk and nOutParmCount are per-instance scratch values for readxml. readOk records whether
   /// the current pass matched a field.
   /// </summary>
   private short readOk;
   private short nOutParmCount;
   private string gxTv_SdtApplication_Property_Apppropid ;
   private string gxTv_SdtApplication_Property_Mode ;
   private string gxTv_SdtApplication_Property_Apppropid_Z ;
   /// <summary>
   /// The name of the element readxml is reading; it is used to detect the end tag and in error
   /// messages.
   /// </summary>
   private string sTagName;

   private string gxTv_SdtApplication_Property_Apppropvalue ;

   private string gxTv_SdtApplication_Property_Apppropvalue_Z ;

    private Assembly constructorCallingAssembly;
    #endregion
}
}
