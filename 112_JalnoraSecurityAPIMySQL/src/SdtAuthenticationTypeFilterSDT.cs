/*
 * Holds a filter made of name, type and description strings, optional nested description and
 * property objects, and Start and Limit integers, and converts it to and from XML, JSON and a REST
 * data contract. XML goes out through ToXml, using XmlSerializer, or through writexml, using the
 * GeneXus writer. It comes back through FromXml or the element-by-element readxml loop. The
 * property getters create the two nested objects on first read, so reading them also makes them
 * appear in later output. SdtAuthenticationTypeFilterSDT_RESTInterface wraps one instance and
 * exposes its members under DataMember names, creating an empty instance before DataContract
 * deserialization fills it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Security;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.WebControls;
using System.Web.SessionState;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;
namespace Jalnora.Security.API.MySQL
{
 /// <summary>
 /// XML contract for the filter; the XML type namespace must stay "jalnora.security", which
 /// FromXml and writexml also hard-code.
 /// </summary>
 [XmlType(TypeName =  "AuthenticationTypeFilterSDT" , Namespace = "jalnora.security" )]
 [XmlInclude(typeof(SdtDescriptionSDT))]
 [XmlInclude(typeof(SdtPropertySDT))]
 [XmlRoot(ElementName = "AuthenticationTypeFilterSDT")]
 [Serializable]
 [XmlSerializerFormat]
 public class SdtAuthenticationTypeFilterSDT : GxUserType
 {
    /// <summary>
    /// Shared by all instances and created on the first JsonMap call; nothing in this class adds
    /// entries to it.
    /// </summary>
    private static Hashtable mapper;
    /// <summary>
    /// Used by XmlSerializer and by checkSdt. It sets the three strings to empty so they are never
    /// null, but leaves context unassigned.
    /// </summary>
    public SdtAuthenticationTypeFilterSDT( )
    {
       /* Constructor for serialization */
       gxTv_SdtAuthenticationTypeFilterSDT_Name = "";

       gxTv_SdtAuthenticationTypeFilterSDT_Type = "";

       gxTv_SdtAuthenticationTypeFilterSDT_Description = "";

    }

    /// <summary>
    /// Stores the context before anything else, so nested objects that the getters or readxml
    /// create later are built with it.
    /// </summary>
    public SdtAuthenticationTypeFilterSDT(IGxContext context)
    {
       this.context = context;	
       initialize();
    }

    /// <summary>
    /// Looks the name up in the shared table; a Hashtable returns null for a missing key, so an
    /// empty table yields null.
    /// </summary>
    public override  string JsonMap( string value )
    {
       if ( mapper == null )
       {
          mapper = new Hashtable();
       }
       return (string)mapper[value]; ;
    }

    /// <summary>
    /// Serializes the whole object with XmlSerializer into memory, rewinds the stream and reads it
    /// back as a string. includeHeader decides whether the XML declaration is written, and
    /// sNameSpace becomes the default namespace with an empty prefix.
    /// </summary>
    public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace )
    {
       String @sxml;
       XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace) ;
       System.IO.MemoryStream stream = new System.IO.MemoryStream();
       System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
       settings.OmitXmlDeclaration = !includeHeader;
       System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, settings);
       XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
       xmlns.Add(String.Empty, sNameSpace);
       xs.Serialize(writer, this, xmlns);
       // After writing, the stream is positioned at its end, so it must be rewound or ReadToEnd
       // would return an empty string.
       stream.Seek(0L, System.IO.SeekOrigin.Begin);
       System.IO.StreamReader sreader = new System.IO.StreamReader(stream);
       @sxml = sreader.ReadToEnd();
       stream.Close();
       return @sxml;
    }

    /// <summary>
    /// Blank or whitespace-only input returns at once and leaves the current values untouched.
    /// Otherwise a fresh instance is deserialized and its seven members are copied onto this one,
    /// so callers keep the same object.
    /// </summary>
    public override void FromXml( string s , string name )
    {
       if (StringUtil.Trim(s).Length == 0) return;
       SdtAuthenticationTypeFilterSDT @deserialized;
       // Deserialization always expects the "jalnora.security" namespace, whatever namespace
       // ToXml was given.
       XmlSerializer xs = new XmlSerializer(this.GetType(), "jalnora.security") ;
       System.IO.TextReader reader = new System.IO.StringReader(s);
       @deserialized = (SdtAuthenticationTypeFilterSDT)xs.Deserialize(reader);
       reader.Close();
       SdtAuthenticationTypeFilterSDT @this = this;
       @this.gxTpr_Name = @deserialized.gxTpr_Name;
       @this.gxTpr_Type = @deserialized.gxTpr_Type;
       @this.gxTpr_Description = @deserialized.gxTpr_Description;
       // Reading gxTpr_Descriptions and gxTpr_Properties on the deserialized copy creates empty
       // objects when the XML had none, so after FromXml neither member is null.
       @this.gxTpr_Descriptions = @deserialized.gxTpr_Descriptions;
       @this.gxTpr_Properties = @deserialized.gxTpr_Properties;
       @this.gxTpr_Start = @deserialized.gxTpr_Start;
       @this.gxTpr_Limit = @deserialized.gxTpr_Limit;
    }

 /// <summary>
 /// Reads the element the reader is on and matches child elements by local name into fields.
 /// Returns a positive value on success, or minus the number of loop passes when a pass matched
 /// nothing. For example, an unknown element on the third pass gives -3 and ends the loop.
 /// </summary>
 public  override short readxml( GeneXus.XML.GXXMLReader oReader ,
                    string sName
                  )
 {
    // Starts at 1, so an element the reader reports as simple returns success without reading
    // anything.
    short edgar = 1;
    sTagName = oReader.Name;
    if ( oReader.IsSimple == 0 )
    {
       edgar = oReader.Read();
       nOutParmCount = (short)(0);
       // Keeps going until the reader is back on the starting name at a node whose NodeType is not
       // 1, or until a read or match fails.
       while ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1) && ( edgar > 0 ) )
       {
          // Several blocks can run in one pass because each one advances the reader; readOk
          // becomes 1 if any of them consumed an element.
          readOk = 0;
          if ( StringUtil.StrCmp2( oReader.LocalName, "Name") )
          {
             gxTv_SdtAuthenticationTypeFilterSDT_Name = oReader.Value;
             if ( edgar > 0 )
             {
                readOk = 1;
             }
             edgar = oReader.Read();
          }
          if ( StringUtil.StrCmp2( oReader.LocalName, "Type") )
          {
             gxTv_SdtAuthenticationTypeFilterSDT_Type = oReader.Value;
             if ( edgar > 0 )
             {
                readOk = 1;
             }
             edgar = oReader.Read();
          }
          if ( StringUtil.StrCmp2( oReader.LocalName, "Description") )
          {
             gxTv_SdtAuthenticationTypeFilterSDT_Description = oReader.Value;
             if ( edgar > 0 )
             {
                readOk = 1;
             }
             edgar = oReader.Read();
          }
          if ( StringUtil.StrCmp2( oReader.LocalName, "Descriptions") )
          {
             // Created on demand with this object's context, then filled by its own readxml when
             // the element has content or attributes; an empty element leaves it as a blank
             // object.
             if ( gxTv_SdtAuthenticationTypeFilterSDT_Descriptions == null )
             {
                gxTv_SdtAuthenticationTypeFilterSDT_Descriptions = new SdtDescriptionSDT(context);
             }
             if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
             {
                edgar = gxTv_SdtAuthenticationTypeFilterSDT_Descriptions.readxml(oReader, "Descriptions");
             }
             if ( edgar > 0 )
             {
                readOk = 1;
             }
             edgar = oReader.Read();
          }
          if ( StringUtil.StrCmp2( oReader.LocalName, "Properties") )
          {
             if ( gxTv_SdtAuthenticationTypeFilterSDT_Properties == null )
             {
                gxTv_SdtAuthenticationTypeFilterSDT_Properties = new SdtPropertySDT(context);
             }
             if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
             {
                edgar = gxTv_SdtAuthenticationTypeFilterSDT_Properties.readxml(oReader, "Properties");
             }
             if ( edgar > 0 )
             {
                readOk = 1;
             }
             edgar = oReader.Read();
          }
          if ( StringUtil.StrCmp2( oReader.LocalName, "Start") )
          {
             // Parsed with '.' as the decimal separator and truncated by the int cast, so 12.9
             // becomes 12.
             gxTv_SdtAuthenticationTypeFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, "."));
             if ( edgar > 0 )
             {
                readOk = 1;
             }
             edgar = oReader.Read();
          }
          if ( StringUtil.StrCmp2( oReader.LocalName, "Limit") )
          {
             gxTv_SdtAuthenticationTypeFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, "."));
             if ( edgar > 0 )
             {
                readOk = 1;
             }
             edgar = oReader.Read();
          }
          // Counts passes so that the negative return value on failure shows which pass went
          // wrong.
          nOutParmCount = (short)(nOutParmCount+1);
          if ( readOk == 0 )
          {
             // The error text is appended to the context's SOAP message, followed by the raw XML
             // of the node that matched nothing.
             context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
             context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
             edgar = (short)(nOutParmCount*-1);
          }
       }
    }
    return  edgar ;
 }

       /// <summary>
       /// Delegates with includeState set to true.
       /// </summary>
       public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
       {
          writexml(oWriter, sName, sNameSpace, true);
       }

      /// <summary>
      /// Writes the element by hand, defaulting the name to AuthenticationTypeFilterSDT and the
      /// namespace to jalnora.security when either is blank or only spaces.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
      {
         if ( StringUtil.IsEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AuthenticationTypeFilterSDT";
         }
         if ( StringUtil.IsEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the ten-character marker [*:nosend] suppresses the xmlns
         // attribute and is then stripped: "[*:nosend]jalnora.security" has 26 characters and
         // keeps its right 16, "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtAuthenticationTypeFilterSDT_Name));
         // When the effective namespace is something else, an xmlns attribute for jalnora.security
         // is written right after each leaf element, here and for Type, Description, Start and
         // Limit.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Type", StringUtil.RTrim( gxTv_SdtAuthenticationTypeFilterSDT_Type));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtAuthenticationTypeFilterSDT_Description));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Nested objects are written only when non-null. Reading gxTpr_Descriptions or
         // gxTpr_Properties beforehand creates them, so they then appear as empty elements.
         if ( gxTv_SdtAuthenticationTypeFilterSDT_Descriptions != null )
         {
            String sNameSpace1 = sNameSpace;
            // When the namespace matches, the children get the "[*:nosend]" prefix so they do not
            // declare it again; otherwise they declare "jalnora.security" themselves.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtAuthenticationTypeFilterSDT_Descriptions.writexml(oWriter, "Descriptions", sNameSpace1);
         }
         if ( gxTv_SdtAuthenticationTypeFilterSDT_Properties != null )
         {
            // Same namespace choice as for Descriptions.
            String sNameSpace1 = sNameSpace;
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtAuthenticationTypeFilterSDT_Properties.writexml(oWriter, "Properties", sNameSpace1);
         }
         // Formatted by StringUtil.Str with length 6 and no decimals, then trimmed, so 25 is
         // written as "25".
         oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationTypeFilterSDT_Start), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationTypeFilterSDT_Limit), 6, 0)));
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

   /// <summary>
   /// The three strings, Start and Limit are always added. The nested objects are added only when
   /// set, with the same lazy-creation effect as in writexml.
   /// </summary>
   public override void ToJSON(bool includeState)
   {
      AddObjectProperty("Name", gxTv_SdtAuthenticationTypeFilterSDT_Name, false);


      AddObjectProperty("Type", gxTv_SdtAuthenticationTypeFilterSDT_Type, false);


      AddObjectProperty("Description", gxTv_SdtAuthenticationTypeFilterSDT_Description, false);

      if ( gxTv_SdtAuthenticationTypeFilterSDT_Descriptions != null)
      {
         AddObjectProperty("Descriptions", gxTv_SdtAuthenticationTypeFilterSDT_Descriptions, false);
      }
      if ( gxTv_SdtAuthenticationTypeFilterSDT_Properties != null)
      {
         AddObjectProperty("Properties", gxTv_SdtAuthenticationTypeFilterSDT_Properties, false);
      }
      AddObjectProperty("Start", gxTv_SdtAuthenticationTypeFilterSDT_Start, false);


      AddObjectProperty("Limit", gxTv_SdtAuthenticationTypeFilterSDT_Limit, false);
      return;
   }


   [XmlElement(ElementName="Name")]
   [SoapElement(ElementName="Name")]
   public string gxTpr_Name
   {
      get {
         return gxTv_SdtAuthenticationTypeFilterSDT_Name ;
      }

      set {
         gxTv_SdtAuthenticationTypeFilterSDT_Name = (string)(value);
      }

   }

   [XmlElement(ElementName="Type")]
   [SoapElement(ElementName="Type")]
   public string gxTpr_Type
   {
      get {
         return gxTv_SdtAuthenticationTypeFilterSDT_Type ;
      }

      set {
         gxTv_SdtAuthenticationTypeFilterSDT_Type = (string)(value);
      }

   }

   [XmlElement(ElementName="Description")]
   [SoapElement(ElementName="Description")]
   public string gxTpr_Description
   {
      get {
         return gxTv_SdtAuthenticationTypeFilterSDT_Description ;
      }

      set {
         gxTv_SdtAuthenticationTypeFilterSDT_Description = (string)(value);
      }

   }

   /// <summary>
   /// The getter creates an empty SdtDescriptionSDT with the current context on first read. Merely
   /// reading it therefore changes what _IsNull reports and what ToJSON and writexml emit.
   /// </summary>
   [XmlElement(ElementName="Descriptions")]
   [SoapElement(ElementName="Descriptions")]
   public SdtDescriptionSDT gxTpr_Descriptions
   {
      get {
         if ( gxTv_SdtAuthenticationTypeFilterSDT_Descriptions == null )
         {
            gxTv_SdtAuthenticationTypeFilterSDT_Descriptions = new SdtDescriptionSDT(context);
         }
         return gxTv_SdtAuthenticationTypeFilterSDT_Descriptions ;
      }

      set {
         // A null assigned here stays null only until the next read of the getter.
         gxTv_SdtAuthenticationTypeFilterSDT_Descriptions = value;
      }

   }

   /// <summary>
   /// Clears the nested object so ToJSON and writexml leave it out, until a read of
   /// gxTpr_Descriptions recreates it.
   /// </summary>
   public void gxTv_SdtAuthenticationTypeFilterSDT_Descriptions_SetNull()
   {
      gxTv_SdtAuthenticationTypeFilterSDT_Descriptions = null;
      return  ;
   }

   public bool gxTv_SdtAuthenticationTypeFilterSDT_Descriptions_IsNull()
   {
      if ( gxTv_SdtAuthenticationTypeFilterSDT_Descriptions == null )
      {
         return true ;
      }
      return false ;
   }

   /// <summary>
   /// Same lazy creation as gxTpr_Descriptions, here for SdtPropertySDT.
   /// </summary>
   [XmlElement(ElementName="Properties")]
   [SoapElement(ElementName="Properties")]
   public SdtPropertySDT gxTpr_Properties
   {
      get {
         if ( gxTv_SdtAuthenticationTypeFilterSDT_Properties == null )
         {
            gxTv_SdtAuthenticationTypeFilterSDT_Properties = new SdtPropertySDT(context);
         }
         return gxTv_SdtAuthenticationTypeFilterSDT_Properties ;
      }

      set {
         gxTv_SdtAuthenticationTypeFilterSDT_Properties = value;
      }

   }

   public void gxTv_SdtAuthenticationTypeFilterSDT_Properties_SetNull()
   {
      gxTv_SdtAuthenticationTypeFilterSDT_Properties = null;
      return  ;
   }

   public bool gxTv_SdtAuthenticationTypeFilterSDT_Properties_IsNull()
   {
      if ( gxTv_SdtAuthenticationTypeFilterSDT_Properties == null )
      {
         return true ;
      }
      return false ;
   }

   [XmlElement(ElementName="Start")]
   [SoapElement(ElementName="Start")]
   public int gxTpr_Start
   {
      get {
         return gxTv_SdtAuthenticationTypeFilterSDT_Start ;
      }

      set {
         gxTv_SdtAuthenticationTypeFilterSDT_Start = (int)(value);
      }

   }

   [XmlElement(ElementName="Limit")]
   [SoapElement(ElementName="Limit")]
   public int gxTpr_Limit
   {
      get {
         return gxTv_SdtAuthenticationTypeFilterSDT_Limit ;
      }

      set {
         gxTv_SdtAuthenticationTypeFilterSDT_Limit = (int)(value);
      }

   }

   /// <summary>
   /// Resets the three strings and the read tag name to empty; Start, Limit and the nested objects
   /// keep their current values.
   /// </summary>
   public void initialize( )
   {
      gxTv_SdtAuthenticationTypeFilterSDT_Name = "";
      gxTv_SdtAuthenticationTypeFilterSDT_Type = "";
      gxTv_SdtAuthenticationTypeFilterSDT_Description = "";
      sTagName = "";
      return  ;
   }



   /// <summary>
   /// Scratch values for readxml: readOk marks whether the current pass matched, nOutParmCount
   /// counts passes, and sTagName holds the starting element name that ends the loop.
   /// </summary>
   protected short readOk;
   protected short nOutParmCount;
   protected int gxTv_SdtAuthenticationTypeFilterSDT_Start;
   protected int gxTv_SdtAuthenticationTypeFilterSDT_Limit;
   protected string gxTv_SdtAuthenticationTypeFilterSDT_Name;
   protected string gxTv_SdtAuthenticationTypeFilterSDT_Type;
   protected string gxTv_SdtAuthenticationTypeFilterSDT_Description;
   protected string sTagName;
   protected SdtDescriptionSDT gxTv_SdtAuthenticationTypeFilterSDT_Descriptions=null ;
   protected SdtPropertySDT gxTv_SdtAuthenticationTypeFilterSDT_Properties=null ;
}
/// <summary>
/// Wraps one SdtAuthenticationTypeFilterSDT held by the base class and exposes its members in Order
/// 0 to 6 under the same names as the XML elements. Every getter reads through to the wrapped
/// object and every setter writes into it.
/// </summary>
[DataContract(Name = @"AuthenticationTypeFilterSDT", Namespace = "jalnora.security")]
public class SdtAuthenticationTypeFilterSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeFilterSDT>, System.Web.SessionState.IRequiresSessionState
{
   public SdtAuthenticationTypeFilterSDT_RESTInterface( ) : base()
   {	
   }

   public SdtAuthenticationTypeFilterSDT_RESTInterface( SdtAuthenticationTypeFilterSDT psdt ) : base(psdt)
   {	
   }

	#region Json
   [DataMember(Name="Name", Order=0)]
   public  string gxTpr_Name
   {
      get { 
         // Trailing spaces are trimmed on output; setters store the value as given.
         return StringUtil.RTrim( sdt.gxTpr_Name) ;
      }

      set { 
         sdt.gxTpr_Name = value;
      }

   }

   [DataMember(Name="Type", Order=1)]
   public  string gxTpr_Type
   {
      get { 
         return StringUtil.RTrim( sdt.gxTpr_Type) ;
      }

      set { 
         sdt.gxTpr_Type = value;
      }

   }

   [DataMember(Name="Description", Order=2)]
   public  string gxTpr_Description
   {
      get { 
         return StringUtil.RTrim( sdt.gxTpr_Description) ;
      }

      set { 
         sdt.gxTpr_Description = value;
      }

   }

   [DataMember(Name="Descriptions", Order=3)]
   public  SdtDescriptionSDT_RESTInterface gxTpr_Descriptions
   {
      get { 
         // A new wrapper is built on every read around the getter's result, which is created if
         // missing, so the JSON always carries a Descriptions object; Properties works the same
         // way.
         return new SdtDescriptionSDT_RESTInterface(sdt.gxTpr_Descriptions) ;
      }

      set { 
         // Assigning null throws NullReferenceException when value.sdt is read.
         sdt.gxTpr_Descriptions = value.sdt;
      }

   }

   [DataMember(Name="Properties", Order=4)]
   public  SdtPropertySDT_RESTInterface gxTpr_Properties
   {
      get { 
         return new SdtPropertySDT_RESTInterface(sdt.gxTpr_Properties) ;
      }

      set { 
         sdt.gxTpr_Properties = value.sdt;
      }

   }

   [DataMember(Name="Start", Order=5)]
   public  Nullable<int> gxTpr_Start
   {
      // The getter always has a value; a null sent in JSON is stored as 0 by GetValueOrDefault.
      // Limit behaves the same.
      get { 
         return sdt.gxTpr_Start ;
      }

      set { 
         sdt.gxTpr_Start = (int)value.GetValueOrDefault();
      }

   }

   [DataMember(Name="Limit", Order=6)]
   public  Nullable<int> gxTpr_Limit
   {
      get { 
         return sdt.gxTpr_Limit ;
      }

      set { 
         sdt.gxTpr_Limit = (int)value.GetValueOrDefault();
      }

   }


	#endregion Json

   /// <summary>
   /// Typed view of the base class's Sdt, cast to the filter type.
   /// </summary>
   public SdtAuthenticationTypeFilterSDT sdt
   {
      get { 
         return (SdtAuthenticationTypeFilterSDT)Sdt;
      }

      set { 
         Sdt=value;
      }

   }

   /// <summary>
   /// DataContract deserialization does not run constructors, so this creates an empty inner object
   /// before the member setters write into it.
   /// </summary>
   [OnDeserializing]
   void checkSdt( StreamingContext ctx )
   {
      if ( sdt == null )
      {
         sdt = new SdtAuthenticationTypeFilterSDT() ;
      }
   }

}
}
