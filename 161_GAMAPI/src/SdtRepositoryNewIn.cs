/*
 * Holds the input for creating a repository: a GUID, a namespace, two flags, a description and two
 * user names, and moves them to and from XML and JSON. SdtRepositoryNewIn keeps the values in
 * protected fields behind gxTpr_ properties. ToXml and FromXml go through XmlSerializer and the
 * class attributes. readxml and writexml walk a GXXMLReader or GXXMLWriter one element at a time,
 * and ToJSON hands each value to AddObjectProperty. SdtRepositoryNewIn_RESTInterface wraps one
 * instance for DataContract serialization and forwards every property to it, creating an empty
 * instance before deserialization if none is set.
 */
using System;
using System.Collections;
using System.IO;
using System.Security;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Web.SessionState;

namespace GAM.API
{
	/// <summary>
	/// These attributes make XmlSerializer use RepositoryNewIn as the root element and GAM as the
	/// type namespace, which is the same namespace FromXml deserializes with.
	/// </summary>
	[XmlRootAttribute(ElementName="RepositoryNewIn")]
	[XmlType(TypeName="RepositoryNewIn" , Namespace="GAM" )]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtRepositoryNewIn : GxUserType
	{
		/// <summary>
		/// Used by XmlSerializer inside FromXml and by checkSdt. It sets the five strings to empty
		/// so none starts out null, and the two flags keep their default of false. It does not set
		/// context or sTagName.
		/// </summary>
		public SdtRepositoryNewIn( )
		{
			/* Constructor for serialization */
			gxTv_SdtRepositoryNewIn_Guid = "";

			gxTv_SdtRepositoryNewIn_Namespace = "";

			gxTv_SdtRepositoryNewIn_Description = "";

			gxTv_SdtRepositoryNewIn_Administratorusername = "";

			gxTv_SdtRepositoryNewIn_Accessusername = "";

		}

		/// <summary>
		/// Keeps the context because readxml writes its error text to context.sSOAPErrMsg, then
		/// calls initialize to clear the fields.
		/// </summary>
		public SdtRepositoryNewIn(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		/// <summary>
		/// The static table is shared by every instance and is only ever created empty here, so
		/// JsonMap returns null for any key.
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
		/// Serializes the whole object into a memory stream, with the XML declaration only when
		/// includeHeader is true, and binds sNameSpace as the default namespace. It then reads the
		/// bytes back as a string.
		/// </summary>
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s;
			XmlSerializer ser = new XmlSerializer( this.GetType(), sNameSpace);
			MemoryStream stream;
			XmlWriter writer;
			XmlSerializerNamespaces ns;
			StreamReader sr;

			stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			writer = XmlWriter.Create(stream, settings);
			ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			ser.Serialize(writer, this, ns);
			// Rewinds the stream because the writer leaves its position at the end, and without
			// this the reader would return nothing.
			stream.Seek(0, SeekOrigin.Begin);
			sr = new StreamReader(stream);
			s = sr.ReadToEnd();
			stream.Close();
			return s;
		}

		/// <summary>
		/// Input that is empty or only whitespace returns at once and leaves every field unchanged.
		/// Otherwise a new instance is deserialized in namespace GAM and its seven properties are
		/// copied into this object, so callers keep the same reference.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			SdtRepositoryNewIn deserialized;
			XmlSerializer ser = new XmlSerializer( this.GetType(), "GAM");
			StringReader sr = new StringReader(s);
			deserialized = (SdtRepositoryNewIn)ser.Deserialize(sr);
			sr.Close();
			SdtRepositoryNewIn sdt;
			sdt = deserialized;
			this.gxTpr_Guid = sdt.gxTpr_Guid;
			this.gxTpr_Namespace = sdt.gxTpr_Namespace;
			this.gxTpr_Canregisterusers = sdt.gxTpr_Canregisterusers;
			this.gxTpr_Giveanonymoussession = sdt.gxTpr_Giveanonymoussession;
			this.gxTpr_Description = sdt.gxTpr_Description;
			this.gxTpr_Administratorusername = sdt.gxTpr_Administratorusername;
			this.gxTpr_Accessusername = sdt.gxTpr_Accessusername;
		}


		/// <summary>
		/// Reads the children of the current element until it reaches the closing tag with the same
		/// name. It returns a positive value on success. A simple element (IsSimple not 0) is not
		/// entered, and 1 is returned.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
		{
			short		exitOnError = 1;

			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				exitOnError = oReader.Read();
				nOutParmCount = 0;
				// The loop continues while the node is not the start tag's name, or while it is a
				// start element (NodeType 1), and only as long as the last Read reported success.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( exitOnError > 0 ) )
				{
					// readOk is cleared on every pass, and any branch that recognises the current
					// element sets it back to 1.
					readOk = (short)(0);
					// The branches are separate ifs, not else-ifs. After one branch reads and
					// advances, a later branch in the same pass can consume the next element if it
					// comes in this order.
					if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
					{
						gxTv_SdtRepositoryNewIn_Guid = oReader.Value;
						if ( exitOnError > 0 )
						{
							readOk = (short)(1);
						}
						exitOnError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "NameSpace") )
					{
						gxTv_SdtRepositoryNewIn_Namespace = oReader.Value;
						if ( exitOnError > 0 )
						{
							readOk = (short)(1);
						}
						exitOnError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CanRegisterUsers") )
					{
						// The flag becomes true only when the text equals "true" or "1", and any
						// other text, including empty, gives false.
						gxTv_SdtRepositoryNewIn_Canregisterusers = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
						if ( exitOnError > 0 )
						{
							readOk = (short)(1);
						}
						exitOnError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GiveAnonymousSession") )
					{
						gxTv_SdtRepositoryNewIn_Giveanonymoussession = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
						if ( exitOnError > 0 )
						{
							readOk = (short)(1);
						}
						exitOnError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Description") )
					{
						gxTv_SdtRepositoryNewIn_Description = oReader.Value;
						if ( exitOnError > 0 )
						{
							readOk = (short)(1);
						}
						exitOnError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AdministratorUserName") )
					{
						gxTv_SdtRepositoryNewIn_Administratorusername = oReader.Value;
						if ( exitOnError > 0 )
						{
							readOk = (short)(1);
						}
						exitOnError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AccessUserName") )
					{
						gxTv_SdtRepositoryNewIn_Accessusername = oReader.Value;
						if ( exitOnError > 0 )
						{
							readOk = (short)(1);
						}
						exitOnError = oReader.Read();
					}
					// Counts the passes. On an unrecognised element, the negative count becomes
					// the result. For example, failing on the third pass gives -3, which also ends
					// the loop because exitOnError is no longer above zero.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						exitOnError = (short)(nOutParmCount*-1);
					}


				}
			}
			return exitOnError;
		}

		/// <summary>
		/// Same as the four-argument overload with sIncludeState set to true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// A blank name or namespace falls back to RepositoryNewIn or GAM. A namespace that starts
		/// with the marker "[*:nosend]" writes no xmlns on the root.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "RepositoryNewIn";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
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
				// Keeps everything after the 10-character marker. For example, "[*:nosend]GAM"
				// becomes "GAM", so the checks below also write no per-element namespace.
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Strings are right-trimmed, so trailing spaces are never written. After each child,
			// an xmlns of GAM is written only when the effective namespace differs from GAM.
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtRepositoryNewIn_Guid));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtRepositoryNewIn_Namespace));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// Flags are written through BoolToStr, and readxml reads them back as true only for
			// "true" or "1".
			oWriter.WriteElement("CanRegisterUsers", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositoryNewIn_Canregisterusers)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("GiveAnonymousSession", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepositoryNewIn_Giveanonymoussession)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtRepositoryNewIn_Description));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("AdministratorUserName", StringUtil.RTrim( gxTv_SdtRepositoryNewIn_Administratorusername));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("AccessUserName", StringUtil.RTrim( gxTv_SdtRepositoryNewIn_Accessusername));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Adds the seven values under the same names the XML uses. Unlike writexml, the strings
		/// are passed without trimming.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GUID", gxTv_SdtRepositoryNewIn_Guid, false);
			AddObjectProperty("NameSpace", gxTv_SdtRepositoryNewIn_Namespace, false);
			AddObjectProperty("CanRegisterUsers", gxTv_SdtRepositoryNewIn_Canregisterusers, false);
			AddObjectProperty("GiveAnonymousSession", gxTv_SdtRepositoryNewIn_Giveanonymoussession, false);
			AddObjectProperty("Description", gxTv_SdtRepositoryNewIn_Description, false);
			AddObjectProperty("AdministratorUserName", gxTv_SdtRepositoryNewIn_Administratorusername, false);
			AddObjectProperty("AccessUserName", gxTv_SdtRepositoryNewIn_Accessusername, false);
		}


		[XmlElement(ElementName="GUID")]
		[SoapElement(ElementName="GUID")]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtRepositoryNewIn_Guid ;
			}

			set {
				gxTv_SdtRepositoryNewIn_Guid = value;
			}

		}
		[XmlElement(ElementName="NameSpace")]
		[SoapElement(ElementName="NameSpace")]
		public string gxTpr_Namespace
		{
			get {
				return gxTv_SdtRepositoryNewIn_Namespace ;
			}

			set {
				gxTv_SdtRepositoryNewIn_Namespace = value;
			}

		}
		[XmlElement(ElementName="CanRegisterUsers")]
		[SoapElement(ElementName="CanRegisterUsers")]
		public bool gxTpr_Canregisterusers
		{
			get {
				return gxTv_SdtRepositoryNewIn_Canregisterusers ;
			}

			set {
				gxTv_SdtRepositoryNewIn_Canregisterusers = value;
			}

		}
		[XmlElement(ElementName="GiveAnonymousSession")]
		[SoapElement(ElementName="GiveAnonymousSession")]
		public bool gxTpr_Giveanonymoussession
		{
			get {
				return gxTv_SdtRepositoryNewIn_Giveanonymoussession ;
			}

			set {
				gxTv_SdtRepositoryNewIn_Giveanonymoussession = value;
			}

		}
		[XmlElement(ElementName="Description")]
		[SoapElement(ElementName="Description")]
		public string gxTpr_Description
		{
			get {
				return gxTv_SdtRepositoryNewIn_Description ;
			}

			set {
				gxTv_SdtRepositoryNewIn_Description = value;
			}

		}
		[XmlElement(ElementName="AdministratorUserName")]
		[SoapElement(ElementName="AdministratorUserName")]
		public string gxTpr_Administratorusername
		{
			get {
				return gxTv_SdtRepositoryNewIn_Administratorusername ;
			}

			set {
				gxTv_SdtRepositoryNewIn_Administratorusername = value;
			}

		}
		[XmlElement(ElementName="AccessUserName")]
		[SoapElement(ElementName="AccessUserName")]
		public string gxTpr_Accessusername
		{
			get {
				return gxTv_SdtRepositoryNewIn_Accessusername ;
			}

			set {
				gxTv_SdtRepositoryNewIn_Accessusername = value;
			}

		}

		/// <summary>
		/// Clears the strings and sTagName but leaves both flags as they are.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtRepositoryNewIn_Guid = "";
			gxTv_SdtRepositoryNewIn_Namespace = "";
			gxTv_SdtRepositoryNewIn_Description = "";
			gxTv_SdtRepositoryNewIn_Administratorusername = "";
			gxTv_SdtRepositoryNewIn_Accessusername = "";
			sTagName = "";
		}

		/// <summary>
		/// readOk, nOutParmCount and sTagName are working state for readxml. They live in fields,
		/// so they are shared across calls on the same instance.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtRepositoryNewIn_Guid;
		protected string gxTv_SdtRepositoryNewIn_Namespace;
		protected string gxTv_SdtRepositoryNewIn_Description;
		protected string sTagName;
		protected bool gxTv_SdtRepositoryNewIn_Canregisterusers;
		protected bool gxTv_SdtRepositoryNewIn_Giveanonymoussession;
		protected string gxTv_SdtRepositoryNewIn_Administratorusername;
		protected string gxTv_SdtRepositoryNewIn_Accessusername;
	}
	/// <summary>
	/// The DataMember Order values 0 to 6 fix the member order in the serialized output. Every
	/// property reads and writes the wrapped sdt.
	/// </summary>
	[DataContract(Name=@"RepositoryNewIn", Namespace="GAM")]
	public class SdtRepositoryNewIn_RESTInterface : GxGenericCollectionItem<SdtRepositoryNewIn>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryNewIn_RESTInterface() : base()
		{
		}

		public SdtRepositoryNewIn_RESTInterface( SdtRepositoryNewIn psdt ) : base(psdt)
		{
		}
		#region Rest Interface


		[DataMember(Name="GUID", Order=0)]
		public string gxTpr_Guid
		{
			get { 
				// GUID, NameSpace and Description are right-trimmed on the way out.
				// AdministratorUserName and AccessUserName are returned as stored.
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}
			set { 
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember(Name="NameSpace", Order=1)]
		public string gxTpr_Namespace
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Namespace);
			}
			set { 
				sdt.gxTpr_Namespace = value;
			}
		}

		[DataMember(Name="CanRegisterUsers", Order=2)]
		public bool gxTpr_Canregisterusers
		{
			get { 
				return sdt.gxTpr_Canregisterusers;
			}
			set { 
				sdt.gxTpr_Canregisterusers = value;
			}
		}

		[DataMember(Name="GiveAnonymousSession", Order=3)]
		public bool gxTpr_Giveanonymoussession
		{
			get { 
				return sdt.gxTpr_Giveanonymoussession;
			}
			set { 
				sdt.gxTpr_Giveanonymoussession = value;
			}
		}

		[DataMember(Name="Description", Order=4)]
		public string gxTpr_Description
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Description);
			}
			set { 
				sdt.gxTpr_Description = value;
			}
		}

		[DataMember(Name="AdministratorUserName", Order=5)]
		public string gxTpr_Administratorusername
		{
			get { 
				return sdt.gxTpr_Administratorusername;
			}
			set { 
				sdt.gxTpr_Administratorusername = value;
			}
		}

		[DataMember(Name="AccessUserName", Order=6)]
		public string gxTpr_Accessusername
		{
			get { 
				return sdt.gxTpr_Accessusername;
			}
			set { 
				sdt.gxTpr_Accessusername = value;
			}
		}

		#endregion
		/// <summary>
		/// Gives a typed view of the base Sdt property. The cast assumes the wrapped object is a
		/// SdtRepositoryNewIn.
		/// </summary>
		public SdtRepositoryNewIn sdt
		{
			get { 
				return (SdtRepositoryNewIn)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization does not run constructors, so sdt would be null when the
		/// property setters run. This creates an empty instance first so the setters have somewhere
		/// to store values.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepositoryNewIn() ;
			}
		}
	}
}
