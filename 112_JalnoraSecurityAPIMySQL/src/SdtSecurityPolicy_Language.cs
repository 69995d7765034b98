/*
 * Holds one language entry of a security policy: an id, a name and an optional description, along
 * with state members (Mode, Modified, Initialized, the three _Z strings and the description's _N
 * null flag). It moves that data between the object, XML and JSON. ToXml and FromXml go through
 * XmlSerializer and the gxTpr_ properties. readxml and writexml walk the GeneXus reader and writer
 * by hand, element by element. In every path an includeState switch, or the presence of the
 * elements, decides whether the state members travel along with the three data fields. Most
 * property setters raise Modified, so how a value is loaded affects that flag.
 */
namespace Jalnora.Security.API.MySQL {
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using GeneXus.Application;
	using GeneXus.Utils;
	using GeneXus.Resources;
	using GeneXus.Reflection;
	using System.Reflection;
	[XmlSerializerFormat]
	[XmlRoot(ElementName="SecurityPolicy.Language")]
	[XmlType(TypeName="SecurityPolicy.Language" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtSecurityPolicy_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Created empty by the first JsonMap call; nothing in this class adds entries, so every
		/// lookup through it returns null.
		/// </summary>
		private static System.Collections.Hashtable mapper;

		/// <summary>
		/// Becomes 1 whenever a setter other than Mode's or Modified's own runs, and is otherwise
		/// changed only by its property, readxml or Modified_SetNull.
		/// </summary>
		private short gxTv_SdtSecurityPolicy_Language_Modified ;
		private short gxTv_SdtSecurityPolicy_Language_Initialized ;
		/// <summary>
		/// A value of 1 marks the description as null. The description setter resets it to 0, and
		/// Secpoldsclng_SetNull sets it to 1.
		/// </summary>
		private short gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N ;
		/// <summary>
		/// Reset on each readxml loop pass; it stays 0 when no known element name matched during
		/// that pass.
		/// </summary>
		private short readOk;
		/// <summary>
		/// Counts readxml loop passes; on a failed pass its negated value becomes the error code.
		/// </summary>
		private short nOutParmCount ;
		private string gxTv_SdtSecurityPolicy_Language_Secpollngid ;
		private string gxTv_SdtSecurityPolicy_Language_Secpolnamelng ;
		private string gxTv_SdtSecurityPolicy_Language_Secpoldsclng ;
		private string gxTv_SdtSecurityPolicy_Language_Mode ;
		/// <summary>
		/// Written and read only through their properties, readxml, FromXml and serialization; no
		/// shown logic compares them with the current values.
		/// </summary>
		private string gxTv_SdtSecurityPolicy_Language_Secpollngid_Z ;
		private string gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z ;
		private string gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z ;
		private string sTagName;
		private Assembly constructorCallingAssembly ;
		/// <summary>
		/// The parameterless form is what XmlSerializer uses. It sets no context, so code that
		/// needs context, such as readxml's error path, relies on the other constructor.
		/// </summary>
		public SdtSecurityPolicy_Language( )
		{
			/* Constructor for serialization */
			gxTv_SdtSecurityPolicy_Language_Secpollngid = "";
			gxTv_SdtSecurityPolicy_Language_Secpolnamelng = "";
			gxTv_SdtSecurityPolicy_Language_Secpoldsclng = "";
			gxTv_SdtSecurityPolicy_Language_Mode = "";
			gxTv_SdtSecurityPolicy_Language_Secpollngid_Z = "";
			gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z = "";
			gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z = "";
		}
		/// <summary>
		/// Keeps the caller's context and resets every string member through initialize.
		/// </summary>
		public SdtSecurityPolicy_Language(IGxContext context)
		{
			this.context = context;	
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Describes the structure for the framework: SecPolLngId is the primary key, and (RepId,
		/// SecPolId) is a foreign key with an empty field map. Insert, update and delete are all
		/// allowed.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Language");
			metadata.Set("BT", "SecurityPolicyLng");
			metadata.Set("PK", "[ \"SecPolLngId\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"SecPolId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Caches one stateless serializer per (type, namespace) pair. XmlSerializer constructors
		/// that take attribute overrides build a new generated assembly on every call, so reusing
		/// the instance avoids that cost. The table is wrapped as synchronized for concurrent
		/// calls.
		/// </summary>
		private static System.Collections.Hashtable statelessSerializers = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml ;
			XmlSerializer ser ;
			// Without state, the seven state properties are marked XmlIgnore, so only SecPolLngId,
			// SecPolNameLng and SecPolDscLng are written.
			if ( ! includeState )
			{
				XmlAttributeOverrides xOver = new XmlAttributeOverrides();
				XmlAttributes xAttrs = new XmlAttributes();
				xAttrs.XmlIgnore = true;
				xOver.Add(this.GetType( ), "gxTpr_Mode" , xAttrs);
				xOver.Add(this.GetType( ), "gxTpr_Modified" , xAttrs);
				xOver.Add(this.GetType( ), "gxTpr_Initialized" , xAttrs);
				xOver.Add(this.GetType( ), "gxTpr_Secpollngid_Z" , xAttrs);
				xOver.Add(this.GetType( ), "gxTpr_Secpolnamelng_Z" , xAttrs);
				xOver.Add(this.GetType( ), "gxTpr_Secpoldsclng_Z" , xAttrs);
				xOver.Add(this.GetType( ), "gxTpr_Secpoldsclng_N" , xAttrs);
				// Lookup and store are separate steps. Two threads can both build a serializer for
				// the same key, and whichever stores last is kept.
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( ser == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), xOver, new Type[0],  null,sNameSpace);
			}
			else
			{
				// The (Type, string) constructor is cached by the framework itself, so no table is
				// kept for the stateful case.
				ser = new XmlSerializer(this.GetType(), sNameSpace);
			}
			System.IO.MemoryStream stream =new System.IO.MemoryStream( );
			XmlWriter writer ;
			// The XML declaration appears only when includeHeader is true.
			writer = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });

			XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes that namespace the default one, so
			// elements carry no prefix.
			ns.Add(String.Empty, sNameSpace );
			ser.Serialize(writer, this, ns);
			// The serializer leaves the stream at its end; rewinding is needed or ReadToEnd would
			// return an empty string.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			sXml=sr.ReadToEnd();
			stream.Close();
			return sXml ;
		}

		/// <summary>
		/// Blank or whitespace-only input leaves the object unchanged. Values are copied through
		/// the property setters, so their side effects apply in the listed order. The description
		/// setter first zeroes _N, and _N is then overwritten with the parsed value. Modified is
		/// copied, but the later setters (Initialized, the _Z fields and _N) each set it back to 1,
		/// so it always ends at 1.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			SdtSecurityPolicy_Language obj ;
			XmlSerializer deserializer ;
			// The namespace is fixed here, not taken from a parameter, so the XML must use
			// "jalnora.security".
			deserializer = new XmlSerializer(this.GetType( ), "jalnora.security");
			System.IO.StringReader reader =new System.IO.StringReader(s);
			obj = (SdtSecurityPolicy_Language)deserializer.Deserialize(reader);
			reader.Close();
			this.gxTpr_Secpollngid = obj.gxTpr_Secpollngid ;
			this.gxTpr_Secpolnamelng = obj.gxTpr_Secpolnamelng ;
			this.gxTpr_Secpoldsclng = obj.gxTpr_Secpoldsclng ;
			this.gxTpr_Mode = obj.gxTpr_Mode ;
			this.gxTpr_Modified = obj.gxTpr_Modified ;
			this.gxTpr_Initialized = obj.gxTpr_Initialized ;
			this.gxTpr_Secpollngid_Z = obj.gxTpr_Secpollngid_Z ;
			this.gxTpr_Secpolnamelng_Z = obj.gxTpr_Secpolnamelng_Z ;
			this.gxTpr_Secpoldsclng_Z = obj.gxTpr_Secpoldsclng_Z ;
			this.gxTpr_Secpoldsclng_N = obj.gxTpr_Secpoldsclng_N ;
		}

		/// <summary>
		/// Returns 1 on success, and also returns 1 without reading anything when the element is
		/// simple. The loop runs until the reader reaches this element's closing tag (same name and
		/// not a start node) or a read fails. Within one pass the name checks run in sequence.
		/// Since each match advances the reader, consecutive elements in this order can all be
		/// consumed in a single pass.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = (short)(oReader.Read());
				nOutParmCount = (short)(0);
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = (short)(0);
					if ( StringUtil.StrCmp2( oReader.LocalName, "SecPolLngId") )
					{
						gxTv_SdtSecurityPolicy_Language_Secpollngid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "SecPolNameLng") )
					{
						gxTv_SdtSecurityPolicy_Language_Secpolnamelng = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "SecPolDscLng") )
					{
						gxTv_SdtSecurityPolicy_Language_Secpoldsclng = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
					{
						gxTv_SdtSecurityPolicy_Language_Mode = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
					{
						// Numeric text is parsed with "." as the decimal separator and truncated
						// to a whole number, so "1.9" is stored as 1.
						gxTv_SdtSecurityPolicy_Language_Modified = (short)((int)(NumberUtil.Val( oReader.Value, ".")));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
					{
						gxTv_SdtSecurityPolicy_Language_Initialized = (short)((int)(NumberUtil.Val( oReader.Value, ".")));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "SecPolLngId_Z") )
					{
						gxTv_SdtSecurityPolicy_Language_Secpollngid_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "SecPolNameLng_Z") )
					{
						gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "SecPolDscLng_Z") )
					{
						gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "SecPolDscLng_N") )
					{
						gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N = (short)((int)(NumberUtil.Val( oReader.Value, ".")));
						if ( GXSoapError > 0 )
						{
							readOk = (short)(1);
						}
						GXSoapError = (short)(oReader.Read());
					}
					// nOutParmCount also counts passes that did match, so the error code gives the
					// position of the failed pass. For example, an unknown element met on the
					// third pass returns -3.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// The message accumulates on the shared context rather than being thrown,
						// so callers must inspect the negative return value.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// The three-argument form always includes the state elements.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// An empty or all-blank name falls back to "SecurityPolicy.Language" as the element
			// name.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "SecurityPolicy.Language";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with "[*:nosend]" suppresses the root xmlns and then has that
			// 10-character prefix stripped. For example, "[*:nosend]jalnora.security" (26
			// characters) becomes the rightmost 16 characters, "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Values are right-trimmed, so trailing blanks never reach the XML.
			oWriter.WriteElement("SecPolLngId", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Language_Secpollngid));
			// A child element gets its own xmlns attribute only when the effective namespace
			// differs from "jalnora.security", so that each field stays in that namespace when
			// the root is not.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("SecPolNameLng", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Language_Secpolnamelng));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("SecPolDscLng", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Language_Secpoldsclng));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The state elements are written in the same order readxml checks for them, so that
			// one pass can read them in sequence.
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Language_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The flag is formatted as a number of width 4 with no decimals and then trimmed,
				// so 1 is written as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Language_Modified), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Language_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("SecPolLngId_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Language_Secpollngid_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("SecPolNameLng_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("SecPolDscLng_Z", StringUtil.RTrim( gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The null flag uses a width of 1, matching its 0 or 1 values.
				oWriter.WriteElement("SecPolDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0  )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// The parameterless form always includes the state members.
		/// </summary>
		public override void ToJSON( )
		{
			this.ToJSON(true) ;
			return  ;
		}

		/// <summary>
		/// Properties are added in the same order as the XML elements, with the three data fields
		/// first and the state members only when includeState is true.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("SecPolLngId", gxTv_SdtSecurityPolicy_Language_Secpollngid, false);
			AddObjectProperty("SecPolNameLng", gxTv_SdtSecurityPolicy_Language_Secpolnamelng, false);
			AddObjectProperty("SecPolDscLng", gxTv_SdtSecurityPolicy_Language_Secpoldsclng, false);
			if (includeState)
			{
				AddObjectProperty("Mode", gxTv_SdtSecurityPolicy_Language_Mode, false);

				AddObjectProperty("Modified", gxTv_SdtSecurityPolicy_Language_Modified, false);

				AddObjectProperty("Initialized", gxTv_SdtSecurityPolicy_Language_Initialized, false);

				AddObjectProperty("SecPolLngId_Z", gxTv_SdtSecurityPolicy_Language_Secpollngid_Z, false);

				AddObjectProperty("SecPolNameLng_Z", gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z, false);

				AddObjectProperty("SecPolDscLng_Z", gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z, false);

				AddObjectProperty("SecPolDscLng_N", gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N, false);
			}
			return  ;
		}



		[  SoapElement( ElementName = "SecPolLngId" )]
		[  XmlElement( ElementName = "SecPolLngId"   )]
		public string gxTpr_Secpollngid
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Secpollngid ;
			}

			// Any assignment, even of the current value, sets Modified to 1.
			set {
				gxTv_SdtSecurityPolicy_Language_Modified = (short)(1);
				gxTv_SdtSecurityPolicy_Language_Secpollngid = value;

			}

		}

		[  SoapElement( ElementName = "SecPolNameLng" )]
		[  XmlElement( ElementName = "SecPolNameLng"   )]
		public string gxTpr_Secpolnamelng
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Secpolnamelng ;
			}

			set {
				gxTv_SdtSecurityPolicy_Language_Modified = (short)(1);
				gxTv_SdtSecurityPolicy_Language_Secpolnamelng = value;

			}

		}

		[  SoapElement( ElementName = "SecPolDscLng" )]
		[  XmlElement( ElementName = "SecPolDscLng"   )]
		public string gxTpr_Secpoldsclng
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Secpoldsclng ;
			}

			// Assigning a description, even an empty string, clears the null flag first, so the
			// value counts as present.
			set {
				gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N = (short)(0);
				gxTv_SdtSecurityPolicy_Language_Modified = (short)(1);
				gxTv_SdtSecurityPolicy_Language_Secpoldsclng = value;

			}

		}

		/// <summary>
		/// Sets the null flag and empties the text. A later assignment through the description
		/// setter undoes the null flag.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Language_Secpoldsclng_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N = (short)(1);
			gxTv_SdtSecurityPolicy_Language_Secpoldsclng = "";
			return  ;
		}

		/// <summary>
		/// Reports true when the _N flag is set; only that flag records the null state.
		/// </summary>
		public bool gxTv_SdtSecurityPolicy_Language_Secpoldsclng_IsNull( )
		{
			return (gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N==1) ;
		}

		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Mode ;
			}

			// Unlike most setters, changing Mode leaves Modified untouched.
			set {
				gxTv_SdtSecurityPolicy_Language_Mode = value;

			}

		}

		public void gxTv_SdtSecurityPolicy_Language_Mode_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Language_Mode = "";
			return  ;
		}

		/// <summary>
		/// Mode has no null flag, so this always reports false. The other state members follow the
		/// same pattern.
		/// </summary>
		public bool gxTv_SdtSecurityPolicy_Language_Mode_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "Modified" )]
		[  XmlElement( ElementName = "Modified"   )]
		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Modified ;
			}

			// This setter assigns the flag directly, which is how callers can set it back to 0; it
			// is the one path besides SetNull that lowers it.
			set {
				gxTv_SdtSecurityPolicy_Language_Modified = value;

			}

		}

		public void gxTv_SdtSecurityPolicy_Language_Modified_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Language_Modified = (short)(0);
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Language_Modified_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "Initialized" )]
		[  XmlElement( ElementName = "Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Initialized ;
			}

			// Assigning Initialized also marks the object as modified.
			set {
				gxTv_SdtSecurityPolicy_Language_Modified = (short)(1);
				gxTv_SdtSecurityPolicy_Language_Initialized = value;

			}

		}

		public void gxTv_SdtSecurityPolicy_Language_Initialized_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Language_Initialized = (short)(0);
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Language_Initialized_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "SecPolLngId_Z" )]
		[  XmlElement( ElementName = "SecPolLngId_Z"   )]
		public string gxTpr_Secpollngid_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Secpollngid_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Language_Modified = (short)(1);
				gxTv_SdtSecurityPolicy_Language_Secpollngid_Z = value;

			}

		}

		public void gxTv_SdtSecurityPolicy_Language_Secpollngid_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Language_Secpollngid_Z = "";
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Language_Secpollngid_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "SecPolNameLng_Z" )]
		[  XmlElement( ElementName = "SecPolNameLng_Z"   )]
		public string gxTpr_Secpolnamelng_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Language_Modified = (short)(1);
				gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z = value;

			}

		}

		public void gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z = "";
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "SecPolDscLng_Z" )]
		[  XmlElement( ElementName = "SecPolDscLng_Z"   )]
		public string gxTpr_Secpoldsclng_Z
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z ;
			}

			set {
				gxTv_SdtSecurityPolicy_Language_Modified = (short)(1);
				gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z = value;

			}

		}

		public void gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z = "";
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z_IsNull( )
		{
			return false ;
		}

		[  SoapElement( ElementName = "SecPolDscLng_N" )]
		[  XmlElement( ElementName = "SecPolDscLng_N"   )]
		public short gxTpr_Secpoldsclng_N
		{
			get {
				return gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N ;
			}

			// Setting the flag here does not touch the description text, so a 1 can sit next to a
			// non-empty description until the description setter resets it.
			set {
				gxTv_SdtSecurityPolicy_Language_Modified = (short)(1);
				gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N = value;

			}

		}

		/// <summary>
		/// Sets the flag to 0, which marks the description as present, the opposite effect of
		/// Secpoldsclng_SetNull.
		/// </summary>
		public void gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N_SetNull( )
		{
			gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N = (short)(0);
			return  ;
		}

		public bool gxTv_SdtSecurityPolicy_Language_Secpoldsclng_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Resets only the string members and the read tag name. The short flags keep their current
		/// values, which are 0 on a freshly constructed object.
		/// </summary>
		public  void initialize( )
		{
			gxTv_SdtSecurityPolicy_Language_Secpollngid = "";
			gxTv_SdtSecurityPolicy_Language_Secpolnamelng = "";
			gxTv_SdtSecurityPolicy_Language_Secpoldsclng = "";
			gxTv_SdtSecurityPolicy_Language_Mode = "";
			gxTv_SdtSecurityPolicy_Language_Secpollngid_Z = "";
			gxTv_SdtSecurityPolicy_Language_Secpolnamelng_Z = "";
			gxTv_SdtSecurityPolicy_Language_Secpoldsclng_Z = "";
			sTagName = "";
		}



	}
}
