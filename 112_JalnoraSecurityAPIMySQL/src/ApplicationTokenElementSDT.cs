/*
 * Holds one element record with five fields: Name, Description, Order, WebServiceHost and
 * WebServiceName. The record can be moved in several ways. ToXml and FromXml do a whole-object
 * round trip through the .NET XmlSerializer. readxml and writexml stream the fields one element at
 * a time, and readxml adds any read errors to the context's SOAP error message. ToJSON adds each
 * field as a JSON property. Two DataContract wrapper classes expose a wrapped record, either an
 * ApplicationTokenSDT or an element record, to REST serialization: strings are right-trimmed on
 * read, and an empty record is created before deserialization fills in the members.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Utils;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName = "ApplicationTokenElementSDT")]
	[XmlType(TypeName = "ApplicationTokenElementSDT", Namespace = "jalnora.security")]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtApplicationTokenElementSDT : GxUserType
	{
		/// <summary>
		/// Static and shared by every instance; it is created on first use by JsonMap.
		/// </summary>
		private static System.Collections.Hashtable mapper;
		/// <summary>
		/// Sets the four strings to empty so that none of them is null. Order keeps the short
		/// default of 0. This constructor leaves the context unassigned.
		/// </summary>
		public SdtApplicationTokenElementSDT()
		{
			gxTv_SdtApplicationTokenElementSDT_Name = "";
			gxTv_SdtApplicationTokenElementSDT_Description = "";
			gxTv_SdtApplicationTokenElementSDT_Webservicehost = "";
			gxTv_SdtApplicationTokenElementSDT_Webservicename = "";
		}

		/// <summary>
		/// Stores the context that readxml later uses to append SOAP error text, then resets the
		/// fields through initialize.
		/// </summary>
		public SdtApplicationTokenElementSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// The Hashtable indexer returns null for a key it does not hold, so the result is null
		/// whenever no mapping exists for the value.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Serializes the whole object with the XmlSerializer attributes on the properties, using
		/// sNameSpace as the default namespace. The name and includeState arguments are not read.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string stringXml;
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
			// When includeHeader is false, the "<?xml ...?>" declaration is left out of the
			// result.
			xmlWriterSettings.OmitXmlDeclaration = !(includeHeader);
			System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, xmlWriterSettings);
			XmlSerializerNamespaces serializerNamespaces = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default xmlns, so the elements
			// carry no prefix.
			serializerNamespaces.Add("", sNameSpace);
			xmlSerializer.Serialize(xmlWriter, this, serializerNamespaces);
			// Rewinds the stream so that the reader starts at the first byte written rather than
			// at the end.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			stringXml = streamReader.ReadToEnd();
			memoryStream.Close();
			return stringXml;

		}

		/// <summary>
		/// An empty or all-whitespace string returns early and leaves every field as it was.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;

			SdtApplicationTokenElementSDT deserialized;
			// Always deserializes against the fixed "jalnora.security" namespace, whatever
			// namespace ToXml used.
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			deserialized = (SdtApplicationTokenElementSDT)xmlSerializer.Deserialize(stringReader);
			stringReader.Close();

			// Copies the five properties from the temporary instance into this one, so callers
			// that hold this reference see the new values.
			this.gxTpr_Name = deserialized.gxTpr_Name;
			this.gxTpr_Description = deserialized.gxTpr_Description;
			this.gxTpr_Order = deserialized.gxTpr_Order;
			this.gxTpr_Webservicehost = deserialized.gxTpr_Webservicehost;
			this.gxTpr_Webservicename = deserialized.gxTpr_Webservicename;
		}

		[SoapElement(ElementName = "Name")]
		[XmlElement(ElementName = "Name")]
		public string gxTpr_Name
		{
			get
			{
				return gxTv_SdtApplicationTokenElementSDT_Name;
			}

			set
			{
				gxTv_SdtApplicationTokenElementSDT_Name = value;
			}

		}
		[SoapElement(ElementName = "Description")]
		[XmlElement(ElementName = "Description")]
		public string gxTpr_Description
		{
			get
			{
				return gxTv_SdtApplicationTokenElementSDT_Description;
			}

			set
			{
				gxTv_SdtApplicationTokenElementSDT_Description = value;
			}

		}
		[SoapElement(ElementName = "Order")]
		[XmlElement(ElementName = "Order")]
		public short gxTpr_Order
		{
			get
			{
				return gxTv_SdtApplicationTokenElementSDT_Order;
			}

			set
			{
				gxTv_SdtApplicationTokenElementSDT_Order = value;
			}

		}
		[SoapElement(ElementName = "WebServiceHost")]
		[XmlElement(ElementName = "WebServiceHost")]
		public string gxTpr_Webservicehost
		{
			get
			{
				return gxTv_SdtApplicationTokenElementSDT_Webservicehost;
			}

			set
			{
				gxTv_SdtApplicationTokenElementSDT_Webservicehost = value;
			}

		}
		[SoapElement(ElementName = "WebServiceName")]
		[XmlElement(ElementName = "WebServiceName")]
		public string gxTpr_Webservicename
		{
			get
			{
				return gxTv_SdtApplicationTokenElementSDT_Webservicename;
			}

			set
			{
				gxTv_SdtApplicationTokenElementSDT_Webservicename = value;
			}

		}

		/// <summary>
		/// Returns 1 when the element is simple and nothing is read. Otherwise it returns the last
		/// reader status, or a negative number if an unknown child was met.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			// The opening tag's name is kept so that the loop can detect the matching close.
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader is back at a node with the opening tag's name whose node
				// type is not 1, or until a read or parse error makes GXSoapError non-positive.
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && (GXSoapError > 0))
				{
					// Each pass checks all five names in sequence. A matched branch advances the
					// reader, so consecutive children can be consumed in a single pass.
					readOk = 0;
					if (StringUtil.StrCmp2(oReader.LocalName, "Name"))
					{
						gxTv_SdtApplicationTokenElementSDT_Name = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();

					}

					if (StringUtil.StrCmp2(oReader.LocalName, "Description"))
					{
						gxTv_SdtApplicationTokenElementSDT_Description = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();

					}

					if (StringUtil.StrCmp2(oReader.LocalName, "Order"))
					{
						// Parses the text with "." as the decimal separator, then casts it to
						// short. For example, "12" gives 12.
						gxTv_SdtApplicationTokenElementSDT_Order = (short)(NumberUtil.Val(oReader.Value, "."));
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();

					}

					if (StringUtil.StrCmp2(oReader.LocalName, "WebServiceHost"))
					{
						gxTv_SdtApplicationTokenElementSDT_Webservicehost = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();

					}

					if (StringUtil.StrCmp2(oReader.LocalName, "WebServiceName"))
					{
						gxTv_SdtApplicationTokenElementSDT_Webservicename = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();

					}

					// Counts passes so that a failure can report which pass it happened on.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No name matched in this pass. The tag and the raw XML at the reader are
					// appended to the error text, and the negated pass count ends the loop. For
					// example, an unknown child on the third pass returns -3.
					if (readOk == 0)
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount * -1);
					}
				}
			}
			return GXSoapError;
		}

		public override void ToJSON()
		{
			// Delegates with includeState true, although the state flag is not read when the
			// properties are added.
			ToJSON(true);
		}
		public override void ToJSON(bool includeState)
		{
			// The properties are added in the same order as the DataMember order used by the REST
			// wrapper.
			AddObjectProperty("Name", gxTv_SdtApplicationTokenElementSDT_Name, false);
			AddObjectProperty("Description", gxTv_SdtApplicationTokenElementSDT_Description, false);
			AddObjectProperty("Order", gxTv_SdtApplicationTokenElementSDT_Order, false);
			AddObjectProperty("WebServiceHost", gxTv_SdtApplicationTokenElementSDT_Webservicehost, false);
			AddObjectProperty("WebServiceName", gxTv_SdtApplicationTokenElementSDT_Webservicename, false);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A blank name, after right-trimming, falls back to the type's element name; a blank
			// namespace falls back to "jalnora.security".
			if (!string.IsNullOrEmpty(StringUtil.RTrim(sName))) ; else sName = "ApplicationTokenElementSDT";
			if (!string.IsNullOrEmpty(StringUtil.RTrim(sNameSpace))) ; else sNameSpace = "jalnora.security";
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character "[*:nosend]" prefix suppresses the xmlns
			// attribute on the root; the prefix is then stripped so the comparisons below see the
			// bare namespace, e.g. "[*:nosend]jalnora.security" becomes "jalnora.security" and
			// no child gets its own xmlns.
			if (StringUtil.StrCmp(StringUtil.Left(sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right(sNameSpace, StringUtil.Len(sNameSpace) - 10);
			}
			// The strings are right-trimmed before writing, so trailing spaces never appear in the
			// XML text.
			oWriter.WriteElement("Name", StringUtil.RTrim(gxTv_SdtApplicationTokenElementSDT_Name));
			// Written after each child only when the caller's namespace differs, so every child
			// stays in "jalnora.security" even under a foreign root namespace.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0) oWriter.WriteAttribute("xmlns", "jalnora.security");
			oWriter.WriteElement("Description", StringUtil.RTrim(gxTv_SdtApplicationTokenElementSDT_Description));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0) oWriter.WriteAttribute("xmlns", "jalnora.security");
			// Order is formatted with Str(value, 4, 0), which gives width 4 and no decimals, then
			// trimmed. For example, 7 becomes "   7" and is written as "7".
			oWriter.WriteElement("Order", StringUtil.Trim(StringUtil.Str(gxTv_SdtApplicationTokenElementSDT_Order, 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0) oWriter.WriteAttribute("xmlns", "jalnora.security");
			oWriter.WriteElement("WebServiceHost", StringUtil.RTrim(gxTv_SdtApplicationTokenElementSDT_Webservicehost));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0) oWriter.WriteAttribute("xmlns", "jalnora.security");
			oWriter.WriteElement("WebServiceName", StringUtil.RTrim(gxTv_SdtApplicationTokenElementSDT_Webservicename));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0) oWriter.WriteAttribute("xmlns", "jalnora.security");
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Resets the four strings and the tag name used by readxml to empty. Order is not touched;
		/// on a new instance it is already 0.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtApplicationTokenElementSDT_Name = "";
			gxTv_SdtApplicationTokenElementSDT_Description = "";
			gxTv_SdtApplicationTokenElementSDT_Webservicehost = "";
			gxTv_SdtApplicationTokenElementSDT_Webservicename = "";
			sTagName = "";
			return;
		}

		protected short gxTv_SdtApplicationTokenElementSDT_Order;
		/// <summary>
		/// readOk and nOutParmCount are working state for readxml on this instance and are
		/// reassigned on every call.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtApplicationTokenElementSDT_Name;
		protected string gxTv_SdtApplicationTokenElementSDT_Description;
		protected string gxTv_SdtApplicationTokenElementSDT_Webservicehost;
		protected string gxTv_SdtApplicationTokenElementSDT_Webservicename;
		protected string sTagName;
	}
	/// <summary>
	/// A DataContract view named ApplicationTokenSDT over a wrapped SdtApplicationTokenSDT. Every
	/// property reads from or writes to that wrapped object.
	/// </summary>
	[DataContract(Name = "ApplicationTokenSDT", Namespace = "jalnora.security")]
	public class SdtApplicationTokenSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationTokenSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationTokenSDT_RESTInterface() : base()
		{
		}

		public SdtApplicationTokenSDT_RESTInterface(SdtApplicationTokenSDT psdt) : base(psdt)
		{
		}

		[DataMember(Name = "GUID", Order = 0)]
		public String gxTpr_Guid
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Guid);
			}

			set {
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember(Name = "Name", Order = 1)]
		public String gxTpr_Name
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Name);
			}

			set {
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name = "Description", Order = 2)]
		public String gxTpr_Description
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Description);
			}

			set {
				sdt.gxTpr_Description = value;
			}
		}

		[DataMember(Name = "Descriptions", Order = 3)]
		public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
			get {
				// Each get builds a new wrapper collection over the wrapped record's descriptions.
				return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
			}

			set {
				// Set loads the incoming items into the wrapped record's existing collection
				// instead of replacing it.
				value.LoadCollection(sdt.gxTpr_Descriptions);
			}
		}

		[DataMember(Name = "Elements", Order = 4)]
		public GxGenericCollection<SdtApplicationTokenElementSDT_RESTInterface> gxTpr_Elements
		{
			get {
				return new GxGenericCollection<SdtApplicationTokenElementSDT_RESTInterface>(sdt.gxTpr_Elements);
			}

			set {
				// Loads the incoming element wrappers into the wrapped record's element
				// collection.
				value.LoadCollection(sdt.gxTpr_Elements);
			}
		}

		[DataMember(Name = "ApplicationId", Order = 5)]
		public String gxTpr_Applicationid
		{
			get {
				// The numeric id is sent as text: Str(id, 12, 0) pads it to width 12, and LTrim
				// removes the leading padding. For example, 42 becomes "42".
				return StringUtil.LTrim(StringUtil.Str(sdt.gxTpr_Applicationid, 12, 0));
			}

			set {
				// Parses the text back to a long with "." as the decimal separator. For example,
				// "42" becomes 42.
				sdt.gxTpr_Applicationid = (long)NumberUtil.Val( value, ".");
			}
		}

		/// <summary>
		/// Typed access to the base class's Sdt, cast to this wrapper's record type.
		/// </summary>
		public SdtApplicationTokenSDT sdt
		{
			get { 
				return (SdtApplicationTokenSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization does not run constructors, so the wrapped record is created
		/// here before any member setter dereferences sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt(StreamingContext ctx)
		{
			if (sdt == null)
			{
				sdt = new SdtApplicationTokenSDT() ;
			}
		}
	}
	/// <summary>
	/// A DataContract view over SdtApplicationTokenElementSDT. The member names and order match the
	/// element's own XML and JSON output.
	/// </summary>
	[DataContract(Name = "ApplicationTokenElementSDT", Namespace = "jalnora.security")]
	public class SdtApplicationTokenElementSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationTokenElementSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationTokenElementSDT_RESTInterface() : base()
		{
		}

		public SdtApplicationTokenElementSDT_RESTInterface(SdtApplicationTokenElementSDT psdt) : base(psdt)
		{
		}

		[DataMember(Name = "Name", Order = 0)]
		public String gxTpr_Name
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Name);
			}

			set {
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name = "Description", Order = 1)]
		public String gxTpr_Description
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Description);
			}

			set {
				sdt.gxTpr_Description = value;
			}
		}

		/// <summary>
		/// Nullable, so a missing or null Order in the payload can be accepted.
		/// </summary>
		[DataMember(Name = "Order", Order = 2)]
		public Nullable<short> gxTpr_Order
		{
			get {
				return sdt.gxTpr_Order;
			}

			set {
				// A null Order is stored as 0, and get always returns a value. For example, a JSON
				// null reads back as 0.
				sdt.gxTpr_Order = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember(Name = "WebServiceHost", Order = 3)]
		public String gxTpr_Webservicehost
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Webservicehost);
			}

			set {
				sdt.gxTpr_Webservicehost = value;
			}
		}

		[DataMember(Name = "WebServiceName", Order = 4)]
		public String gxTpr_Webservicename
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Webservicename);
			}

			set {
				sdt.gxTpr_Webservicename = value;
			}
		}

		public SdtApplicationTokenElementSDT sdt
		{
			get { 
				return (SdtApplicationTokenElementSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Creates an empty element record before member setters run, for the same reason as in the
		/// token wrapper.
		/// </summary>
		[OnDeserializing]
		void checkSdt(StreamingContext ctx)
		{
			if (sdt == null)
			{
				sdt = new SdtApplicationTokenElementSDT() ;
			}
		}
	}
}
