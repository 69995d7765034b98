/*
 * Holds a filter for application permission lookups, made of eight text fields, a LoadProperties
 * flag and Start/Limit paging values, and converts it to and from XML and JSON. XML travels two
 * ways: ToXml and FromXml go through the .NET XmlSerializer, which is steered by the XmlElement
 * attributes on the properties, while readxml and writexml walk GeneXus reader and writer objects
 * element by element. Both ways use the same element names, so output of one can be read by the
 * other. ToJSON pushes each field into the base object's property list in a fixed order. readxml
 * keeps its progress in the readOk, nOutParmCount and sTagName fields and writes error text to
 * context, so it needs an instance built with a context.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Objects;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
   [XmlRoot(ElementName="ApplicationPermissionFilterSDT")]
   [XmlType(TypeName="ApplicationPermissionFilterSDT", Namespace="jalnora.security")]
   [System.ServiceModel.XmlSerializerFormat]
	[Serializable]
   public class SdtApplicationPermissionFilterSDT : GxUserType
   {
      /// <summary>
      /// Used by XmlSerializer, which needs a parameterless constructor; it blanks the strings so
      /// unset fields serialize as empty elements rather than being left out, while Start, Limit
      /// and LoadProperties keep the CLR defaults 0 and false.
      /// </summary>
      public SdtApplicationPermissionFilterSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtApplicationPermissionFilterSDT_Guid = "";
         gxTv_SdtApplicationPermissionFilterSDT_Name = "";
         gxTv_SdtApplicationPermissionFilterSDT_Name_expression = "";
         gxTv_SdtApplicationPermissionFilterSDT_Descripcion = "";
         gxTv_SdtApplicationPermissionFilterSDT_Program = "";
         gxTv_SdtApplicationPermissionFilterSDT_Accesstypedefault = "";
         gxTv_SdtApplicationPermissionFilterSDT_Typefilter = "";
         gxTv_SdtApplicationPermissionFilterSDT_Isautomaticpermission = "";
      }

      /// <summary>
      /// Runs initialize so the string fields and sTagName start empty; this constructor also
      /// supplies the context that readxml writes errors into.
      /// </summary>
      public SdtApplicationPermissionFilterSDT(IGxContext context)
      {
         this.context = context;	
         initialize();
      }

		#region Json
		private static Hashtable mapper;
		public override String JsonMap(String value)
		{
		    if (mapper == null)
		    {
		        mapper = new Hashtable();
		    }
		    return (String)mapper[value];
		} 
		#endregion

      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String sXMLValue;
         // The serializer is built for the runtime type with sNameSpace as default namespace; the
         // name argument is not used here.
         System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
         System.IO.StreamReader streamReader;
         System.Xml.XmlWriter xmlWriter;
         System.Xml.Serialization.XmlSerializerNamespaces ns;

         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // includeHeader decides whether the <?xml ...?> declaration is written at the top.
         settings.OmitXmlDeclaration = !includeHeader;
         xmlWriter = System.Xml.XmlWriter.Create(memoryStream, settings);
         ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default xmlns, so elements carry no
         // prefix.
         ns.Add("", sNameSpace);
         xmlSerializer.Serialize(xmlWriter, this, ns);
         // The writer filled the stream from the start, so the position is rewound before reading
         // it back as text.
         memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
         streamReader = new System.IO.StreamReader(memoryStream);
         sXMLValue = streamReader.ReadToEnd();
         memoryStream.Close();
         return sXMLValue;
      }

      public override void FromXml(string s, string name)
      {
         // An empty or all-blank string leaves every field as it is.
         if ((s.Trim().Length == 0)) return;
         SdtApplicationPermissionFilterSDT tmp;
         // The namespace is fixed to jalnora.security whatever name is passed, so input in another
         // namespace will not match the root element.
         System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader stringReader = new System.IO.StringReader(s);
         tmp = (SdtApplicationPermissionFilterSDT)(xmlSerializer.Deserialize(stringReader));
         stringReader.Close();
         // Values are copied field by field into this instance instead of replacing it, so
         // references to this object elsewhere see the new data.
         SdtApplicationPermissionFilterSDT obj = this;
         obj.gxTpr_Guid = tmp.gxTpr_Guid;
         obj.gxTpr_Name = tmp.gxTpr_Name;
         obj.gxTpr_Name_expression = tmp.gxTpr_Name_expression;
         obj.gxTpr_Descripcion = tmp.gxTpr_Descripcion;
         obj.gxTpr_Program = tmp.gxTpr_Program;
         obj.gxTpr_Accesstypedefault = tmp.gxTpr_Accesstypedefault;
         obj.gxTpr_Typefilter = tmp.gxTpr_Typefilter;
         obj.gxTpr_Isautomaticpermission = tmp.gxTpr_Isautomaticpermission;
         obj.gxTpr_Loadproperties = tmp.gxTpr_Loadproperties;
         obj.gxTpr_Start = tmp.gxTpr_Start;
         obj.gxTpr_Limit = tmp.gxTpr_Limit;
      }

      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short GXSoapError = 1;
         // Remembers the opening element's name so the loop can stop at its closing tag.
         sTagName = oReader.Name;
         // A simple (empty) element has nothing to read, so the method returns 1 and every field
         // keeps its value.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = (short)(oReader.Read());
            nOutParmCount = 0;
            // Loops until the reader reaches an end node with the opening name; a node of type 1
            // with that same name keeps the loop going. It also stops as soon as a Read reports a
            // value of 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // Reset on each pass; it stays 0 only if none of the tests below matched an
               // element.
               readOk = 0;
               // The tests run in sequence, not as else-if, so after GUID is read and the reader
               // moves on, a following Name can match in the same pass. Elements in schema order
               // may all be consumed in one iteration.
               if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
               {
                  // The value is taken as it arrives, with no trimming, unlike writexml which
                  // right-trims on output.
                  gxTv_SdtApplicationPermissionFilterSDT_Guid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
               {
                  gxTv_SdtApplicationPermissionFilterSDT_Name = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name_Expression") )
               {
                  gxTv_SdtApplicationPermissionFilterSDT_Name_expression = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Descripcion") )
               {
                  gxTv_SdtApplicationPermissionFilterSDT_Descripcion = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Program") )
               {
                  gxTv_SdtApplicationPermissionFilterSDT_Program = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AccessTypeDefault") )
               {
                  gxTv_SdtApplicationPermissionFilterSDT_Accesstypedefault = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "TypeFilter") )
               {
                  gxTv_SdtApplicationPermissionFilterSDT_Typefilter = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "IsAutomaticPermission") )
               {
                  gxTv_SdtApplicationPermissionFilterSDT_Isautomaticpermission = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "LoadProperties") )
               {
                  // Only the exact texts "true" and "1" give true; any other text, including an
                  // empty element, gives false.
                  gxTv_SdtApplicationPermissionFilterSDT_Loadproperties = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Start") )
               {
                  // Parsed with '.' as the decimal separator and cast to int, so any fraction is
                  // dropped: "10.7" gives 10.
                  gxTv_SdtApplicationPermissionFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Limit") )
               {
                  gxTv_SdtApplicationPermissionFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = (short)(oReader.Read());
               }
               // Counts passes through the loop, so the count says how far reading got when an
               // error is reported.
               nOutParmCount = (short)(nOutParmCount+1);
               // No known element matched on this pass, so the raw XML of the unexpected node is
               // appended to the context's SOAP error text.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  // The negated pass count becomes the result: an unknown element met on the third
                  // pass returns -3, which the check below then returns.
                  GXSoapError = (short)(nOutParmCount*-1);
               }
               if ( GXSoapError <= 0 )
               {
                  return GXSoapError ;
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         // The short overload always includes state; that flag is not read in the longer overload.
         writexml(oWriter, sName, sNameSpace, true);
      }
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {

         // Blank name or namespace fall back to the type's own element name and jalnora.security.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "ApplicationPermissionFilterSDT";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the root. The marker is then cut off, so "[*:nosend]other" leaves
         // sNameSpace as "other".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtApplicationPermissionFilterSDT_Guid));
         // When the effective namespace is not jalnora.security, each child element gets its own
         // xmlns of jalnora.security, so the children stay in that namespace even when the root is
         // not.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtApplicationPermissionFilterSDT_Name));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name_Expression", StringUtil.RTrim( gxTv_SdtApplicationPermissionFilterSDT_Name_expression));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Descripcion", StringUtil.RTrim( gxTv_SdtApplicationPermissionFilterSDT_Descripcion));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Program", StringUtil.RTrim( gxTv_SdtApplicationPermissionFilterSDT_Program));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AccessTypeDefault", StringUtil.RTrim( gxTv_SdtApplicationPermissionFilterSDT_Accesstypedefault));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("TypeFilter", StringUtil.RTrim( gxTv_SdtApplicationPermissionFilterSDT_Typefilter));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("IsAutomaticPermission", StringUtil.RTrim( gxTv_SdtApplicationPermissionFilterSDT_Isautomaticpermission));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // BoolToStr gives the text form of the flag, which readxml reads back as true only when
         // it is "true" or "1".
         oWriter.WriteElement("LoadProperties", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplicationPermissionFilterSDT_Loadproperties)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Str formats the int with width 6 and no decimals, and Trim strips the padding, so a
         // Start of 25 is written as "25".
         oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationPermissionFilterSDT_Start), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationPermissionFilterSDT_Limit), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON()
      {
         // Delegates with includeState true; the flag is not used in the body of the overload it
         // calls.
         ToJSON(true) ;
         return  ;
      }

      public override void ToJSON(bool includeState)
      {
         // Properties are added in the same order as the XML elements. Strings go in as stored,
         // without the right-trim that writexml applies.
         AddObjectProperty("GUID", gxTv_SdtApplicationPermissionFilterSDT_Guid, false);

         AddObjectProperty("Name", gxTv_SdtApplicationPermissionFilterSDT_Name, false);

         AddObjectProperty("Name_Expression", gxTv_SdtApplicationPermissionFilterSDT_Name_expression, false);

         AddObjectProperty("Descripcion", gxTv_SdtApplicationPermissionFilterSDT_Descripcion, false);

         AddObjectProperty("Program", gxTv_SdtApplicationPermissionFilterSDT_Program, false);

         AddObjectProperty("AccessTypeDefault", gxTv_SdtApplicationPermissionFilterSDT_Accesstypedefault, false);

         AddObjectProperty("TypeFilter", gxTv_SdtApplicationPermissionFilterSDT_Typefilter, false);

         AddObjectProperty("IsAutomaticPermission", gxTv_SdtApplicationPermissionFilterSDT_Isautomaticpermission, false);

         AddObjectProperty("LoadProperties", gxTv_SdtApplicationPermissionFilterSDT_Loadproperties, false);


         AddObjectProperty("Start", gxTv_SdtApplicationPermissionFilterSDT_Start, false);


         AddObjectProperty("Limit", gxTv_SdtApplicationPermissionFilterSDT_Limit, false);

         return  ;
      }



      /// <summary>
      /// The SoapElement and XmlElement names here must stay equal to the literals in readxml and
      /// writexml, or the two XML paths stop reading each other's output.
      /// </summary>
      [SoapElement(ElementName="GUID")]
      [XmlElement(ElementName="GUID")]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Guid ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Guid = (string)(value);
         }

      }

      [SoapElement(ElementName="Name")]
      [XmlElement(ElementName="Name")]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Name ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Name = (string)(value);
         }

      }

      [SoapElement(ElementName="Name_Expression")]
      [XmlElement(ElementName="Name_Expression")]
      public string gxTpr_Name_expression
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Name_expression ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Name_expression = (string)(value);
         }

      }

      [SoapElement(ElementName="Descripcion")]
      [XmlElement(ElementName="Descripcion")]
      public string gxTpr_Descripcion
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Descripcion ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Descripcion = (string)(value);
         }

      }

      [SoapElement(ElementName="Program")]
      [XmlElement(ElementName="Program")]
      public string gxTpr_Program
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Program ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Program = (string)(value);
         }

      }

      [SoapElement(ElementName="AccessTypeDefault")]
      [XmlElement(ElementName="AccessTypeDefault")]
      public string gxTpr_Accesstypedefault
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Accesstypedefault ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Accesstypedefault = (string)(value);
         }

      }

      [SoapElement(ElementName="TypeFilter")]
      [XmlElement(ElementName="TypeFilter")]
      public string gxTpr_Typefilter
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Typefilter ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Typefilter = (string)(value);
         }

      }

      [SoapElement(ElementName="IsAutomaticPermission")]
      [XmlElement(ElementName="IsAutomaticPermission")]
      public string gxTpr_Isautomaticpermission
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Isautomaticpermission ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Isautomaticpermission = (string)(value);
         }

      }

      [SoapElement(ElementName="LoadProperties")]
      [XmlElement(ElementName="LoadProperties")]
      public bool gxTpr_Loadproperties
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Loadproperties ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Loadproperties = (bool)(value);
         }

      }

      [SoapElement(ElementName="Start")]
      [XmlElement(ElementName="Start")]
      public int gxTpr_Start
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Start ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Start = (int)(value);
         }

      }

      [SoapElement(ElementName="Limit")]
      [XmlElement(ElementName="Limit")]
      public int gxTpr_Limit
      {
         get {
            return gxTv_SdtApplicationPermissionFilterSDT_Limit ;
         }

         set {
            gxTv_SdtApplicationPermissionFilterSDT_Limit = (int)(value);
         }

      }

      /// <summary>
      /// Resets the text fields and sTagName to empty strings but leaves Start, Limit and
      /// LoadProperties untouched, so calling it on a used instance does not clear paging or the
      /// flag.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtApplicationPermissionFilterSDT_Guid = "";
         gxTv_SdtApplicationPermissionFilterSDT_Name = "";
         gxTv_SdtApplicationPermissionFilterSDT_Name_expression = "";
         gxTv_SdtApplicationPermissionFilterSDT_Descripcion = "";
         gxTv_SdtApplicationPermissionFilterSDT_Program = "";
         gxTv_SdtApplicationPermissionFilterSDT_Accesstypedefault = "";
         gxTv_SdtApplicationPermissionFilterSDT_Typefilter = "";
         gxTv_SdtApplicationPermissionFilterSDT_Isautomaticpermission = "";
         sTagName = "";
         return  ;
      }



      /// <summary>
      /// Set per loop pass in readxml; 1 means at least one element matched on that pass.
      /// </summary>
      protected short readOk;
      /// <summary>
      /// Number of loop passes readxml has made; negated, it becomes the error result.
      /// </summary>
      protected short nOutParmCount;
      protected int gxTv_SdtApplicationPermissionFilterSDT_Start;
      protected int gxTv_SdtApplicationPermissionFilterSDT_Limit;
      protected string gxTv_SdtApplicationPermissionFilterSDT_Guid;
      protected string gxTv_SdtApplicationPermissionFilterSDT_Name;
      protected string gxTv_SdtApplicationPermissionFilterSDT_Name_expression;
      protected string gxTv_SdtApplicationPermissionFilterSDT_Descripcion;
      protected string gxTv_SdtApplicationPermissionFilterSDT_Program;
      protected string gxTv_SdtApplicationPermissionFilterSDT_Accesstypedefault;
      protected string gxTv_SdtApplicationPermissionFilterSDT_Typefilter;
      protected string gxTv_SdtApplicationPermissionFilterSDT_Isautomaticpermission;
      /// <summary>
      /// Name of the element readxml opened, used as the loop's stop condition.
      /// </summary>
      protected string sTagName;
      protected bool gxTv_SdtApplicationPermissionFilterSDT_Loadproperties;
   }
}
