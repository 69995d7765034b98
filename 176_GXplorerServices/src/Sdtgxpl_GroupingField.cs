/*
 * Holds one record of a text field, an integer index and six boolean flags, and converts it to and
 * from XML, JSON and a REST data contract. ToXml and FromXml use the .NET XmlSerializer, driven by
 * the XmlElement attributes on the gxTpr properties. readxml and writexml go through the GeneXus
 * reader and writer element by element instead. ToJSON hands each field to the inherited
 * AddObjectProperty under the same element names. The REST class holds no data of its own: every
 * property reads or writes a wrapped Sdtgxpl_GroupingField, so both views always show the same
 * values.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using System.Web.Services;
using System.Web;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Runtime.Serialization;
using System.Collections;
namespace GXplorer.Services
{
   /// <summary>
   /// These attributes fix the root element name and the namespace that XmlSerializer uses in ToXml
   /// and FromXml, so those names must stay in step with the strings written by writexml.
   /// </summary>
   [XmlRoot(ElementName="gxpl_GroupingField")]
   [XmlType(TypeName="gxpl_GroupingField", Namespace="GXplorerServices")]
   [XmlSerializerFormat]
   [Serializable]
   public class Sdtgxpl_GroupingField : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this parameterless constructor to build the temporary object in
      /// FromXml. It leaves context null and sTagName unset, so readxml's error branch needs an
      /// instance made with the context constructor.
      /// </summary>
      public Sdtgxpl_GroupingField( )
      {
         /* Constructor for serialization */
         gxTv_Sdtgxpl_GroupingField_Datafield = "";

      }

      /// <summary>
      /// The stored context is where readxml appends its error text. initialize then sets the
      /// strings to empty.
      /// </summary>
      public Sdtgxpl_GroupingField( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      private static Hashtable mapper;
      /// <summary>
      /// Looks the key up in the static table shared by all instances, creating the table on first
      /// use; a key that is not in the table returns null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// Serializes the whole object with element names taken from the XmlRoot and XmlElement
      /// attributes, so the name argument does not change the output.
      /// </summary>
      public override string ToXml( bool includeHeader , bool includeState ,
                                    string name , string sNameSpace )
      {
         string data;
         XmlSerializer dataSerializer = new XmlSerializer(GetType(), sNameSpace);
         System.IO.MemoryStream ms = new System.IO.MemoryStream();
         // When includeHeader is false the XML declaration line is left out.
         System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ms, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
         // carry no generated prefix.
         ns.Add("", sNameSpace);
         dataSerializer.Serialize(writer, this, ns);
         // The stream position sits at the end after writing, so without this rewind ReadToEnd
         // would return an empty string.
         ms.Seek(0, System.IO.SeekOrigin.Begin);
         var reader = new System.IO.StreamReader(ms);
         data = reader.ReadToEnd();
         ms.Close();
   
         return data;
      }

      /// <summary>
      /// A string that is empty or only whitespace leaves every field unchanged; s must not be
      /// null, because Trim is called on it first.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if ( s.Trim().Length == 0 )
         {
            return;
         }
	      
         Sdtgxpl_GroupingField sdt;
         // The namespace is fixed here, whatever namespace ToXml was given, so XML written with
         // another namespace will not deserialize.
         XmlSerializer dataSerializer = new XmlSerializer(GetType(), "GXplorerServices");
 
         System.IO.StringReader sr = new System.IO.StringReader(s);
         sdt = (Sdtgxpl_GroupingField)(dataSerializer.Deserialize(sr));
         sr.Close();

         // The values are copied onto this instance rather than replacing it, so anything already
         // holding a reference to this object sees the new values.
         Sdtgxpl_GroupingField obj ;
         obj = this;
         obj.gxTpr_Datafield = sdt.gxTpr_Datafield ;
         obj.gxTpr_Oldfieldnameindex = sdt.gxTpr_Oldfieldnameindex ;
         obj.gxTpr_Groupbyyear = sdt.gxTpr_Groupbyyear ;
         obj.gxTpr_Groupbysemester = sdt.gxTpr_Groupbysemester ;
         obj.gxTpr_Groupbyquarter = sdt.gxTpr_Groupbyquarter ;
         obj.gxTpr_Groupbymonth = sdt.gxTpr_Groupbymonth ;
         obj.gxTpr_Groupbydayofweek = sdt.gxTpr_Groupbydayofweek ;
         obj.gxTpr_Hidevalue = sdt.gxTpr_Hidevalue ;
      }

     /// <summary>
     /// Returns 1 when it succeeds and a negative number when it meets an element it does not know.
     /// Each loop pass checks the eight known elements in a fixed order. Every match stores the
     /// value and advances the reader, so children that appear in this order can all be consumed in
     /// one pass. The loop stops at the closing node named like the opening tag, or when Read
     /// returns a status of zero or less.
     /// </summary>
     public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                        string sName )
      {
	      short sStatus = 1;
         sTagName = oReader.Name ;
         if ( oReader.IsSimple == 0 )
         {
            sStatus = oReader.Read();
            // Counts loop passes, so the error status records which pass failed.
            nOutParmCount = (short)(0) ;
            while ( (!(StringUtil.StrCmp(oReader.Name, sTagName) == 0) || (oReader.NodeType == 1)) && ( sStatus > 0 ) )
            {
               // Reset on each pass. If no element matched during the pass it stays 0 and triggers
               // the error branch.
               readOk = (short)(0) ;
               if ( StringUtil.StrCmp2( oReader.LocalName, "DataField") )
               {
                  gxTv_Sdtgxpl_GroupingField_Datafield = oReader.Value;
                  if ( sStatus > 0 )
                  {
                     readOk = (short)(1) ;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "OldFieldNameIndex") )
               {
                  // The text is parsed with "." as the decimal separator, and the int cast drops
                  // any fraction, so "12.7" becomes 12.
                  gxTv_Sdtgxpl_GroupingField_Oldfieldnameindex = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( sStatus > 0 )
                  {
                     readOk = (short)(1) ;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "GroupByYear") )
               {
                  // Only the text "true" or "1" sets the flag. Any other value, including empty
                  // text, gives false. The same rule is used for the five flags below.
                  gxTv_Sdtgxpl_GroupingField_Groupbyyear = (bool)(Convert.ToBoolean((( StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0)));
                  if ( sStatus > 0 )
                  {
                     readOk = (short)(1) ;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "GroupBySemester") )
               {
                  gxTv_Sdtgxpl_GroupingField_Groupbysemester = (bool)(Convert.ToBoolean((( StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0)));
                  if ( sStatus > 0 )
                  {
                     readOk = (short)(1) ;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "GroupByQuarter") )
               {
                  gxTv_Sdtgxpl_GroupingField_Groupbyquarter = (bool)(Convert.ToBoolean((( StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0)));
                  if ( sStatus > 0 )
                  {
                     readOk = (short)(1) ;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "GroupByMonth") )
               {
                  gxTv_Sdtgxpl_GroupingField_Groupbymonth = (bool)(Convert.ToBoolean((( StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0)));
                  if ( sStatus > 0 )
                  {
                     readOk = (short)(1) ;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "GroupByDayOfWeek") )
               {
                  gxTv_Sdtgxpl_GroupingField_Groupbydayofweek = (bool)(Convert.ToBoolean((( StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0)));
                  if ( sStatus > 0 )
                  {
                     readOk = (short)(1) ;
                  }
                  sStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "HideValue") )
               {
                  gxTv_Sdtgxpl_GroupingField_Hidevalue = (bool)(Convert.ToBoolean((( StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0)));
                  if ( sStatus > 0 )
                  {
                     readOk = (short)(1) ;
                  }
                  sStatus = oReader.Read();
               }
               // Example: if an unknown element is met on the third pass, the count is 3 and
               // readxml returns -3.
               nOutParmCount = (short)(nOutParmCount+1) ;
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  // A status of zero or less ends the while loop, so parsing stops at the first
                  // unknown element.
                  sStatus = (short)((-1)*nOutParmCount) ;
               }
            }
         }
         return sStatus ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // Writes with sIncludeState set to true.
         writexml( oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
		   // A name or namespace that is blank after right-trimming falls back to the defaults.
		   if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
		   {
				sName = "gxpl_GroupingField";
		   }
		   if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
		   {
				sNameSpace = "GXplorerServices";
		   }
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" writes no xmlns on
			// the root element, and the marker is removed. For example,
			// "[*:nosend]GXplorerServices" becomes "GXplorerServices".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Trailing spaces are trimmed from the text field before it is written.
			oWriter.WriteElement("DataField", StringUtil.RTrim( gxTv_Sdtgxpl_GroupingField_Datafield));
         // Each time the namespace in use differs from GXplorerServices, an xmlns attribute with
         // GXplorerServices is passed to the writer. The same check follows every child element
         // below.
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Str formats the value with 8 digits and no decimals, and Trim removes the padding,
			// so 42 is written as "42".
			oWriter.WriteElement("OldFieldNameIndex", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_GroupingField_Oldfieldnameindex), 8, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// readxml reads a flag back as true only from the text "true" or "1".
			oWriter.WriteElement("GroupByYear", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_GroupingField_Groupbyyear)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("GroupBySemester", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_GroupingField_Groupbysemester)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("GroupByQuarter", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_GroupingField_Groupbyquarter)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("GroupByMonth", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_GroupingField_Groupbymonth)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("GroupByDayOfWeek", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_GroupingField_Groupbydayofweek)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("HideValue", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_GroupingField_Hidevalue)));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// The property names match the XML element names, so the JSON and XML forms use the same
      /// keys.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("DataField", gxTv_Sdtgxpl_GroupingField_Datafield, false);
         AddObjectProperty("OldFieldNameIndex", gxTv_Sdtgxpl_GroupingField_Oldfieldnameindex, false);
         AddObjectProperty("GroupByYear", gxTv_Sdtgxpl_GroupingField_Groupbyyear, false);
         AddObjectProperty("GroupBySemester", gxTv_Sdtgxpl_GroupingField_Groupbysemester, false);
         AddObjectProperty("GroupByQuarter", gxTv_Sdtgxpl_GroupingField_Groupbyquarter, false);
         AddObjectProperty("GroupByMonth", gxTv_Sdtgxpl_GroupingField_Groupbymonth, false);
         AddObjectProperty("GroupByDayOfWeek", gxTv_Sdtgxpl_GroupingField_Groupbydayofweek, false);
         AddObjectProperty("HideValue", gxTv_Sdtgxpl_GroupingField_Hidevalue, false);
         return  ;
      }



      /// <summary>
      /// Every gxTpr property reads or writes its backing field directly with no checks. The
      /// XmlElement and SoapElement names are what XmlSerializer uses in ToXml and FromXml.
      /// </summary>
      [SoapElement(ElementName="DataField" )]
      [XmlElement(ElementName="DataField"   )]
      public string gxTpr_Datafield
      {
         get {
            return gxTv_Sdtgxpl_GroupingField_Datafield ;
         }

         set {
            gxTv_Sdtgxpl_GroupingField_Datafield = (string)(value);
         }

      }

      /// <summary>
      /// Defaults to 0 until it is set or read.
      /// </summary>
      [SoapElement(ElementName="OldFieldNameIndex" )]
      [XmlElement(ElementName="OldFieldNameIndex"   )]
      public int gxTpr_Oldfieldnameindex
      {
         get {
            return gxTv_Sdtgxpl_GroupingField_Oldfieldnameindex ;
         }

         set {
            gxTv_Sdtgxpl_GroupingField_Oldfieldnameindex = (int)(value);
         }

      }

      [SoapElement(ElementName="GroupByYear" )]
      [XmlElement(ElementName="GroupByYear"   )]
      public bool gxTpr_Groupbyyear
      {
         get {
            return gxTv_Sdtgxpl_GroupingField_Groupbyyear ;
         }

         set {
            gxTv_Sdtgxpl_GroupingField_Groupbyyear = (bool)(value);
         }

      }

      [SoapElement(ElementName="GroupBySemester" )]
      [XmlElement(ElementName="GroupBySemester"   )]
      public bool gxTpr_Groupbysemester
      {
         get {
            return gxTv_Sdtgxpl_GroupingField_Groupbysemester ;
         }

         set {
            gxTv_Sdtgxpl_GroupingField_Groupbysemester = (bool)(value);
         }

      }

      [SoapElement(ElementName="GroupByQuarter" )]
      [XmlElement(ElementName="GroupByQuarter"   )]
      public bool gxTpr_Groupbyquarter
      {
         get {
            return gxTv_Sdtgxpl_GroupingField_Groupbyquarter ;
         }

         set {
            gxTv_Sdtgxpl_GroupingField_Groupbyquarter = (bool)(value);
         }

      }

      [SoapElement(ElementName="GroupByMonth" )]
      [XmlElement(ElementName="GroupByMonth"   )]
      public bool gxTpr_Groupbymonth
      {
         get {
            return gxTv_Sdtgxpl_GroupingField_Groupbymonth ;
         }

         set {
            gxTv_Sdtgxpl_GroupingField_Groupbymonth = (bool)(value);
         }

      }

      [SoapElement(ElementName="GroupByDayOfWeek" )]
      [XmlElement(ElementName="GroupByDayOfWeek"   )]
      public bool gxTpr_Groupbydayofweek
      {
         get {
            return gxTv_Sdtgxpl_GroupingField_Groupbydayofweek ;
         }

         set {
            gxTv_Sdtgxpl_GroupingField_Groupbydayofweek = (bool)(value);
         }

      }

      [SoapElement(ElementName="HideValue" )]
      [XmlElement(ElementName="HideValue"   )]
      public bool gxTpr_Hidevalue
      {
         get {
            return gxTv_Sdtgxpl_GroupingField_Hidevalue ;
         }

         set {
            gxTv_Sdtgxpl_GroupingField_Hidevalue = (bool)(value);
         }

      }

      /// <summary>
      /// Only the two strings are set here; the int and the flags keep their defaults of 0 and
      /// false.
      /// </summary>
      public void initialize( )
      {
         gxTv_Sdtgxpl_GroupingField_Datafield = "";
        sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk, nOutParmCount and sTagName hold readxml's parse state. They are fields of the
      /// instance and are reset when each readxml call starts.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected int gxTv_Sdtgxpl_GroupingField_Oldfieldnameindex ;
      protected string gxTv_Sdtgxpl_GroupingField_Datafield ;
      protected string sTagName;
      protected bool gxTv_Sdtgxpl_GroupingField_Groupbyyear ;
      protected bool gxTv_Sdtgxpl_GroupingField_Groupbysemester ;
      protected bool gxTv_Sdtgxpl_GroupingField_Groupbyquarter ;
      protected bool gxTv_Sdtgxpl_GroupingField_Groupbymonth ;
      protected bool gxTv_Sdtgxpl_GroupingField_Groupbydayofweek ;
      protected bool gxTv_Sdtgxpl_GroupingField_Hidevalue ;
   }

   /// <summary>
   /// Exposes the same eight members to DataContract serialization. The Order values fix the member
   /// sequence from DataField (0) to HideValue (7). IRequiresSessionState tells ASP.NET that this
   /// handler type needs session state.
   /// </summary>
   [DataContract(Name="gxpl_GroupingField", Namespace="GXplorerServices")]
   public class Sdtgxpl_GroupingField_RESTInterface : GxGenericCollectionItem<Sdtgxpl_GroupingField>, System.Web.SessionState.IRequiresSessionState
   {
      public Sdtgxpl_GroupingField_RESTInterface( ) : base()
      {
      }

      public Sdtgxpl_GroupingField_RESTInterface( Sdtgxpl_GroupingField psdt ) : base(psdt)
      {
      }
      [DataMember( Name="DataField", Order=0 )]

      public string gxTpr_Datafield
      {
         get {
            // Trailing spaces are removed from the text before it is sent.
            return StringUtil.RTrim( sdt.gxTpr_Datafield) ;
         }

         set {
            sdt.gxTpr_Datafield = (string)(value);
         }

      }

      [DataMember( Name="OldFieldNameIndex", Order=1 )]

      public string gxTpr_Oldfieldnameindex
      {
         get {
            // The integer is sent as text. Str pads it to 8 characters and LTrim removes the
            // leading padding, so 7 becomes "7".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Oldfieldnameindex), 8, 0)) ;
         }

         set {
            // Incoming text is parsed with "." as the decimal separator and cast to int, so "3.9"
            // is stored as 3.
            sdt.gxTpr_Oldfieldnameindex = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name="GroupByYear", Order=2 )]

      public bool gxTpr_Groupbyyear
      {
         // The flags pass straight through to the wrapped object, unchanged.
         get {
            return sdt.gxTpr_Groupbyyear ;
         }

         set {
            sdt.gxTpr_Groupbyyear = (bool)(value);
         }

      }

      [DataMember( Name="GroupBySemester", Order=3 )]

      public bool gxTpr_Groupbysemester
      {
         get {
            return sdt.gxTpr_Groupbysemester ;
         }

         set {
            sdt.gxTpr_Groupbysemester = (bool)(value);
         }

      }

      [DataMember( Name="GroupByQuarter", Order=4 )]

      public bool gxTpr_Groupbyquarter
      {
         get {
            return sdt.gxTpr_Groupbyquarter ;
         }

         set {
            sdt.gxTpr_Groupbyquarter = (bool)(value);
         }

      }

      [DataMember( Name="GroupByMonth", Order=5 )]

      public bool gxTpr_Groupbymonth
      {
         get {
            return sdt.gxTpr_Groupbymonth ;
         }

         set {
            sdt.gxTpr_Groupbymonth = (bool)(value);
         }

      }

      [DataMember( Name="GroupByDayOfWeek", Order=6 )]

      public bool gxTpr_Groupbydayofweek
      {
         get {
            return sdt.gxTpr_Groupbydayofweek ;
         }

         set {
            sdt.gxTpr_Groupbydayofweek = (bool)(value);
         }

      }

      [DataMember( Name="HideValue", Order=7 )]

      public bool gxTpr_Hidevalue
      {
         get {
            return sdt.gxTpr_Hidevalue ;
         }

         set {
            sdt.gxTpr_Hidevalue = (bool)(value);
         }

      }

      /// <summary>
      /// Casts the base class's Sdt slot to this type; the setter stores any value back as a
      /// GxUserType.
      /// </summary>
      public Sdtgxpl_GroupingField sdt
      {
         get {
            return (Sdtgxpl_GroupingField)Sdt ;
         }

         set {
            Sdt = (GxUserType)(value);
         }

      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so sdt would be null when the property
      /// setters run during deserialization. This hook creates an empty instance, with no context,
      /// just before they run.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgxpl_GroupingField() ;
         }
      }
   }
}
