/*
 * Holds an eight-field result record (a short id, two strings and five numeric ids) and moves it
 * in and out of XML, JSON and a REST data contract. ToXml and FromXml use the .NET XmlSerializer.
 * readxml and writexml walk the GeneXus XML reader and writer element by element. ToJSON feeds the
 * same fields to AddObjectProperty. readxml alone uses the readOk, nOutParmCount and sTagName
 * fields as scratch state. The REST wrapper at the end forwards every property to a wrapped
 * instance and turns the numeric ids into strings.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Encryption;
using GAM;
namespace GAM.API
{
	/// <summary>
	/// The root name "RepositoryNewOut" and namespace "GAM" declared here match the defaults that
	/// writexml falls back to and the namespace that FromXml deserializes with.
	/// </summary>
	[XmlSerializerFormat]
	[XmlRoot(ElementName="RepositoryNewOut")]
	[XmlType(TypeName="RepositoryNewOut" , Namespace="GAM" )]
	[Serializable]
	public class SdtRepositoryNewOut : GxUserType
	{
		/// <summary>
		/// XmlSerializer and the REST wrapper need this parameterless form. It only sets the two
		/// strings to empty so they are non-null. The numeric fields keep their default of 0, and
		/// context stays unset.
		/// </summary>
		public SdtRepositoryNewOut( )
		{
			/* Constructor for serialization */
			gxTv_SdtRepositoryNewOut_Guid = "";

			gxTv_SdtRepositoryNewOut_Encriptionkey = "";

		}

		/// <summary>
		/// The stored context is where readxml appends its SOAP error text. initialize then resets
		/// the strings and some ids.
		/// </summary>
		public SdtRepositoryNewOut(IGxContext context)
		{
			this.context = context;
			initialize();
		}


		#region Json
		/// <summary>
		/// The table is static and created lazily on first use. Indexing a Hashtable for a key it
		/// lacks yields null, and this class adds no entries, so JsonMap returns null for every
		/// key.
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
		/// The given namespace is mapped to the empty prefix, so elements come out unprefixed.
		/// includeHeader only toggles the XML declaration; name and includeState are not used.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState,System.String name, System.String sNameSpace)
		{
			String sValue;
			System.Xml.Serialization.XmlSerializer oSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Xml.XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = !includeHeader;
            XmlWriter xmlWriter = XmlWriter.Create(stream,settings);
			System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
			namespaces.Add(String.Empty, sNameSpace);
			oSerializer.Serialize(xmlWriter, this, namespaces);
			// The writer leaves the stream position at the end, so it is rewound before the text
			// is read back.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(stream);
			sValue = streamReader.ReadToEnd();
			stream.Close();
			return sValue ;
		}


        /// <summary>
        /// Blank or whitespace-only input returns at once and leaves every field as it was. The
        /// namespace is fixed to "GAM" here rather than taken from a parameter.
        /// </summary>
        public override void FromXml(String s, String name)
        {

            if (s.Trim().Length == 0)
                return;
            SdtRepositoryNewOut new_sdt;
            XmlSerializer oSerializer = new XmlSerializer(this.GetType(), "GAM");
            System.IO.StringReader xmlreader = new System.IO.StringReader(s);
            new_sdt = (SdtRepositoryNewOut)(oSerializer.Deserialize(xmlreader));
            xmlreader.Close();
            SdtRepositoryNewOut obj;
            obj = this;
            // All eight values are copied from the freshly deserialized instance into this one, so
            // callers holding a reference to this object see the new data.
            obj.gxTpr_Id = new_sdt.gxTpr_Id;
            obj.gxTpr_Guid = new_sdt.gxTpr_Guid;
            obj.gxTpr_Encriptionkey = new_sdt.gxTpr_Encriptionkey;
            obj.gxTpr_Anonymoususerid = new_sdt.gxTpr_Anonymoususerid;
            obj.gxTpr_Defaultroleid = new_sdt.gxTpr_Defaultroleid;
            obj.gxTpr_Defaultsecuritypolicyid = new_sdt.gxTpr_Defaultsecuritypolicyid;
            obj.gxTpr_Adminuserid = new_sdt.gxTpr_Adminuserid;
            obj.gxTpr_Adminroleid = new_sdt.gxTpr_Adminroleid;

        }

		/// <summary>
		/// Returns 1 for a simple (childless) element without reading further. Otherwise it reads
		/// until the matching end tag or until GXSoapError drops to 0 or below. Within one pass the
		/// eight name checks are separate ifs, and each match advances the reader. Consecutive
		/// fields can therefore be consumed in a single iteration as long as they come in this
		/// order.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount=(short)(0);
			// The loop keeps going while the node is not the closing tag of the starting element;
			// a start element (NodeType 1) with the same name also continues.
			while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
				readOk=(short)(0);
				if ( StringUtil.StrCmp(oReader.LocalName, "Id") == 0 )
				{
					// Numbers are parsed with "." as the decimal separator and then cast to the
					// field's type.
					gxTv_SdtRepositoryNewOut_Id = (short)(NumberUtil.Val( oReader.Value, "."));
					if ( GXSoapError > 0 )
					{
						readOk=(short)(1);
					}
					GXSoapError = oReader.Read();
					 
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "GUID") == 0 )
				{
					gxTv_SdtRepositoryNewOut_Guid = oReader.Value;
					if ( GXSoapError > 0 )
					{
						readOk=(short)(1);
					}
					GXSoapError = oReader.Read();
					 
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "EncriptionKey") == 0 )
				{
					gxTv_SdtRepositoryNewOut_Encriptionkey = oReader.Value;
					if ( GXSoapError > 0 )
					{
						readOk=(short)(1);
					}
					GXSoapError = oReader.Read();
					 
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "AnonymousUserId") == 0 )
				{
					gxTv_SdtRepositoryNewOut_Anonymoususerid = (long)(NumberUtil.Val( oReader.Value, "."));
					if ( GXSoapError > 0 )
					{
						readOk=(short)(1);
					}
					GXSoapError = oReader.Read();
					 
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "DefaultRoleId") == 0 )
				{
					gxTv_SdtRepositoryNewOut_Defaultroleid = (long)(NumberUtil.Val( oReader.Value, "."));
					if ( GXSoapError > 0 )
					{
						readOk=(short)(1);
					}
					GXSoapError = oReader.Read();
					 
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "DefaultSecurityPolicyId") == 0 )
				{
					gxTv_SdtRepositoryNewOut_Defaultsecuritypolicyid = (int)(NumberUtil.Val( oReader.Value, "."));
					if ( GXSoapError > 0 )
					{
						readOk=(short)(1);
					}
					GXSoapError = oReader.Read();
					 
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "AdminUserId") == 0 )
				{
					gxTv_SdtRepositoryNewOut_Adminuserid = (long)(NumberUtil.Val( oReader.Value, "."));
					if ( GXSoapError > 0 )
					{
						readOk=(short)(1);
					}
					GXSoapError = oReader.Read();
					 
				}
				if ( StringUtil.StrCmp(oReader.LocalName, "AdminRoleId") == 0 )
				{
					gxTv_SdtRepositoryNewOut_Adminroleid = (long)(NumberUtil.Val( oReader.Value, "."));
					if ( GXSoapError > 0 )
					{
						readOk=(short)(1);
					}
					GXSoapError = oReader.Read();
					 
				}
					// nOutParmCount counts passes, not fields. If a pass matched no name, readOk
					// stayed 0, the message is recorded and the negated pass count is returned.
					// For example, an unknown element met on the third pass ends the loop with -3.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
			}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Delegates with includeState true; the longer overload does not use that flag.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
		{

			// An empty or blank name falls back to "RepositoryNewOut", and an empty namespace
			// falls back to "GAM".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "RepositoryNewOut";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" suppresses the root
			// xmlns attribute and is stripped. For example, "[*:nosend]GAM" becomes "GAM", and
			// then no per-element xmlns is written either.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Each number is formatted with no decimals at a fixed width (4 here, 12 for the long
			// ids, 9 for the policy id), then trimmed. An Id of 7 is written as "7". Strings are
			// written with trailing spaces removed.
			oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryNewOut_Id), 4, 0)));
			// After each child element, an xmlns of "GAM" is written whenever the effective
			// namespace is anything other than "GAM".
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtRepositoryNewOut_Guid));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("EncriptionKey", StringUtil.RTrim( gxTv_SdtRepositoryNewOut_Encriptionkey));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("AnonymousUserId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryNewOut_Anonymoususerid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("DefaultRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryNewOut_Defaultroleid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("DefaultSecurityPolicyId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryNewOut_Defaultsecuritypolicyid), 9, 0)));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("AdminUserId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryNewOut_Adminuserid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("AdminRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryNewOut_Adminroleid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Delegates with includeState true.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// includeState is not used. All eight values are added under the same names used by the
		/// XML paths.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Id", gxTv_SdtRepositoryNewOut_Id, false);
			AddObjectProperty("GUID", gxTv_SdtRepositoryNewOut_Guid, false);
			AddObjectProperty("EncriptionKey", gxTv_SdtRepositoryNewOut_Encriptionkey, false);
			AddObjectProperty("AnonymousUserId", gxTv_SdtRepositoryNewOut_Anonymoususerid, false);
			AddObjectProperty("DefaultRoleId", gxTv_SdtRepositoryNewOut_Defaultroleid, false);
			AddObjectProperty("DefaultSecurityPolicyId", gxTv_SdtRepositoryNewOut_Defaultsecuritypolicyid, false);
			AddObjectProperty("AdminUserId", gxTv_SdtRepositoryNewOut_Adminuserid, false);
			AddObjectProperty("AdminRoleId", gxTv_SdtRepositoryNewOut_Adminroleid, false);
			return;
		}

		#endregion
		#region Properties

		/// <summary>
		/// The XmlElement and SoapElement names on each property match the element names that
		/// readxml compares against and writexml emits, so the serializer-based and streaming paths
		/// produce and accept the same tags.
		/// </summary>
		[  XmlElement(ElementName="Id")]
		[  SoapElement(ElementName="Id" )]
		public short gxTpr_Id
		{
			get {
				return gxTv_SdtRepositoryNewOut_Id ;
			}
			set {
				gxTv_SdtRepositoryNewOut_Id = value;
			}
		}


		[  SoapElement(ElementName="GUID" )]
		[  XmlElement(ElementName="GUID"   )]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtRepositoryNewOut_Guid ;
			}
			set {
				gxTv_SdtRepositoryNewOut_Guid = value;
			}
		}


		[  SoapElement(ElementName="EncriptionKey" )]
		[  XmlElement(ElementName="EncriptionKey"   )]
		public string gxTpr_Encriptionkey
		{
			get {
				return gxTv_SdtRepositoryNewOut_Encriptionkey ;
			}
			set {
				gxTv_SdtRepositoryNewOut_Encriptionkey = value;
			}
		}


		[  SoapElement(ElementName="AnonymousUserId" )]
		[  XmlElement(ElementName="AnonymousUserId"   )]
		public long gxTpr_Anonymoususerid
		{
			get {
				return gxTv_SdtRepositoryNewOut_Anonymoususerid ;
			}
			set {
				gxTv_SdtRepositoryNewOut_Anonymoususerid = value;
			}
		}


		[  XmlElement(ElementName="DefaultRoleId")]
		[  SoapElement(ElementName="DefaultRoleId" )]
		public long gxTpr_Defaultroleid
		{
			get {
				return gxTv_SdtRepositoryNewOut_Defaultroleid ;
			}
			set {
				gxTv_SdtRepositoryNewOut_Defaultroleid = value;
			}
		}


		[  SoapElement(ElementName="DefaultSecurityPolicyId" )]
		[  XmlElement(ElementName="DefaultSecurityPolicyId"   )]
		public int gxTpr_Defaultsecuritypolicyid
		{
			get {
				return gxTv_SdtRepositoryNewOut_Defaultsecuritypolicyid ;
			}
			set {
				gxTv_SdtRepositoryNewOut_Defaultsecuritypolicyid = value;
			}
		}


		[  SoapElement(ElementName="AdminUserId" )]
		[  XmlElement(ElementName="AdminUserId"   )]
		public long gxTpr_Adminuserid
		{
			get {
				return gxTv_SdtRepositoryNewOut_Adminuserid ;
			}
			set {
				gxTv_SdtRepositoryNewOut_Adminuserid = value;
			}
		}


		[  XmlElement(ElementName="AdminRoleId")]
		[  SoapElement(ElementName="AdminRoleId" )]
		public long gxTpr_Adminroleid
		{
			get {
				return gxTv_SdtRepositoryNewOut_Adminroleid ;
			}
			set {
				gxTv_SdtRepositoryNewOut_Adminroleid = value;
			}
		}

		#endregion

		/// <summary>
		/// Only the two strings, the anonymous user id, the admin user id and sTagName are reset.
		/// Id, DefaultRoleId, DefaultSecurityPolicyId and AdminRoleId keep their current values,
		/// which is 0 on a new object.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtRepositoryNewOut_Guid = "";
			gxTv_SdtRepositoryNewOut_Encriptionkey = "";
			gxTv_SdtRepositoryNewOut_Anonymoususerid = 0;
			gxTv_SdtRepositoryNewOut_Adminuserid = 0;
			sTagName = "";
			return  ;
		}



		#region Declaration

		protected short gxTv_SdtRepositoryNewOut_Id;
		/// <summary>
		/// readOk, nOutParmCount and sTagName hold per-call parsing state for readxml and are
		/// overwritten at the start of each call.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtRepositoryNewOut_Defaultsecuritypolicyid;
		protected long gxTv_SdtRepositoryNewOut_Anonymoususerid;
		protected long gxTv_SdtRepositoryNewOut_Defaultroleid;
		protected long gxTv_SdtRepositoryNewOut_Adminuserid;
		protected long gxTv_SdtRepositoryNewOut_Adminroleid;
		protected string gxTv_SdtRepositoryNewOut_Guid;
		protected string gxTv_SdtRepositoryNewOut_Encriptionkey;
		protected String sTagName;

		#endregion
	}
	#region Rest interface
	/// <summary>
	/// The wrapped instance lives in the base class's Sdt. Order 0 to 7 fixes the member order of
	/// the data contract to the same sequence used by the XML and JSON writers.
	/// </summary>
	[DataContract(Name="RepositoryNewOut", Namespace="GAM")]
	public class SdtRepositoryNewOut_RESTInterface : GxGenericCollectionItem<SdtRepositoryNewOut>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryNewOut_RESTInterface() : base()
		{	
		}

		public SdtRepositoryNewOut_RESTInterface( SdtRepositoryNewOut psdt ) : base(psdt)
		{	
		}


		#region Rest Properties
		/// <summary>
		/// A null assigned through the REST contract is stored as 0 by GetValueOrDefault.
		/// </summary>
		[DataMember(Name="Id", Order=0)]
		public Nullable<short> gxTpr_Id
		{
			get { 
				return sdt.gxTpr_Id ;
			}
			set { 
				sdt.gxTpr_Id = (short)value.GetValueOrDefault();;
			}
		}

		[DataMember(Name="GUID", Order=1)]
		public string gxTpr_Guid
		{
			// Getters drop trailing spaces; setters store the string unchanged.
			get { 
					return StringUtil.RTrim(sdt.gxTpr_Guid);
			}
			set { 
					 sdt.gxTpr_Guid = value;
			}		
		}

		[DataMember(Name="EncriptionKey", Order=2)]
		public string gxTpr_Encriptionkey
		{
			get { 
					return StringUtil.RTrim(sdt.gxTpr_Encriptionkey);
			}
			set { 
					 sdt.gxTpr_Encriptionkey = value;
			}		
		}

		[DataMember(Name="AnonymousUserId", Order=3)]
		public string gxTpr_Anonymoususerid
		{
			get { 
					// The long id is formatted at width 12 with no decimals and left-trimmed, so
					// 42 becomes "42". The setter parses with "." as separator and casts to long.
					return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Anonymoususerid), 12, 0));
			}
			set { 
					 sdt.gxTpr_Anonymoususerid = (long)(NumberUtil.Val(value, "."));
			}		
		}

		[DataMember(Name="DefaultRoleId", Order=4)]
		public string gxTpr_Defaultroleid
		{
			get { 
					return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Defaultroleid), 12, 0));
			}
			set { 
					 sdt.gxTpr_Defaultroleid = (long)(NumberUtil.Val(value, "."));
			}		
		}

		[DataMember(Name="DefaultSecurityPolicyId", Order=5)]
		public string gxTpr_Defaultsecuritypolicyid
		{
			get { 
					// Same conversion as the other ids, but with a width of 9 and a cast to int.
					return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Defaultsecuritypolicyid), 9, 0));
			}
			set { 
					 sdt.gxTpr_Defaultsecuritypolicyid = (int)(NumberUtil.Val(value, "."));
			}		
		}

		[DataMember(Name="AdminUserId", Order=6)]
		public string gxTpr_Adminuserid
		{
			get { 
					return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Adminuserid), 12, 0));
			}
			set { 
					 sdt.gxTpr_Adminuserid = (long)(NumberUtil.Val(value, "."));
			}		
		}

		[DataMember(Name="AdminRoleId", Order=7)]
		public string gxTpr_Adminroleid
		{
			get { 
					return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Adminroleid), 12, 0));
			}
			set { 
					 sdt.gxTpr_Adminroleid = (long)(NumberUtil.Val(value, "."));
			}		
		}


		#endregion

		/// <summary>
		/// Casts the base class's Sdt to the concrete type so the REST properties can reach its
		/// typed members.
		/// </summary>
		public SdtRepositoryNewOut sdt
		{
			get { 
				return (SdtRepositoryNewOut)Sdt;
			}
			set { 
				Sdt = value;
			}
		}
		/// <summary>
		/// DataContractSerializer does not run constructors, so sdt would be null when the property
		/// setters run. This hook creates an empty instance first so those setters have a target.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepositoryNewOut() ;
			}
		}

	}
	#endregion
}
