/*
 * Carries one chart-data request (application namespace, object name and type, a numeric object
 * id, query info, app settings, runtime fields and parameters, chart type and format, font and
 * axis text, width, and two flags) and converts it to and from XML and JSON. Most scalar members
 * are plain backing fields behind property pairs. The five nested members are created lazily on
 * first read and left null until then. readxml and writexml use the same fixed element order and
 * the same namespace value. ToXml and FromXml use XmlSerializer together with the attributed
 * properties, while ToJSON uses the AddObjectProperty calls of the base type.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace GXplorer.Services {
   /// <summary>
   /// XmlSerializer uses these attributes to write the root element as gxpl_ChartDataPostInfo in
   /// the GXplorerServices namespace. The XmlInclude entries register the nested and item types, so
   /// the serializer can handle them when they turn up inside this object.
   /// </summary>
   [XmlRootAttribute(ElementName="gxpl_ChartDataPostInfo")]
   [XmlTypeAttribute(TypeName="gxpl_ChartDataPostInfo" , Namespace="GXplorerServices" )]
   [XmlInclude( typeof(Sdtgxpl_QueryInfo))]
   [XmlInclude( typeof(Sdtgxpl_Parameter))]
   [XmlInclude( typeof(Sdtgxpl_ChartFormat))]
   [XmlInclude( typeof(Sdtgxpl_AppSetting))]
   [XmlInclude( typeof(Sdtgxpl_Field))]
   [XmlSerializerFormat]
   [Serializable]
   public class Sdtgxpl_ChartDataPostInfo : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this parameterless constructor to build instances. It sets every
      /// string to "" so the fields are never null. The id stays 0, both flags stay false, and the
      /// nested objects and collections stay null until a getter or readxml creates them.
      /// </summary>
      public Sdtgxpl_ChartDataPostInfo( )
      {
         /* Constructor for serialization */
         gxTv_Sdtgxpl_ChartDataPostInfo_Applicationnamespace = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Objectname = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objecttype = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Charttype = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Fontfamily = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Fontcolor = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Fontsize = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Rotatenames = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Showvalues = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Xaxistitle = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Yaxistitle = "";

         gxTv_Sdtgxpl_ChartDataPostInfo_Width = "";

      }

      /// <summary>
      /// Stores the context before initialize runs, because every lazily created nested object and
      /// collection later receives this same context.
      /// </summary>
      public Sdtgxpl_ChartDataPostInfo( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// One table shared by all instances and created the first time JsonMap runs.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Creates the shared table on first use and then looks up the key. Nothing in this class
      /// adds entries, so every lookup here returns null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      #endregion

      #region Serialization

      /// <summary>
      /// Serializes the whole object through XmlSerializer into memory and returns the text. The
      /// name and includeState arguments do not change the output.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXMLTransient;

         XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream memoryStream = new MemoryStream();
         XmlWriter writer;
         XmlWriterSettings systemParam = new XmlWriterSettings();
         // When includeHeader is false, the <?xml ...?> declaration line is left out, so the
         // result can be embedded in another document.
         systemParam.OmitXmlDeclaration = !includeHeader;
         writer = XmlWriter.Create(memoryStream, systemParam);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Maps the empty prefix to sNameSpace, so elements are written with no prefix and the
         // namespace is declared once as the default.
         ns.Add(string.Empty, sNameSpace);
         serializer.Serialize(writer, this, ns);
         // The stream position sits at the end after writing, so it is moved back to 0 before the
         // text is read out.
         memoryStream.Seek(0, SeekOrigin.Begin);
         StreamReader streamReader = new StreamReader(memoryStream);
         sXMLTransient = streamReader.ReadToEnd();
         memoryStream.Close();
         return sXMLTransient;
      }

      /// <summary>
      /// Fills this instance from XML text that XmlSerializer can read. An empty or all-whitespace
      /// string returns at once and leaves every field unchanged.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0)
            return;
         Sdtgxpl_ChartDataPostInfo obj;
         // Uses the fixed GXplorerServices namespace, so the input must use that namespace to
         // match, whatever namespace ToXml was given.
         XmlSerializer serializer = new XmlSerializer(this.GetType(), "GXplorerServices");
         System.IO.StringReader sr = new StringReader(s);
         obj = (Sdtgxpl_ChartDataPostInfo)serializer.Deserialize(sr);
         sr.Close();
         // Deserialization builds a separate instance, and its values are then assigned onto this
         // object one property at a time. Any property added to the class must also be added to
         // this list, or FromXml will silently keep the old value.
         this.gxTpr_Applicationnamespace = (string)(obj.gxTpr_Applicationnamespace);
         this.gxTpr_Objectname = (string)(obj.gxTpr_Objectname);
         this.gxTpr_Alt_objecttype = (string)(obj.gxTpr_Alt_objecttype);
         this.gxTpr_Alt_objectid = (int)(obj.gxTpr_Alt_objectid);
         // The getter on the deserialized object creates an empty QueryInfo when the XML had none,
         // so after FromXml this member is never null. The same holds for ChartFormat.
         this.gxTpr_Queryinfo = (Sdtgxpl_QueryInfo)(obj.gxTpr_Queryinfo);
         // These assignments go through the IGxCollection views. The lazy getters mean each
         // collection is non-null afterwards, and this object takes over the collection instances
         // from the deserialized object.
         this.gxTpr_Appsettings = obj.gxTpr_Appsettings;
         this.gxTpr_Runtimefields = obj.gxTpr_Runtimefields;
         this.gxTpr_Runtimeparameters = obj.gxTpr_Runtimeparameters;
         this.gxTpr_Charttype = (string)(obj.gxTpr_Charttype);
         this.gxTpr_Chartformat = (Sdtgxpl_ChartFormat)(obj.gxTpr_Chartformat);
         this.gxTpr_Fontfamily = (string)(obj.gxTpr_Fontfamily);
         this.gxTpr_Fontcolor = (string)(obj.gxTpr_Fontcolor);
         this.gxTpr_Fontsize = (string)(obj.gxTpr_Fontsize);
         this.gxTpr_Rotatenames = (string)(obj.gxTpr_Rotatenames);
         this.gxTpr_Showvalues = (string)(obj.gxTpr_Showvalues);
         this.gxTpr_Allowaxesorderchange = (bool)(obj.gxTpr_Allowaxesorderchange);
         this.gxTpr_Usecache = (bool)(obj.gxTpr_Usecache);
         this.gxTpr_Xaxistitle = (string)(obj.gxTpr_Xaxistitle);
         this.gxTpr_Yaxistitle = (string)(obj.gxTpr_Yaxistitle);
         this.gxTpr_Width = (string)(obj.gxTpr_Width);
      }

      #region Web Service
      /// <summary>
      /// Reads this object from a GXXMLReader positioned on its start element. It returns a
      /// positive node code on success. If an unknown element is met, it returns the negated
      /// iteration count and adds an error to context.sSOAPErrMsg.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                         string sName
                                         )
      {
         // Stays 1 when the element is simple, so an empty element counts as read and every field
         // keeps its current value.
         short currNode = 1;
         sTagName =  oReader.Name;
         // Child elements are read only when the reader does not report the element as simple.
         if ( oReader.IsSimple == 0 )
         {
            currNode = oReader.Read();
            nOutParmCount = 0;
            // Keeps going until the reader comes back to the end tag of the starting element (same
            // name, not a start node), or until a read or error makes currNode 0 or negative.
            while ( ((StringUtil.StrCmp(oReader.Name, sTagName)!=0)||(oReader.NodeType==1)) && ( currNode > 0 ) )
            {
               // Cleared at the start of each pass. Any branch below that matches sets it again,
               // and a pass where no branch matches is treated as an error.
               readOk = 0;
               // The element checks run one after another, not as an else-if chain. Elements that
               // appear in this same order can all be used up in a single pass, and elements out
               // of order are picked up on a later pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationNamespace") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Applicationnamespace = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ObjectName") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Objectname = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectType") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objecttype = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectId") )
               {
                  // Parses the text with "." as the decimal separator and then casts to int. For
                  // example, "42" is stored as 42.
                  gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objectid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               // Creates the nested object only if none exists yet, so reading into an existing
               // instance replaces its fields instead of swapping the object.
               if ( StringUtil.StrCmp2(oReader.LocalName, "QueryInfo") )
               {
                  if ( gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo == null )
                  {
                     gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
                  }
                  // The nested reader is called only for non-empty elements or elements with
                  // attributes. An empty <QueryInfo/> leaves the object at its defaults, and the
                  // next Read moves past it.
                  if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
                  {
                     currNode = gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo.readxml(oReader, "QueryInfo");
                  }
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               // Each collection is created with its element type name, namespace and item class
               // name, which readxmlcollection then uses to build an item for every child element
               // named Item.
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppSettings") )
               {
                  if ( gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings == null )
                  {
                     gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
                  }
                  // An empty <AppSettings/> leaves the collection as it was, which is empty if it
                  // was just created.
                  if ( oReader.IsSimple == 0 )
                  {
                     currNode = gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings.readxmlcollection(oReader, "AppSettings", "Item");
                  }
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeFields") )
               {
                  if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields == null )
                  {
                     gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     currNode = gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields.readxmlcollection(oReader, "RuntimeFields", "Item");
                  }
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeParameters") )
               {
                  if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters == null )
                  {
                     gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     currNode = gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters.readxmlcollection(oReader, "RuntimeParameters", "Item");
                  }
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ChartType") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Charttype = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ChartFormat") )
               {
                  if ( gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat == null )
                  {
                     gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat = new Sdtgxpl_ChartFormat(context);
                  }
                  if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
                  {
                     currNode = gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat.readxml(oReader, "ChartFormat");
                  }
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "FontFamily") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Fontfamily = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "FontColor") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Fontcolor = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "FontSize") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Fontsize = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "RotateNames") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Rotatenames = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ShowValues") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Showvalues = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AllowAxesOrderChange") )
               {
                  // Only the exact texts "true" or "1" give true. Any other value, such as "yes"
                  // or an empty element, gives false.
                  gxTv_Sdtgxpl_ChartDataPostInfo_Allowaxesorderchange = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0);
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UseCache") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Usecache = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0);
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "XAxisTitle") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Xaxistitle = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "YAxisTitle") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Yaxistitle = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Width") )
               {
                  gxTv_Sdtgxpl_ChartDataPostInfo_Width = oReader.Value;
                  if ( currNode > 0 )
                  {
                     readOk = 1;
                  }
                  currNode = oReader.Read();
               }
               // Counts loop passes, not elements. One pass can use up several elements that
               // appear in order.
               nOutParmCount = (short)(nOutParmCount + 1);
               // For example, if the first child is <Foo>, no branch matches, nOutParmCount
               // becomes 1, and currNode becomes -1. That ends the loop and returns -1 to the
               // caller.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  // A negative value both stops the loop and tells the caller which pass failed.
                  currNode = (short)(nOutParmCount*-1);
               }
            }
         }
         // A positive value means the closing tag was reached. A value of 0 or less means the
         // reader ran out of input or an element could not be matched.
         return currNode ;
      }

      /// <summary>
      /// Writes with state included, using the four-argument overload below.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter,
                                          string sName,
                                          string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes this object as an element with a fixed child order that matches the order readxml
      /// checks, so output read back by readxml needs only one loop pass.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter,
                                          string sName,
                                          string sNameSpace,
                                          bool sIncludeState)
      {
         // A blank name or namespace falls back to the type's own element name and
         // GXplorerServices. RTrim makes an all-space argument count as blank.
         if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
         {
            sName = "gxpl_ChartDataPostInfo";
         }
         if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
         {
            sNameSpace = "GXplorerServices";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute. For example, "[*:nosend]GXplorerServices" writes no xmlns, and sNameSpace
         // becomes "GXplorerServices" for the child checks below.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // Removing the marker here lets the child comparisons see the real namespace, so
            // children do not repeat an xmlns the parent already implies.
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Trailing spaces are cut from string values before writing, so "Pie  " is sent as "Pie".
         oWriter.WriteElement("ApplicationNamespace", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Applicationnamespace));
         // An explicit xmlns is added to a child only when the parent namespace is not
         // GXplorerServices. In the usual case the child inherits the default namespace and gets
         // no attribute.
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("ObjectName", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Objectname));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("Alt_ObjectType", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objecttype));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // Formats the id as a number 8 wide with no decimals and then trims the padding, so 42 is
         // written as "42".
         oWriter.WriteElement("Alt_ObjectId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objectid), 8, 0)));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // A null nested object is skipped completely and no empty element is written, so readxml
         // on the other side keeps its own default for that member.
         if (gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo != null)
         {
            String sNameSpace1;
            // When the parent already uses GXplorerServices, the nested writer gets the nosend
            // marker so it does not repeat the same xmlns. Otherwise it declares the namespace
            // itself.
            if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo.writexml(oWriter, "QueryInfo", sNameSpace1);
         }
         if (gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings != null)
         {
            String sNameSpace1;
            if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            // Each item is written as an Item element, and the same namespace rule used for nested
            // objects is applied to both the wrapper and the items.
            gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings.writexmlcollection(oWriter, "AppSettings", sNameSpace1, "Item", sNameSpace1);
         }
         if (gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields != null)
         {
            String sNameSpace1;
            if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields.writexmlcollection(oWriter, "RuntimeFields", sNameSpace1, "Item", sNameSpace1);
         }
         if (gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters != null)
         {
            String sNameSpace1;
            if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters.writexmlcollection(oWriter, "RuntimeParameters", sNameSpace1, "Item", sNameSpace1);
         }
         oWriter.WriteElement("ChartType", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Charttype));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         if (gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat != null)
         {
            String sNameSpace1;
            if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat.writexml(oWriter, "ChartFormat", sNameSpace1);
         }
         oWriter.WriteElement("FontFamily", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Fontfamily));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("FontColor", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Fontcolor));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("FontSize", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Fontsize));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("RotateNames", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Rotatenames));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("ShowValues", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Showvalues));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // BoolToStr turns the flag into text before writing, and readxml accepts "true" or "1"
         // when reading it back.
         oWriter.WriteElement("AllowAxesOrderChange", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_ChartDataPostInfo_Allowaxesorderchange)));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("UseCache", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_ChartDataPostInfo_Usecache)));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("XAxisTitle", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Xaxistitle));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("YAxisTitle", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Yaxistitle));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("Width", StringUtil.RTrim( gxTv_Sdtgxpl_ChartDataPostInfo_Width));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // Closes the element opened by WriteStartElement. Every child must be written before this
         // point.
         oWriter.WriteEndElement();
      }

      #endregion
      #endregion

      #region Json
      /// <summary>
      /// Builds the JSON form with state included.
      /// </summary>
      public override void ToJSON()
      {
         ToJSON(true) ;
      }

      /// <summary>
      /// Adds every scalar member, including empty strings, 0 and false. Nested objects and
      /// collections are added only when not null.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("ApplicationNamespace", gxTv_Sdtgxpl_ChartDataPostInfo_Applicationnamespace, false);


         AddObjectProperty("ObjectName", gxTv_Sdtgxpl_ChartDataPostInfo_Objectname, false);


         AddObjectProperty("Alt_ObjectType", gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objecttype, false);


         AddObjectProperty("Alt_ObjectId", gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objectid, false);

         // These checks read the fields directly rather than the lazy getters, so building JSON
         // never creates empty nested objects as a side effect.
         if (gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo != null)
         {
            AddObjectProperty("QueryInfo", gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo, false);
         }
         if (gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings != null)
         {
            AddObjectProperty("AppSettings", gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings, false);
         }
         if (gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields != null)
         {
            AddObjectProperty("RuntimeFields", gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields, false);
         }
         if (gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters != null)
         {
            AddObjectProperty("RuntimeParameters", gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters, false);
         }


         AddObjectProperty("ChartType", gxTv_Sdtgxpl_ChartDataPostInfo_Charttype, false);

         if (gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat != null)
         {
            AddObjectProperty("ChartFormat", gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat, false);
         }


         AddObjectProperty("FontFamily", gxTv_Sdtgxpl_ChartDataPostInfo_Fontfamily, false);


         AddObjectProperty("FontColor", gxTv_Sdtgxpl_ChartDataPostInfo_Fontcolor, false);


         AddObjectProperty("FontSize", gxTv_Sdtgxpl_ChartDataPostInfo_Fontsize, false);


         AddObjectProperty("RotateNames", gxTv_Sdtgxpl_ChartDataPostInfo_Rotatenames, false);


         AddObjectProperty("ShowValues", gxTv_Sdtgxpl_ChartDataPostInfo_Showvalues, false);


         AddObjectProperty("AllowAxesOrderChange", gxTv_Sdtgxpl_ChartDataPostInfo_Allowaxesorderchange, false);


         AddObjectProperty("UseCache", gxTv_Sdtgxpl_ChartDataPostInfo_Usecache, false);


         AddObjectProperty("XAxisTitle", gxTv_Sdtgxpl_ChartDataPostInfo_Xaxistitle, false);


         AddObjectProperty("YAxisTitle", gxTv_Sdtgxpl_ChartDataPostInfo_Yaxistitle, false);


         AddObjectProperty("Width", gxTv_Sdtgxpl_ChartDataPostInfo_Width, false);
      }

      #endregion

      #region Properties

      /// <summary>
      /// Each property maps to the element name used in XML and SOAP and reads or writes its
      /// backing field directly, with no checks or trimming.
      /// </summary>
      [SoapElement(ElementName="ApplicationNamespace" )]
	[XmlElement(ElementName="ApplicationNamespace"   )]
	public  string gxTpr_Applicationnamespace
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Applicationnamespace;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Applicationnamespace = value;
         }

      }

      [SoapElement(ElementName="ObjectName" )]
	[XmlElement(ElementName="ObjectName"   )]
	public  string gxTpr_Objectname
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Objectname;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Objectname = value;
         }

      }

      [SoapElement(ElementName="Alt_ObjectType" )]
	[XmlElement(ElementName="Alt_ObjectType"   )]
	public  string gxTpr_Alt_objecttype
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objecttype;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objecttype = value;
         }

      }

      [SoapElement(ElementName="Alt_ObjectId" )]
	[XmlElement(ElementName="Alt_ObjectId"   )]
	public  int gxTpr_Alt_objectid
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objectid;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objectid = value;
         }

      }

      /// <summary>
      /// The getter creates an empty QueryInfo the first time it is read, so callers and
      /// XmlSerializer never get null from it. Use the _IsNull method to test for absence without
      /// creating one.
      /// </summary>
      [XmlElement(ElementName="QueryInfo")]
	[SoapElement(ElementName="QueryInfo" )]
	public Sdtgxpl_QueryInfo gxTpr_Queryinfo
      {
         get {
            if ( gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo == null )
            {
               gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
            }
            return gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo ;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo = value;
         }

      }

      /// <summary>
      /// Clears the nested object, so writexml and ToJSON skip it until something assigns it or
      /// reads it again.
      /// </summary>
      public void gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo_SetNull()
      {
         gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo = null;
         return  ;
      }

		/// <summary>
		/// Checks the field directly, so calling it never triggers lazy creation.
		/// </summary>
		public bool gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo_IsNull()
      {
         if ( gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// XmlSerializer uses this view. Items are accepted under either Item or gxpl_AppSetting
      /// element names, and on writing the name is chosen by each item's runtime type, so plain
      /// Sdtgxpl_AppSetting items come out as Item. The cast throws InvalidCastException if some
      /// other IGxCollection implementation was stored through gxTpr_Appsettings.
      /// </summary>
      [SoapElement(ElementName="AppSettings" )]
	[XmlArray(ElementName="AppSettings"  )]
	[XmlArrayItemAttribute( Type= typeof( Sdtgxpl_AppSetting ), ElementName= "Item"  , Namespace = "GXplorerServices", IsNullable=false )]
	 [XmlArrayItemAttribute( Type= typeof( Sdtgxpl_ChartDataPostInfo.gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility ), ElementName= "gxpl_AppSetting"  , Namespace = "GXplorerServices", IsNullable=false )]
	public GxObjectCollection gxTpr_Appsettings_GxObjectCollection
      {
         get {
            if ( gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings == null )
            {
               gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
            }
            return (GxObjectCollection)gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings ;
         }

         // Whatever collection is created first is replaced at once by the assignment, so the
         // field ends up holding exactly the value given, null included.
         set {
            if ( gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings == null )
            {
               gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
            }
            gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings = value;
         }

      }

		/// <summary>
		/// The view used by code and by FromXml. It is hidden from XML and SOAP so the collection
		/// is not serialized twice, and it shares the same backing field as the view above.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Appsettings
		{
			get {
				if ( gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings ;
			}
			set {
				gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings = value;
			}

		}

      public void gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings_SetNull()
      {
         gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings = null;
         return  ;
      }

		public bool gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings_IsNull()
      {
         if ( gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Works like AppSettings, with Sdtgxpl_Field items written as Item and also read from
      /// gxpl_Field elements.
      /// </summary>
      [SoapElement(ElementName="RuntimeFields" )]
	[XmlArray(ElementName="RuntimeFields"  )]
	[XmlArrayItemAttribute( Type= typeof( Sdtgxpl_Field ), ElementName= "Item"  , Namespace = "GXplorerServices", IsNullable=false )]
	 [XmlArrayItemAttribute( Type= typeof( Sdtgxpl_ChartDataPostInfo.gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility ), ElementName= "gxpl_Field"  , Namespace = "GXplorerServices", IsNullable=false )]
	public GxObjectCollection gxTpr_Runtimefields_GxObjectCollection
      {
         get {
            if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields == null )
            {
               gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
            }
            return (GxObjectCollection)gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields ;
         }

         set {
            if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields == null )
            {
               gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
            }
            gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields = value;
         }

      }

		[SoapIgnore]
		[XmlIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Runtimefields
		{
			get {
				if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields ;
			}
			set {
				gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields = value;
			}

		}

      public void gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields_SetNull()
      {
         gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields = null;
         return  ;
      }

		public bool gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields_IsNull()
      {
         if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Works like AppSettings, with Sdtgxpl_Parameter items written as Item and also read from
      /// gxpl_Parameter elements.
      /// </summary>
      [SoapElement(ElementName="RuntimeParameters" )]
	[XmlArray(ElementName="RuntimeParameters"  )]
	[XmlArrayItemAttribute( Type= typeof( Sdtgxpl_Parameter ), ElementName= "Item"  , Namespace = "GXplorerServices", IsNullable=false )]
	 [XmlArrayItemAttribute( Type= typeof( Sdtgxpl_ChartDataPostInfo.gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility ), ElementName= "gxpl_Parameter"  , Namespace = "GXplorerServices", IsNullable=false )]
	public GxObjectCollection gxTpr_Runtimeparameters_GxObjectCollection
      {
         get {
            if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters == null )
            {
               gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
            }
            return (GxObjectCollection)gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters ;
         }

         set {
            if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters == null )
            {
               gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
            }
            gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters = value;
         }

      }

		[SoapIgnore]
		[XmlIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Runtimeparameters
		{
			get {
				if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters ;
			}
			set {
				gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters = value;
			}

		}

      public void gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters_SetNull()
      {
         gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters = null;
         return  ;
      }

		public bool gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters_IsNull()
      {
         if ( gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters == null )
         {
            return true ;
         }
         return false ;
      }

      [SoapElement(ElementName="ChartType" )]
	[XmlElement(ElementName="ChartType"   )]
	public  string gxTpr_Charttype
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Charttype;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Charttype = value;
         }

      }

      /// <summary>
      /// Created lazily like QueryInfo, so reading it never returns null. Use the _IsNull method to
      /// find out whether a format was ever set.
      /// </summary>
      [SoapElement(ElementName="ChartFormat" )]
	[XmlElement(ElementName="ChartFormat"   )]
	public Sdtgxpl_ChartFormat gxTpr_Chartformat
      {
         get {
            if ( gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat == null )
            {
               gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat = new Sdtgxpl_ChartFormat(context);
            }
            return gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat ;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat = value;
         }

      }

      public void gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat_SetNull()
      {
         gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat = null;
         return  ;
      }

		public bool gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat_IsNull()
      {
         if ( gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat == null )
         {
            return true ;
         }
         return false ;
      }

      [SoapElement(ElementName="FontFamily" )]
	[XmlElement(ElementName="FontFamily"   )]
	public  string gxTpr_Fontfamily
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Fontfamily;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Fontfamily = value;
         }

      }

      [SoapElement(ElementName="FontColor" )]
	[XmlElement(ElementName="FontColor"   )]
	public  string gxTpr_Fontcolor
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Fontcolor;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Fontcolor = value;
         }

      }

      [SoapElement(ElementName="FontSize" )]
	[XmlElement(ElementName="FontSize"   )]
	public  string gxTpr_Fontsize
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Fontsize;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Fontsize = value;
         }

      }

      [SoapElement(ElementName="RotateNames" )]
	[XmlElement(ElementName="RotateNames"   )]
	public  string gxTpr_Rotatenames
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Rotatenames;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Rotatenames = value;
         }

      }

      [SoapElement(ElementName="ShowValues" )]
	[XmlElement(ElementName="ShowValues"   )]
	public  string gxTpr_Showvalues
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Showvalues;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Showvalues = value;
         }

      }

      /// <summary>
      /// Stored as a real bool. readxml maps the text "true" or "1" to true, and writexml writes it
      /// back as text.
      /// </summary>
      [SoapElement(ElementName="AllowAxesOrderChange" )]
	[XmlElement(ElementName="AllowAxesOrderChange"   )]
	public  bool gxTpr_Allowaxesorderchange
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Allowaxesorderchange;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Allowaxesorderchange = value;
         }

      }

      [SoapElement(ElementName="UseCache" )]
	[XmlElement(ElementName="UseCache"   )]
	public  bool gxTpr_Usecache
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Usecache;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Usecache = value;
         }

      }

      [SoapElement(ElementName="XAxisTitle" )]
	[XmlElement(ElementName="XAxisTitle"   )]
	public  string gxTpr_Xaxistitle
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Xaxistitle;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Xaxistitle = value;
         }

      }

      [SoapElement(ElementName="YAxisTitle" )]
	[XmlElement(ElementName="YAxisTitle"   )]
	public  string gxTpr_Yaxistitle
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Yaxistitle;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Yaxistitle = value;
         }

      }

      [SoapElement(ElementName="Width" )]
	[XmlElement(ElementName="Width"   )]
	public  string gxTpr_Width
      {
         get {
            return gxTv_Sdtgxpl_ChartDataPostInfo_Width;
         }

         set {
            gxTv_Sdtgxpl_ChartDataPostInfo_Width = value;
         }

      }

      #endregion

      /// <summary>
      /// Resets every string to "" and clears the tag name used by readxml. Numbers, flags and
      /// nested members are not touched, so it is meant for a freshly built instance.
      /// </summary>
      public void initialize( )
      {
         gxTv_Sdtgxpl_ChartDataPostInfo_Applicationnamespace = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Objectname = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objecttype = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Charttype = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Fontfamily = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Fontcolor = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Fontsize = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Rotatenames = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Showvalues = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Xaxistitle = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Yaxistitle = "";
         gxTv_Sdtgxpl_ChartDataPostInfo_Width = "";
         sTagName = "";
      }

      #region Declaration
		/// <summary>
		/// Per-pass match flag for readxml. It is instance state, so two readxml calls on the same
		/// object must not overlap.
		/// </summary>
		protected short readOk;
		/// <summary>
		/// Number of readxml loop passes. It is negated into the return value when an unknown
		/// element is met.
		/// </summary>
		protected short nOutParmCount;
		protected int gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objectid;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Applicationnamespace;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Objectname;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Alt_objecttype;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Charttype;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Fontfamily;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Fontcolor;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Fontsize;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Rotatenames;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Showvalues;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Xaxistitle;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Yaxistitle;
		protected string gxTv_Sdtgxpl_ChartDataPostInfo_Width;
		/// <summary>
		/// Name of the element readxml started on. It is used to detect the matching end tag and in
		/// the error message.
		/// </summary>
		protected string sTagName;
		protected bool gxTv_Sdtgxpl_ChartDataPostInfo_Allowaxesorderchange;
		protected bool gxTv_Sdtgxpl_ChartDataPostInfo_Usecache;
		/// <summary>
		/// Collections are null until first use. The attribute records the item type each one
		/// holds.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgxpl_AppSetting ))]
		protected IGxCollection gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		protected IGxCollection gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
		protected IGxCollection gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters=null ;
		/// <summary>
		/// Nested objects are also null until a getter, readxml or FromXml creates them, and
		/// writexml and ToJSON leave them out while they are null.
		/// </summary>
		protected Sdtgxpl_QueryInfo gxTv_Sdtgxpl_ChartDataPostInfo_Queryinfo=null ;
		protected Sdtgxpl_ChartFormat gxTv_Sdtgxpl_ChartDataPostInfo_Chartformat=null ;
      #endregion
      /// <summary>
      /// Empty subclasses whose only role is to give XmlSerializer a separate type for the
      /// alternate gxpl_AppSetting, gxpl_Field and gxpl_Parameter item element names declared on
      /// the collection properties.
      /// </summary>
      public class gxTv_Sdtgxpl_ChartDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility : Sdtgxpl_AppSetting
      {
      }
      public class gxTv_Sdtgxpl_ChartDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility : Sdtgxpl_Field
      {
      }
      public class gxTv_Sdtgxpl_ChartDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility : Sdtgxpl_Parameter
      {
      }
   }

}
