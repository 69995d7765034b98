/*
 * Holds one property row, with an id, a token and a value, along with state fields (Mode,
 * Modified, Initialized and three _Z strings) that travel only when state is requested. It
 * converts the row to and from XML in two ways: ToXml/FromXml use XmlSerializer, while
 * readxml/writexml walk GXXMLReader/GXXMLWriter by hand. ToJSON builds the JSON form through
 * AddObjectProperty. The setters for the id, token, value, Initialized and the _Z fields all set
 * Modified to 1, while the SetNull methods and the Mode and Modified setters leave it alone. A
 * second class, SdtUserMemRole_RESTInterface, wraps an SdtUserMemRole for DataContract
 * serialization: it turns numbers and datetimes into strings and exposes the Prop collection as
 * SdtUserMemRole_Property_RESTInterface items.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.Xml;
using System.Xml.Schema;
using GeneXus.Programs;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XmlSerializer uses these names for the root element, and "jalnora.security" is the namespace
	/// FromXml always deserializes with.
	/// </summary>
	[XmlRoot(ElementName="UserMemRole.Property")]
	[XmlType(TypeName="UserMemRole.Property" , Namespace="jalnora.security" )]
	[System.ServiceModel.XmlSerializerFormat]
	[Serializable]
	public class SdtUserMemRole_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// XmlSerializer needs this parameterless constructor to build the temporary object in
		/// FromXml. It only empties the strings: context and constructorCallingAssembly are not set
		/// here, and sTagName stays null until initialize runs.
		/// </summary>
		public SdtUserMemRole_Property( )
		{
			gxTv_SdtUserMemRole_Property_Usermemrolepropid = "";
			gxTv_SdtUserMemRole_Property_Usermemroleproptoken = "";
			gxTv_SdtUserMemRole_Property_Usermemrolepropvalue = "";
			gxTv_SdtUserMemRole_Property_Mode = "";
			gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z = "";
			gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z = "";
			gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z = "";
		}

		/// <summary>
		/// Stores the context that readxml appends error text to, then calls initialize so every
		/// string starts empty instead of null.
		/// </summary>
		public SdtUserMemRole_Property(IGxContext context)
		{
			this.context = context;	
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		#region Json
		/// <summary>
		/// Created on first use and never filled in the code shown, so JsonMap returns null for any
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
		/// Returns descriptive metadata as name/value strings: the base table, a two-column primary
		/// key (id and token), and two foreign-key lists given as JSON text with empty FKMap
		/// arrays.
		/// </summary>
		public override GXProperties GetMetadata( )
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Property");
			metadata.Set("BT", "UserMemRoleProp");
			metadata.Set("PK", "[ \"UserMemRolePropId\",\"UserMemRolePropToken\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"UserGUID\" ],\"FKMap\":[  ] },{ \"FK\":[ \"UserGUID\",\"RepId\",\"UserMemRoleRoleId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		/// <summary>
		/// Caches stateless serializers per (type, namespace) pair. XmlSerializer builds a new
		/// serializer assembly for each constructor call that takes overrides, so reusing them
		/// avoids that cost on every call. The synchronized wrapper keeps each single read or write
		/// consistent, but two threads can still both build a serializer for the same key, in which
		/// case the later one is stored.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			XmlSerializer serializer;
			if (!includeState)
			{
				XmlAttributeOverrides overrides = new XmlAttributeOverrides();
				XmlAttributes ignored = new XmlAttributes();
				ignored.XmlIgnore = true;
				// Hides all six state properties, so stateless XML carries only UserMemRolePropId,
				// UserMemRolePropToken and UserMemRolePropValue.
				overrides.Add(this.GetType(), "gxTpr_Mode", ignored);
				overrides.Add(this.GetType(), "gxTpr_Modified", ignored);
				overrides.Add(this.GetType(), "gxTpr_Initialized", ignored);
				overrides.Add(this.GetType(), "gxTpr_Usermemrolepropid_Z", ignored);
				overrides.Add(this.GetType(), "gxTpr_Usermemroleproptoken_Z", ignored);
				overrides.Add(this.GetType(), "gxTpr_Usermemrolepropvalue_Z", ignored);
				// The overrides are rebuilt on every call even when a cached serializer is found.
				// The cached one was built from the same six ignores, so the output is the same.
				serializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( serializer == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = serializer = new XmlSerializer(this.GetType(), overrides, new Type[0], null, sNameSpace);
			}
			else
			{
				// With state included, all nine properties are written. This (Type, string)
				// constructor is one the runtime caches itself, so it is not stored in the table
				// above.
				serializer = new XmlSerializer(this.GetType(), sNameSpace);
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			// includeHeader false drops the leading XML declaration.
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(stream, settings);
			XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
			// Maps the empty prefix to sNameSpace so elements come out in the default namespace
			// with no prefix.
			xmlns.Add(String.Empty, sNameSpace);
			serializer.Serialize(writer, this, xmlns);
			// The stream has to be rewound after writing, otherwise ReadToEnd would start at the
			// end and return an empty string.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader reader = new System.IO.StreamReader(stream);
			string result = reader.ReadToEnd();
			stream.Close();
			return result;
		}

		/// <summary>
		/// Input that is empty or only whitespace leaves the object untouched, while a null string
		/// throws on Trim.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			XmlSerializer serializer = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader source = new System.IO.StringReader(s);
			XmlReaderSettings settings = new XmlReaderSettings();
			// Any input with a DOCTYPE is rejected with an XmlException, and with no resolver
			// nothing external is fetched.
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			SdtUserMemRole_Property deserialized;
			using (XmlReader xmlReader = XmlReader.Create(source, settings))
			{
				deserialized = (SdtUserMemRole_Property)serializer.Deserialize(xmlReader);
			}
			source.Close();
			// The fields are copied one by one through the public setters rather than replacing
			// this instance, so this object keeps its own context.
			this.gxTpr_Usermemrolepropid = deserialized.gxTpr_Usermemrolepropid;
			this.gxTpr_Usermemroleproptoken = deserialized.gxTpr_Usermemroleproptoken;
			this.gxTpr_Usermemrolepropvalue = deserialized.gxTpr_Usermemrolepropvalue;
			this.gxTpr_Mode = deserialized.gxTpr_Mode;
			this.gxTpr_Modified = deserialized.gxTpr_Modified;
			this.gxTpr_Initialized = deserialized.gxTpr_Initialized;
			this.gxTpr_Usermemrolepropid_Z = deserialized.gxTpr_Usermemrolepropid_Z;
			this.gxTpr_Usermemroleproptoken_Z = deserialized.gxTpr_Usermemroleproptoken_Z;
			this.gxTpr_Usermemrolepropvalue_Z = deserialized.gxTpr_Usermemrolepropvalue_Z;
		}

		/// <summary>
		/// Reads the children of the current element into the fields and returns a positive number
		/// on success. If a pass recognizes no element name, it returns minus that pass's number.
		/// Nothing is read, and 1 is returned, when IsSimple is nonzero. The loop stops once the
		/// reader is back on a node named like the opening tag whose NodeType is not 1, or when a
		/// Read returns zero or less.
		/// </summary>
		public override short readxml( GXXMLReader oReader, string sName )
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// The checks below are separate ifs, not else-ifs, so after one element is read
				// the next check tests the new current node. Elements that come in the listed
				// order can therefore all be used up in a single pass.
				while ( ( ( StringUtil.StrCmp( oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemRolePropId") )
					{
						// readOk is set only if the previous Read succeeded, because GXSoapError
						// still holds that Read's result at this point.
						gxTv_SdtUserMemRole_Property_Usermemrolepropid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemRolePropToken") )
					{
						gxTv_SdtUserMemRole_Property_Usermemroleproptoken = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemRolePropValue") )
					{
						gxTv_SdtUserMemRole_Property_Usermemrolepropvalue = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
					{
						gxTv_SdtUserMemRole_Property_Mode = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
					{
						// Parses the text with "." as the decimal separator and truncates it to
						// short, so "1" gives 1 and "1.9" gives 1.
						gxTv_SdtUserMemRole_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
					{
						gxTv_SdtUserMemRole_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemRolePropId_Z") )
					{
						gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemRolePropToken_Z") )
					{
						gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemRolePropValue_Z") )
					{
						gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts passes so that an error can report which one failed. For example, an
					// unknown element found on the third pass gives -3, which also ends the loop.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						// Records the tag name and the raw XML of the node it could not match. The
						// text is appended to whatever message the context already holds.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// This overload always includes the state elements.
		/// </summary>
		public override void writexml( GXXMLWriter oWriter, string sName, string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
			return  ;
		}

		public override void writexml( GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState )
		{
			// A blank or space-only name falls back to the default root element name.
			if ( String.IsNullOrEmpty( StringUtil.RTrim( sName)) )
			{
				sName = "UserMemRole.Property";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" suppresses the root
			// xmlns attribute and is stripped before the comparisons below. For example,
			// "[*:nosend]jalnora.security" becomes "jalnora.security", so no child gets an xmlns
			// attribute either.
			if ( StringUtil.StrCmp( StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// RTrim removes trailing spaces, so fixed-length values are written without padding.
			oWriter.WriteElement("UserMemRolePropId", StringUtil.RTrim( gxTv_SdtUserMemRole_Property_Usermemrolepropid));
			// Written after each element whenever the enclosing namespace differs from
			// jalnora.security.
			if ( StringUtil.StrCmp( sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemRolePropToken", StringUtil.RTrim( gxTv_SdtUserMemRole_Property_Usermemroleproptoken));
			if ( StringUtil.StrCmp( sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemRolePropValue", StringUtil.RTrim( gxTv_SdtUserMemRole_Property_Usermemrolepropvalue));
			if ( StringUtil.StrCmp( sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The six state elements appear only when sIncludeState is true, matching the same
			// split in ToXml and ToJSON.
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtUserMemRole_Property_Mode));
				if ( StringUtil.StrCmp( sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Str formats the short with width 4 and no decimals, then Trim strips the
				// padding, so a Modified value of 1 is written as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemRole_Property_Modified), 4, 0)));
				if ( StringUtil.StrCmp( sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemRole_Property_Initialized), 4, 0)));
				if ( StringUtil.StrCmp( sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemRolePropId_Z", StringUtil.RTrim( gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z));
				if ( StringUtil.StrCmp( sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemRolePropToken_Z", StringUtil.RTrim( gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z));
				if ( StringUtil.StrCmp( sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemRolePropValue_Z", StringUtil.RTrim( gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z));
				if ( StringUtil.StrCmp( sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			// Closes the root element opened at the start, after any state elements.
			oWriter.WriteEndElement();
			return  ;
		}

		/// <summary>
		/// This overload includes the state properties.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// The key names match the XML element names, and the three row fields are always added
		/// while the six state fields depend on includeState.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("UserMemRolePropId", gxTpr_Usermemrolepropid, false);
			AddObjectProperty("UserMemRolePropToken", gxTpr_Usermemroleproptoken, false);
			AddObjectProperty("UserMemRolePropValue", gxTpr_Usermemrolepropvalue, false);


			if (includeState)
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("Modified", gxTpr_Modified, false);
				AddObjectProperty("Initialized", gxTpr_Initialized, false);
				AddObjectProperty("UserMemRolePropId_Z", gxTpr_Usermemrolepropid_Z, false);
				AddObjectProperty("UserMemRolePropToken_Z", gxTpr_Usermemroleproptoken_Z, false);
				AddObjectProperty("UserMemRolePropValue_Z", gxTpr_Usermemrolepropvalue_Z, false);
			}
			return;
		}
		#endregion

		#region Properties


		#region GXUserMemRoleProp

		/// <summary>
		/// The setter marks the row as modified even when the new value equals the old one.
		/// </summary>
		[SoapElement(ElementName="UserMemRolePropId")]
		[XmlElement(ElementName="UserMemRolePropId")]
		public string gxTpr_Usermemrolepropid {
			get {
				return gxTv_SdtUserMemRole_Property_Usermemrolepropid ;
			}

			set {
				gxTv_SdtUserMemRole_Property_Usermemrolepropid = (string)(value);
				gxTv_SdtUserMemRole_Property_Modified=1;
			}
		}




		#endregion

		#region GXUserMemRoleProp

		[SoapElement(ElementName="UserMemRolePropToken")]
		[XmlElement(ElementName="UserMemRolePropToken")]
		public string gxTpr_Usermemroleproptoken {
			get {
				return gxTv_SdtUserMemRole_Property_Usermemroleproptoken ;
			}

			set {
				gxTv_SdtUserMemRole_Property_Usermemroleproptoken = (string)(value);
				gxTv_SdtUserMemRole_Property_Modified=1;
			}
		}




		#endregion

		#region GXUserMemRoleProp

		[SoapElement(ElementName="UserMemRolePropValue")]
		[XmlElement(ElementName="UserMemRolePropValue")]
		public string gxTpr_Usermemrolepropvalue {
			get {
				return gxTv_SdtUserMemRole_Property_Usermemrolepropvalue ;
			}

			set {
				gxTv_SdtUserMemRole_Property_Usermemrolepropvalue = (string)(value);
				gxTv_SdtUserMemRole_Property_Modified=1;
			}
		}




		#endregion


		#region System variables

		#region Mode

		/// <summary>
		/// Setting Mode does not touch Modified.
		/// </summary>
		[SoapElement(ElementName="Mode")]
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode {
			get {
				return gxTv_SdtUserMemRole_Property_Mode ;
			}

			set {
				gxTv_SdtUserMemRole_Property_Mode = (string)(value);
			}
		}

		/// <summary>
		/// Resets Mode to an empty string directly, without passing through the setter.
		/// </summary>
		public void gxTv_SdtUserMemRole_Property_Mode_SetNull()
		{
			gxTv_SdtUserMemRole_Property_Mode = "";
			return  ;
		}

		/// <summary>
		/// Always returns false, whatever Mode contains.
		/// </summary>
		public bool gxTv_SdtUserMemRole_Property_Mode_IsNull()
		{
			return false;
		}




		#endregion

		#region Modified

		/// <summary>
		/// Assigns the flag directly, so this setter is the only property that can bring Modified
		/// back to 0.
		/// </summary>
		[SoapElement(ElementName="Modified")]
		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified {
			get {
				return gxTv_SdtUserMemRole_Property_Modified ;
			}

			set {
				gxTv_SdtUserMemRole_Property_Modified = (short)(value);
			}
		}

		/// <summary>
		/// Clears the flag to 0 without going through any setter.
		/// </summary>
		public void gxTv_SdtUserMemRole_Property_Modified_SetNull()
		{
			gxTv_SdtUserMemRole_Property_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemRole_Property_Modified_IsNull()
		{
			return false;
		}




		#endregion

		#region Initialized

		/// <summary>
		/// Unlike the Modified setter, writing Initialized also sets Modified to 1.
		/// </summary>
		[SoapElement(ElementName="Initialized")]
		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized {
			get {
				return gxTv_SdtUserMemRole_Property_Initialized ;
			}

			set {
				gxTv_SdtUserMemRole_Property_Initialized = (short)(value);
				gxTv_SdtUserMemRole_Property_Modified=1;
			}
		}

		public void gxTv_SdtUserMemRole_Property_Initialized_SetNull()
		{
			gxTv_SdtUserMemRole_Property_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemRole_Property_Initialized_IsNull()
		{
			return false;
		}




		#endregion

		#region UserMemRolePropId_Z

		/// <summary>
		/// Like the key and value setters, this marks Modified, but its SetNull below empties the
		/// field without marking it.
		/// </summary>
		[SoapElement(ElementName="UserMemRolePropId_Z")]
		[XmlElement(ElementName="UserMemRolePropId_Z")]
		public string gxTpr_Usermemrolepropid_Z {
			get {
				return gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z ;
			}

			set {
				gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z = (string)(value);
				gxTv_SdtUserMemRole_Property_Modified=1;
			}
		}

		public void gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z_SetNull()
		{
			gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z_IsNull()
		{
			return false;
		}




		#endregion

		#region UserMemRolePropToken_Z

		[SoapElement(ElementName="UserMemRolePropToken_Z")]
		[XmlElement(ElementName="UserMemRolePropToken_Z")]
		public string gxTpr_Usermemroleproptoken_Z {
			get {
				return gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z ;
			}

			set {
				gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z = (string)(value);
				gxTv_SdtUserMemRole_Property_Modified=1;
			}
		}

		public void gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z_SetNull()
		{
			gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z_IsNull()
		{
			return false;
		}




		#endregion

		#region UserMemRolePropValue_Z

		[SoapElement(ElementName="UserMemRolePropValue_Z")]
		[XmlElement(ElementName="UserMemRolePropValue_Z")]
		public string gxTpr_Usermemrolepropvalue_Z {
			get {
				return gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z ;
			}

			set {
				gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z = (string)(value);
				gxTv_SdtUserMemRole_Property_Modified=1;
			}
		}

		public void gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z_SetNull()
		{
			gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z_IsNull()
		{
			return false;
		}




		#endregion


		#endregion

		#endregion

		#region Initialization

		/// <summary>
		/// Empties every string field and sTagName. Modified and Initialized are left as they are,
		/// so calling this on an instance already in use keeps its flags.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtUserMemRole_Property_Usermemrolepropid = "";
			gxTv_SdtUserMemRole_Property_Usermemroleproptoken = "";
			gxTv_SdtUserMemRole_Property_Usermemrolepropvalue = "";
			gxTv_SdtUserMemRole_Property_Mode = "";
			gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z = "";
			gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z = "";
			gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z = "";
			sTagName = "";
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// These three fields are scratch state for readxml, kept on the instance, so concurrent
		/// readxml calls on one object would share them.
		/// </summary>
		short readOk;
		short nOutParmCount;
		string sTagName;
		/// <summary>
		/// Both flags start at 0 by default, because neither constructor assigns them.
		/// </summary>
		short gxTv_SdtUserMemRole_Property_Modified;
		short gxTv_SdtUserMemRole_Property_Initialized;
		string gxTv_SdtUserMemRole_Property_Usermemrolepropid;
		string gxTv_SdtUserMemRole_Property_Usermemroleproptoken;
		string gxTv_SdtUserMemRole_Property_Usermemrolepropvalue;
		string gxTv_SdtUserMemRole_Property_Mode;
		string gxTv_SdtUserMemRole_Property_Usermemrolepropid_Z;
		string gxTv_SdtUserMemRole_Property_Usermemroleproptoken_Z;
		string gxTv_SdtUserMemRole_Property_Usermemrolepropvalue_Z;

		/// <summary>
		/// Only the context constructor assigns this field, so it stays null on instances made by
		/// the parameterless one.
		/// </summary>
		System.Reflection.Assembly constructorCallingAssembly;

		#endregion
	}
	/// <summary>
	/// Wraps an SdtUserMemRole held by the base class. Every member reads from and writes to that
	/// object directly, and the Order values fix the member order in the serialized output.
	/// </summary>
	[DataContract(Name = @"UserMemRole", Namespace = "jalnora.security")]
	public class SdtUserMemRole_RESTInterface : GxGenericCollectionItem<SdtUserMemRole>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserMemRole_RESTInterface( ): base()
		{	
		}

		/// <summary>
		/// Wraps the given object without copying it, so later changes made through this wrapper
		/// show up in psdt.
		/// </summary>
		public SdtUserMemRole_RESTInterface( SdtUserMemRole psdt ): base(psdt)
		{	
		}

		#region Serialization Methods

		[DataMember( Name = "UserGUID", Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Userguid
		{
			get { 
				// Trailing spaces are removed on output, but input is stored as received.
				return StringUtil.RTrim( sdt.gxTpr_Userguid);
			}
			set { 
				sdt.gxTpr_Userguid = value;
			}
		
		}

		[DataMember( Name = "RepId", Order = 1 )]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get { 
				// Str pads the number to width 9 and LTrim removes the leading spaces, so a RepId
				// of 42 becomes "42". The setter parses with "." as the decimal separator and then
				// casts to int.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set { 
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		
		}

		[DataMember( Name = "UserMemRoleRoleId", Order = 2 )]
		[GxSeudo()]
		public  string gxTpr_Usermemroleroleid
		{
			get { 
				// Uses width 12 for this long value. For example, 7 is formatted as "           7"
				// and then trimmed to "7".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Usermemroleroleid), 12, 0));
			}
			set { 
				sdt.gxTpr_Usermemroleroleid = (long)(NumberUtil.Val( value, "."));
			}
		
		}

		[DataMember( Name = "UserMemRoleRoleGUID", Order = 3 )]
		[GxSeudo()]
		public  string gxTpr_Usermemroleroleguid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usermemroleroleguid);
			}
			set { 
				sdt.gxTpr_Usermemroleroleguid = value;
			}
		
		}

		[DataMember( Name = "UserMemRoleRoleDsc", Order = 4 )]
		[GxSeudo()]
		public  string gxTpr_Usermemroleroledsc
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usermemroleroledsc);
			}
			set { 
				sdt.gxTpr_Usermemroleroledsc = value;
			}
		
		}

		[DataMember( Name = "UserMemRoleRoleExtId", Order = 5 )]
		[GxSeudo()]
		public  string gxTpr_Usermemroleroleextid
		{
			// Unlike the other text members, this one is passed through without trimming.
			get { 
				return sdt.gxTpr_Usermemroleroleextid;
			}
			set { 
				sdt.gxTpr_Usermemroleroleextid = value;
			}
		
		}

		[DataMember( Name = "UserMemRoleRoleName", Order = 6 )]
		[GxSeudo()]
		public  string gxTpr_Usermemrolerolename
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usermemrolerolename);
			}
			set { 
				sdt.gxTpr_Usermemrolerolename = value;
			}
		
		}

		[DataMember( Name = "UserMemRoleRoleSecPolId", Order = 7 )]
		[GxSeudo()]
		public  string gxTpr_Usermemrolerolesecpolid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Usermemrolerolesecpolid), 9, 0));
			}
			set { 
				sdt.gxTpr_Usermemrolerolesecpolid = (int)(NumberUtil.Val( value, "."));
			}
		
		}

		[DataMember( Name = "UserMemRoleCreDate", Order = 8 )]
		[GxSeudo()]
		public  string gxTpr_Usermemrolecredate
		{
			get { 
				// Both directions go through the DateTimeUtil pair TToC2/CToT2, so a value read
				// and then written back uses the same text format.
				return DateTimeUtil.TToC2( sdt.gxTpr_Usermemrolecredate);
			}
			set { 
				sdt.gxTpr_Usermemrolecredate = DateTimeUtil.CToT2( value);
			}
		
		}

		[DataMember( Name = "UserMemRoleCreUser", Order = 9 )]
		[GxSeudo()]
		public  string gxTpr_Usermemrolecreuser
		{
			get { 
				return sdt.gxTpr_Usermemrolecreuser;
			}
			set { 
				sdt.gxTpr_Usermemrolecreuser = value;
			}
		
		}

		[DataMember( Name = "UserMemRoleUpdDate", Order = 10 )]
		[GxSeudo()]
		public  string gxTpr_Usermemroleupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Usermemroleupddate);
			}
			set { 
				sdt.gxTpr_Usermemroleupddate = DateTimeUtil.CToT2( value);
			}
		
		}

		[DataMember( Name = "UserMemRoleUpdUser", Order = 11 )]
		[GxSeudo()]
		public  string gxTpr_Usermemroleupduser
		{
			get { 
				return sdt.gxTpr_Usermemroleupduser;
			}
			set { 
				sdt.gxTpr_Usermemroleupduser = value;
			}
		
		}

		/// <summary>
		/// Each get wraps sdt.gxTpr_Prop in a new collection object. A set loads the incoming items
		/// into the wrapped object's existing Prop collection instead of replacing it, and a null
		/// value throws.
		/// </summary>
		[DataMember( Name = "Prop", Order = 12 )]
		public  GxGenericCollection<SdtUserMemRole_Property_RESTInterface> gxTpr_Prop
		{
			get { 
				return new GxGenericCollection<SdtUserMemRole_Property_RESTInterface>(sdt.gxTpr_Prop);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Prop);
			}
		
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so this hook creates the wrapped
		/// object before any member setter writes to it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserMemRole() ;
			}
		}

		#endregion

		/// <summary>
		/// Casts the base class's Sdt, so it throws InvalidCastException if that holds any other
		/// type.
		/// </summary>
		public SdtUserMemRole sdt
		{
			get { 
				return (SdtUserMemRole)Sdt;
			}
			set { 
				Sdt=value;
			}
		}

		/// <summary>
		/// getHash is called only when StrCmp reports md5Hash equal to null. Otherwise the stored
		/// string is returned, so a hash that was assigned or computed earlier is not refreshed
		/// when sdt changes.
		/// </summary>
		[DataMember( Name = "gx_md5_hash", Order = 36 )]
		public  string Hash
		{
			get{
				if (StringUtil.StrCmp(md5Hash, null)==0)
				{
					md5Hash = getHash();
				}
				return md5Hash;
			}
			set{ 
				md5Hash = value;
			}
		}
		/// <summary>
		/// Starts as null until the first Hash read or a set assigns it.
		/// </summary>
		string md5Hash;
	}
}
