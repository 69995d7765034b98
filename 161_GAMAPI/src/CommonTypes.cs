/*
 * Defines two GeneXus structured data types in the GAM namespace and makes each convertible to and
 * from XML and JSON. The first links a user id to a role id, with a creation date and creator. The
 * second is a role filter with an external id, a security policy id and a description. ToXml and
 * FromXml go through the .NET XmlSerializer, driven by the property attributes, while readxml and
 * writexml walk elements by hand with the GeneXus reader and writer and report read errors through
 * the shared context. Each type has a _RESTInterface wrapper that holds an instance in its base
 * class and exposes every field as a string for DataContract serialization.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;

namespace GAM.API {
	/// <summary>
	/// Record linking a user id to a role id with creation metadata; values live in the protected
	/// gxTv_ fields and serializers reach them through the gxTpr_ properties.
	/// </summary>
	[XmlRoot(ElementName="UserRoleSDT")]
	[XmlType(TypeName="UserRoleSDT" , Namespace="GAM" )]
	[Serializable]
	[System.ServiceModel.XmlSerializerFormat]
	public class SdtUserRoleSDT : GxUserType
	{
		/// <summary>
		/// Parameterless constructor used by the serializers; it sets only the date and creator
		/// defaults and leaves context unset, so readxml, which dereferences context, needs an
		/// instance built with the context constructor.
		/// </summary>
		public SdtUserRoleSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtUserRoleSDT_Datecreated = DateTime.MinValue;
			gxTv_SdtUserRoleSDT_Usercreated = "";
		}

		public SdtUserRoleSDT(IGxContext context)
		{
			// Stored first because readxml later uses this context for date conversion and error
			// messages.
			this.context = context;
			initialize();
		}
		public override String JsonMap( String value )
		{
			// The table is static, so it is created once on the first call and shared by every
			// instance; a key with no entry yields null from the Hashtable indexer.
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (String)mapper[value];
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String s;
			// XmlSerializer follows the property attributes, so DateCreated is emitted through
			// gxTpr_Datecreated_Nullable and the DateTime property is skipped.
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			System.Xml.XmlWriter writer;
			writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = !includeHeader});
			System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Registering sNameSpace under the empty prefix makes it the default namespace, so
			// elements carry no prefix.
			namespaces.Add("", sNameSpace);
			xmlSerializer.Serialize(writer, this, namespaces);
			// Rewinds the memory stream so the reader starts at the first byte the writer
			// produced.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			s = sr.ReadToEnd();
			stream.Close();
			return s;
		}

		public override void FromXml(string s, string name) {
			// Blank or whitespace-only input leaves the object unchanged.
			if (s.Trim().Length == 0 ) return;
			SdtUserRoleSDT deserialized = null;
			// Deserializes into a separate instance with GAM as default namespace, then copies
			// each property onto this object so the current instance and its context stay in
			// place.
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "GAM");
			StringReader sr = new StringReader(s);
			deserialized = (SdtUserRoleSDT)xmlSerializer.Deserialize(sr);
			sr.Close();
			SdtUserRoleSDT sdt = this;
			sdt.gxTpr_Userid = deserialized.gxTpr_Userid;
			sdt.gxTpr_Roleid = deserialized.gxTpr_Roleid;
			sdt.gxTpr_Datecreated = deserialized.gxTpr_Datecreated;
			sdt.gxTpr_Usercreated = deserialized.gxTpr_Usercreated;
		}

		/// <summary>
		/// Reads the element the reader is on, field by field, and returns a positive value on
		/// success or minus the number of loop passes made when a node is not recognized; an empty
		/// (simple) element returns 1 without moving the reader.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short edited = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				edited = oReader.Read();
				nOutParmCount = 0;
				// The loop ends at the end tag bearing the outer element's name, or as soon as a
				// Read or an error leaves edited zero or negative; a start element (NodeType 1)
				// with that name does not end it.
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && (edited > 0) )
				{
					// Each matching if below stores its value and then advances the reader, so the
					// next if tests the following node within the same pass; readOk records
					// whether anything matched.
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserId") )
					{
						gxTv_SdtUserRoleSDT_Userid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( edited > 0 )
						{
							readOk = 1;
						}
						edited = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RoleId") )
					{
						gxTv_SdtUserRoleSDT_Roleid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( edited > 0 )
						{
							readOk = 1;
						}
						edited = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "DateCreated") )
					{
						// Both the all-zero timestamp text and an xsi:nil attribute become
						// DateTime.MinValue, which writexml turns back into xsi:nil.
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || oReader.ExistsAttribute("xsi:nil") == 1 )
						{
							gxTv_SdtUserRoleSDT_Datecreated = DateTime.MinValue;
						}
						else
						{
							// Substring is 1-based: positions 1-4 give the year, 6-7 month, 9-10
							// day, 12-13 hour, 15-16 minute and 18-19 second of a
							// YYYY-MM-DDTHH:MM:SS value, skipping the separators.
							gxTv_SdtUserRoleSDT_Datecreated = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( edited > 0 )
						{
							readOk = 1;
						}
						edited = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserCreated") )
					{
						gxTv_SdtUserRoleSDT_Usercreated = oReader.Value;
						if ( edited > 0 )
						{
							readOk = 1;
						}
						edited = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// An unrecognized node appends the outer tag name and its raw XML to the
						// context's SOAP error message.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML( );
						// Negating the pass count ends the loop and tells the caller where reading
						// failed; a bad node met on the third pass returns -3.
						edited = (short)(nOutParmCount * -1);
					}
				}
			}
			return edited ;
		}

		[SoapElement(ElementName="UserId")]
		[System.Xml.Serialization.XmlElement(ElementName="UserId")]
		public long gxTpr_Userid
		{
			get {
				return gxTv_SdtUserRoleSDT_Userid ;
			}

			set {
				gxTv_SdtUserRoleSDT_Userid = value;
			}

		}

		[SoapElement(ElementName="RoleId")]
		[System.Xml.Serialization.XmlElement(ElementName="RoleId")]
		public long gxTpr_Roleid
		{
			get {
				return gxTv_SdtUserRoleSDT_Roleid ;
			}

			set {
				gxTv_SdtUserRoleSDT_Roleid = value;
			}

		}

		/// <summary>
		/// XML-facing view of DateCreated: MinValue is returned as null, which IsNullable=true
		/// writes as xsi:nil, and any other value is formatted by GxDatetimeString.
		/// </summary>
		[SoapElement(ElementName="DateCreated")]
		[System.Xml.Serialization.XmlElement(IsNullable=true, ElementName="DateCreated")]
		public string gxTpr_Datecreated_Nullable
		{
			get {
				if (gxTv_SdtUserRoleSDT_Datecreated == DateTime.MinValue)
					return null;
				return new GxDatetimeString( gxTv_SdtUserRoleSDT_Datecreated).value ;
			}
			set {
				// Null or GxDatetimeString.NullValue restore MinValue; other text goes through
				// DateTime.Parse, which throws FormatException on text it cannot parse.
				if (value == null || value == GxDatetimeString.NullValue)
					gxTv_SdtUserRoleSDT_Datecreated = DateTime.MinValue;
				else
					gxTv_SdtUserRoleSDT_Datecreated = DateTime.Parse( value);
			}
		}

		/// <summary>
		/// Ignored by both serializers so the date is written once, through the nullable string
		/// property.
		/// </summary>
		[SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		public DateTime gxTpr_Datecreated
		{
			get {
				return gxTv_SdtUserRoleSDT_Datecreated ;
			}

			set {
				gxTv_SdtUserRoleSDT_Datecreated = value;
			}

		}

		[SoapElement(ElementName="UserCreated")]
		[System.Xml.Serialization.XmlElement(ElementName="UserCreated")]
		public string gxTpr_Usercreated
		{
			get {
				return gxTv_SdtUserRoleSDT_Usercreated ;
			}

			set {
				gxTv_SdtUserRoleSDT_Usercreated = value;
			}

		}

		/// <summary>
		/// Called by the context constructor to give the fields empty starting values.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtUserRoleSDT_Datecreated = DateTime.MinValue;
			gxTv_SdtUserRoleSDT_Usercreated = "";
			gxTv_SdtUserRoleSDT_Userid = 0;
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = DateTime.MinValue;
		}

		/// <summary>
		/// readOk and nOutParmCount are per-call working state of readxml; sDateCnv, sNumToPad and
		/// datetime_STZ are buffers reused by writexml and ToJSON.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtUserRoleSDT_Userid ;
		protected long gxTv_SdtUserRoleSDT_Roleid ;
		protected String sTagName;
		protected String sDateCnv;
		protected String sNumToPad;
		protected DateTime gxTv_SdtUserRoleSDT_Datecreated ;
		protected DateTime datetime_STZ ;
		protected String gxTv_SdtUserRoleSDT_Usercreated ;
		private static Hashtable mapper;

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Hand-written counterpart of readxml; an empty or blank name or namespace falls back to
		/// UserRoleSDT and GAM.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace, bool sIncludeState)
		{

			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "UserRoleSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character "[*:nosend]" marker suppresses the root
			// xmlns attribute and the marker is cut off; "[*:nosend]GAM" has length 13, Right
			// keeps 3 characters and leaves "GAM".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Str formats to 12 characters with no decimals and Trim removes the padding, so 42 is
			// written as "42".
			oWriter.WriteElement("UserId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRoleSDT_Userid), 12, 0)));
			// Whenever the effective namespace is not GAM, an xmlns attribute of GAM is written
			// after each child element.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserRoleSDT_Roleid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// MinValue is written as an empty element with xsi:nil="true", matching what readxml
			// treats as an empty date.
			if ( DateTime.MinValue == gxTv_SdtUserRoleSDT_Datecreated )
			{
				oWriter.WriteStartElement("DateCreated");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				// Each part is formatted, then left-padded by taking 4 (or 2) minus its length
				// zeros; year 987 gives "0" plus "987", that is "0987", and month 5 gives "05".
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtUserRoleSDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtUserRoleSDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtUserRoleSDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtUserRoleSDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtUserRoleSDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtUserRoleSDT_Datecreated)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("DateCreated", sDateCnv);
				if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "GAM");
				}
			}
			// Trailing spaces are removed before the creator is written.
			oWriter.WriteElement("UserCreated", StringUtil.RTrim( gxTv_SdtUserRoleSDT_Usercreated));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			// Delegates with includeState set to true.
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds the four fields as JSON properties in a fixed order through AddObjectProperty.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("UserId", gxTv_SdtUserRoleSDT_Userid, false);


			AddObjectProperty("RoleId", gxTv_SdtUserRoleSDT_Roleid, false);

			// The date is copied into datetime_STZ and padded as in writexml, but without the
			// MinValue check, so an empty date is written with year 0001, month 01 and day 01
			// rather than omitted.
			datetime_STZ = gxTv_SdtUserRoleSDT_Datecreated;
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
			AddObjectProperty("DateCreated", sDateCnv, false);

			AddObjectProperty("UserCreated", gxTv_SdtUserRoleSDT_Usercreated, false);
		}
	}

	/// <summary>
	/// DataContract wrapper for REST use; it keeps an SdtUserRoleSDT in the base class's Sdt and
	/// exposes each field as a string in the given Order.
	/// </summary>
	[DataContract(Name = @"UserRoleSDT", Namespace = "GAM")]
	public class SdtUserRoleSDT_RESTInterface : GxGenericCollectionItem<SdtUserRoleSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserRoleSDT_RESTInterface( ) : base()
		{	
		}

		public SdtUserRoleSDT_RESTInterface( SdtUserRoleSDT psdt ) : base(psdt)
		{	
		}

		[DataMember(Name="UserId", Order=0)]
		public string gxTpr_Userid
		{
			get {
				// LTrim drops the leading padding of the 12-wide Str output; the setter parses
				// with "." as decimal separator.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userid), 12, 0));
			}

			set {
				sdt.gxTpr_Userid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="RoleId", Order=1)]
		public string gxTpr_Roleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
			}

			set {
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="DateCreated", Order=2)]
		public string gxTpr_Datecreated
		{
			get {
				// Date text is converted by DateTimeUtil.TToC2 on read and CToT2 on write.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
			}

			set {
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember(Name="UserCreated", Order=3)]
		public string gxTpr_Usercreated
		{
			get {
				return sdt.gxTpr_Usercreated;
			}

			set {
				sdt.gxTpr_Usercreated = value;
			}

		}

		public SdtUserRoleSDT sdt
		{
			get { 
				// The cast assumes the base class holds an SdtUserRoleSDT.
				return (SdtUserRoleSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so this creates the wrapped instance
		/// before any property setter writes into it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( System.Runtime.Serialization.StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserRoleSDT() ;
			}
		}
	}
	/// <summary>
	/// Role filter record with an external id, a security policy id and a description, converted to
	/// and from XML and JSON the same ways as SdtUserRoleSDT.
	/// </summary>
	[XmlRoot(ElementName="RoleFilterSDT")]
	[XmlType(TypeName="RoleFilterSDT" , Namespace="GAM" )]
	[Serializable]
	[System.ServiceModel.XmlSerializerFormat]
	public class SdtRoleFilterSDT : GxUserType
	{
		/// <summary>
		/// Serializer constructor; it sets only the two strings, the int starts at 0 by default and
		/// context stays unset.
		/// </summary>
		public SdtRoleFilterSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtRoleFilterSDT_Externalid = "";

			gxTv_SdtRoleFilterSDT_Description = "";

		}

		public SdtRoleFilterSDT(IGxContext context)
		{
			// Stored for readxml, which uses it to collect error messages.
			this.context = context;
			initialize();
		}
		public override String JsonMap( String value )
		{
			// Each class declares its own static table, so this one is separate from
			// SdtUserRoleSDT's and shared by every SdtRoleFilterSDT.
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (String)mapper[value];
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String s;
			// Same XmlSerializer route as SdtUserRoleSDT.ToXml, with the namespace as default and
			// the declaration controlled by includeHeader.
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			System.Xml.XmlWriter writer;
			writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = !includeHeader});
			System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
			namespaces.Add("", sNameSpace);
			xmlSerializer.Serialize(writer, this, namespaces);
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			s = sr.ReadToEnd();
			stream.Close();
			return s;
		}

		public override void FromXml(string s, string name) {
			// Blank input leaves the filter unchanged; otherwise a temporary instance is
			// deserialized and its three values are copied onto this one.
			if (s.Trim().Length == 0 ) return;
			SdtRoleFilterSDT deserialized = null;
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "GAM");
			StringReader sr = new StringReader(s);
			deserialized = (SdtRoleFilterSDT)xmlSerializer.Deserialize(sr);
			sr.Close();
			SdtRoleFilterSDT sdt = this;
			sdt.gxTpr_Externalid = deserialized.gxTpr_Externalid;
			sdt.gxTpr_Securitypolicyid = deserialized.gxTpr_Securitypolicyid;
			sdt.gxTpr_Description = deserialized.gxTpr_Description;
		}

		/// <summary>
		/// Same contract as SdtUserRoleSDT.readxml: positive on success, minus the pass count on an
		/// unrecognized node, 1 for an empty element.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short edited = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				edited = oReader.Read();
				nOutParmCount = 0;
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && (edited > 0) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "ExternalId") )
					{
						gxTv_SdtRoleFilterSDT_Externalid = oReader.Value;
						if ( edited > 0 )
						{
							readOk = 1;
						}
						edited = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecurityPolicyId") )
					{
						// The numeric text is parsed with "." as decimal separator and cast to
						// int.
						gxTv_SdtRoleFilterSDT_Securitypolicyid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( edited > 0 )
						{
							readOk = 1;
						}
						edited = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Description") )
					{
						gxTv_SdtRoleFilterSDT_Description = oReader.Value;
						if ( edited > 0 )
						{
							readOk = 1;
						}
						edited = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML( );
						// A failing node stops the loop with a negative pass count, after its raw
						// XML is added to the SOAP error message.
						edited = (short)(nOutParmCount * -1);
					}
				}
			}
			return edited ;
		}

		[SoapElement(ElementName="ExternalId")]
		[XmlElement(ElementName="ExternalId")]
		public string gxTpr_Externalid
		{
			get {
				return gxTv_SdtRoleFilterSDT_Externalid ;
			}

			set {
				gxTv_SdtRoleFilterSDT_Externalid = value;
			}

		}

		[SoapElement(ElementName="SecurityPolicyId")]
		[XmlElement(ElementName="SecurityPolicyId")]
		public int gxTpr_Securitypolicyid
		{
			get {
				return gxTv_SdtRoleFilterSDT_Securitypolicyid ;
			}

			set {
				gxTv_SdtRoleFilterSDT_Securitypolicyid = value;
			}

		}

		[SoapElement(ElementName="Description")]
		[XmlElement(ElementName="Description")]
		public string gxTpr_Description
		{
			get {
				return gxTv_SdtRoleFilterSDT_Description ;
			}

			set {
				gxTv_SdtRoleFilterSDT_Description = value;
			}

		}

		/// <summary>
		/// Gives the two strings and the tag name empty starting values.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtRoleFilterSDT_Externalid = "";
			gxTv_SdtRoleFilterSDT_Description = "";
			sTagName = "";
		}

		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtRoleFilterSDT_Securitypolicyid ;
		protected String gxTv_SdtRoleFilterSDT_Description ;
		protected String sTagName;
		protected string gxTv_SdtRoleFilterSDT_Externalid ;
		private static Hashtable mapper;

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Same layout as SdtUserRoleSDT.writexml, with RoleFilterSDT as default element name.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace, bool sIncludeState)
		{

			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "RoleFilterSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// Strips the "[*:nosend]" marker so the comparisons below see the plain namespace.
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("ExternalId", StringUtil.RTrim( gxTv_SdtRoleFilterSDT_Externalid));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// Str formats to 9 characters with no decimals; Trim removes the padding.
			oWriter.WriteElement("SecurityPolicyId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleFilterSDT_Securitypolicyid), 9, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtRoleFilterSDT_Description));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds the three fields in declaration order.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ExternalId", gxTv_SdtRoleFilterSDT_Externalid, false);


			AddObjectProperty("SecurityPolicyId", gxTv_SdtRoleFilterSDT_Securitypolicyid, false);


			AddObjectProperty("Description", gxTv_SdtRoleFilterSDT_Description, false);
		}
	}

	/// <summary>
	/// DataContract wrapper for REST use around an SdtRoleFilterSDT held in the base Sdt.
	/// </summary>
	[DataContract(Name = @"RoleFilterSDT", Namespace = "GAM")]
	public class SdtRoleFilterSDT_RESTInterface : GxGenericCollectionItem<SdtRoleFilterSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRoleFilterSDT_RESTInterface( ) : base()
		{	
		}

		public SdtRoleFilterSDT_RESTInterface( SdtRoleFilterSDT psdt ) : base(psdt)
		{	
		}

		[DataMember(Name="ExternalId", Order=0)]
		public string gxTpr_Externalid
		{
			get {
				return sdt.gxTpr_Externalid;
			}

			set {
				sdt.gxTpr_Externalid = value;
			}

		}

		[DataMember(Name="SecurityPolicyId", Order=1)]
		public string gxTpr_Securitypolicyid
		{
			get {
				// LTrim removes the leading padding of the 9-wide Str output.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Securitypolicyid), 9, 0));
			}

			set {
				sdt.gxTpr_Securitypolicyid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="Description", Order=2)]
		public string gxTpr_Description
		{
			get {
				// Description is right-trimmed on read, while ExternalId is passed through
				// unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Description);
			}

			set {
				sdt.gxTpr_Description = value;
			}

		}

		public SdtRoleFilterSDT sdt
		{
			get { 
				return (SdtRoleFilterSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Creates the wrapped filter before deserialized members are assigned, since
		/// DataContractSerializer skips constructors.
		/// </summary>
		[OnDeserializing]
		void checkSdt( System.Runtime.Serialization.StreamingContext ctx )
		{
			if ( sdt == null )
		   {
				sdt = new SdtRoleFilterSDT() ;
			}
		}
	}
}
