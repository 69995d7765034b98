/*
 * Holds a set of connection values: name, repository, user name and password, key, type, language,
 * a timestamp, server, a challenge string and a nested web-service record. It converts them to and
 * from XML and JSON. ToXml and FromXml go through the framework XmlSerializer using the attributed
 * gxTpr_ properties, while readxml and writexml walk a GXXMLReader or GXXMLWriter element by
 * element and recurse into the nested record. The timestamp is a DateTime where DateTime.MinValue
 * means empty. The XML paths turn that into a nil marker, but ToJSON formats it like any other
 * value.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.XML;

namespace GAM.API
{
	[XmlType(TypeName ="CacheConnectionCli", Namespace ="GAM")]
	[XmlRoot(ElementName ="CacheConnectionCli")]
	[XmlInclude(typeof(SdtCacheConnectionCli_WebService))]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtCacheConnectionCli : GxUserType
	{
		 /// <summary>
		 /// Shared by every instance and created on first JsonMap call; a Hashtable lookup of a key
		 /// it does not hold yields null.
		 /// </summary>
		 private static Hashtable mapper;
		 /// <summary>
		 /// readxml scratch: set to 1 when the current loop pass matched at least one known
		 /// element, and reset to 0 at the start of each pass.
		 /// </summary>
		 protected short readOk;

		 /// <summary>
		 /// readxml scratch: counts loop passes so a failure can be reported as a negative pass
		 /// number.
		 /// </summary>
		 protected short nOutParmCount;
		 protected string gxTv_SdtCacheConnectionCli_Name;
		 protected string gxTv_SdtCacheConnectionCli_Repository;
		 protected string gxTv_SdtCacheConnectionCli_Userpassword;
		 protected string gxTv_SdtCacheConnectionCli_Key;
		 protected string gxTv_SdtCacheConnectionCli_Type;
		 protected string gxTv_SdtCacheConnectionCli_Language;
		 protected string gxTv_SdtCacheConnectionCli_Server;
		 protected string gxTv_SdtCacheConnectionCli_Challange;
		 /// <summary>
		 /// readxml keeps the opening tag name here to detect the matching end tag.
		 /// </summary>
		 protected string sTagName;
		 /// <summary>
		 /// sDateCnv, sNumToPad and datetime_STZ are scratch buffers for building padded timestamp
		 /// text in writexml and ToJSON, overwritten on each call.
		 /// </summary>
		 protected string sDateCnv;
		 protected string sNumToPad;
		 protected DateTime gxTv_SdtCacheConnectionCli_Now;
		 protected DateTime datetime_STZ;
		 protected string gxTv_SdtCacheConnectionCli_Username;
		 /// <summary>
		 /// Null means no nested record; the gxTpr_Webservice getter and readxml create it on
		 /// demand.
		 /// </summary>
		 protected SdtCacheConnectionCli_WebService gxTv_SdtCacheConnectionCli_Webservice=null ;
		 /// <summary>
		 /// Resets the data fields but does not assign context, which readxml's WebService branch
		 /// and the lazy getter pass to the nested record.
		 /// </summary>
		 public SdtCacheConnectionCli( )
		 {
			gxTv_SdtCacheConnectionCli_Name = "";
			gxTv_SdtCacheConnectionCli_Repository = "";
			gxTv_SdtCacheConnectionCli_Username = "";
			gxTv_SdtCacheConnectionCli_Userpassword = "";
			gxTv_SdtCacheConnectionCli_Key = "";
			gxTv_SdtCacheConnectionCli_Type = "";
			gxTv_SdtCacheConnectionCli_Language = "";
			gxTv_SdtCacheConnectionCli_Now = (DateTime)(DateTime.MinValue);
			gxTv_SdtCacheConnectionCli_Server = "";
			gxTv_SdtCacheConnectionCli_Challange = "";
		 }

		/// <summary>
		/// Stores the context first so initialize and later lazy creation of the nested record can
		/// use it.
		/// </summary>
		public SdtCacheConnectionCli( IGxContext context )
		{
			this.context = context;
			initialize();
		}




		/// <summary>
		/// Hands back whatever name the shared table holds for the given key.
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
		/// Serializes through XmlSerializer, which reads gxTpr_Now_Nullable rather than gxTpr_Now,
		/// so an empty timestamp is written as nil. Reading gxTpr_Webservice during serialization
		/// creates the nested record if it was null.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string  sXMLData = "";
			XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.MemoryStream useStream = stream;
			System.Xml.XmlWriter writer;
			System.Xml.Serialization.XmlSerializerNamespaces ns;
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			// The XML declaration is written only when includeHeader is true.
			settings.OmitXmlDeclaration = !includeHeader;
			writer = XmlWriter.Create(useStream, settings);
			ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Maps the empty prefix to the requested namespace so elements are written without a
			// prefix.
			ns.Add(string.Empty, sNameSpace);
			ser.Serialize(writer, this, ns);

			// The writer has filled the memory stream, so it is rewound before being read back as
			// text.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader Reader =  new System.IO.StreamReader(stream);

			sXMLData = Reader.ReadToEnd();
			stream.Close();
			return sXMLData;
		}

		/// <summary>
		/// Whitespace-only or empty input returns early and leaves every field as it was.
		/// </summary>
		public override void FromXml(string sXMLData,string name)
		{
			if (sXMLData.Trim().Length == 0)
				return;
			SdtCacheConnectionCli obj;
			// Deserializes into a separate instance in the GAM namespace, then copies each
			// property across so this object keeps its own identity and context.
			XmlSerializer deserializer = new XmlSerializer(base.GetType(), "GAM");
			System.IO.StringReader sr = new System.IO.StringReader(sXMLData);
			obj = (SdtCacheConnectionCli)deserializer.Deserialize(sr);
			sr.Close();

			SdtCacheConnectionCli objupd = this;
			objupd.gxTpr_Name = obj.gxTpr_Name;
			objupd.gxTpr_Repository = obj.gxTpr_Repository;
			objupd.gxTpr_Username = obj.gxTpr_Username;
			objupd.gxTpr_Userpassword = obj.gxTpr_Userpassword;
			objupd.gxTpr_Key = obj.gxTpr_Key;
			objupd.gxTpr_Type = obj.gxTpr_Type;
			objupd.gxTpr_Language = obj.gxTpr_Language;
			objupd.gxTpr_Now = obj.gxTpr_Now;
			objupd.gxTpr_Server = obj.gxTpr_Server;
			objupd.gxTpr_Challange = obj.gxTpr_Challange;
			// Reading obj.gxTpr_Webservice creates an instance when the XML had none, so after
			// this copy the nested record here is never null.
			objupd.gxTpr_Webservice = obj.gxTpr_Webservice;
			return  ;
		}


/// <summary>
/// Returns a positive value on success, or the negative number of the pass where no known element
/// matched. A simple (empty) element is left unread and returns 1.
/// </summary>
public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
{
	    bool isSimple;
	    short formatError = 1;
	    sTagName = oReader.Name;
	    isSimple = (oReader.IsSimple==0 ? false : true);
        if (!isSimple)
	    {
			// Steps past the opening tag onto the first child.
			formatError = oReader.Read();
			nOutParmCount = (short)(0);
			// Keeps looping until the reader is back on the closing tag with the same name, or a
			// read or match fails. An element node with the same name also keeps the loop going.
			while ( ((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ((oReader.NodeType == 1 ) ))  && (formatError>0) )
			{
				readOk = (short)(0);
				// These tests are separate ifs rather than else-ifs, so after one element is
				// consumed the next one can match in the same pass. Elements must still appear in
				// this order for that to happen.
				if ( StringUtil.StrCmp(oReader.LocalName, "Name") == 0 )
				{
					gxTv_SdtCacheConnectionCli_Name = oReader.Value;
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "Repository") == 0 )
				{
					gxTv_SdtCacheConnectionCli_Repository = oReader.Value;
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "UserName") == 0 )
				{
					gxTv_SdtCacheConnectionCli_Username = oReader.Value;
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "UserPassword") == 0 )
				{
					gxTv_SdtCacheConnectionCli_Userpassword = oReader.Value;
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "Key") == 0 )
				{
					gxTv_SdtCacheConnectionCli_Key = oReader.Value;
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "Type") == 0 )
				{
					gxTv_SdtCacheConnectionCli_Type = oReader.Value;
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "Language") == 0 )
				{
					gxTv_SdtCacheConnectionCli_Language = oReader.Value;
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "Now") == 0 )
				{
					// The all-zero timestamp text or an xsi:nil attribute both map to
					// DateTime.MinValue, the empty marker.
					if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
					{
						gxTv_SdtCacheConnectionCli_Now = (DateTime)(DateTime.MinValue);
					}
					else
					{
						// Reads fixed 1-based positions of YYYY-MM-DDThh:mm:ss text: year at 1–4,
						// month 6–7, day 9–10, hour 12–13, minute 15–16, second 18–19. The parts
						// are combined through the context's local utilities.
						gxTv_SdtCacheConnectionCli_Now = context.localUtil.YMDHMSToT( (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
					}
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "Server") == 0 )
				{
					gxTv_SdtCacheConnectionCli_Server = oReader.Value;
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "Challange") == 0 )
				{
					gxTv_SdtCacheConnectionCli_Challange = oReader.Value;
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "WebService") == 0 )
				{
					// Creates the nested record on first sight of its element.
					if ( gxTv_SdtCacheConnectionCli_Webservice == null )
					{
						gxTv_SdtCacheConnectionCli_Webservice = new SdtCacheConnectionCli_WebService(context);
					}
					// Delegates to the nested reader only when the element has content or
					// attributes. An empty element leaves the record with its defaults.
					if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
					{
						formatError = gxTv_SdtCacheConnectionCli_Webservice.readxml(oReader, "WebService");
					}
					if ( formatError > 0 )
					{
						readOk = (short)(1);
					}
					formatError = oReader.Read();
				}
				nOutParmCount = (short)(nOutParmCount + 1);
				// No element name matched in this pass. The offending raw XML is appended to the
				// SOAP error text, and formatError becomes the negative pass count, ending the
				// loop. For example, a failure on the third pass returns -3.
				if ( readOk == 0 )
				{
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML()  ;
					formatError = (short)(nOutParmCount*-1);
				}
			}
	    }
		return formatError ;
}


		/// <summary>
		/// Same as the four-argument form with the state flag set.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// sIncludeState is not consulted below; every field is written.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{


			// A blank element name or namespace falls back to CacheConnectionCli and GAM.
			if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "")==0 )
			{
				sName = "CacheConnectionCli";
			}
			if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "")==0 )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker [*:nosend] suppresses the xmlns
			// attribute on the root. The marker is then stripped so the rest of the comparisons
			// see the plain namespace.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// For example, [*:nosend]GAM has length 13, so the rightmost 3 characters give
				// GAM.
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// String fields are right-trimmed before writing. When the enclosing namespace is not
			// GAM, an xmlns attribute naming GAM follows each element.
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Name));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Repository", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Repository));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Username));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("UserPassword", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Userpassword));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Key", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Key));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Type", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Type));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Language", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Language));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// DateTime.MinValue is the empty marker and is written as an element carrying xsi:nil,
			// matching what readxml treats as empty.
			if ( DateTime.MinValue == gxTv_SdtCacheConnectionCli_Now )
			{
				oWriter.WriteStartElement("Now");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				// Each component is turned to digits and left-padded with zeros to a fixed width.
				// Year 5 has length 1, so the prefix is the first 3 characters of 0000, giving
				// 0005. Month 3 gets one 0, giving 03.
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtCacheConnectionCli_Now)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtCacheConnectionCli_Now)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtCacheConnectionCli_Now)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtCacheConnectionCli_Now)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtCacheConnectionCli_Now)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtCacheConnectionCli_Now)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("Now", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
			}
			oWriter.WriteElement("Server", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Server));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Challange", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Challange));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// An absent nested record writes nothing at all.
			if ( gxTv_SdtCacheConnectionCli_Webservice != null )
			{
				// When the parent already declared GAM, the child gets the [*:nosend] marker so it
				// does not repeat the declaration. Otherwise it is told GAM so it declares it
				// itself.
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sNameSpace = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace = "GAM";
				}
				gxTv_SdtCacheConnectionCli_Webservice.writexml(oWriter, "WebService", sNameSpace);
			}
			// Closes the root element opened at the start.
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Same as ToJSON with the state flag set.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds each field as an object property in a fixed order; includeState is not consulted.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Name", gxTv_SdtCacheConnectionCli_Name, false);

			AddObjectProperty("Repository", gxTv_SdtCacheConnectionCli_Repository, false);

			AddObjectProperty("UserName", gxTv_SdtCacheConnectionCli_Username, false);

			AddObjectProperty("UserPassword", gxTv_SdtCacheConnectionCli_Userpassword, false);

			AddObjectProperty("Key", gxTv_SdtCacheConnectionCli_Key, false);

			AddObjectProperty("Type", gxTv_SdtCacheConnectionCli_Type, false);

			AddObjectProperty("Language", gxTv_SdtCacheConnectionCli_Language, false);
			// Copies the timestamp into the scratch field and formats it with the same zero
			// padding as writexml. There is no empty check here, so DateTime.MinValue comes out
			// with year 1 padded to 0001.
			datetime_STZ = gxTv_SdtCacheConnectionCli_Now;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("Now", sDateCnv, false);

			AddObjectProperty("Server", gxTv_SdtCacheConnectionCli_Server, false);

			AddObjectProperty("Challange", gxTv_SdtCacheConnectionCli_Challange, false);
			// The nested record is added only when non-null. Any earlier read of gxTpr_Webservice
			// will have created it.
			if (gxTv_SdtCacheConnectionCli_Webservice != null)
			{
				AddObjectProperty("WebService", gxTv_SdtCacheConnectionCli_Webservice, false);
			}
		}

		#region Properties

		/// <summary>
		/// Each gxTpr_ property below is the public face of its backing field and carries the
		/// element name used by XmlSerializer and SOAP.
		/// </summary>
		[  SoapElement( ElementName = "Name" )]
		[  XmlElement( ElementName = "Name"   )]
		public  string gxTpr_Name
		{
			get {
				return gxTv_SdtCacheConnectionCli_Name ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Name = (string)(value);
			}

		}

		[  XmlElement( ElementName = "Repository"   )]
		[  SoapElement( ElementName = "Repository" )]
		public  string gxTpr_Repository
		{
			get {
				return gxTv_SdtCacheConnectionCli_Repository ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Repository = (string)(value);
			}

		}

		[  XmlElement( ElementName = "UserName"   )]
		[  SoapElement( ElementName = "UserName" )]
		public  string gxTpr_Username
		{
			get {
				return gxTv_SdtCacheConnectionCli_Username ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Username = (string)(value);
			}

		}

		[  XmlElement( ElementName = "UserPassword"   )]
		[  SoapElement( ElementName = "UserPassword" )]
		public  string gxTpr_Userpassword
		{
			get {
				return gxTv_SdtCacheConnectionCli_Userpassword ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Userpassword = (string)(value);
			}

		}

		[  XmlElement( ElementName = "Key"   )]
		[  SoapElement( ElementName = "Key" )]
		public  string gxTpr_Key
		{
			get {
				return gxTv_SdtCacheConnectionCli_Key ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Key = (string)(value);
			}

		}

		[  SoapElement( ElementName = "Type" )]
		[  XmlElement( ElementName = "Type"   )]
		public  string gxTpr_Type
		{
			get {
				return gxTv_SdtCacheConnectionCli_Type ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Type = (string)(value);
			}

		}

		[  XmlElement( ElementName = "Language"   )]
		[  SoapElement( ElementName = "Language" )]
		public  string gxTpr_Language
		{
			get {
				return gxTv_SdtCacheConnectionCli_Language ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Language = (string)(value);
			}

		}

		/// <summary>
		/// The form XmlSerializer sees for the timestamp, since gxTpr_Now is ignored.
		/// DateTime.MinValue reads as null, written as nil because IsNullable is set.
		/// </summary>
		[  XmlElement( ElementName = "Now", IsNullable=true   )]
		[  SoapElement( ElementName = "Now" )]
		public string gxTpr_Now_Nullable
		{
			get {
				if ( gxTv_SdtCacheConnectionCli_Now == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtCacheConnectionCli_Now).value ;
			}

			set {
				// Null or the GxDatetimeString null marker sets the empty value. Anything else
				// goes through DateTime.Parse, which throws on text it cannot read.
				if (value==null || value==GeneXus.Utils.GxDatetimeString.NullValue)
					gxTv_SdtCacheConnectionCli_Now = DateTime.MinValue;
				else
					gxTv_SdtCacheConnectionCli_Now = DateTime.Parse( value);
			}

		}

		/// <summary>
		/// Direct DateTime access for code; hidden from XML and SOAP serialization so the timestamp
		/// is not written twice.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public  DateTime gxTpr_Now
		{
			get {
				return gxTv_SdtCacheConnectionCli_Now ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Now = (DateTime)(value);
			}

		}

		[  SoapElement( ElementName = "Server" )]
		[  XmlElement( ElementName = "Server"   )]
		public  string gxTpr_Server
		{
			get {
				return gxTv_SdtCacheConnectionCli_Server ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Server = (string)(value);
			}

		}

		[  XmlElement( ElementName = "Challange"   )]
		[  SoapElement( ElementName = "Challange" )]
		public  string gxTpr_Challange
		{
			get {
				return gxTv_SdtCacheConnectionCli_Challange ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Challange = (string)(value);
			}

		}

		[  SoapElement( ElementName = "WebService" )]
		[  XmlElement( ElementName = "WebService"  )]
		public SdtCacheConnectionCli_WebService gxTpr_Webservice
		{
			// Creates an empty nested record on first read, so the getter never returns null. Use
			// gxTv_SdtCacheConnectionCli_Webservice_IsNull to test presence without creating one.
			get {
				if ( gxTv_SdtCacheConnectionCli_Webservice == null )
				{
					gxTv_SdtCacheConnectionCli_Webservice = new SdtCacheConnectionCli_WebService(context);
				}
				return gxTv_SdtCacheConnectionCli_Webservice ;
			}

			set {
				gxTv_SdtCacheConnectionCli_Webservice = value;
			}

		}

		/// <summary>
		/// Clears the nested record so writexml and ToJSON omit it. The next read of
		/// gxTpr_Webservice will create a fresh one.
		/// </summary>
		public void gxTv_SdtCacheConnectionCli_Webservice_SetNull()
		{
			gxTv_SdtCacheConnectionCli_Webservice = null;
			return  ;
		}

		/// <summary>
		/// Checks the field directly and so, unlike the getter, never creates the record.
		/// </summary>
		public bool gxTv_SdtCacheConnectionCli_Webservice_IsNull()
		{
			if ( gxTv_SdtCacheConnectionCli_Webservice == null )
			{
				return true ;
			}
			return false ;
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Resets the data fields and the scratch buffers. The nested record is left as it is.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtCacheConnectionCli_Name = "";
			gxTv_SdtCacheConnectionCli_Repository = "";
			gxTv_SdtCacheConnectionCli_Username = "";
			gxTv_SdtCacheConnectionCli_Userpassword = "";
			gxTv_SdtCacheConnectionCli_Key = "";
			gxTv_SdtCacheConnectionCli_Type = "";
			gxTv_SdtCacheConnectionCli_Language = "";
			gxTv_SdtCacheConnectionCli_Now = (DateTime)(DateTime.MinValue);
			gxTv_SdtCacheConnectionCli_Server = "";
			gxTv_SdtCacheConnectionCli_Challange = "";
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);

			return  ;
		}



		#endregion
	}
}
