/*
 * Defines two serializable GAM records, a connection property (Id, Value) and a connection output
 * (Challange, Expire), plus data-contract wrappers that expose them and SdtConnection to REST
 * callers. Each record can be filled or written in three ways: whole-object XmlSerializer round
 * trips (ToXml/FromXml), a streaming pass over the GeneXus XML reader and writer
 * (readxml/writexml), and JSON through AddObjectProperty. Each wrapper keeps its record in the
 * base class's Sdt slot and forwards its properties to it, trimming trailing blanks on most reads.
 * readxml signals failure by appending to the context's SOAP error text and returning a negative
 * count.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Application;
using GeneXus.Utils;
using System.ServiceModel;
using System.Xml;
using System.Runtime.Serialization;
namespace GAM.API
{
	[XmlRoot(ElementName="Connection.Property")]
	[XmlType(TypeName="Connection.Property" , Namespace="")]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtConnection_Property : GxUserType
	{
		/// <summary>
		/// Scratch state for readxml: readOk records whether the current loop pass consumed a known
		/// child, and nOutParmCount counts passes so a failure can report how far parsing got.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtConnection_Property_Id;
		/// <summary>
		/// Name of the element readxml started on; the read loop stops when the reader comes back
		/// to a node of this name that is not a start element.
		/// </summary>
		protected string sTagName;
		protected string gxTv_SdtConnection_Property_Value;
		/// <summary>
		/// Shared by all instances and only ever created empty in this class, so JsonMap returns
		/// null for every name.
		/// </summary>
		static Hashtable mapper;
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one leaves context
		/// unassigned, and readxml's error path writes through context.
		/// </summary>
		public SdtConnection_Property( )
		{
			gxTv_SdtConnection_Property_Id = "";
			gxTv_SdtConnection_Property_Value = "";
		}

		/// <summary>
		/// Keeps the context for readxml's error messages; initialize also clears sTagName, which
		/// the parameterless constructor leaves null.
		/// </summary>
		public SdtConnection_Property(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}

		/// <summary>
		/// Serializes into memory and reads it back as a string; includeHeader false omits the XML
		/// declaration, and mapping the empty prefix to sNameSpace keeps element names unprefixed.
		/// </summary>
		public override string ToXml(bool includeHeader,  bool includeState,  string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer xmSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			XmlWriterSettings xmlWriterSettings = new XmlWriterSettings
			{
				OmitXmlDeclaration = !includeHeader
			};
			XmlWriter xmlTextWriter = XmlWriter.Create(memoryStream, xmlWriterSettings);
			XmlSerializerNamespaces getTagNamespace =  new XmlSerializerNamespaces();
			getTagNamespace.Add("", sNameSpace);
			xmSerializer.Serialize( xmlTextWriter, this, getTagNamespace);
			// Rewinds the stream so the reader starts at the serialized text rather than after it.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			sXml = streamReader.ReadToEnd();
			memoryStream.Close();
			return sXml;
		}

		/// <summary>
		/// Blank or whitespace-only input leaves the object unchanged; otherwise a fresh instance
		/// is deserialized and only Id and Value are copied into this one, so this object and its
		/// context stay in place.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			SdtConnection_Property deserialized;
			// No default namespace, matching the empty Namespace of the XmlType attribute.
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			deserialized = (SdtConnection_Property) xmlSerializer.Deserialize(stringReader);
			stringReader.Close();
			SdtConnection_Property sdt = this;
			sdt.gxTpr_Id = deserialized.gxTpr_Id;
			sdt.gxTpr_Value = deserialized.gxTpr_Value;
			return ;
		}

		/// <summary>
		/// Returns 1 at once for a simple element without reading further; otherwise reads children
		/// until the closing tag and returns the last Read result, or a negative pass count when a
		/// child is not recognised.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short formattedCount = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				formattedCount = oReader.Read();
				nOutParmCount = 0;
				// Continues while the reader is not yet back on the starting tag (or sits on
				// another start element of that name) and the last Read succeeded.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( formattedCount > 0 ) )
				{
					readOk = 0;
					// Id matches only with an empty namespace URI and a node type other than 2;
					// Value is tested right after, so a single pass can consume both children.
					if ( StringUtil.StrCmp2( oReader.LocalName, "Id") && oReader.NodeType != 2 && StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 )
					{
						gxTv_SdtConnection_Property_Id = oReader.Value;
						if ( formattedCount > 0 )
						{
							readOk = 1;
						}
						formattedCount = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Value") && oReader.NodeType != 2 && StringUtil.StrCmp(oReader.NamespaceURI, "") == 0 )
					{
						gxTv_SdtConnection_Property_Value = oReader.Value;
						if ( formattedCount > 0 )
						{
							readOk = 1;
						}
						formattedCount = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// Example: if the first pass reads Id and Value but the second lands on an
					// unknown node, nOutParmCount is 2, the raw XML is appended to the error text
					// and -2 is returned, which also ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						formattedCount = (short)(nOutParmCount*-1);
					}
				}
			}
			return formattedCount ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// A blank name falls back to Connection.Property; sIncludeState is passed through by the
		/// three-argument overload but does not change the output.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
				sName = "Connection.Property";
			oWriter.WriteStartElement(sName);
			// A namespace beginning with the ten characters [*:nosend] writes no xmlns on the
			// start element and is stripped to the remainder, e.g. [*:nosend]urn:a becomes urn:a.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtConnection_Property_Id));
			// When the remaining namespace is not empty, an empty xmlns attribute is written after
			// each child, so with urn:a the children get xmlns set to empty.
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtConnection_Property_Value));
			if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Writes Id and Value as JSON members without trimming, unlike writexml, which right-trims
		/// both.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Id", gxTv_SdtConnection_Property_Id, false);


			AddObjectProperty("Value", gxTv_SdtConnection_Property_Value, false);
			return;
		}

		/// <summary>
		/// ElementName binds this property to the Id child for both XmlSerializer and SOAP, so
		/// renaming the property does not change the wire format.
		/// </summary>
		[XmlElement(ElementName="Id")]
		[SoapElement(ElementName="Id")]
		public string gxTpr_Id
		{
			get {
				return gxTv_SdtConnection_Property_Id;
			}
			set {
				gxTv_SdtConnection_Property_Id = value;
			}
		}

		[XmlElement(ElementName="Value")]
		[SoapElement(ElementName="Value")]
		public string gxTpr_Value
		{
			get {
				return gxTv_SdtConnection_Property_Value;
			}
			set {
				gxTv_SdtConnection_Property_Value = value;
			}
		}

		/// <summary>
		/// Resets every string field to empty, so a later serialize never meets null text.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtConnection_Property_Id = "";
			gxTv_SdtConnection_Property_Value = "";
			sTagName = "";
			return  ;
		}
	}
	/// <summary>
	/// Data-contract view of a connection property; its members read and write the wrapped record
	/// directly, so changes show in the record.
	/// </summary>
	[DataContract(Name="Connection.Property", Namespace="")]
	public class SdtConnection_Property_RESTInterface : GxGenericCollectionItem<SdtConnection_Property>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtConnection_Property_RESTInterface() : base()
		{
		}

		public SdtConnection_Property_RESTInterface( SdtConnection_Property psdt ) : base(psdt)
		{
		}

		[DataMember(Name="Id", Order=0)]
		public  string gxTpr_Id
		{
			get {
				// Id is right-trimmed on read, while Value is returned as stored.
				return StringUtil.RTrim( sdt.gxTpr_Id) ;
			}
			set {
				sdt.gxTpr_Id = value;
			}
		}

		[DataMember(Name="Value", Order=1)]
		public  string gxTpr_Value
		{
			get {
				return sdt.gxTpr_Value;
			}
			set {
				sdt.gxTpr_Value = value;
			}
		}

		public SdtConnection_Property sdt
		{
			get {
				return (SdtConnection_Property)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// Data-contract deserialization does not run constructors, so the wrapped record is
		/// created here before the member setters write into it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtConnection_Property() ;
			}
		}
	}
	/// <summary>
	/// Data-contract view of SdtConnection with members in a fixed order from Name to Properties.
	/// </summary>
	[DataContract(Name="Connection", Namespace="")]
	public class SdtConnection_RESTInterface : GxGenericCollectionItem<SdtConnection>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtConnection_RESTInterface() : base()
		{
		}

		public SdtConnection_RESTInterface( SdtConnection psdt ) : base(psdt)
		{
		}

		[DataMember(Name="Name", Order=0)]
		public  string gxTpr_Name
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Name) ;
			}
			set {
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name="Repository", Order=1)]
		public  string gxTpr_Repository
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repository) ;
			}
			set {
				sdt.gxTpr_Repository = value;
			}
		}

		[DataMember(Name="UserName", Order=2)]
		public  string gxTpr_Username
		{
			get {
				// UserName is returned untrimmed; every other string member of this wrapper is
				// right-trimmed on read.
				return sdt.gxTpr_Username;
			}
			set {
				sdt.gxTpr_Username = value;
			}
		}

		[DataMember(Name="UserPassword", Order=3)]
		public  string gxTpr_Userpassword
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Userpassword) ;
			}
			set {
				sdt.gxTpr_Userpassword = value;
			}
		}

		[DataMember(Name="Key", Order=4)]
		public  string gxTpr_Key
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Key) ;
			}
			set {
				sdt.gxTpr_Key = value;
			}
		}

		[DataMember(Name="Type", Order=5)]
		public  string gxTpr_Type
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Type) ;
			}
			set {
				sdt.gxTpr_Type = value;
			}
		}

		[DataMember(Name="Language", Order=6)]
		public  string gxTpr_Language
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Language) ;
			}
			set {
				sdt.gxTpr_Language = value;
			}
		}

		[DataMember(Name="Properties", Order=7)]
		public GxGenericCollection<SdtConnection_Property_RESTInterface> gxTpr_Properties
		{
			get {
				// Each read builds a new wrapper collection over the record's property list.
				return new GxGenericCollection<SdtConnection_Property_RESTInterface>(sdt.gxTpr_Properties) ;
			}
			set {
				// The setter loads incoming items into the record's existing Properties collection
				// instead of replacing that collection.
				value.LoadCollection(sdt.gxTpr_Properties);
			}
		}

		public SdtConnection sdt
		{
			get {
				return (SdtConnection)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// Creates the wrapped SdtConnection before member setters run during deserialization, as
		/// for the property wrapper.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtConnection() ;
			}
		}
	}
	/// <summary>
	/// Connection output record in namespace GAM, holding Challange and Expire as strings.
	/// </summary>
	[XmlRoot(ElementName="WSConnectionOutSDT")]
	[XmlType(TypeName="WSConnectionOutSDT" , Namespace="GAM")]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtWSConnectionOutSDT : GxUserType
	{
		protected short readOk;
		protected short nOutParmCount;
		/// <summary>
		/// Both fields start empty in either constructor, so writexml and ToJSON always have text
		/// to emit.
		/// </summary>
		protected string gxTv_SdtWSConnectionOutSDT_Challange;
		protected string gxTv_SdtWSConnectionOutSDT_Expire;
		protected string sTagName;
		static Hashtable mapper;
		public SdtWSConnectionOutSDT( )
		{
			gxTv_SdtWSConnectionOutSDT_Challange = "";
			gxTv_SdtWSConnectionOutSDT_Expire = "";
		}

		public SdtWSConnectionOutSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value];
		}

		public override string ToXml(bool includeHeader,  bool includeState,  string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer xmSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			XmlWriterSettings xmlWriterSettings = new XmlWriterSettings
			{
				OmitXmlDeclaration = !includeHeader
			};
			XmlWriter xmlTextWriter = XmlWriter.Create(memoryStream, xmlWriterSettings);
			XmlSerializerNamespaces getTagNamespace =  new XmlSerializerNamespaces();
			getTagNamespace.Add("", sNameSpace);
			xmSerializer.Serialize( xmlTextWriter, this, getTagNamespace);
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			sXml = streamReader.ReadToEnd();
			memoryStream.Close();
			return sXml;
		}

		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			SdtWSConnectionOutSDT deserialized;
			// Uses GAM as the default namespace so documents from ToXml with that namespace read
			// back.
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			deserialized = (SdtWSConnectionOutSDT) xmlSerializer.Deserialize(stringReader);
			stringReader.Close();
			SdtWSConnectionOutSDT sdt = this;
			sdt.gxTpr_Challange = deserialized.gxTpr_Challange;
			sdt.gxTpr_Expire = deserialized.gxTpr_Expire;
			return ;
		}

		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short formattedCount = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				formattedCount = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( formattedCount > 0 ) )
				{
					readOk = 0;
					// Unlike the property record, children match by local name alone, with no
					// namespace or node-type check.
					if ( StringUtil.StrCmp2( oReader.LocalName, "Challange") )
					{
						gxTv_SdtWSConnectionOutSDT_Challange = oReader.Value;
						if ( formattedCount > 0 )
						{
							readOk = 1;
						}
						formattedCount = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Expire") )
					{
						gxTv_SdtWSConnectionOutSDT_Expire = oReader.Value;
						if ( formattedCount > 0 )
						{
							readOk = 1;
						}
						formattedCount = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// Same failure rule as the property record: the count of passes, negated, is
					// returned and ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						formattedCount = (short)(nOutParmCount*-1);
					}
				}
			}
			return formattedCount ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
				sName = "WSConnectionOutSDT";
			// A blank namespace defaults to GAM, so the start element carries xmlns GAM unless the
			// nosend prefix is used.
			if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
				sNameSpace = "GAM";
			oWriter.WriteStartElement(sName);
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Challange", StringUtil.RTrim( gxTv_SdtWSConnectionOutSDT_Challange));
			// After each child an xmlns of GAM is written only when the working namespace differs;
			// e.g. [*:nosend]GAM strips to GAM and adds none, while urn:a adds one per child.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Expire", StringUtil.RTrim( gxTv_SdtWSConnectionOutSDT_Expire));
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
		/// Emits Challange and Expire untrimmed; includeState does not change the output.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Challange", gxTv_SdtWSConnectionOutSDT_Challange, false);


			AddObjectProperty("Expire", gxTv_SdtWSConnectionOutSDT_Expire, false);
			return;
		}

		[XmlElement(ElementName="Challange")]
		[SoapElement(ElementName="Challange")]
		public string gxTpr_Challange
		{
			get {
				return gxTv_SdtWSConnectionOutSDT_Challange;
			}
			set {
				gxTv_SdtWSConnectionOutSDT_Challange = value;
			}
		}

		[XmlElement(ElementName="Expire")]
		[SoapElement(ElementName="Expire")]
		public string gxTpr_Expire
		{
			get {
				return gxTv_SdtWSConnectionOutSDT_Expire;
			}
			set {
				gxTv_SdtWSConnectionOutSDT_Expire = value;
			}
		}

		/// <summary>
		/// Clears both values and the tag name used by readxml.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtWSConnectionOutSDT_Challange = "";
			gxTv_SdtWSConnectionOutSDT_Expire = "";
			sTagName = "";
			return  ;
		}
	}
	/// <summary>
	/// Data-contract view of the output record, in namespace GAM like its XmlType.
	/// </summary>
	[DataContract(Name="WSConnectionOutSDT", Namespace="GAM")]
	public class SdtWSConnectionOutSDT_RESTInterface : GxGenericCollectionItem<SdtWSConnectionOutSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWSConnectionOutSDT_RESTInterface() : base()
		{
		}

		public SdtWSConnectionOutSDT_RESTInterface( SdtWSConnectionOutSDT psdt ) : base(psdt)
		{
		}

		[DataMember(Name="Challange", Order=0)]
		public  string gxTpr_Challange
		{
			get {
				// Both members are right-trimmed on read and stored unchanged on write.
				return StringUtil.RTrim( sdt.gxTpr_Challange) ;
			}
			set {
				sdt.gxTpr_Challange = value;
			}
		}

		[DataMember(Name="Expire", Order=1)]
		public  string gxTpr_Expire
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Expire) ;
			}
			set {
				sdt.gxTpr_Expire = value;
			}
		}

		public SdtWSConnectionOutSDT sdt
		{
			get {
				return (SdtWSConnectionOutSDT)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// Ensures a record exists before deserialized members are assigned through sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtWSConnectionOutSDT() ;
			}
		}
	}
}
