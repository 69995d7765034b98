/*
 * Holds nine values (an int id, four text GUID/key/file strings, two long role ids, an int policy
 * id, and a further GUID string) and converts them to and from XML and JSON.
 * SdtRepositoryCreateNewSDT keeps the values in protected fields behind gxTpr_ properties. ToXml
 * and FromXml go through the .NET XmlSerializer using those properties' XmlElement names. readxml
 * and writexml walk the GeneXus XML reader and writer element by element under the same names, and
 * ToJSON adds each value as an object property. SdtRepositoryCreateNewSDT_RESTInterface wraps one
 * instance for DataContract serialization, carrying the numeric ids as strings and converting them
 * back on input.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;

namespace Jalnora.Security.API.MySQL {
	/// <summary>
	/// The "RepositoryCreateNewSDT" name and "jalnora.security" namespace given here are the same
	/// defaults that writexml falls back to, and that namespace is the one FromXml deserializes
	/// with.
	/// </summary>
	[XmlRoot(ElementName = "RepositoryCreateNewSDT")]
	[XmlType(TypeName = "RepositoryCreateNewSDT", Namespace = "jalnora.security")]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtRepositoryCreateNewSDT : GxUserType {
		/// <summary>
		/// Shared by all instances and created lazily by JsonMap; nothing in this class adds
		/// entries to it.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Set to 1 in readxml when the current loop pass recognised a child element; a pass that
		/// leaves it at 0 ends the read with an error.
		/// </summary>
		protected short readOk;
		/// <summary>
		/// Counts readxml loop passes; on failure its negated value becomes the returned code.
		/// </summary>
		protected short nOutParmCount;


		/// <summary>
		/// Numeric fields keep their default 0 and the strings start empty; unlike the context
		/// constructor, this one sets neither context nor sTagName.
		/// </summary>
		public SdtRepositoryCreateNewSDT() {
			gxTv_SdtRepositoryCreateNewSDT_Guid = "";
			gxTv_SdtRepositoryCreateNewSDT_Encriptionkey = "";
			gxTv_SdtRepositoryCreateNewSDT_Anonymoususerguid = "";
			gxTv_SdtRepositoryCreateNewSDT_Adminuserguid = "";
			gxTv_SdtRepositoryCreateNewSDT_Connectionfile = "";
		}

		/// <summary>
		/// The stored context is where readxml appends its error messages; initialize then resets
		/// the text fields.
		/// </summary>
		public SdtRepositoryCreateNewSDT(IGxContext context) {
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Since the map is empty, every lookup returns null.
		/// </summary>
		public override String JsonMap(String value) {
			if (mapper == null) {
				mapper = new Hashtable();
			}
			return (String)mapper[value];
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace) {
			string sXMLDoc;
			// Using sNameSpace as the serializer's default namespace, and registering it under the
			// empty prefix below, makes elements carry it as a plain xmlns rather than a prefixed
			// name.
			XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.Stream dummyStreamVar = stream;
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			// When includeHeader is false, the XML declaration line is left out.
			settings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(dummyStreamVar, settings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			ser.Serialize(w, this, ns);
			// Rewinds the stream the writer filled, so the reader returns the whole document from
			// its first byte.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			sXMLDoc = sr.ReadToEnd();
			stream.Close();
			return sXMLDoc;
		}

		public override void FromXml(string s, string name) {
			// Blank or whitespace-only input returns at once and leaves every field unchanged.
			if (s.Trim().Length == 0) return;
			SdtRepositoryCreateNewSDT obj;
			// Deserializes into a separate instance under the fixed "jalnora.security" namespace.
			// Its values are then copied into this object property by property, so code already
			// holding this instance sees the new data.
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			obj = (SdtRepositoryCreateNewSDT)(ser.Deserialize(stringReader));
			stringReader.Close();
			SdtRepositoryCreateNewSDT dst = this;
			dst.gxTpr_Id = obj.gxTpr_Id;
			dst.gxTpr_Guid = obj.gxTpr_Guid;
			dst.gxTpr_Encriptionkey = obj.gxTpr_Encriptionkey;
			dst.gxTpr_Anonymoususerguid = obj.gxTpr_Anonymoususerguid;
			dst.gxTpr_Defaultroleid = obj.gxTpr_Defaultroleid;
			dst.gxTpr_Defaultsecuritypolicyid = obj.gxTpr_Defaultsecuritypolicyid;
			dst.gxTpr_Adminuserguid = obj.gxTpr_Adminuserguid;
			dst.gxTpr_Adminroleid = obj.gxTpr_Adminroleid;
			dst.gxTpr_Connectionfile = obj.gxTpr_Connectionfile;
		}

		/// <summary>
		/// Reads the current element's children into the fields and returns the last reader result:
		/// positive on success, or the negated pass count when a child name is not recognised. A
		/// simple element (IsSimple not 0) returns 1 without any child being read.
		/// </summary>
		public override short readxml(GXXMLReader oReader, string sName) {
			short formattedValue = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0) {
				formattedValue = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader is back on a node with the starting tag's name that is
				// not of node type 1, or until a read result drops to 0 or below.
				while ((StringUtil.StrCmp(oReader.Name,sTagName) != 0 || oReader.NodeType == 1) && formattedValue > 0) {
					readOk = 0;
					// The tests are separate ifs, not else-ifs, and each match advances the
					// reader. So children in the order listed here can all be taken in one pass,
					// while a child out of that order waits for a later pass.
					if (StringUtil.StrCmp2(oReader.LocalName, "Id")) {
						// Numbers are parsed with "." as the decimal separator and then cast, so
						// "12.7" stores 12.
						gxTv_SdtRepositoryCreateNewSDT_Id = (int)(NumberUtil.Val(oReader.Value, "."));
						// readOk depends on the previous Read result, not on whether the value
						// parsed.
						if (formattedValue > 0) {
							readOk = 1;
						}
						formattedValue = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "GUID")) {
						gxTv_SdtRepositoryCreateNewSDT_Guid = oReader.Value;
						if (formattedValue > 0) {
							readOk = 1;
						}
						formattedValue = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "EncriptionKey")) {
						gxTv_SdtRepositoryCreateNewSDT_Encriptionkey = oReader.Value;
						if (formattedValue > 0) {
							readOk = 1;
						}
						formattedValue = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "AnonymousUserGUID")) {
						gxTv_SdtRepositoryCreateNewSDT_Anonymoususerguid = oReader.Value;
						if (formattedValue > 0) {
							readOk = 1;
						}
						formattedValue = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "DefaultRoleId")) {
						gxTv_SdtRepositoryCreateNewSDT_Defaultroleid = (long)(NumberUtil.Val(oReader.Value, "."));
						if (formattedValue > 0) {
							readOk = 1;
						}
						formattedValue = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "DefaultSecurityPolicyId")) {
						gxTv_SdtRepositoryCreateNewSDT_Defaultsecuritypolicyid = (int)(NumberUtil.Val(oReader.Value, "."));
						if (formattedValue > 0) {
							readOk = 1;
						}
						formattedValue = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "AdminUserGUID")) {
						gxTv_SdtRepositoryCreateNewSDT_Adminuserguid = oReader.Value;
						if (formattedValue > 0) {
							readOk = 1;
						}
						formattedValue = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "AdminRoleId")) {
						gxTv_SdtRepositoryCreateNewSDT_Adminroleid = (long)(NumberUtil.Val(oReader.Value, "."));
						if (formattedValue > 0) {
							readOk = 1;
						}
						formattedValue = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "ConnectionFile")) {
						gxTv_SdtRepositoryCreateNewSDT_Connectionfile = oReader.Value;
						if (formattedValue > 0) {
							readOk = 1;
						}
						formattedValue = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// No name matched in this pass, so the raw XML is appended to
					// context.sSOAPErrMsg and the result becomes negative, which ends the loop; an
					// unknown element met in the third pass returns -3.
					if ((readOk==0)) {
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine() ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						formattedValue = (short)(nOutParmCount * -1);
					}
				}
			}
			return formattedValue;
		}

		/// <summary>
		/// Delegates with sIncludeState set to true.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace) {
			this.writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState) {
			// A name or namespace that is blank after trailing spaces are trimmed falls back to
			// the class defaults.
			if ((string.IsNullOrEmpty(StringUtil.RTrim( sName))))
			{
				 sName = "RepositoryCreateNewSDT";
			}
			if ((string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace))))
			{
				 sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character "[*:nosend]" marker writes no xmlns on
			// the outer element and is used from then on with the marker stripped. For example,
			// "[*:nosend]jalnora.security" becomes "jalnora.security", so no child gets an xmlns
			// either.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				 sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Numbers are written with no decimals in a width of 9 (int) or 12 (long) and then
			// trimmed; strings are written with trailing spaces removed.
			oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryCreateNewSDT_Id), 9, 0)));
			// After each child element, an xmlns attribute is written only when the outer
			// namespace differs from "jalnora.security".
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtRepositoryCreateNewSDT_Guid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("EncriptionKey", StringUtil.RTrim( gxTv_SdtRepositoryCreateNewSDT_Encriptionkey));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AnonymousUserGUID", StringUtil.RTrim( gxTv_SdtRepositoryCreateNewSDT_Anonymoususerguid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("DefaultRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryCreateNewSDT_Defaultroleid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("DefaultSecurityPolicyId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryCreateNewSDT_Defaultsecuritypolicyid), 9, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AdminUserGUID", StringUtil.RTrim( gxTv_SdtRepositoryCreateNewSDT_Adminuserguid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AdminRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryCreateNewSDT_Adminroleid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ConnectionFile", StringUtil.RTrim( gxTv_SdtRepositoryCreateNewSDT_Connectionfile));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				 oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Same as ToJSON(true).
		/// </summary>
		public override void ToJSON() {
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Uses the same nine names as the XML elements, so JSON and XML output line up field for
		/// field.
		/// </summary>
		public override void ToJSON(bool includeState) {
			AddObjectProperty("Id", gxTv_SdtRepositoryCreateNewSDT_Id, false);

			AddObjectProperty("GUID", gxTv_SdtRepositoryCreateNewSDT_Guid, false);

			AddObjectProperty("EncriptionKey", gxTv_SdtRepositoryCreateNewSDT_Encriptionkey, false);

			AddObjectProperty("AnonymousUserGUID", gxTv_SdtRepositoryCreateNewSDT_Anonymoususerguid, false);

			AddObjectProperty("DefaultRoleId", gxTv_SdtRepositoryCreateNewSDT_Defaultroleid, false);

			AddObjectProperty("DefaultSecurityPolicyId", gxTv_SdtRepositoryCreateNewSDT_Defaultsecuritypolicyid, false);

			AddObjectProperty("AdminUserGUID", gxTv_SdtRepositoryCreateNewSDT_Adminuserguid, false);

			AddObjectProperty("AdminRoleId", gxTv_SdtRepositoryCreateNewSDT_Adminroleid, false);

			AddObjectProperty("ConnectionFile", gxTv_SdtRepositoryCreateNewSDT_Connectionfile, false);
			return;
		}

		/// <summary>
		/// These XmlElement names drive ToXml/FromXml and must stay equal to the literal names in
		/// readxml and writexml, or the two XML paths stop reading each other's output.
		/// </summary>
		[SoapElement(ElementName = "Id")]
		[XmlElement(ElementName = "Id")]
		public int gxTpr_Id {
			get {
				return gxTv_SdtRepositoryCreateNewSDT_Id; 
			}

			set {
				gxTv_SdtRepositoryCreateNewSDT_Id = (int)(value);
			}
		}
		[SoapElement(ElementName = "GUID")]
		[XmlElement(ElementName = "GUID")]
		public string gxTpr_Guid {
			get {
				return gxTv_SdtRepositoryCreateNewSDT_Guid; 
			}

			set {
				gxTv_SdtRepositoryCreateNewSDT_Guid = value;
			}
		}
		[SoapElement(ElementName = "EncriptionKey")]
		[XmlElement(ElementName = "EncriptionKey")]
		public string gxTpr_Encriptionkey {
			get {
				return gxTv_SdtRepositoryCreateNewSDT_Encriptionkey; 
			}

			set {
				gxTv_SdtRepositoryCreateNewSDT_Encriptionkey = value;
			}
		}
		[SoapElement(ElementName = "AnonymousUserGUID")]
		[XmlElement(ElementName = "AnonymousUserGUID")]
		public string gxTpr_Anonymoususerguid {
			get {
				return gxTv_SdtRepositoryCreateNewSDT_Anonymoususerguid; 
			}

			set {
				gxTv_SdtRepositoryCreateNewSDT_Anonymoususerguid = value;
			}
		}
		[SoapElement(ElementName = "DefaultRoleId")]
		[XmlElement(ElementName = "DefaultRoleId")]
		public long gxTpr_Defaultroleid {
			get {
				return gxTv_SdtRepositoryCreateNewSDT_Defaultroleid; 
			}

			set {
				gxTv_SdtRepositoryCreateNewSDT_Defaultroleid = (long)(value);
			}
		}
		[SoapElement(ElementName = "DefaultSecurityPolicyId")]
		[XmlElement(ElementName = "DefaultSecurityPolicyId")]
		public int gxTpr_Defaultsecuritypolicyid {
			get {
				return gxTv_SdtRepositoryCreateNewSDT_Defaultsecuritypolicyid; 
			}

			set {
				gxTv_SdtRepositoryCreateNewSDT_Defaultsecuritypolicyid = (int)(value);
			}
		}
		[SoapElement(ElementName = "AdminUserGUID")]
		[XmlElement(ElementName = "AdminUserGUID")]
		public string gxTpr_Adminuserguid {
			get {
				return gxTv_SdtRepositoryCreateNewSDT_Adminuserguid; 
			}

			set {
				gxTv_SdtRepositoryCreateNewSDT_Adminuserguid = value;
			}
		}
		[SoapElement(ElementName = "AdminRoleId")]
		[XmlElement(ElementName = "AdminRoleId")]
		public long gxTpr_Adminroleid {
			get {
				return gxTv_SdtRepositoryCreateNewSDT_Adminroleid; 
			}

			set {
				gxTv_SdtRepositoryCreateNewSDT_Adminroleid = (long)(value);
			}
		}
		[SoapElement(ElementName = "ConnectionFile")]
		[XmlElement(ElementName = "ConnectionFile")]
		public string gxTpr_Connectionfile {
			get {
				return gxTv_SdtRepositoryCreateNewSDT_Connectionfile; 
			}

			set {
				gxTv_SdtRepositoryCreateNewSDT_Connectionfile = value;
			}
		}
		/// <summary>
		/// Resets the five strings and sTagName to empty; the numeric fields are left as they are.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtRepositoryCreateNewSDT_Guid = "";
			gxTv_SdtRepositoryCreateNewSDT_Encriptionkey = "";
			gxTv_SdtRepositoryCreateNewSDT_Anonymoususerguid = "";
			gxTv_SdtRepositoryCreateNewSDT_Adminuserguid = "";
			gxTv_SdtRepositoryCreateNewSDT_Connectionfile = "";
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Backing fields for the gxTpr_ properties; numbers start at 0 and strings at null until a
		/// constructor sets them.
		/// </summary>
		protected int gxTv_SdtRepositoryCreateNewSDT_Id;
		protected int gxTv_SdtRepositoryCreateNewSDT_Defaultsecuritypolicyid;
		protected long gxTv_SdtRepositoryCreateNewSDT_Defaultroleid;
		protected long gxTv_SdtRepositoryCreateNewSDT_Adminroleid;
		protected string gxTv_SdtRepositoryCreateNewSDT_Guid;
		protected string gxTv_SdtRepositoryCreateNewSDT_Encriptionkey;
		protected string gxTv_SdtRepositoryCreateNewSDT_Anonymoususerguid;
		protected string gxTv_SdtRepositoryCreateNewSDT_Adminuserguid;
		protected string gxTv_SdtRepositoryCreateNewSDT_Connectionfile;
		protected string sTagName;
	}

	/// <summary>
	/// REST-facing wrapper around one SdtRepositoryCreateNewSDT: every property reads or writes the
	/// wrapped sdt, ids travel as text, and strings lose trailing spaces on output.
	/// </summary>
	[DataContract(Name = @"RepositoryCreateNewSDT", Namespace = "jalnora.security")]
	public class SdtRepositoryCreateNewSDT_RESTInterface : GeneXus.Utils.GxGenericCollectionItem<SdtRepositoryCreateNewSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryCreateNewSDT_RESTInterface() : base()
		{
		}

		public SdtRepositoryCreateNewSDT_RESTInterface( SdtRepositoryCreateNewSDT psdt ) : base(psdt)
		{
		}

		/// <summary>
		/// The getter formats the int in width 9 and strips leading spaces. The setter parses with
		/// "." as the decimal separator and casts, so "7.9" stores 7.
		/// </summary>
		[DataMember(Name="Id", Order=0)]
		public  string gxTpr_Id
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 9, 0));
			}

			set { 
				sdt.gxTpr_Id = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="GUID", Order=1)]
		public  string gxTpr_Guid
		{
			get { 
				// Output drops trailing spaces while input is stored as given, so a value can read
				// back shorter than it was written.
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}

			set { 
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember(Name="EncriptionKey", Order=2)]
		public  string gxTpr_Encriptionkey
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Encriptionkey);
			}

			set { 
				sdt.gxTpr_Encriptionkey = value;
			}
		}

		[DataMember(Name="AnonymousUserGUID", Order=3)]
		public  string gxTpr_Anonymoususerguid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Anonymoususerguid);
			}

			set { 
				sdt.gxTpr_Anonymoususerguid = value;
			}
		}

		/// <summary>
		/// The long ids use width 12 where the int ones use 9, matching writexml.
		/// </summary>
		[DataMember(Name="DefaultRoleId", Order=4)]
		public  string gxTpr_Defaultroleid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultroleid), 12, 0));
			}

			set { 
				sdt.gxTpr_Defaultroleid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="DefaultSecurityPolicyId", Order=5)]
		public  string gxTpr_Defaultsecuritypolicyid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultsecuritypolicyid), 9, 0));
			}

			set { 
				sdt.gxTpr_Defaultsecuritypolicyid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="AdminUserGUID", Order=6)]
		public  string gxTpr_Adminuserguid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Adminuserguid);
			}

			set { 
				sdt.gxTpr_Adminuserguid = value;
			}
		}

		[DataMember(Name="AdminRoleId", Order=7)]
		public  string gxTpr_Adminroleid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Adminroleid), 12, 0));
			}

			set { 
				sdt.gxTpr_Adminroleid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="ConnectionFile", Order=8)]
		public  string gxTpr_Connectionfile
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Connectionfile);
			}

			set { 
				sdt.gxTpr_Connectionfile = value;
			}
		}


		/// <summary>
		/// Typed view of the base class's Sdt; the cast expects the base to hold an
		/// SdtRepositoryCreateNewSDT.
		/// </summary>
		public SdtRepositoryCreateNewSDT sdt
		{
			get { 
				return (SdtRepositoryCreateNewSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization runs no constructor, so this creates the wrapped object
		/// before members are assigned; without it the property setters would reach a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepositoryCreateNewSDT() ;
			}
		}
	}
}
