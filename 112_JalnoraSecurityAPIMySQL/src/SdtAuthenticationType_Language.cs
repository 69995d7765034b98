/*
 * Holds one language row of an authentication type (id, name, description) together with edit
 * state (Mode, Modified, Initialized), the _Z companion values and the _N null flags, and converts
 * it to and from XML and JSON. Text XML goes out through ToXml and comes back through FromXml,
 * both using XmlSerializer over the public gxTpr_ properties. readxml and writexml walk a
 * GXXMLReader or GXXMLWriter element by element. ToJSON feeds the same values to the base class
 * through AddObjectProperty. Data setters set Modified to 1, and the name and description setters
 * also clear their null flags.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using System.Security.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The root name "AuthenticationType.Language" and the namespace "jalnora.security" here match
	/// the default element name in writexml and the namespace FromXml passes to its serializer, so
	/// a change here must be made in those places too.
	/// </summary>
	[Serializable]
	[XmlSerializerFormat]
	[XmlRoot(ElementName = "AuthenticationType.Language")]
	[XmlType(TypeName = "AuthenticationType.Language", Namespace = "jalnora.security")]
	public class SdtAuthenticationType_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// XmlSerializer uses this constructor to build an instance. Strings start as "" rather
		/// than null, and every short field starts at 0. No context is stored, and sTagName stays
		/// null until readxml or initialize sets it.
		/// </summary>
		public SdtAuthenticationType_Language( )
		{
			/* Constructor for serialization */
			gxTv_SdtAuthenticationType_Language_Auttypelngid = "";

			gxTv_SdtAuthenticationType_Language_Auttypenamelng = "";

			gxTv_SdtAuthenticationType_Language_Auttypedsclng = "";

			gxTv_SdtAuthenticationType_Language_Mode = "";

			gxTv_SdtAuthenticationType_Language_Auttypelngid_Z = "";

			gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z = "";

			gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z = "";
		}

		/// <summary>
		/// Stores the context before anything else because readxml writes its error text to
		/// context.sSOAPErrMsg. initialize then resets the strings, including sTagName.
		/// </summary>
		public SdtAuthenticationType_Language(IGxContext context)
		{
			this.context = context;	
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

		#region Json
		/// <summary>
		/// Created empty on first use and shared by every instance; nothing in this class adds
		/// entries, so JsonMap returns null for any key, since a Hashtable indexer yields null for
		/// a missing key.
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
		/// Builds a new property set on each call. PK and FKList are JSON text: the key is
		/// AutTypeLngId, and one foreign key uses RepId and AutTypeName with an empty field map.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Language");
			metadata.Set("BT", "AuthenticationTypeLng");
			metadata.Set("PK", "[ \"AutTypeLngId\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AutTypeName\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}
		#endregion

		/// <summary>
		/// Caches serializers built with attribute overrides, keyed by the (type, namespace) tuple.
		/// The framework does not reuse such serializers itself, so without this each stateless
		/// call would generate a new one. The Synchronized wrapper guards single reads and writes.
		/// Two callers that miss together each build one, and the later store replaces the earlier.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s;
			XmlSerializer ser;
			// Without state, the overrides hide the eight state members (Mode, Modified,
			// Initialized, three _Z and two _N). The output then carries only AutTypeLngId,
			// AutTypeNameLng and AutTypeDscLng.
			if (! includeState)
			{
				XmlAttributeOverrides xOver = new XmlAttributeOverrides();
				XmlAttributes attrs = new XmlAttributes();
				attrs.XmlIgnore = true;
				xOver.Add(this.GetType(), "gxTpr_Mode", attrs);
				xOver.Add(this.GetType(), "gxTpr_Modified", attrs);
				xOver.Add(this.GetType(), "gxTpr_Initialized", attrs);
				xOver.Add(this.GetType(), "gxTpr_Auttypelngid_Z", attrs);
				xOver.Add(this.GetType(), "gxTpr_Auttypenamelng_Z", attrs);
				xOver.Add(this.GetType(), "gxTpr_Auttypedsclng_Z", attrs);
				xOver.Add(this.GetType(), "gxTpr_Auttypenamelng_N", attrs);
				xOver.Add(this.GetType(), "gxTpr_Auttypedsclng_N", attrs);
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if (ser == null)
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), xOver, new Type[] {}, null, sNameSpace);
			}
			else
			{
				// With state every public property is written. Serializers made with only a type
				// and a namespace are cached by the framework, so none is stored here.
				ser = new XmlSerializer(this.GetType(), sNameSpace);
			}
			MemoryStream stream = new MemoryStream();
			// includeHeader true keeps the XML declaration; false omits it.
			XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = ! includeHeader });
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Maps the empty prefix to sNameSpace so elements come out in the default namespace
			// without a prefix.
			ns.Add(string.Empty, sNameSpace);
			ser.Serialize(writer, this, ns);
			// The writer left the stream positioned at its end, so it is rewound before the text
			// is read back.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			s = sr.ReadToEnd();
			stream.Close();		
			return s;			
		}

		/// <summary>
		/// Blank or whitespace-only input returns with every field unchanged. Otherwise the text is
		/// parsed into a separate instance with the fixed namespace "jalnora.security", and its
		/// values are copied into this one. A root in another namespace is rejected by the
		/// serializer.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			XmlSerializer ser = new XmlSerializer(GetType(), "jalnora.security");
			StringReader stringReader = new StringReader(s);
			SdtAuthenticationType_Language deserialized = (SdtAuthenticationType_Language) (ser.Deserialize(stringReader));
			stringReader.Close();
			SdtAuthenticationType_Language sdt;
			sdt = this;
			// The copies go through the setters, so order matters. Setting the name or description
			// clears its _N flag, and the _N copies at the end restore the flags from the input.
			// Modified is copied at 131, but the Initialized, _Z and _N setters that follow each
			// set it to 1 again, so after any non-blank input Modified ends as 1.
			sdt.gxTpr_Auttypelngid = deserialized.gxTpr_Auttypelngid;
			sdt.gxTpr_Auttypenamelng = deserialized.gxTpr_Auttypenamelng;
			sdt.gxTpr_Auttypedsclng = deserialized.gxTpr_Auttypedsclng;
			sdt.gxTpr_Mode = deserialized.gxTpr_Mode;
			sdt.gxTpr_Modified = deserialized.gxTpr_Modified;
			sdt.gxTpr_Initialized = deserialized.gxTpr_Initialized;
			sdt.gxTpr_Auttypelngid_Z = deserialized.gxTpr_Auttypelngid_Z;
			sdt.gxTpr_Auttypenamelng_Z = deserialized.gxTpr_Auttypenamelng_Z;
			sdt.gxTpr_Auttypedsclng_Z = deserialized.gxTpr_Auttypedsclng_Z;
			sdt.gxTpr_Auttypenamelng_N = deserialized.gxTpr_Auttypenamelng_N;
			sdt.gxTpr_Auttypedsclng_N = deserialized.gxTpr_Auttypedsclng_N;
		}

		/// <summary>
		/// Reads child elements until the end tag that matches the current element's name; sName is
		/// not used. An empty element (IsSimple not 0) returns 1 with nothing read. Each pass tests
		/// the known names in the order below. After a match the reader moves on, so one pass can
		/// take several consecutive elements in that order. An element that matches no name leaves
		/// readOk at 0.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short result=1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				result = oReader.Read();
				nOutParmCount = 0;
				// The loop goes on while the node is an element or its name differs from the outer
				// tag. It stops at the matching end tag, or when Read returns 0 or less.
				while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) && (result > 0))
				{
					readOk=0;
					if ( StringUtil.StrCmp(oReader.LocalName, "AutTypeLngId") == 0 )
					{
						// readOk becomes 1 only if the previous read succeeded; the value is taken
						// before the reader advances.
						gxTv_SdtAuthenticationType_Language_Auttypelngid = oReader.Value;
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AutTypeNameLng") == 0 )
					{
						gxTv_SdtAuthenticationType_Language_Auttypenamelng = oReader.Value;
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AutTypeDscLng") == 0 )
					{
						gxTv_SdtAuthenticationType_Language_Auttypedsclng = oReader.Value;
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Mode") == 0 )
					{
						gxTv_SdtAuthenticationType_Language_Mode = oReader.Value;
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Modified") == 0 )
					{
						// Numbers are parsed with "." as the decimal separator and cast to short.
						gxTv_SdtAuthenticationType_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Initialized") == 0 )
					{
						gxTv_SdtAuthenticationType_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AutTypeLngId_Z") == 0 )
					{
						gxTv_SdtAuthenticationType_Language_Auttypelngid_Z = oReader.Value;
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AutTypeNameLng_Z") == 0 )
					{
						gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z = oReader.Value;
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AutTypeDscLng_Z") == 0 )
					{
						gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z = oReader.Value;
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AutTypeNameLng_N") == 0 )
					{
						gxTv_SdtAuthenticationType_Language_Auttypenamelng_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "AutTypeDscLng_N") == 0 )
					{
						gxTv_SdtAuthenticationType_Language_Auttypedsclng_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if (result > 0)
						{
							readOk=1;
						}
						result = oReader.Read();
					}
					// Counts passes so the failure code tells where reading stopped. An unknown
					// element in the third pass gives -3, which also ends the loop because result
					// is no longer positive.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// Appends to the context's existing SOAP error text, adding the tag name
						// and the raw XML of the element that failed.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						result = (short)(nOutParmCount*-1);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Writes state elements by default.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// A null, empty or all-space name falls back to "AuthenticationType.Language". Values are
		/// written with trailing spaces removed.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "AuthenticationType.Language";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with "[*:nosend]" suppresses the xmlns attribute on the
			// root. Its 10-character prefix is removed, so "[*:nosend]jalnora.security" becomes
			// "jalnora.security" for the checks below.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace)-10));
			}
			// After each child element an xmlns attribute with "jalnora.security" is written
			// whenever the effective namespace differs from it. This holds for every element
			// below, including the state elements.
			oWriter.WriteElement("AutTypeLngId", StringUtil.RTrim( gxTv_SdtAuthenticationType_Language_Auttypelngid));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AutTypeNameLng", StringUtil.RTrim( gxTv_SdtAuthenticationType_Language_Auttypenamelng));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AutTypeDscLng", StringUtil.RTrim( gxTv_SdtAuthenticationType_Language_Auttypedsclng));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Mode, Modified, Initialized, the _Z values and the _N flags are written only when
			// sIncludeState is true, matching the members ToXml hides when includeState is false.
			if (sIncludeState)
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAuthenticationType_Language_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Str formats the number to width 4 with no decimals, and Trim drops the padding,
				// so Modified 1 becomes "   1" and then "1". The _N flags use width 1.
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationType_Language_Modified), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationType_Language_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AutTypeLngId_Z", StringUtil.RTrim( gxTv_SdtAuthenticationType_Language_Auttypelngid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AutTypeNameLng_Z", StringUtil.RTrim( gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AutTypeDscLng_Z", StringUtil.RTrim( gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AutTypeNameLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationType_Language_Auttypenamelng_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AutTypeDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationType_Language_Auttypedsclng_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Adds properties to the JSON object held by the base class in the same order as writexml.
		/// The three data values are always added, and the eight state values only with
		/// includeState. The no-argument overload includes state.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("AutTypeLngId", gxTv_SdtAuthenticationType_Language_Auttypelngid, false);
			AddObjectProperty("AutTypeNameLng", gxTv_SdtAuthenticationType_Language_Auttypenamelng, false);
			AddObjectProperty("AutTypeDscLng", gxTv_SdtAuthenticationType_Language_Auttypedsclng, false);

			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtAuthenticationType_Language_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtAuthenticationType_Language_Modified, false);
				AddObjectProperty("Initialized", gxTv_SdtAuthenticationType_Language_Initialized, false);
				AddObjectProperty("AutTypeLngId_Z", gxTv_SdtAuthenticationType_Language_Auttypelngid_Z, false);
				AddObjectProperty("AutTypeNameLng_Z", gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z, false);
				AddObjectProperty("AutTypeDscLng_Z", gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z, false);
				AddObjectProperty("AutTypeNameLng_N", gxTv_SdtAuthenticationType_Language_Auttypenamelng_N, false);
				AddObjectProperty("AutTypeDscLng_N", gxTv_SdtAuthenticationType_Language_Auttypedsclng_N, false);
			}
			return  ;
		}



		/// <summary>
		/// Setting the id marks the item modified. The id has no _N flag, so no null state is
		/// touched.
		/// </summary>
		[SoapElement(ElementName = "AutTypeLngId" )]
		[XmlElement(ElementName = "AutTypeLngId"  )]
		public string gxTpr_Auttypelngid
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Auttypelngid; 
			}
			set { 
				gxTv_SdtAuthenticationType_Language_Auttypelngid = value;
				gxTv_SdtAuthenticationType_Language_Modified = 1;
			}
		}

		[SoapElement(ElementName = "AutTypeNameLng" )]
		[XmlElement(ElementName = "AutTypeNameLng"  )]
		public string gxTpr_Auttypenamelng
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Auttypenamelng; 
			}
			// Any assignment, even "", clears the null flag. After SetNull, setting "" makes
			// IsNull return false, although the stored text is the same.
			set { 
				gxTv_SdtAuthenticationType_Language_Auttypenamelng_N = 0;
				gxTv_SdtAuthenticationType_Language_Auttypenamelng = value;
				gxTv_SdtAuthenticationType_Language_Modified = 1;
			}
		}

		/// <summary>
		/// Sets the null flag and empties the text. IsNull reads only the flag, so direct changes
		/// to gxTpr_Auttypenamelng_N change its answer too.
		/// </summary>
		public void gxTv_SdtAuthenticationType_Language_Auttypenamelng_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Auttypenamelng_N = 1;
			gxTv_SdtAuthenticationType_Language_Auttypenamelng=  "";
		}

		public bool gxTv_SdtAuthenticationType_Language_Auttypenamelng_IsNull()
		{
			return (gxTv_SdtAuthenticationType_Language_Auttypenamelng_N==1) ;
		}

		[SoapElement(ElementName = "AutTypeDscLng" )]
		[XmlElement(ElementName = "AutTypeDscLng"  )]
		public string gxTpr_Auttypedsclng
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Auttypedsclng; 
			}
			set { 
				gxTv_SdtAuthenticationType_Language_Auttypedsclng_N = 0;
				gxTv_SdtAuthenticationType_Language_Auttypedsclng = value;
				gxTv_SdtAuthenticationType_Language_Modified = 1;
			}
		}

		public void gxTv_SdtAuthenticationType_Language_Auttypedsclng_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Auttypedsclng_N = 1;
			gxTv_SdtAuthenticationType_Language_Auttypedsclng=  "";
		}

		public bool gxTv_SdtAuthenticationType_Language_Auttypedsclng_IsNull()
		{
			return (gxTv_SdtAuthenticationType_Language_Auttypedsclng_N==1) ;
		}

		/// <summary>
		/// Unlike the data setters, Mode and Modified leave the Modified flag unchanged when set.
		/// </summary>
		[SoapElement(ElementName = "Mode" )]
		[XmlElement(ElementName = "Mode"  )]
		public string gxTpr_Mode
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Mode; 
			}
			set { 
				gxTv_SdtAuthenticationType_Language_Mode = value;
			}
		}

		public void gxTv_SdtAuthenticationType_Language_Mode_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Mode=  "";
		}

		/// <summary>
		/// Members without a null flag report false here, and their SetNull only resets them to ""
		/// or 0.
		/// </summary>
		public bool gxTv_SdtAuthenticationType_Language_Mode_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName = "Modified" )]
		[XmlElement(ElementName = "Modified"  )]
		public short gxTpr_Modified
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Modified; 
			}
			set { 
				gxTv_SdtAuthenticationType_Language_Modified = (short)(value);
			}
		}

		public void gxTv_SdtAuthenticationType_Language_Modified_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Modified=  0;
		}

		public bool gxTv_SdtAuthenticationType_Language_Modified_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName = "Initialized" )]
		[XmlElement(ElementName = "Initialized"  )]
		public short gxTpr_Initialized
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Initialized; 
			}
			// Setting Initialized also sets Modified to 1.
			set { 
				gxTv_SdtAuthenticationType_Language_Initialized = (short)(value);
				gxTv_SdtAuthenticationType_Language_Modified = 1;
			}
		}

		public void gxTv_SdtAuthenticationType_Language_Initialized_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Initialized=  0;
		}

		public bool gxTv_SdtAuthenticationType_Language_Initialized_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName = "AutTypeLngId_Z" )]
		[XmlElement(ElementName = "AutTypeLngId_Z"  )]
		public string gxTpr_Auttypelngid_Z
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Auttypelngid_Z; 
			}
			set { 
				gxTv_SdtAuthenticationType_Language_Auttypelngid_Z = value;
				gxTv_SdtAuthenticationType_Language_Modified = 1;
			}
		}

		public void gxTv_SdtAuthenticationType_Language_Auttypelngid_Z_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Auttypelngid_Z=  "";
		}

		public bool gxTv_SdtAuthenticationType_Language_Auttypelngid_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName = "AutTypeNameLng_Z" )]
		[XmlElement(ElementName = "AutTypeNameLng_Z"  )]
		public string gxTpr_Auttypenamelng_Z
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z; 
			}
			set { 
				gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z = value;
				gxTv_SdtAuthenticationType_Language_Modified = 1;
			}
		}

		public void gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z=  "";
		}

		public bool gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName = "AutTypeDscLng_Z" )]
		[XmlElement(ElementName = "AutTypeDscLng_Z"  )]
		public string gxTpr_Auttypedsclng_Z
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z; 
			}
			set { 
				gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z = value;
				gxTv_SdtAuthenticationType_Language_Modified = 1;
			}
		}

		public void gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z=  "";
		}

		public bool gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName = "AutTypeNameLng_N" )]
		[XmlElement(ElementName = "AutTypeNameLng_N"  )]
		public short gxTpr_Auttypenamelng_N
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Auttypenamelng_N; 
			}
			// Writes the flag alone; the name text stays as it is.
			set { 
				gxTv_SdtAuthenticationType_Language_Auttypenamelng_N = (short)(value);
				gxTv_SdtAuthenticationType_Language_Modified = 1;
			}
		}

		public void gxTv_SdtAuthenticationType_Language_Auttypenamelng_N_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Auttypenamelng_N=  0;
		}

		public bool gxTv_SdtAuthenticationType_Language_Auttypenamelng_N_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName = "AutTypeDscLng_N" )]
		[XmlElement(ElementName = "AutTypeDscLng_N"  )]
		public short gxTpr_Auttypedsclng_N
		{
			get { 
				return gxTv_SdtAuthenticationType_Language_Auttypedsclng_N; 
			}
			set { 
				gxTv_SdtAuthenticationType_Language_Auttypedsclng_N = (short)(value);
				gxTv_SdtAuthenticationType_Language_Modified = 1;
			}
		}

		public void gxTv_SdtAuthenticationType_Language_Auttypedsclng_N_SetNull()
		{
			gxTv_SdtAuthenticationType_Language_Auttypedsclng_N=  0;
		}

		public bool gxTv_SdtAuthenticationType_Language_Auttypedsclng_N_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Resets only the strings; the short flags keep their values, so calling it on a used
		/// instance does not clear Modified, Initialized or the _N flags.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAuthenticationType_Language_Auttypelngid = "";
			gxTv_SdtAuthenticationType_Language_Auttypenamelng = "";
			gxTv_SdtAuthenticationType_Language_Auttypedsclng = "";
			gxTv_SdtAuthenticationType_Language_Mode = "";
			gxTv_SdtAuthenticationType_Language_Auttypelngid_Z = "";
			gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z = "";
			gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z = "";
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Scratch values for readxml, kept per instance between loop passes: readOk marks whether
		/// the current pass matched an element, and nOutParmCount counts passes.
		/// </summary>
		short readOk;
		short nOutParmCount;
		short gxTv_SdtAuthenticationType_Language_Modified;
		short gxTv_SdtAuthenticationType_Language_Initialized;
		/// <summary>
		/// 1 marks the name as null and 0 as not null. They are set by SetNull and cleared by the
		/// data setters.
		/// </summary>
		short gxTv_SdtAuthenticationType_Language_Auttypenamelng_N;
		short gxTv_SdtAuthenticationType_Language_Auttypedsclng_N;
		string gxTv_SdtAuthenticationType_Language_Auttypelngid;
		string gxTv_SdtAuthenticationType_Language_Auttypenamelng;
		string gxTv_SdtAuthenticationType_Language_Auttypedsclng;
		string gxTv_SdtAuthenticationType_Language_Mode;
		string gxTv_SdtAuthenticationType_Language_Auttypelngid_Z;
		string gxTv_SdtAuthenticationType_Language_Auttypenamelng_Z;
		string gxTv_SdtAuthenticationType_Language_Auttypedsclng_Z;
		/// <summary>
		/// Name of the element readxml is reading, taken from the reader at entry and compared with
		/// each node name to find the end tag.
		/// </summary>
		string sTagName;
		/// <summary>
		/// Set only by the context constructor to the assembly that called it; the parameterless
		/// constructor leaves it null.
		/// </summary>
		System.Reflection.Assembly constructorCallingAssembly;
	}
}
