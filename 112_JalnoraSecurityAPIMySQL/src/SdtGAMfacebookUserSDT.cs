/*
 * Holds a user profile record (id, names, link, username, email, birthday, gender, timezone,
 * locale, verified flag, update time and a nested picture object) and converts it to and from JSON
 * and XML. JSON is built field by field through AddObjectProperty. XML goes two ways: ToXml and
 * FromXml use the .NET XmlSerializer with the attribute mappings on the properties, while readxml
 * and writexml walk GeneXus reader and writer objects element by element. Both ways use the same
 * element names and the jalnora.security namespace. A second class wraps an instance as a
 * DataContract for REST use, and every property reads or writes through the wrapped instance.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using GeneXus.XML;
using GeneXus.Xml;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Web.Security;
using GeneXus.Data;
using GeneXus.Serialization;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XmlInclude lets the XmlSerializer used by ToXml and FromXml handle the nested picture type,
	/// and the XmlType namespace matches the jalnora.security default used by FromXml and writexml.
	/// </summary>
	[XmlInclude(typeof(SdtGAMfacebookUserSDT_picture))]
	[XmlRoot(ElementName="GAMfacebookUserSDT")]
	[XmlType(TypeName ="GAMfacebookUserSDT", Namespace ="jalnora.security")]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtGAMfacebookUserSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer and checkSdt use this constructor. It sets every string field to "",
		/// leaves timezone 0, verified false and picture null, and sets no context.
		/// </summary>
		public SdtGAMfacebookUserSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMfacebookUserSDT_Id = "";

			gxTv_SdtGAMfacebookUserSDT_First_name = "";

			gxTv_SdtGAMfacebookUserSDT_Last_name = "";

			gxTv_SdtGAMfacebookUserSDT_Link = "";

			gxTv_SdtGAMfacebookUserSDT_Username = "";

			gxTv_SdtGAMfacebookUserSDT_Email = "";

			gxTv_SdtGAMfacebookUserSDT_Birthday = "";

			gxTv_SdtGAMfacebookUserSDT_Gender = "";

			gxTv_SdtGAMfacebookUserSDT_Locale = "";

			gxTv_SdtGAMfacebookUserSDT_Updated_time = "";


		}

		/// <summary>
		/// The context is kept so readxml can append to context.sSOAPErrMsg and so a picture
		/// created later gets the same context; initialize then sets the string fields to "".
		/// </summary>
		public SdtGAMfacebookUserSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Static, so one table is shared by every instance, and nothing in this class adds entries
		/// to it; JsonMap therefore returns null for any key.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Delegates with includeState true, though the overload below does not read that flag.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Properties are added in a fixed order. Picture is tested through the field rather than
		/// the property, because the property getter would create an empty picture and it would
		/// then always be emitted.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("id", gxTv_SdtGAMfacebookUserSDT_Id, false);


			AddObjectProperty("first_name", gxTv_SdtGAMfacebookUserSDT_First_name, false);


			AddObjectProperty("last_name", gxTv_SdtGAMfacebookUserSDT_Last_name, false);


			AddObjectProperty("link", gxTv_SdtGAMfacebookUserSDT_Link, false);


			AddObjectProperty("username", gxTv_SdtGAMfacebookUserSDT_Username, false);


			AddObjectProperty("email", gxTv_SdtGAMfacebookUserSDT_Email, false);


			AddObjectProperty("birthday", gxTv_SdtGAMfacebookUserSDT_Birthday, false);


			AddObjectProperty("gender", gxTv_SdtGAMfacebookUserSDT_Gender, false);


			AddObjectProperty("timezone", gxTv_SdtGAMfacebookUserSDT_Timezone, false);


			AddObjectProperty("locale", gxTv_SdtGAMfacebookUserSDT_Locale, false);


			AddObjectProperty("verified", gxTv_SdtGAMfacebookUserSDT_Verified, false);


			AddObjectProperty("updated_time", gxTv_SdtGAMfacebookUserSDT_Updated_time, false);


			if (gxTv_SdtGAMfacebookUserSDT_Picture != null)
			{
				AddObjectProperty("picture", gxTv_SdtGAMfacebookUserSDT_Picture, false);
			}
			return;
		}
		#endregion

		#region Xml Serialization
		/// <summary>
		/// The name and includeState arguments are not read here. OmitXmlDeclaration is the inverse
		/// of includeHeader, and adding sNameSpace under the empty prefix makes it the default
		/// namespace, so no prefix such as q1 is generated.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			XmlSerializer serializer = new XmlSerializer( this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			MemoryStream writer = stream;
			XmlWriter xWriter;
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			StreamReader sr;
			string sResultXml;
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			xWriter = XmlWriter.Create(writer, settings);
			ns.Add(string.Empty, sNameSpace);
			serializer.Serialize((XmlWriter)xWriter, this, ns);
			// Serializing leaves the stream position at the end, so without this rewind ReadToEnd
			// would return an empty string.
			stream.Seek(0, SeekOrigin.Begin);
			sr = new StreamReader(stream);
			sResultXml = sr.ReadToEnd();
			stream.Close() ;
			return sResultXml;
		}

		/// <summary>
		/// Blank or whitespace-only input returns and leaves the object unchanged, and a null s
		/// throws at Trim. Otherwise the XML is deserialized into a temporary instance in the
		/// jalnora.security namespace and each property is copied onto this one.
		/// </summary>
		public override void FromXml(string s, string name )
		{
			if ( s.Trim().Length == 0 )
			{
				return;
			}
			SdtGAMfacebookUserSDT obj;
			XmlSerializer serializer = new XmlSerializer( this.GetType(), "jalnora.security");
			StringReader reader = new StringReader(s) ;
			obj = (SdtGAMfacebookUserSDT)serializer.Deserialize((TextReader)reader);
			reader.Close();
			this.gxTpr_Id = obj.gxTpr_Id;

			this.gxTpr_First_name = obj.gxTpr_First_name;

			this.gxTpr_Last_name = obj.gxTpr_Last_name;

			this.gxTpr_Link = obj.gxTpr_Link;

			this.gxTpr_Username = obj.gxTpr_Username;

			this.gxTpr_Email = obj.gxTpr_Email;

			this.gxTpr_Birthday = obj.gxTpr_Birthday;

			this.gxTpr_Gender = obj.gxTpr_Gender;

			this.gxTpr_Timezone = obj.gxTpr_Timezone;

			this.gxTpr_Locale = obj.gxTpr_Locale;

			this.gxTpr_Verified = obj.gxTpr_Verified;

			this.gxTpr_Updated_time = obj.gxTpr_Updated_time;

			// Reading obj.gxTpr_Picture creates an empty picture when the XML had none, so after
			// FromXml the picture field is never null.
			this.gxTpr_Picture = obj.gxTpr_Picture;

		}

		/// <summary>
		/// Starts on an element and reads its children until the matching end tag. It returns 1 for
		/// an empty (simple) element without reading further, a positive reader result on success,
		/// or a negative pass count when a child is not recognised.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short result = 1;
			sTagName = oReader.Name ;
			if (oReader.IsSimple == 0)
			{
				result = oReader.Read();
				nOutParmCount = 0;
				// The loop runs while the reader is not on the closing tag of sTagName or sits on
				// a start element (NodeType 1), and the last Read succeeded. Each matching branch
				// reads one value and advances, so several consecutive fields can be consumed in
				// one pass when they arrive in the order of these tests.
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( result > 0 ) )
				{
					// Reset each pass; a pass in which no branch matches leaves it 0 and triggers
					// the error path below.
					readOk = 0;
					if (StringUtil.StrCmp(oReader.LocalName, "id") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_Id = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "first_name") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_First_name = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "last_name") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_Last_name = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "link") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_Link = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "username") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_Username = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "email") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_Email = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "birthday") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_Birthday = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "gender") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_Gender = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "timezone") == 0 )
					{
						// Parsed with "." as the decimal separator and then cast to short, which
						// drops any fraction: "-3" becomes -3 and "5.5" becomes 5.
						gxTv_SdtGAMfacebookUserSDT_Timezone = (short)(NumberUtil.Val( oReader.Value, "."));
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "locale") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_Locale = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "verified") == 0 )
					{
						// Only the exact texts "true" or "1" give true; anything else, such as
						// "false", "0" or an empty value, gives false.
						gxTv_SdtGAMfacebookUserSDT_Verified = Convert.ToBoolean((((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0))?1:0));
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "updated_time") == 0 )
					{
						gxTv_SdtGAMfacebookUserSDT_Updated_time = oReader.Value;
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					if (StringUtil.StrCmp(oReader.LocalName, "picture") == 0 )
					{
						// A picture object is created before reading so that the nested readxml
						// has a target, even when the existing field was null.
						if ( gxTv_SdtGAMfacebookUserSDT_Picture == null )
						{
							gxTv_SdtGAMfacebookUserSDT_Picture = new SdtGAMfacebookUserSDT_picture(context);
						}
						// The nested reader runs only when the element has content or attributes;
						// an empty <picture/> leaves a fresh empty picture in place.
						if (oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
						{
							result = gxTv_SdtGAMfacebookUserSDT_Picture.readxml(oReader, "picture");
						}
						if (result>0)
						{
							readOk = 1;
						}
						result = oReader.Read();
					}
					// Counts loop passes. When a pass matched nothing, the tag name and raw XML
					// are appended to context.sSOAPErrMsg and result becomes the negative pass
					// count (failing on the third pass returns -3), which also ends the loop.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						result = (short)(nOutParmCount*-1);
					}
				}
			}
			return result;
		}
		#endregion

		#region Xml Serializers
		/// <summary>
		/// Writes with includeState true; the four-argument overload does not read that flag.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter,
                                   string sName,
                                   string sNameSpace
                                  )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Blank name and namespace (after right-trim) fall back to GAMfacebookUserSDT and
		/// jalnora.security. Fields are written in the same order as the JSON, and strings are
		/// right-trimmed, so "Ann  " is written as "Ann".
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter,
								   string sName,
								   string sNameSpace,
								   bool sIncludeState
		)
		{
			string sXMLNamespace;
			if (StringUtil.StrCmp(StringUtil.RTrim(sName), "") == 0)
			{	
			   sName = "GAMfacebookUserSDT";
			}
			if (StringUtil.StrCmp(StringUtil.RTrim(sNameSpace), "") == 0)
			{	
			   sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace prefixed with "[*:nosend]" suppresses the xmlns attribute on this
			// element; the ten-character marker is then stripped so later comparisons see the bare
			// namespace. Example: "[*:nosend]jalnora.security" writes no xmlns and leaves
			// sNameSpace as "jalnora.security".
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns",  sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("id", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_Id));

			// WriteAttribute here lands on the element just written, so each field carries its own
			// xmlns only when the enclosing namespace differs from jalnora.security.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("first_name", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_First_name));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("last_name", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_Last_name));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("link", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_Link));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("username", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_Username));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("email", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_Email));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("birthday", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_Birthday));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("gender", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_Gender));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			// Formatted with four digits and no decimals, then trimmed, so -3 is written as "-3"
			// with no padding.
			oWriter.WriteElement("timezone", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMfacebookUserSDT_Timezone), 4, 0)));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("locale", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_Locale));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			// readxml reads back only "true" or "1" as true, so this text must be one of those for
			// a true value to survive a round trip.
			oWriter.WriteElement("verified", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtGAMfacebookUserSDT_Verified)));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			oWriter.WriteElement("updated_time", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_Updated_time));

			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns",  "jalnora.security");
			}
			// The picture child gets the "[*:nosend]" form when the parent already sits in the
			// jalnora.security namespace, so it does not repeat the same xmlns declaration; under
			// any other namespace it declares jalnora.security itself.
			if ( gxTv_SdtGAMfacebookUserSDT_Picture != null)
			{
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
					sXMLNamespace = "[*:nosend]jalnora.security";
				}
				else
				{
					sXMLNamespace = "jalnora.security";
				}
				gxTv_SdtGAMfacebookUserSDT_Picture.writexml(oWriter, "picture", sXMLNamespace);
			}
			// Closes the element opened with sName, after the picture child if one was written.
			oWriter.WriteEndElement();
		}
		#endregion

		#region Properties
		[SoapElement(ElementName="id")]
		[XmlElement(ElementName="id")]
		public string gxTpr_Id
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Id; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Id = value;
			}
		}

		[SoapElement(ElementName="first_name")]
		[XmlElement(ElementName="first_name")]
		public string gxTpr_First_name
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_First_name; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_First_name = value;
			}
		}

		[SoapElement(ElementName="last_name")]
		[XmlElement(ElementName="last_name")]
		public string gxTpr_Last_name
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Last_name; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Last_name = value;
			}
		}

		[SoapElement(ElementName="link")]
		[XmlElement(ElementName="link")]
		public string gxTpr_Link
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Link; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Link = value;
			}
		}

		[SoapElement(ElementName="username")]
		[XmlElement(ElementName="username")]
		public string gxTpr_Username
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Username; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Username = value;
			}
		}

		[SoapElement(ElementName="email")]
		[XmlElement(ElementName="email")]
		public string gxTpr_Email
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Email; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Email = value;
			}
		}

		[SoapElement(ElementName="birthday")]
		[XmlElement(ElementName="birthday")]
		public string gxTpr_Birthday
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Birthday; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Birthday = value;
			}
		}

		[SoapElement(ElementName="gender")]
		[XmlElement(ElementName="gender")]
		public string gxTpr_Gender
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Gender; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Gender = value;
			}
		}

		[SoapElement(ElementName="timezone")]
		[XmlElement(ElementName="timezone")]
		public short gxTpr_Timezone
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Timezone; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Timezone = value;
			}
		}

		[SoapElement(ElementName="locale")]
		[XmlElement(ElementName="locale")]
		public string gxTpr_Locale
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Locale; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Locale = value;
			}
		}

		[SoapElement(ElementName="verified")]
		[XmlElement(ElementName="verified")]
		public bool gxTpr_Verified
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Verified; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Verified = value;
			}
		}

		[SoapElement(ElementName="updated_time")]
		[XmlElement(ElementName="updated_time")]
		public string gxTpr_Updated_time
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_Updated_time; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Updated_time = value;
			}
		}

		/// <summary>
		/// The getter creates an empty picture on first read, so it never returns null, and after
		/// such a read gxTv_SdtGAMfacebookUserSDT_Picture_IsNull returns false. Use that method to
		/// test for a picture without creating one. The setter accepts null.
		/// </summary>
		[SoapElement(ElementName="picture")]
		[XmlElement(ElementName="picture")]
		public SdtGAMfacebookUserSDT_picture gxTpr_Picture
		{
			get {
				if ( gxTv_SdtGAMfacebookUserSDT_Picture == null )
				{
					gxTv_SdtGAMfacebookUserSDT_Picture = new SdtGAMfacebookUserSDT_picture(context);
				}
				return gxTv_SdtGAMfacebookUserSDT_Picture; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_Picture = value;
			}
		}

		/// <summary>
		/// Clears the picture so ToJSON and writexml omit it, until the next read of gxTpr_Picture
		/// creates a new one.
		/// </summary>
		public void gxTv_SdtGAMfacebookUserSDT_Picture_SetNull()
		{
			gxTv_SdtGAMfacebookUserSDT_Picture = null;
		}

		public bool gxTv_SdtGAMfacebookUserSDT_Picture_IsNull()
		{
			if (gxTv_SdtGAMfacebookUserSDT_Picture == null)
			{
				return true;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Resets the string fields and sTagName to "" but leaves timezone, verified and picture as
		/// they were.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMfacebookUserSDT_Id = "";
			gxTv_SdtGAMfacebookUserSDT_First_name = "";
			gxTv_SdtGAMfacebookUserSDT_Last_name = "";
			gxTv_SdtGAMfacebookUserSDT_Link = "";
			gxTv_SdtGAMfacebookUserSDT_Username = "";
			gxTv_SdtGAMfacebookUserSDT_Email = "";
			gxTv_SdtGAMfacebookUserSDT_Birthday = "";
			gxTv_SdtGAMfacebookUserSDT_Gender = "";
			gxTv_SdtGAMfacebookUserSDT_Locale = "";
			gxTv_SdtGAMfacebookUserSDT_Updated_time = "";
			sTagName = "";
			return  ;
		}



		#region Declaration

		/// <summary>
		/// readOk, nOutParmCount and sTagName are working state for readxml, kept as fields, so
		/// their values from the last call remain on the instance.
		/// </summary>
		protected short gxTv_SdtGAMfacebookUserSDT_Timezone;
		protected short readOk;
		protected short nOutParmCount;

		protected string gxTv_SdtGAMfacebookUserSDT_Id;

		protected string gxTv_SdtGAMfacebookUserSDT_First_name;

		protected string gxTv_SdtGAMfacebookUserSDT_Last_name;

		protected string gxTv_SdtGAMfacebookUserSDT_Link;

		protected string gxTv_SdtGAMfacebookUserSDT_Username;

		protected string gxTv_SdtGAMfacebookUserSDT_Birthday;

		protected string gxTv_SdtGAMfacebookUserSDT_Gender;

		protected string gxTv_SdtGAMfacebookUserSDT_Locale;

		protected string gxTv_SdtGAMfacebookUserSDT_Updated_time;
		protected string sTagName;

		protected bool gxTv_SdtGAMfacebookUserSDT_Verified ;
		protected string gxTv_SdtGAMfacebookUserSDT_Email ;
		protected SdtGAMfacebookUserSDT_picture gxTv_SdtGAMfacebookUserSDT_Picture=null ;
		#endregion
	}
	#region Rest interface
	/// <summary>
	/// Serialized through DataContract with member order 0 to 12, the same order as the JSON
	/// output. The wrapped instance lives in the base class's Sdt, and the IRequiresSessionState
	/// marker asks ASP.NET to supply session state.
	/// </summary>
	[DataContract(Name=@"GAMfacebookUserSDT", Namespace="jalnora.security")]
	public class SdtGAMfacebookUserSDT_RESTInterface : GxGenericCollectionItem<SdtGAMfacebookUserSDT> , System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMfacebookUserSDT_RESTInterface() : base()
		{	
		}

		public SdtGAMfacebookUserSDT_RESTInterface( SdtGAMfacebookUserSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		/// <summary>
		/// String getters right-trim the stored value, so trailing blanks never reach the REST
		/// output; setters store the value as given.
		/// </summary>
		[DataMember(Name="id", Order=0)]
		public  string gxTpr_Id
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Id) ;
			}

			set { 
				 sdt.gxTpr_Id = value;
			}
		}

		[DataMember(Name="first_name", Order=1)]
		public  string gxTpr_First_name
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_First_name) ;
			}

			set { 
				 sdt.gxTpr_First_name = value;
			}
		}

		[DataMember(Name="last_name", Order=2)]
		public  string gxTpr_Last_name
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Last_name) ;
			}

			set { 
				 sdt.gxTpr_Last_name = value;
			}
		}

		[DataMember(Name="link", Order=3)]
		public  string gxTpr_Link
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Link) ;
			}

			set { 
				 sdt.gxTpr_Link = value;
			}
		}

		[DataMember(Name="username", Order=4)]
		public  string gxTpr_Username
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Username) ;
			}

			set { 
				 sdt.gxTpr_Username = value;
			}
		}

		/// <summary>
		/// Unlike the other string members, email is returned as stored, without right-trimming.
		/// </summary>
		[DataMember(Name="email", Order=5)]
		public  string gxTpr_Email
		{
			get { 
				return sdt.gxTpr_Email ;
			}

			set { 
				 sdt.gxTpr_Email = value;
			}
		}

		[DataMember(Name="birthday", Order=6)]
		public  string gxTpr_Birthday
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Birthday) ;
			}

			set { 
				 sdt.gxTpr_Birthday = value;
			}
		}

		[DataMember(Name="gender", Order=7)]
		public  string gxTpr_Gender
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Gender) ;
			}

			set { 
				 sdt.gxTpr_Gender = value;
			}
		}

		/// <summary>
		/// The getter always has a value; the setter turns a null into 0, so an absent timezone and
		/// zero cannot be told apart afterwards.
		/// </summary>
		[DataMember(Name="timezone", Order=8)]
		public Nullable<short> gxTpr_Timezone
		{
			get { 
				return sdt.gxTpr_Timezone ;
			}

			set { 
				 sdt.gxTpr_Timezone = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember(Name="locale", Order=9)]
		public  string gxTpr_Locale
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Locale) ;
			}

			set { 
				 sdt.gxTpr_Locale = value;
			}
		}

		[DataMember(Name="verified", Order=10)]
		public  bool gxTpr_Verified
		{
			get { 
				return sdt.gxTpr_Verified ;
			}

			set { 
				 sdt.gxTpr_Verified = value;
			}
		}

		[DataMember(Name="updated_time", Order=11)]
		public  string gxTpr_Updated_time
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Updated_time) ;
			}

			set { 
				 sdt.gxTpr_Updated_time = value;
			}
		}

		/// <summary>
		/// The getter goes through sdt.gxTpr_Picture, which creates an empty picture on first read,
		/// so output always includes a picture object. The setter reads value.sdt, so a null value
		/// throws NullReferenceException.
		/// </summary>
		[DataMember(Name="picture", Order=12)]
		public SdtGAMfacebookUserSDT_picture_RESTInterface gxTpr_Picture
		{
			get { 
				return new SdtGAMfacebookUserSDT_picture_RESTInterface(sdt.gxTpr_Picture);
			}

			set { 
				sdt.gxTpr_Picture = value.sdt;
			}
		}


		#endregion

		/// <summary>
		/// Typed view of the base class's Sdt, cast to this record type.
		/// </summary>
		public SdtGAMfacebookUserSDT sdt
		{
			get { 
				return (SdtGAMfacebookUserSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so before members are set the wrapped
		/// instance would be null and every setter would dereference it. This creates an empty one
		/// first; it has no context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMfacebookUserSDT() ;
			}
		}
	}
	#endregion
}
