/*
 * Holds one application-environment record (ids, GUID, host, port, virtual directory,
 * secure-protocol flag, program package and extension, name, order, created and updated stamps
 * with their users) plus a collection of description items, and moves it between three forms. .NET
 * XmlSerializer handles ToXml and FromXml through the attributed gxTpr_ properties; readxml and
 * writexml walk the elements by hand with the framework reader and writer; ToJSON fills a property
 * map. DateTime.MinValue stands for "no date" in every form. The description collection is created
 * lazily and is written only when it exists.
 */
#pragma warning disable 1591
namespace Jalnora.Security.API.MySQL 
{
   using System;
   using GeneXus.Utils;
   using System.Xml.Serialization;
   using GeneXus.XML;
   using System.Xml;
   using System.Xml.Schema;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Metadata;
   using GeneXus.Procedure;
   using System.ServiceModel;
   /// <summary>
   /// These attributes set the root element name and default namespace that XmlSerializer uses in
   /// ToXml and FromXml. XmlInclude makes SdtDescriptionSDT known to the serializer so that the
   /// items of the description collection can be read and written.
   /// </summary>
   [XmlRoot(ElementName="ApplicationEnvironmentSDT")]
   [XmlType(TypeName =  "ApplicationEnvironmentSDT" , Namespace = "jalnora.security" )]
   [XmlInclude( typeof(SdtDescriptionSDT) )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtApplicationEnvironmentSDT : GxUserType
   {
      /// <summary>
      /// The map is built empty on the first call, and nothing in this class adds entries, so the
      /// Hashtable lookup returns null for any key; a null key makes the indexer throw
      /// ArgumentNullException.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
               mapper = new System.Collections.Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// XmlSerializer needs a public parameterless constructor, and FromXml depends on it for its
      /// temporary instance. The context is not set here, numbers stay 0, strings start empty and
      /// both dates start at DateTime.MinValue, which every form treats as "no date".
      /// </summary>
      public SdtApplicationEnvironmentSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtApplicationEnvironmentSDT_Guid = "";

         gxTv_SdtApplicationEnvironmentSDT_Host = "";

         gxTv_SdtApplicationEnvironmentSDT_Virtualdirectory = "";

         gxTv_SdtApplicationEnvironmentSDT_Programpackage = "";

         gxTv_SdtApplicationEnvironmentSDT_Programextension = "";

         gxTv_SdtApplicationEnvironmentSDT_Name = "";

         gxTv_SdtApplicationEnvironmentSDT_Datecreated = (DateTime)(DateTime.MinValue);

         gxTv_SdtApplicationEnvironmentSDT_Usercreated = "";

         gxTv_SdtApplicationEnvironmentSDT_Dateupdated = (DateTime)(DateTime.MinValue);

         gxTv_SdtApplicationEnvironmentSDT_Userupdated = "";

      }

      /// <summary>
      /// This constructor is used when the record must read XML by hand: readxml uses
      /// context.localUtil to build dates and context.sSOAPErrMsg to report errors, and the lazy
      /// collection getters pass the context on to new collections.
      /// </summary>
      public SdtApplicationEnvironmentSDT(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// The map is static, so all instances share one table, created on the first JsonMap call.
      /// </summary>
      private static System.Collections.Hashtable mapper;
      /// <summary>
      /// Serializes the whole object with XmlSerializer in memory and returns the text. Only
      /// includeHeader and sNameSpace affect the result; the element names come from the class and
      /// property attributes, not from name.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {

         System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings();
         // When includeHeader is false the leading "<?xml ...?>" declaration is left out, so the
         // fragment can be embedded in other XML.
         settings.OmitXmlDeclaration = !includeHeader;
         System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, settings);
         System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
         // An empty prefix makes sNameSpace the default xmlns of the root, so elements are written
         // without a prefix.
         namespaces.Add(String.Empty, sNameSpace);
         xmlSerializer.Serialize(writer, this, namespaces);

         // The stream position sits at the end after writing; without rewinding, ReadToEnd would
         // return an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sr = new System.IO.StreamReader(stream);
         string xmlString = sr.ReadToEnd();
         stream.Close();
         return xmlString;
      }

      /// <summary>
      /// Fills this instance from XML that XmlSerializer can read. A blank or whitespace-only
      /// string returns at once and leaves every field as it was; a null string throws a
      /// NullReferenceException from Trim.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if(s.Trim().Length == 0 ) return;
         SdtApplicationEnvironmentSDT sdt;
         // The namespace here is fixed at "jalnora.security", whatever ToXml was given, so XML
         // written under another namespace may not read back.
         System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader xmlReader = new System.IO.StringReader(s);
         // XmlSerializer builds a new instance. It sets the dates through the nullable string
         // properties and the items through the collection property, and skips the members marked
         // XmlIgnore. Malformed XML throws InvalidOperationException before this object is
         // touched.
         sdt = (SdtApplicationEnvironmentSDT) xmlSerializer.Deserialize(xmlReader);
         xmlReader.Close();
         // An instance cannot replace itself, so each property is copied from the temporary one.
         // The collection is taken over by reference and is not copied item by item.
         SdtApplicationEnvironmentSDT obj = this;
         obj.gxTpr_Id = sdt.gxTpr_Id;
         obj.gxTpr_Applicationid = sdt.gxTpr_Applicationid;
         obj.gxTpr_Guid = sdt.gxTpr_Guid;
         obj.gxTpr_Host = sdt.gxTpr_Host;
         obj.gxTpr_Port = sdt.gxTpr_Port;
         obj.gxTpr_Virtualdirectory = sdt.gxTpr_Virtualdirectory;
         obj.gxTpr_Secureprotocol = sdt.gxTpr_Secureprotocol;
         obj.gxTpr_Programpackage = sdt.gxTpr_Programpackage;
         obj.gxTpr_Programextension = sdt.gxTpr_Programextension;
         obj.gxTpr_Name = sdt.gxTpr_Name;
         obj.gxTpr_Order = sdt.gxTpr_Order;
         obj.gxTpr_Datecreated = sdt.gxTpr_Datecreated;
         obj.gxTpr_Usercreated = sdt.gxTpr_Usercreated;
         obj.gxTpr_Dateupdated = sdt.gxTpr_Dateupdated;
         obj.gxTpr_Userupdated = sdt.gxTpr_Userupdated;
         obj.gxTpr_Descriptions = sdt.gxTpr_Descriptions;
      }

      /// <summary>
      /// Reads the fields from the element under the reader by hand and returns a positive value on
      /// success or a negative count on an unknown child. The reader must be on the opening tag. An
      /// empty (simple) element skips the loop and returns 1, and the fields keep their values.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
      {
         short readResult = 1;
         // The opening tag name is kept so that the loop can stop at its matching closing tag.
         sTagName = oReader.Name;
         if (oReader.IsSimple == 0 )
         {
            readResult = oReader.Read();
            nOutParmCount = 0;
            // The loop goes on while the reader is not yet back at a closing node with the opening
            // tag's name. The NodeType 1 (element start) test keeps it going when a child has the
            // same name as the parent. It also stops as soon as a read fails or an error sets
            // readResult negative.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
            {
               // Reset on each pass. A pass in which no branch matches leaves it at 0, and that
               // counts as an error below.
               readOk = 0;
               // The branches are plain ifs, not else-if. After one branch reads, the next element
               // can match a later branch in the same pass, so children in the order written by
               // writexml are mostly consumed in one pass. A child that comes out of order is
               // picked up on a later pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
               {
                  // The text is parsed as a number with "." as the decimal separator, so the value
                  // does not depend on the culture's separator.
                  gxTv_SdtApplicationEnvironmentSDT_Id = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationId") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Applicationid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Guid = oReader.Value;
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Host") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Host = oReader.Value;
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Port") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Port = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "VirtualDirectory") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Virtualdirectory = oReader.Value;
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "SecureProtocol") )
               {
                  // Only the exact strings "true" or "1" give true; any other text, including
                  // empty, gives false.
                  gxTv_SdtApplicationEnvironmentSDT_Secureprotocol = (bool)(StringUtil.StrCmp(oReader.Value,"true")==0||StringUtil.StrCmp(oReader.Value,"1")==0);
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ProgramPackage") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Programpackage = oReader.Value;
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ProgramExtension") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Programextension = oReader.Value;
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Name = oReader.Value;
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Order") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Order = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "DateCreated") )
               {
                  // The all-zero stamp and an xsi:nil attribute both mean "no date" and map to
                  // DateTime.MinValue, which writexml in turn writes as a nil element, so an unset
                  // date survives the round trip.
                  if ( (StringUtil.StrCmp(oReader.Value,"0000-00-00T00:00:00")!=0) && (oReader.ExistsAttribute("xsi:nil") != 1) )
                  {
                     // The 1-based substrings take positions 1-4 as year, 6-7 month, 9-10 day,
                     // 12-13 hour, 15-16 minute and 18-19 second of "YYYY-MM-DDThh:mm:ss". The
                     // separators at 5, 8, 11, 14 and 17 are not checked, and any text after
                     // position 19 (fractions, zone) is ignored.
                     gxTv_SdtApplicationEnvironmentSDT_Datecreated = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."))) ;
                  }
                  else
                  {
                     gxTv_SdtApplicationEnvironmentSDT_Datecreated = (DateTime)(DateTime.MinValue);
                  }
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCreated") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Usercreated = oReader.Value;
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "DateUpdated") )
               {
                  // Same rule as DateCreated: the all-zero stamp or xsi:nil gives MinValue, and
                  // otherwise the same fixed positions are parsed.
                  if ( (StringUtil.StrCmp(oReader.Value,"0000-00-00T00:00:00")!=0) && (oReader.ExistsAttribute("xsi:nil") != 1) )
                  {
                     gxTv_SdtApplicationEnvironmentSDT_Dateupdated = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."))) ;
                  }
                  else
                  {
                     gxTv_SdtApplicationEnvironmentSDT_Dateupdated = (DateTime)(DateTime.MinValue);
                  }
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserUpdated") )
               {
                  gxTv_SdtApplicationEnvironmentSDT_Userupdated = oReader.Value;
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Descriptions") )
               {
                  // The collection is created on demand with the item type and namespace, so
                  // reading into a fresh record works.
                  if ( gxTv_SdtApplicationEnvironmentSDT_Descriptions == null )
                  {
                     gxTv_SdtApplicationEnvironmentSDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
                  }
                  // Only an element with children is passed to the collection reader, which reads
                  // each "Item" child. An empty Descriptions element leaves the existing
                  // collection unchanged, and its readResult replaces the one from this pass.
                  if ( oReader.IsSimple == 0 )
                  {
                     readResult = (short)(gxTv_SdtApplicationEnvironmentSDT_Descriptions.readxmlcollection(oReader, "Descriptions", "Item"));
                  }
                  if ( readResult > 0 )
                  {
                     readOk = 1;
                  }
                  readResult = oReader.Read();
               }
               // Counts the passes, so the error value below shows how far the reading got.
               nOutParmCount = (short)(nOutParmCount+1);
               // Nothing matched in this pass. The tag name and the raw XML of the unknown node
               // are added to the context's SOAP error text, and readResult becomes the negated
               // pass count. For example, a failure on the third pass returns -3, which also ends
               // the loop because the loop needs readResult above 0.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading " + sTagName + StringUtil.NewLine();
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: " + oReader.ReadRawXML();
                  readResult = (short)(nOutParmCount*-1);
               }
            }
         }
         // Callers tell success from failure by the sign: positive means the element was read, and
         // a negative value is the failing pass number, with details in context.sSOAPErrMsg.
         return readResult ;
      }


      /// <summary>
      /// Shortcut that writes with state included. The state flag is not consulted by the writer
      /// below, so both overloads give the same output.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      /// <summary>
      /// Writes the record as one element with a child per field, in the same order readxml expects
      /// them, with the descriptions last.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
      {
         // A blank name falls back to "ApplicationEnvironmentSDT" and a blank namespace to
         // "jalnora.security".
         if ( ! ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 ) )
         {
         }
         else
         {
            sName = "ApplicationEnvironmentSDT";
         }
         if ( ! ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 ) )
         {
         }
         else
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character "[*:nosend]" marker means the parent has
         // already declared it. No xmlns is written, and the marker is stripped for the checks
         // that follow; for example, "[*:nosend]jalnora.security" (26 chars) becomes the
         // right-hand 16 chars, "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Str formats the number with width 12 and no decimals, and Trim removes the padding, so
         // 42 is written as "42". Port uses width 5 and Order width 9 in the same way.
         oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationEnvironmentSDT_Id), 12, 0)));
         // Each child is tagged with the record's own namespace only when the enclosing one
         // differs, so children read under "jalnora.security" either way.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ApplicationId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationEnvironmentSDT_Applicationid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtApplicationEnvironmentSDT_Guid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Host", StringUtil.RTrim( gxTv_SdtApplicationEnvironmentSDT_Host));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Port", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationEnvironmentSDT_Port), 5, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("VirtualDirectory", StringUtil.RTrim( gxTv_SdtApplicationEnvironmentSDT_Virtualdirectory));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The bool is written through BoolToStr; readxml reads it back as true only for "true" or
         // "1".
         oWriter.WriteElement("SecureProtocol", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplicationEnvironmentSDT_Secureprotocol)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ProgramPackage", StringUtil.RTrim( gxTv_SdtApplicationEnvironmentSDT_Programpackage));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ProgramExtension", StringUtil.RTrim( gxTv_SdtApplicationEnvironmentSDT_Programextension));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtApplicationEnvironmentSDT_Name));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Order", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationEnvironmentSDT_Order), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // An unset date (MinValue) is written as an empty element flagged xsi:nil="true" with its
         // own xsi namespace declaration. readxml maps it back to MinValue.
         if ( (DateTime.MinValue==gxTv_SdtApplicationEnvironmentSDT_Datecreated) )
         {
            oWriter.WriteStartElement("DateCreated");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // Builds "YYYY-MM-DDThh:mm:ss" by left-padding each part with zeros: year 7 gives "7",
            // and Substring("0000",1,4-1) adds "000" to make "0007". Month 3 takes one "0" to make
            // "03", and a four-digit year takes a zero-length pad. The fixed layout matches the
            // positions readxml parses.
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtApplicationEnvironmentSDT_Datecreated)), 10, 0));
            sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtApplicationEnvironmentSDT_Datecreated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtApplicationEnvironmentSDT_Datecreated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtApplicationEnvironmentSDT_Datecreated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtApplicationEnvironmentSDT_Datecreated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtApplicationEnvironmentSDT_Datecreated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            oWriter.WriteElement("DateCreated", sDateCnv);
            // The xmlns check sits inside the else branch, so it applies only to the written date
            // element and not to the nil one.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("UserCreated", StringUtil.RTrim( gxTv_SdtApplicationEnvironmentSDT_Usercreated));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Same handling as DateCreated: MinValue becomes a nil element, and any other value is
         // formatted with the same zero padding.
         if ( (DateTime.MinValue==gxTv_SdtApplicationEnvironmentSDT_Dateupdated) )
         {
            oWriter.WriteStartElement("DateUpdated");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtApplicationEnvironmentSDT_Dateupdated)), 10, 0));
            sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtApplicationEnvironmentSDT_Dateupdated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtApplicationEnvironmentSDT_Dateupdated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtApplicationEnvironmentSDT_Dateupdated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtApplicationEnvironmentSDT_Dateupdated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtApplicationEnvironmentSDT_Dateupdated)), 10, 0));
            sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
            oWriter.WriteElement("DateUpdated", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("UserUpdated", StringUtil.RTrim( gxTv_SdtApplicationEnvironmentSDT_Userupdated));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A missing collection writes no Descriptions element. Any read of the collection getters
         // creates an empty collection, after which an empty Descriptions element is written.
         if ( gxTv_SdtApplicationEnvironmentSDT_Descriptions != null )
         {
            String sNameSpace1;
            // When the record is already in "jalnora.security" the items are told not to repeat
            // the xmlns attribute; otherwise they declare it themselves.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            // Items are written as "Item" children of "Descriptions", the same names readxml
            // passes to readxmlcollection, so the output reads back.
            gxTv_SdtApplicationEnvironmentSDT_Descriptions.writexmlcollection(oWriter, "Descriptions", sNameSpace1, "Item", sNameSpace1);
         }
         // Closes the record element opened at the top, after all children, including the
         // collection, are written.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Shortcut that builds the JSON map with state included.
      /// </summary>
      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }
      /// <summary>
      /// Adds each field to the JSON map under the same names the XML forms use. The state flag is
      /// not read here, so both overloads give the same properties.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Id", gxTv_SdtApplicationEnvironmentSDT_Id, false);

         AddObjectProperty("ApplicationId", gxTv_SdtApplicationEnvironmentSDT_Applicationid, false);

         AddObjectProperty("GUID", gxTv_SdtApplicationEnvironmentSDT_Guid, false);

         AddObjectProperty("Host", gxTv_SdtApplicationEnvironmentSDT_Host, false);

         AddObjectProperty("Port", gxTv_SdtApplicationEnvironmentSDT_Port, false);

         AddObjectProperty("VirtualDirectory", gxTv_SdtApplicationEnvironmentSDT_Virtualdirectory, false);

         AddObjectProperty("SecureProtocol", gxTv_SdtApplicationEnvironmentSDT_Secureprotocol, false);

         AddObjectProperty("ProgramPackage", gxTv_SdtApplicationEnvironmentSDT_Programpackage, false);

         AddObjectProperty("ProgramExtension", gxTv_SdtApplicationEnvironmentSDT_Programextension, false);

         AddObjectProperty("Name", gxTv_SdtApplicationEnvironmentSDT_Name, false);

         AddObjectProperty("Order", gxTv_SdtApplicationEnvironmentSDT_Order, false);

         // Each date is copied into datetime_STZ and formatted as "YYYY-MM-DDThh:mm:ss" with the
         // same zero padding as writexml. Unlike writexml there is no MinValue branch, so an unset
         // date still appears as formatted text and not as null.
         datetime_STZ = gxTv_SdtApplicationEnvironmentSDT_Datecreated ;
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         AddObjectProperty("DateCreated", sDateCnv, false);


         AddObjectProperty("UserCreated", gxTv_SdtApplicationEnvironmentSDT_Usercreated, false);

         // DateUpdated goes through the same copy into datetime_STZ and the same formatting, again
         // with no special case for MinValue.
         datetime_STZ = gxTv_SdtApplicationEnvironmentSDT_Dateupdated ;
         sDateCnv = "";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += "-";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += "T";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         sDateCnv += ":";
         sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
         sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad))+sNumToPad;
         AddObjectProperty("DateUpdated", sDateCnv, false);


         AddObjectProperty("UserUpdated", gxTv_SdtApplicationEnvironmentSDT_Userupdated, false);

         // The collection appears in JSON only when it exists, so after SetNull or before any
         // getter runs there is no Descriptions key.
         if ( gxTv_SdtApplicationEnvironmentSDT_Descriptions != null)
         {
            AddObjectProperty("Descriptions", gxTv_SdtApplicationEnvironmentSDT_Descriptions, false);
         }
         return  ;
      }

      #endregion

      #region Properties

      /// <summary>
      /// The XmlElement and SoapElement names match the element names that readxml and writexml
      /// use, so the XmlSerializer path and the hand-written path read and write the same XML.
      /// </summary>
      [  SoapElement( ElementName = "Id" )]
      [  XmlElement( ElementName = "Id"   )]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Id ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Id = value;
         }

      }

      [  SoapElement( ElementName = "ApplicationId" )]
      [  XmlElement( ElementName = "ApplicationId"   )]
      public long gxTpr_Applicationid
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Applicationid ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Applicationid = value;
         }

      }

      [  SoapElement( ElementName = "GUID" )]
      [  XmlElement( ElementName = "GUID"   )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Guid ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Guid = value;
         }

      }

      [  SoapElement( ElementName = "Host" )]
      [  XmlElement( ElementName = "Host"   )]
      public string gxTpr_Host
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Host ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Host = value;
         }

      }

      [  SoapElement( ElementName = "Port" )]
      [  XmlElement( ElementName = "Port"   )]
      public int gxTpr_Port
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Port ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Port = value;
         }

      }

      [  SoapElement( ElementName = "VirtualDirectory" )]
      [  XmlElement( ElementName = "VirtualDirectory"   )]
      public string gxTpr_Virtualdirectory
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Virtualdirectory ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Virtualdirectory = value;
         }

      }

      [  SoapElement( ElementName = "SecureProtocol" )]
      [  XmlElement( ElementName = "SecureProtocol"   )]
      public bool gxTpr_Secureprotocol
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Secureprotocol ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Secureprotocol = value;
         }

      }

      [  SoapElement( ElementName = "ProgramPackage" )]
      [  XmlElement( ElementName = "ProgramPackage"   )]
      public string gxTpr_Programpackage
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Programpackage ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Programpackage = value;
         }

      }

      [  SoapElement( ElementName = "ProgramExtension" )]
      [  XmlElement( ElementName = "ProgramExtension"   )]
      public string gxTpr_Programextension
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Programextension ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Programextension = value;
         }

      }

      [  SoapElement( ElementName = "Name" )]
      [  XmlElement( ElementName = "Name"   )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Name ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Name = value;
         }

      }

      [  SoapElement( ElementName = "Order" )]
      [  XmlElement( ElementName = "Order"   )]
      public int gxTpr_Order
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Order ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Order = value;
         }

      }

      /// <summary>
      /// This string form is what XmlSerializer sees for DateCreated. MinValue returns null, which
      /// IsNullable=true writes as a nil element; any other value goes through GxDatetimeString.
      /// </summary>
      [  SoapElement( ElementName = "DateCreated" )]
      [  XmlElement( ElementName = "DateCreated"  , IsNullable=true )]
      public string gxTpr_Datecreated_Nullable
      {
         get {
            if ( gxTv_SdtApplicationEnvironmentSDT_Datecreated == DateTime.MinValue)
               return null;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtApplicationEnvironmentSDT_Datecreated).value ;
         }

         set {
            // Null or the GxDatetimeString null marker resets the date to MinValue. Other text
            // goes to DateTime.Parse, which throws FormatException on text it cannot read.
            if ((  ( value != null ) ) && ( value != GeneXus.Utils.GxDatetimeString.NullValue ) )
               gxTv_SdtApplicationEnvironmentSDT_Datecreated = DateTime.Parse(value);
            else
               gxTv_SdtApplicationEnvironmentSDT_Datecreated = DateTime.MinValue;
         }

      }

      /// <summary>
      /// Typed access for code. It is hidden from both serializers so that the date is serialized
      /// only once, through the string property above.
      /// </summary>
      [  SoapIgnore]
      [  XmlIgnore]
      public DateTime gxTpr_Datecreated
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Datecreated ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Datecreated = value;
         }

      }

      [  SoapElement( ElementName = "UserCreated" )]
      [  XmlElement( ElementName = "UserCreated"   )]
      public string gxTpr_Usercreated
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Usercreated ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Usercreated = value;
         }

      }

      /// <summary>
      /// String form of DateUpdated for XmlSerializer, with the same null and MinValue rules as
      /// DateCreated.
      /// </summary>
      [  SoapElement( ElementName = "DateUpdated" )]
      [  XmlElement( ElementName = "DateUpdated"  , IsNullable=true )]
      public string gxTpr_Dateupdated_Nullable
      {
         get {
            if ( gxTv_SdtApplicationEnvironmentSDT_Dateupdated == DateTime.MinValue)
               return null;
            return new GeneXus.Utils.GxDatetimeString(gxTv_SdtApplicationEnvironmentSDT_Dateupdated).value ;
         }

         set {
            if ((  ( value != null ) ) && ( value != GeneXus.Utils.GxDatetimeString.NullValue ) )
               gxTv_SdtApplicationEnvironmentSDT_Dateupdated = DateTime.Parse(value);
            else
               gxTv_SdtApplicationEnvironmentSDT_Dateupdated = DateTime.MinValue;
         }

      }

      /// <summary>
      /// Typed access to DateUpdated, hidden from XML and SOAP like DateCreated.
      /// </summary>
      [  SoapIgnore]
      [  XmlIgnore]
      public DateTime gxTpr_Dateupdated
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Dateupdated ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Dateupdated = value;
         }

      }

      [  SoapElement( ElementName = "UserUpdated" )]
      [  XmlElement( ElementName = "UserUpdated"   )]
      public string gxTpr_Userupdated
      {
         get {
            return gxTv_SdtApplicationEnvironmentSDT_Userupdated ;
         }

         set {
            gxTv_SdtApplicationEnvironmentSDT_Userupdated = value;
         }

      }

      /// <summary>
      /// The collection as XmlSerializer sees it. Children named "Item" map to SdtDescriptionSDT,
      /// and children named "DescriptionSDT" map to the compatibility subclass, so both item names
      /// deserialize.
      /// </summary>
      [  SoapElement( ElementName = "Descriptions" )]
      [  XmlArray( ElementName = "Descriptions"  )]
      [  XmlArrayItemAttribute( Type=typeof(gxTv_SdtApplicationEnvironmentSDT_Descriptions_SdtDescriptionSDT_80compatibility ), ElementName= "DescriptionSDT" , Namespace="jalnora.security", IsNullable=false)]
      [  XmlArrayItemAttribute( Type=typeof( SdtDescriptionSDT ), ElementName= "Item"  , Namespace="jalnora.security", IsNullable=false)]
      public GxObjectCollection gxTpr_Descriptions_GxObjectCollection
      {
         // The getter creates an empty collection when none exists, so deserialization always has
         // a collection to add items to.
         get {
            if ( gxTv_SdtApplicationEnvironmentSDT_Descriptions == null )
            {
               gxTv_SdtApplicationEnvironmentSDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
            }
            return (GxObjectCollection)(gxTv_SdtApplicationEnvironmentSDT_Descriptions) ;
         }

         // The setter replaces the collection with the given value; the collection created just
         // before is overwritten at once.
         set {
            if ( gxTv_SdtApplicationEnvironmentSDT_Descriptions == null )
            {
               gxTv_SdtApplicationEnvironmentSDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtApplicationEnvironmentSDT_Descriptions = value;
         }

      }

      [  SoapIgnore]
      [  XmlIgnore]
      public GeneXus.Utils.IGxCollection gxTpr_Descriptions
      {
         // Lazy like the getter above: the first read creates an empty collection, which from then
         // on makes writexml and ToJSON emit Descriptions.
         get {
            if ( gxTv_SdtApplicationEnvironmentSDT_Descriptions == null )
            {
               gxTv_SdtApplicationEnvironmentSDT_Descriptions = new GxObjectCollection( context, "DescriptionSDT", "jalnora.security", "SdtDescriptionSDT", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtApplicationEnvironmentSDT_Descriptions ;
         }

         // Setting null is allowed. The next getter call then creates a fresh empty collection.
         set {
            gxTv_SdtApplicationEnvironmentSDT_Descriptions = value;
         }

      }

      /// <summary>
      /// Drops the collection, so writexml and ToJSON leave Descriptions out until a getter creates
      /// it again.
      /// </summary>
      public void gxTv_SdtApplicationEnvironmentSDT_Descriptions_SetNull()
      {
         gxTv_SdtApplicationEnvironmentSDT_Descriptions = null;
      }

      /// <summary>
      /// Checks the field directly and does not create a collection, unlike the getters.
      /// </summary>
      public bool gxTv_SdtApplicationEnvironmentSDT_Descriptions_IsNull()
      {
         if ( gxTv_SdtApplicationEnvironmentSDT_Descriptions == null )
         {
            return true ;
         }
         return false ;
      }

      #endregion

      /// <summary>
      /// Resets the strings to empty, the dates to MinValue and the flag to false, and clears the
      /// scratch text. Id, ApplicationId, Port, Order and the collection are not touched here.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtApplicationEnvironmentSDT_Guid = "";
         gxTv_SdtApplicationEnvironmentSDT_Host = "";
         gxTv_SdtApplicationEnvironmentSDT_Virtualdirectory = "";
         gxTv_SdtApplicationEnvironmentSDT_Programpackage = "";
         gxTv_SdtApplicationEnvironmentSDT_Programextension = "";
         gxTv_SdtApplicationEnvironmentSDT_Name = "";
         gxTv_SdtApplicationEnvironmentSDT_Datecreated = (DateTime)(DateTime.MinValue);
         gxTv_SdtApplicationEnvironmentSDT_Usercreated = "";
         gxTv_SdtApplicationEnvironmentSDT_Dateupdated = (DateTime)(DateTime.MinValue);
         gxTv_SdtApplicationEnvironmentSDT_Userupdated = "";
         gxTv_SdtApplicationEnvironmentSDT_Secureprotocol = false;
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = (DateTime)(DateTime.MinValue);
         return  ;
      }



      #region Declaration

      /// <summary>
      /// Per-call scratch for readxml: readOk marks a matched child in the current pass, and
      /// nOutParmCount counts passes for the negative error result.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected int gxTv_SdtApplicationEnvironmentSDT_Port;
      protected int gxTv_SdtApplicationEnvironmentSDT_Order;
      protected long gxTv_SdtApplicationEnvironmentSDT_Id;
      protected long gxTv_SdtApplicationEnvironmentSDT_Applicationid;
      protected string gxTv_SdtApplicationEnvironmentSDT_Guid;
      protected string gxTv_SdtApplicationEnvironmentSDT_Host;
      protected string gxTv_SdtApplicationEnvironmentSDT_Virtualdirectory;
      protected string gxTv_SdtApplicationEnvironmentSDT_Programpackage;
      protected string gxTv_SdtApplicationEnvironmentSDT_Programextension;
      protected string gxTv_SdtApplicationEnvironmentSDT_Name;
      /// <summary>
      /// Holds the tag name readxml started on, the value the loop compares against to find the
      /// closing tag.
      /// </summary>
      protected string sTagName;
      /// <summary>
      /// Scratch text shared by writexml and ToJSON while formatting dates; each date resets it
      /// before building.
      /// </summary>
      protected string sDateCnv;
      protected string sNumToPad;
      protected DateTime gxTv_SdtApplicationEnvironmentSDT_Datecreated;
      protected DateTime gxTv_SdtApplicationEnvironmentSDT_Dateupdated;
      /// <summary>
      /// ToJSON copies each date into this field before formatting it.
      /// </summary>
      protected DateTime datetime_STZ;
      protected bool gxTv_SdtApplicationEnvironmentSDT_Secureprotocol;
      protected string gxTv_SdtApplicationEnvironmentSDT_Usercreated;
      protected string gxTv_SdtApplicationEnvironmentSDT_Userupdated;
      /// <summary>
      /// The attribute names the item type held in the collection, which stays null until a getter
      /// or readxml creates it.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtDescriptionSDT ))]
      protected IGxCollection gxTv_SdtApplicationEnvironmentSDT_Descriptions=null ;
      #endregion

      #region Compatibility
      /// <summary>
      /// Empty subclass used only as the XmlArrayItem type for children named "DescriptionSDT". It
      /// lets XmlSerializer accept that item name alongside "Item" while producing ordinary
      /// description items.
      /// </summary>
      public class gxTv_SdtApplicationEnvironmentSDT_Descriptions_SdtDescriptionSDT_80compatibility : SdtDescriptionSDT
      {
         public gxTv_SdtApplicationEnvironmentSDT_Descriptions_SdtDescriptionSDT_80compatibility()
         {
         }
      }
   #endregion
   }
}
