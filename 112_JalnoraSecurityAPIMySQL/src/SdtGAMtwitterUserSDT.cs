/*
 * Holds one user record (text fields, a verified flag, two short counts and a nested status
 * object) and converts it to and from XML, JSON and a REST data contract. XML goes two ways: ToXml
 * and FromXml use the standard XmlSerializer over the public gxTpr_ properties, while readxml and
 * writexml walk elements by hand through the GeneXus reader and writer. Both hand-written paths
 * pass the nested status to its own readxml or writexml. The REST wrapper class forwards every
 * data member to a wrapped instance and creates that instance before deserialization fills it. The
 * gxTpr_Status getter creates a status object on first read, so the IsNull and SetNull helpers are
 * the way to check or clear it without creating one.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using System.Xml;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The root element and type are named GAMtwitterUserSDT in the jalnora.security namespace.
	/// XmlInclude registers the nested status type so XmlSerializer can handle the gxTpr_Status
	/// property.
	/// </summary>
	[XmlRoot(ElementName="GAMtwitterUserSDT")]
	[XmlType(TypeName="GAMtwitterUserSDT" , Namespace="jalnora.security" )]
	[XmlInclude(typeof(SdtGAMtwitterUserSDT_status))]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtGAMtwitterUserSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer, FromXml and checkSdt all use this constructor. It empties the strings but
		/// does not assign context and leaves sTagName null, so a status created later through the
		/// getter receives whatever context holds.
		/// </summary>
		public SdtGAMtwitterUserSDT( )
		{
			gxTv_SdtGAMtwitterUserSDT_Screen_name = "";
			gxTv_SdtGAMtwitterUserSDT_Id_str = "";
			gxTv_SdtGAMtwitterUserSDT_Name = "";
			gxTv_SdtGAMtwitterUserSDT_Profile_image_url = "";
			gxTv_SdtGAMtwitterUserSDT_Location = "";
			gxTv_SdtGAMtwitterUserSDT_Url = "";
			gxTv_SdtGAMtwitterUserSDT_Lang = "";
			gxTv_SdtGAMtwitterUserSDT_Time_zone = "";
			gxTv_SdtGAMtwitterUserSDT_Gender = "";
			gxTv_SdtGAMtwitterUserSDT_Email = "";
		}

		/// <summary>
		/// Stores the context that nested status objects receive, then delegates field defaults to
		/// initialize, which also clears sTagName.
		/// </summary>
		public SdtGAMtwitterUserSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region Json
		/// <summary>
		/// This table is static and shared by every instance. Nothing in this class adds entries to
		/// it, so JsonMap returns null for any key.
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
		/// Runs the whole object through XmlSerializer into a memory stream, using an empty prefix
		/// bound to sNameSpace. includeHeader decides whether the XML declaration is written.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace )
		{
			string s;
			XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			MemoryStream ms = stream;
			XmlWriter writer;
			XmlSerializerNamespaces ns;
			StreamReader sr;
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.OmitXmlDeclaration = !(includeHeader);
				writer = XmlWriter.Create(ms, settings);
				ns = new XmlSerializerNamespaces();
				ns.Add(string.Empty, sNameSpace);
				ser.Serialize( writer, this, ns);
				// Writing leaves the stream position at the end, so without this rewind ReadToEnd
				// would return an empty string.
				stream.Seek(0, SeekOrigin.Begin);
				sr = new StreamReader( stream);
				s = sr.ReadToEnd();
				stream.Close();
			}
			return s;

		}

		/// <summary>
		/// Blank or whitespace-only input returns at once and leaves every field unchanged.
		/// Otherwise the text is deserialized into a temporary instance with the fixed namespace
		/// jalnora.security. Its values are then copied onto this object, so callers keep the same
		/// reference.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if(s.Trim().Length == 0) return;
			SdtGAMtwitterUserSDT serializer;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader sr = new StringReader(s);
			serializer = (SdtGAMtwitterUserSDT)ser.Deserialize( sr);
			sr.Close();
			SdtGAMtwitterUserSDT cloner = this;
			cloner.gxTpr_Screen_name = serializer.gxTpr_Screen_name;
			cloner.gxTpr_Id_str = serializer.gxTpr_Id_str;
			cloner.gxTpr_Name = serializer.gxTpr_Name;
			cloner.gxTpr_Profile_image_url = serializer.gxTpr_Profile_image_url;
			cloner.gxTpr_Verified = serializer.gxTpr_Verified;
			cloner.gxTpr_Friends_count = serializer.gxTpr_Friends_count;
			cloner.gxTpr_Followers_count = serializer.gxTpr_Followers_count;
			cloner.gxTpr_Location = serializer.gxTpr_Location;
			cloner.gxTpr_Url = serializer.gxTpr_Url;
			cloner.gxTpr_Lang = serializer.gxTpr_Lang;
			cloner.gxTpr_Time_zone = serializer.gxTpr_Time_zone;
			cloner.gxTpr_Gender = serializer.gxTpr_Gender;
			cloner.gxTpr_Email = serializer.gxTpr_Email;
			// Reading serializer.gxTpr_Status runs the lazy getter, so after FromXml this object's
			// status is never null, even when the XML had no status element.
			cloner.gxTpr_Status = serializer.gxTpr_Status;

		}

		/// <summary>
		/// Reads the element at the reader's current position. A simple (childless) element leaves
		/// every field untouched and returns 1. Otherwise each loop pass tests the current child
		/// against every known name in turn. These are separate ifs, not else-ifs, so after one
		/// branch advances the reader, a later branch can consume the following element in the same
		/// pass. A pass in which no branch matched appends a message to context.sSOAPErrMsg and
		/// returns the pass count negated. For example, an unknown element found on the third pass
		/// returns -3.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short  GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// The loop continues until the reader reaches the closing tag with the same name
				// (NodeType 1 marks an opening tag) or a read reports a non-positive result.
				while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1 ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "screen_name") )
					{
						gxTv_SdtGAMtwitterUserSDT_Screen_name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "id_str") )
					{
						gxTv_SdtGAMtwitterUserSDT_Id_str = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "name") )
					{
						gxTv_SdtGAMtwitterUserSDT_Name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "profile_image_url") )
					{
						gxTv_SdtGAMtwitterUserSDT_Profile_image_url = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "verified") )
					{
						// Only the exact text "true" or "1" counts as true. Any other text,
						// including "True", gives false.
						gxTv_SdtGAMtwitterUserSDT_Verified = (StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "friends_count") )
					{
						// The text is parsed with "." as the decimal separator and then narrowed
						// to short.
						gxTv_SdtGAMtwitterUserSDT_Friends_count = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "followers_count") )
					{
						gxTv_SdtGAMtwitterUserSDT_Followers_count = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "location") )
					{
						gxTv_SdtGAMtwitterUserSDT_Location = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "url") )
					{
						gxTv_SdtGAMtwitterUserSDT_Url = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "lang") )
					{
						gxTv_SdtGAMtwitterUserSDT_Lang = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "time_zone") )
					{
						gxTv_SdtGAMtwitterUserSDT_Time_zone = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "gender") )
					{
						gxTv_SdtGAMtwitterUserSDT_Gender = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "email") )
					{
						gxTv_SdtGAMtwitterUserSDT_Email = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "status") )
					{
						// An existing status object is reused; otherwise one is created with this
						// instance's context. Its readxml runs only when the element has content
						// or attributes, so an empty status element leaves a default object in
						// place.
						if ( gxTv_SdtGAMtwitterUserSDT_Status == null )
						{
							gxTv_SdtGAMtwitterUserSDT_Status = new SdtGAMtwitterUserSDT_status(context);
						}
						if ( ( oReader.IsSimple == 0 ) ||  ( oReader.AttributeCount > 0 ) )
						{
							GXSoapError = gxTv_SdtGAMtwitterUserSDT_Status.readxml(oReader, "status");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// This counts loop passes, not fields read, and it supplies the negative error
					// code below.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}

			return GXSoapError;
		}

		/// <summary>
		/// This overload always includes state.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);

		}

		/// <summary>
		/// An empty or blank name falls back to GAMtwitterUserSDT and an empty namespace to
		/// jalnora.security. A namespace starting with the 10-character marker "[*:nosend]"
		/// suppresses the root xmlns attribute and is stripped. For example,
		/// "[*:nosend]jalnora.security" becomes "jalnora.security", which also skips the per-child
		/// xmlns attributes below.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace,bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMtwitterUserSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
			}
			oWriter.WriteElement("screen_name", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Screen_name));
			// After each child element, an xmlns attribute for jalnora.security is added whenever
			// the effective outer namespace is different. This pattern repeats for every following
			// child.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("id_str", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Id_str));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("name", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("profile_image_url", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Profile_image_url));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// BoolToStr supplies the text, and RTrim removes any trailing padding.
			oWriter.WriteElement("verified", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtGAMtwitterUserSDT_Verified)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Str formats the count with width 4 and no decimals, and Trim removes the padding.
			// For example, 42 becomes "  42" and then "42".
			oWriter.WriteElement("friends_count", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMtwitterUserSDT_Friends_count), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("followers_count", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMtwitterUserSDT_Followers_count), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("location", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Location));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("url", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Url));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("lang", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Lang));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("time_zone", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Time_zone));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("gender", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Gender));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("email", StringUtil.RTrim( gxTv_SdtGAMtwitterUserSDT_Email));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The status is written only when present. When the parent already uses
			// jalnora.security, the namespace is passed with the "[*:nosend]" marker so the nested
			// element does not repeat the declaration; otherwise the plain namespace is passed so
			// it declares one.
			if ( gxTv_SdtGAMtwitterUserSDT_Status != null )
			{
			string sNameSpace1 ;
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				 gxTv_SdtGAMtwitterUserSDT_Status.writexml(oWriter, "status", sNameSpace1);
			}
			oWriter.WriteEndElement();

		}

		/// <summary>
		/// Delegates with includeState set to true.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds properties in a fixed order by reading fields directly, not through the getters. A
		/// null status is therefore left out instead of being created.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("screen_name", gxTv_SdtGAMtwitterUserSDT_Screen_name, false);


			AddObjectProperty("id_str", gxTv_SdtGAMtwitterUserSDT_Id_str, false);


			AddObjectProperty("name", gxTv_SdtGAMtwitterUserSDT_Name, false);


			AddObjectProperty("profile_image_url", gxTv_SdtGAMtwitterUserSDT_Profile_image_url, false);


			AddObjectProperty("verified", gxTv_SdtGAMtwitterUserSDT_Verified, false);


			AddObjectProperty("friends_count", gxTv_SdtGAMtwitterUserSDT_Friends_count, false);


			AddObjectProperty("followers_count", gxTv_SdtGAMtwitterUserSDT_Followers_count, false);


			AddObjectProperty("location", gxTv_SdtGAMtwitterUserSDT_Location, false);


			AddObjectProperty("url", gxTv_SdtGAMtwitterUserSDT_Url, false);


			AddObjectProperty("lang", gxTv_SdtGAMtwitterUserSDT_Lang, false);


			AddObjectProperty("time_zone", gxTv_SdtGAMtwitterUserSDT_Time_zone, false);


			AddObjectProperty("gender", gxTv_SdtGAMtwitterUserSDT_Gender, false);


			AddObjectProperty("email", gxTv_SdtGAMtwitterUserSDT_Email, false);

			if ( gxTv_SdtGAMtwitterUserSDT_Status != null)
			{
				AddObjectProperty("status", gxTv_SdtGAMtwitterUserSDT_Status, false);
			}
			return;
		}
		#endregion

		#region Properties

		[SoapElement(ElementName="screen_name")]
		[XmlElement(ElementName="screen_name")]
		public string gxTpr_Screen_name
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Screen_name; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Screen_name = value;
			}
		}




		[SoapElement(ElementName="id_str")]
		[XmlElement(ElementName="id_str")]
		public string gxTpr_Id_str
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Id_str; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Id_str = value;
			}
		}




		[SoapElement(ElementName="name")]
		[XmlElement(ElementName="name")]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Name; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Name = value;
			}
		}




		[SoapElement(ElementName="profile_image_url")]
		[XmlElement(ElementName="profile_image_url")]
		public string gxTpr_Profile_image_url
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Profile_image_url; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Profile_image_url = value;
			}
		}




		[SoapElement(ElementName="verified")]
		[XmlElement(ElementName="verified")]
		public bool gxTpr_Verified
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Verified; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Verified = value;
			}
		}




		[SoapElement(ElementName="friends_count")]
		[XmlElement(ElementName="friends_count")]
		public short gxTpr_Friends_count
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Friends_count; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Friends_count = value;
			}
		}




		[SoapElement(ElementName="followers_count")]
		[XmlElement(ElementName="followers_count")]
		public short gxTpr_Followers_count
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Followers_count; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Followers_count = value;
			}
		}




		[SoapElement(ElementName="location")]
		[XmlElement(ElementName="location")]
		public string gxTpr_Location
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Location; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Location = value;
			}
		}




		[SoapElement(ElementName="url")]
		[XmlElement(ElementName="url")]
		public string gxTpr_Url
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Url; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Url = value;
			}
		}




		[SoapElement(ElementName="lang")]
		[XmlElement(ElementName="lang")]
		public string gxTpr_Lang
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Lang; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Lang = value;
			}
		}




		[SoapElement(ElementName="time_zone")]
		[XmlElement(ElementName="time_zone")]
		public string gxTpr_Time_zone
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Time_zone; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Time_zone = value;
			}
		}




		[SoapElement(ElementName="gender")]
		[XmlElement(ElementName="gender")]
		public string gxTpr_Gender
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Gender; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Gender = value;
			}
		}




		[SoapElement(ElementName="email")]
		[XmlElement(ElementName="email")]
		public string gxTpr_Email
		{
			get {
				return gxTv_SdtGAMtwitterUserSDT_Email; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Email = value;
			}
		}



		/// <summary>
		/// The getter creates the status on first read with the current context, so this property
		/// never returns null. XmlSerializer and FromXml read through it and therefore always
		/// produce a status.
		/// </summary>
		[SoapElement(ElementName="status" )]
		[XmlElement(ElementName="status" )]
		public SdtGAMtwitterUserSDT_status gxTpr_Status
		{
			get {
				if ( gxTv_SdtGAMtwitterUserSDT_Status == null )
				{
					gxTv_SdtGAMtwitterUserSDT_Status = new SdtGAMtwitterUserSDT_status(context);
				}
				return gxTv_SdtGAMtwitterUserSDT_Status; 
			}
			set {
				gxTv_SdtGAMtwitterUserSDT_Status = value;
			}
		}

		/// <summary>
		/// This is the only way to clear the status. The next getter read creates a fresh one.
		/// </summary>
		public void gxTv_SdtGAMtwitterUserSDT_Status_SetNull()
		{
			gxTv_SdtGAMtwitterUserSDT_Status = null;
			return  ;
		}

		/// <summary>
		/// Tests the field directly, so checking does not create a status the way the getter would.
		/// </summary>
		public bool gxTv_SdtGAMtwitterUserSDT_Status_IsNull()
		{
			if ( gxTv_SdtGAMtwitterUserSDT_Status == null )
			{
				return true ;
			}
			return false ;
		}
		#endregion

		#region Initialization

		/// <summary>
		/// Resets the string fields and sTagName only. The verified flag, both counts and the
		/// status keep their current values.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMtwitterUserSDT_Screen_name = "";
			gxTv_SdtGAMtwitterUserSDT_Id_str = "";
			gxTv_SdtGAMtwitterUserSDT_Name = "";
			gxTv_SdtGAMtwitterUserSDT_Profile_image_url = "";
			gxTv_SdtGAMtwitterUserSDT_Location = "";
			gxTv_SdtGAMtwitterUserSDT_Url = "";
			gxTv_SdtGAMtwitterUserSDT_Lang = "";
			gxTv_SdtGAMtwitterUserSDT_Time_zone = "";
			gxTv_SdtGAMtwitterUserSDT_Gender = "";
			gxTv_SdtGAMtwitterUserSDT_Email = "";
			sTagName = "";
			return  ;
		}
		#endregion

		#region Declaration
		/// <summary>
		/// Both counts are short, so every read path narrows incoming numbers to that type.
		/// </summary>
		protected short gxTv_SdtGAMtwitterUserSDT_Friends_count;
		protected short gxTv_SdtGAMtwitterUserSDT_Followers_count;
		/// <summary>
		/// readOk, nOutParmCount and sTagName are scratch state used only while readxml runs on
		/// this instance.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMtwitterUserSDT_Screen_name;
		protected string gxTv_SdtGAMtwitterUserSDT_Id_str;
		protected string gxTv_SdtGAMtwitterUserSDT_Name;
		protected string gxTv_SdtGAMtwitterUserSDT_Profile_image_url;
		protected string gxTv_SdtGAMtwitterUserSDT_Location;
		protected string gxTv_SdtGAMtwitterUserSDT_Url;
		protected string gxTv_SdtGAMtwitterUserSDT_Lang;
		protected string gxTv_SdtGAMtwitterUserSDT_Time_zone;
		protected string gxTv_SdtGAMtwitterUserSDT_Gender;
		protected string sTagName;
		protected bool gxTv_SdtGAMtwitterUserSDT_Verified;
		protected string gxTv_SdtGAMtwitterUserSDT_Email;
		/// <summary>
		/// This field stays null until the getter, the setter or readxml creates or assigns a
		/// status.
		/// </summary>
		protected SdtGAMtwitterUserSDT_status gxTv_SdtGAMtwitterUserSDT_Status=null ;
		#endregion
	}
	#region Rest interface
	/// <summary>
	/// This data contract wraps an SdtGAMtwitterUserSDT held by the base class. Each member
	/// forwards to the wrapped object; most string getters right-trim the value, but email is
	/// returned as stored.
	/// </summary>
	[DataContract(Name = @"GAMtwitterUserSDT", Namespace = "jalnora.security")]
	public class SdtGAMtwitterUserSDT_RESTInterface : GxGenericCollectionItem<SdtGAMtwitterUserSDT>, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Leaves the wrapped object unset. checkSdt supplies one before deserialization assigns
		/// any member.
		/// </summary>
		public SdtGAMtwitterUserSDT_RESTInterface( ) : base()
		{	
		}

		public SdtGAMtwitterUserSDT_RESTInterface(SdtGAMtwitterUserSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="screen_name", Order=0)]
		public  string gxTpr_Screen_name
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Screen_name);
				}

			set { 
					 sdt.gxTpr_Screen_name = value;
				}
		}

		[DataMember(Name="id_str", Order=1)]
		public  string gxTpr_Id_str
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Id_str);
				}

			set { 
					 sdt.gxTpr_Id_str = value;
				}
		}

		[DataMember(Name="name", Order=2)]
		public  string gxTpr_Name
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Name);
				}

			set { 
					 sdt.gxTpr_Name = value;
				}
		}

		[DataMember(Name="profile_image_url", Order=3)]
		public  string gxTpr_Profile_image_url
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Profile_image_url);
				}

			set { 
					 sdt.gxTpr_Profile_image_url = value;
				}
		}

		[DataMember(Name="verified", Order=4)]
		public bool gxTpr_Verified
		{
			get { 
					return sdt.gxTpr_Verified;
				}

			set { 
					sdt.gxTpr_Verified = value;
				}
		}

		/// <summary>
		/// The getter always returns a value. Setting null stores 0.
		/// </summary>
		[DataMember(Name="friends_count", Order=5)]
		public  Nullable<short> gxTpr_Friends_count
		{
			get { 
					return sdt.gxTpr_Friends_count;
				}

			set { 
					sdt.gxTpr_Friends_count = (short)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMember(Name="followers_count", Order=6)]
		public  Nullable<short> gxTpr_Followers_count
		{
			get { 
					return sdt.gxTpr_Followers_count;
				}

			set { 
					// As with friends_count, a null value is stored as 0.
					sdt.gxTpr_Followers_count = (short)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMember(Name="location", Order=7)]
		public  string gxTpr_Location
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Location);
				}

			set { 
					 sdt.gxTpr_Location = value;
				}
		}

		[DataMember(Name="url", Order=8)]
		public  string gxTpr_Url
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Url);
				}

			set { 
					 sdt.gxTpr_Url = value;
				}
		}

		[DataMember(Name="lang", Order=9)]
		public  string gxTpr_Lang
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Lang);
				}

			set { 
					 sdt.gxTpr_Lang = value;
				}
		}

		[DataMember(Name="time_zone", Order=10)]
		public  string gxTpr_Time_zone
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Time_zone);
				}

			set { 
					 sdt.gxTpr_Time_zone = value;
				}
		}

		[DataMember(Name="gender", Order=11)]
		public  string gxTpr_Gender
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Gender);
				}

			set { 
					 sdt.gxTpr_Gender = value;
				}
		}

		[DataMember(Name="email", Order=12)]
		public  string gxTpr_Email
		{
			get { 
					// Unlike the other string members, email is returned without RTrim, so
					// trailing spaces survive.
					return sdt.gxTpr_Email;
				}

			set { 
					 sdt.gxTpr_Email = value;
				}
		}

		/// <summary>
		/// Each read builds a new wrapper around the wrapped object's status. That status always
		/// exists because of the lazy getter. The setter stores the inner object of the wrapper it
		/// receives.
		/// </summary>
		[DataMember(Name="status", Order=13)]
		public  SdtGAMtwitterUserSDT_status_RESTInterface gxTpr_Status
		{
			get { 
					return new SdtGAMtwitterUserSDT_status_RESTInterface(sdt.gxTpr_Status);
				}

			set { 
					 sdt.gxTpr_Status = value.sdt;
				}
		}


		#endregion

		/// <summary>
		/// DataContractSerializer does not run constructors, so sdt would still be null when member
		/// setters run. This hook creates an empty instance first, before any setter runs.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if(sdt == null)
			{
				sdt = new SdtGAMtwitterUserSDT() ;
			}
		}

		/// <summary>
		/// Exposes the base class's Sdt cast to this record type. Every REST member above reads and
		/// writes through it.
		/// </summary>
		public SdtGAMtwitterUserSDT sdt
		{
			get { 
				return (SdtGAMtwitterUserSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}
	}
	#endregion
}
