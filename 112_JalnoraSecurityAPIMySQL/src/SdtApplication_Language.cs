/*
 * Holds one language entry as three business fields (AppLngId, AppNameLng, AppDscLng), plus a Mode
 * string, Modified and Initialized flags, "_Z" copies of each field and a null indicator for the
 * description. ToXml and FromXml go through the .NET XmlSerializer, driven by the Xml attributes
 * on the gxTpr properties, while readxml and writexml walk elements one by one with the
 * GXXMLReader and GXXMLWriter. ToJSON emits the same names as object properties. Passing false for
 * the state flag to ToXml, writexml or ToJSON drops Mode, Modified, Initialized, the _Z values and
 * AppDscLng_N, leaving only the business fields. Most property setters set Modified to 1, so
 * assigning through them marks the object as changed.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using System.Reflection;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.XMLCleaner;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="Application.Language")]
	[XmlType(TypeName="Application.Language" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtApplication_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Created empty on the first JsonMap call and filled nowhere in this class; a Hashtable
		/// indexer returns null for a missing key, so JsonMap returns null for any name here.
		/// </summary>
		static System.Collections.Hashtable mapper;
		 public override string JsonMap(string value)
		 {
			 if (mapper == null)
			 {
				  mapper = new System.Collections.Hashtable();
			 }
			 return (string)mapper[value];;
		 }

		/// <summary>
		/// Sets every string field to "" so serializers and RTrim calls see empty text rather than
		/// null; the context stays unset. XmlSerializer needs this public parameterless constructor
		/// to build the temporary instance in FromXml.
		/// </summary>
		public SdtApplication_Language( )
		{
			gxTv_SdtApplication_Language_Applngid = "";
			gxTv_SdtApplication_Language_Appnamelng = "";
			gxTv_SdtApplication_Language_Appdsclng = "";
			gxTv_SdtApplication_Language_Mode = "";
			gxTv_SdtApplication_Language_Applngid_Z = "";
			gxTv_SdtApplication_Language_Appnamelng_Z = "";
			gxTv_SdtApplication_Language_Appdsclng_Z = "";
		}

		/// <summary>
		/// Keeps the context, whose sSOAPErrMsg readxml appends to, then runs initialize, which
		/// also clears sTagName.
		/// </summary>
		public SdtApplication_Language(IGxContext context)
		{
			this.context = context;	
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}
		/// <summary>
		/// Values are JSON-shaped text: PK is a one-element array naming AppLngId, and FKList holds
		/// two keys, RepId alone and RepId with AppId, each with an empty FKMap.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Language");
			metadata.Set("BT", "ApplicationLng");
			metadata.Set("PK", "[ \"AppLngId\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },"+ "{ \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}
		/// <summary>
		/// Keyed by a (type, namespace) Tuple, whose equality compares both items, so each
		/// namespace gets one reused serializer; the framework does not cache serializers built
		/// with attribute overrides. The Synchronized wrapper serializes access from several
		/// threads.
		/// </summary>
		private static System.Collections.Hashtable statelessSerializers = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer ser;
			// Without state, the seven state properties are marked XmlIgnore, so the output holds
			// only AppLngId, AppNameLng and AppDscLng.
			if ( ! includeState)
			{
				XmlAttributeOverrides overrides = new XmlAttributeOverrides();
				XmlAttributes resetstate = new XmlAttributes();
				resetstate.XmlIgnore = true;
				overrides.Add(this.GetType(),"gxTpr_Mode",resetstate);
				overrides.Add(this.GetType(),"gxTpr_Modified",resetstate);
				overrides.Add(this.GetType(),"gxTpr_Initialized",resetstate);
				overrides.Add(this.GetType(),"gxTpr_Applngid_Z",resetstate);
				overrides.Add(this.GetType(),"gxTpr_Appnamelng_Z",resetstate);
				overrides.Add(this.GetType(),"gxTpr_Appdsclng_Z",resetstate);
				overrides.Add(this.GetType(),"gxTpr_Appdsclng_N",resetstate);
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( ser == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), overrides, new Type[] {}, null, sNameSpace);
			}
			else
			{
				// With state, a fresh serializer is built on each call with the plain (Type,
				// namespace) constructor, which the framework caches internally.
				ser = new XmlSerializer(this.GetType(), sNameSpace);
			}
			System.IO.MemoryStream memStream = new System.IO.MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			// includeHeader true keeps the XML declaration at the top of the string; false omits
			// it.
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(memStream, settings);
			XmlSerializerNamespaces sNames = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the namespace writes it as a default xmlns instead of a
			// generated prefix.
			sNames.Add(String.Empty, sNameSpace);
			ser.Serialize(writer, this, sNames);
			// Writing leaves the stream position at the end, so it must be rewound before
			// ReadToEnd or the result would be empty.
			memStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(memStream);
			sXml = sr.ReadToEnd();
			memStream.Close();
			return sXml ;
		}
		public override void FromXml(string s, string name)
		{
			// An empty or all-whitespace string leaves the object unchanged; a null string throws
			// at Trim.
			if ( s.Trim().Length == 0 )
				return ;

			SdtApplication_Language tr = null;
			// Input must use the "jalnora.security" namespace whatever namespace ToXml was given.
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sr;
			sr = new System.IO.StringReader(s);
			tr = (SdtApplication_Language) (ser.Deserialize(sr));
			sr.Close();
			// Values are copied through the setters rather than straight into the fields, so the
			// setter side effects on Modified and AppDscLng_N still run.
			this.gxTpr_Applngid = tr.gxTpr_Applngid ;
			this.gxTpr_Appnamelng = tr.gxTpr_Appnamelng ;
			this.gxTpr_Appdsclng = tr.gxTpr_Appdsclng ;
			this.gxTpr_Mode = tr.gxTpr_Mode ;
			this.gxTpr_Modified = tr.gxTpr_Modified ;
			this.gxTpr_Initialized = tr.gxTpr_Initialized ;
			this.gxTpr_Applngid_Z = tr.gxTpr_Applngid_Z ;
			this.gxTpr_Appnamelng_Z = tr.gxTpr_Appnamelng_Z ;
			this.gxTpr_Appdsclng_Z = tr.gxTpr_Appdsclng_Z ;
			this.gxTpr_Appdsclng_N = tr.gxTpr_Appdsclng_N ;
			return  ;
		}

		/// <summary>
		/// An empty element (IsSimple not 0) returns 1 and reads nothing. Otherwise each loop pass
		/// tests the current node against the ten names in a fixed order. A match stores its value
		/// and advances the reader, so several children in that order can be consumed in one pass.
		/// A pass that matches nothing logs an error and returns minus the pass count.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short GXReadResult = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXReadResult = oReader.Read();
				nOutParmCount = 0;
				// The loop stops on a node whose name equals the opening tag and whose NodeType is
				// not 1, or when the reader reports no further data.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXReadResult > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppLngId") )
					{
						gxTv_SdtApplication_Language_Applngid = oReader.Value;
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppNameLng") )
					{
						gxTv_SdtApplication_Language_Appnamelng = oReader.Value;
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppDscLng") )
					{
						gxTv_SdtApplication_Language_Appdsclng = oReader.Value;
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						gxTv_SdtApplication_Language_Mode = oReader.Value;
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
					{
						// The value is parsed with "." as the decimal point and explicitly cast to
						// short. A fraction is truncated ("2.7" gives 2), and a value outside the
						// short range makes the cast throw OverflowException.
						gxTv_SdtApplication_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
					{
						gxTv_SdtApplication_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppLngId_Z") )
					{
						gxTv_SdtApplication_Language_Applngid_Z = oReader.Value;
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppNameLng_Z") )
					{
						gxTv_SdtApplication_Language_Appnamelng_Z = oReader.Value;
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppDscLng_Z") )
					{
						gxTv_SdtApplication_Language_Appdsclng_Z = oReader.Value;
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppDscLng_N") )
					{
						gxTv_SdtApplication_Language_Appdsclng_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXReadResult > 0 )
						{
							readOk = 1;
						}
						GXReadResult = oReader.Read();
					}
					// Counts passes, so the error result tells how far reading got.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						// For example, an unknown element on the third pass gives -3, and because
						// the result is no longer positive the loop ends.
						GXReadResult = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXReadResult ;
		}

		/// <summary>
		/// The three-argument form always includes the state elements.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
		{

			// A null, empty or all-space name falls back to the default root element name.
			if ( (String.IsNullOrEmpty(StringUtil.RTrim( sName))) )
			{
				sName = "Application.Language";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character "[*:nosend]" marker suppresses the root
			// xmlns attribute. The marker is then stripped, so "[*:nosend]jalnora.security"
			// becomes "jalnora.security".
			if (!(StringUtil.StrCmp(StringUtil.Left(sNameSpace,10), "[*:nosend]") == 0))
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// Keeps everything after the first 10 characters.
				sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Trailing spaces are cut from each string value before writing; leading spaces are
			// kept.
			oWriter.WriteElement("AppLngId", StringUtil.RTrim( gxTv_SdtApplication_Language_Applngid));
			// Each child gets its own xmlns attribute only when the outer namespace differs from
			// "jalnora.security". This keeps children in that namespace under any root.
			if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppNameLng", StringUtil.RTrim( gxTv_SdtApplication_Language_Appnamelng));
			if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppDscLng", StringUtil.RTrim( gxTv_SdtApplication_Language_Appdsclng));
			if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtApplication_Language_Mode));
				if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The value is formatted with width 4 and no decimals, and Trim removes the
				// padding, so 1 becomes "1". AppDscLng_N below uses width 1.
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Language_Modified), 4, 0)));
				if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Language_Initialized), 4, 0)));
				if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppLngId_Z", StringUtil.RTrim( gxTv_SdtApplication_Language_Applngid_Z));
				if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppNameLng_Z", StringUtil.RTrim( gxTv_SdtApplication_Language_Appnamelng_Z));
				if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppDscLng_Z", StringUtil.RTrim( gxTv_SdtApplication_Language_Appdsclng_Z));
				if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("AppDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Language_Appdsclng_N), 1, 0)));
				if (!(StringUtil.StrCmp(sNameSpace, "jalnora.security")==0))
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// The parameterless form always includes the state properties.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Properties are added in the same order as the XML elements, and the state group is
		/// skipped when includeState is false.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("AppLngId", gxTv_SdtApplication_Language_Applngid, false);

			AddObjectProperty("AppNameLng", gxTv_SdtApplication_Language_Appnamelng, false);

			AddObjectProperty("AppDscLng", gxTv_SdtApplication_Language_Appdsclng, false);

			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtApplication_Language_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtApplication_Language_Modified, false);
				AddObjectProperty("Initialized", gxTv_SdtApplication_Language_Initialized, false);
				AddObjectProperty("AppLngId_Z", gxTv_SdtApplication_Language_Applngid_Z, false);

				AddObjectProperty("AppNameLng_Z", gxTv_SdtApplication_Language_Appnamelng_Z, false);

				AddObjectProperty("AppDscLng_Z", gxTv_SdtApplication_Language_Appdsclng_Z, false);

				AddObjectProperty("AppDscLng_N", gxTv_SdtApplication_Language_Appdsclng_N, false);

			}
			return;
		}
		#region Properties

		/// <summary>
		/// Setting the id marks the object as modified; reading it has no side effect.
		/// </summary>
		[SoapElement(ElementName="AppLngId")]
		[XmlElement(ElementName="AppLngId")]
		public String gxTpr_Applngid
		{
			get { 
				return gxTv_SdtApplication_Language_Applngid; }
			set { 
				gxTv_SdtApplication_Language_Applngid = value;
				gxTv_SdtApplication_Language_Modified = 1;
			}
		}

		[SoapElement(ElementName="AppNameLng")]
		[XmlElement(ElementName="AppNameLng")]
		public String gxTpr_Appnamelng
		{
			get { 
				return gxTv_SdtApplication_Language_Appnamelng; }
			set { 
				gxTv_SdtApplication_Language_Appnamelng = value;
				gxTv_SdtApplication_Language_Modified = 1;
			}
		}

		[SoapElement(ElementName="AppDscLng")]
		[XmlElement(ElementName="AppDscLng")]
		public String gxTpr_Appdsclng
		{
			get { 
				return gxTv_SdtApplication_Language_Appdsclng; }
			// The null flag is cleared first, so assigning any value, even "", makes the
			// description non-null.
			set {
				gxTv_SdtApplication_Language_Appdsclng_N = 0;
				gxTv_SdtApplication_Language_Appdsclng = value;
				gxTv_SdtApplication_Language_Modified = 1;
			}
		}

		/// <summary>
		/// Marks the description null and empties it, but leaves Modified as it was, unlike the
		/// setter.
		/// </summary>
		public void gxTv_SdtApplication_Language_Appdsclng_SetNull()
		{
			gxTv_SdtApplication_Language_Appdsclng_N = 1;
			gxTv_SdtApplication_Language_Appdsclng = "";
		}

		/// <summary>
		/// Only a flag of exactly 1 counts as null, so another nonzero value read by readxml
		/// reports not null.
		/// </summary>
		public bool gxTv_SdtApplication_Language_Appdsclng_IsNull()
		{
			return (gxTv_SdtApplication_Language_Appdsclng_N==1) ;
		}

		[SoapElement(ElementName="Mode")]
		[XmlElement(ElementName="Mode")]
		public String gxTpr_Mode
		{
			get { 
				return gxTv_SdtApplication_Language_Mode; }
			// Changing the mode does not mark the object as modified.
			set { 
				gxTv_SdtApplication_Language_Mode = value;
			}
		}

		public void gxTv_SdtApplication_Language_Mode_SetNull()
		{
			gxTv_SdtApplication_Language_Mode = "";
		}

		/// <summary>
		/// This IsNull and the ones for Modified, Initialized and the _Z fields always return
		/// false; their SetNull methods only reset the value to "" or 0.
		/// </summary>
		public bool gxTv_SdtApplication_Language_Mode_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="Modified")]
		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified
		{
			get { 
				return gxTv_SdtApplication_Language_Modified; }
			// Writes the flag directly, so this setter or SetNull are the only ways to bring it
			// back to 0.
			set { 
				gxTv_SdtApplication_Language_Modified = value;
			}
		}

		public void gxTv_SdtApplication_Language_Modified_SetNull()
		{
			gxTv_SdtApplication_Language_Modified = 0;
		}

		public bool gxTv_SdtApplication_Language_Modified_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="Initialized")]
		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get { 
				return gxTv_SdtApplication_Language_Initialized; }
			set { 
				gxTv_SdtApplication_Language_Initialized = value;
				gxTv_SdtApplication_Language_Modified = 1;
			}
		}

		public void gxTv_SdtApplication_Language_Initialized_SetNull()
		{
			gxTv_SdtApplication_Language_Initialized = 0;
		}

		public bool gxTv_SdtApplication_Language_Initialized_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="AppLngId_Z")]
		[XmlElement(ElementName="AppLngId_Z")]
		public String gxTpr_Applngid_Z
		{
			get { 
				return gxTv_SdtApplication_Language_Applngid_Z; }
			set { 
				gxTv_SdtApplication_Language_Applngid_Z = value;
				gxTv_SdtApplication_Language_Modified = 1;
			}
		}

		public void gxTv_SdtApplication_Language_Applngid_Z_SetNull()
		{
			gxTv_SdtApplication_Language_Applngid_Z = "";
		}

		public bool gxTv_SdtApplication_Language_Applngid_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="AppNameLng_Z")]
		[XmlElement(ElementName="AppNameLng_Z")]
		public String gxTpr_Appnamelng_Z
		{
			get { 
				return gxTv_SdtApplication_Language_Appnamelng_Z; }
			set { 
				gxTv_SdtApplication_Language_Appnamelng_Z = value;
				gxTv_SdtApplication_Language_Modified = 1;
			}
		}

		public void gxTv_SdtApplication_Language_Appnamelng_Z_SetNull()
		{
			gxTv_SdtApplication_Language_Appnamelng_Z = "";
		}

		public bool gxTv_SdtApplication_Language_Appnamelng_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="AppDscLng_Z")]
		[XmlElement(ElementName="AppDscLng_Z")]
		public String gxTpr_Appdsclng_Z
		{
			get { 
				return gxTv_SdtApplication_Language_Appdsclng_Z; }
			set { 
				gxTv_SdtApplication_Language_Appdsclng_Z = value;
				gxTv_SdtApplication_Language_Modified = 1;
			}
		}

		public void gxTv_SdtApplication_Language_Appdsclng_Z_SetNull()
		{
			gxTv_SdtApplication_Language_Appdsclng_Z = "";
		}

		public bool gxTv_SdtApplication_Language_Appdsclng_Z_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="AppDscLng_N")]
		[XmlElement(ElementName="AppDscLng_N")]
		public short gxTpr_Appdsclng_N
		{
			get { 
				return gxTv_SdtApplication_Language_Appdsclng_N; }
			set { 
				gxTv_SdtApplication_Language_Appdsclng_N = value;
				gxTv_SdtApplication_Language_Modified = 1;
			}
		}

		/// <summary>
		/// Setting the flag to 0 means "not null", so after this call
		/// gxTv_SdtApplication_Language_Appdsclng_IsNull returns false.
		/// </summary>
		public void gxTv_SdtApplication_Language_Appdsclng_N_SetNull()
		{
			gxTv_SdtApplication_Language_Appdsclng_N = 0;
		}

		public bool gxTv_SdtApplication_Language_Appdsclng_N_IsNull()
		{
			return false ;
		}

		#endregion

		/// <summary>
		/// Repeats the string setup of the parameterless constructor and also clears sTagName; the
		/// short fields keep their values.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtApplication_Language_Applngid = "";
			gxTv_SdtApplication_Language_Appnamelng = "";
			gxTv_SdtApplication_Language_Appdsclng = "";
			gxTv_SdtApplication_Language_Mode = "";
			gxTv_SdtApplication_Language_Applngid_Z = "";
			gxTv_SdtApplication_Language_Appnamelng_Z = "";
			gxTv_SdtApplication_Language_Appdsclng_Z = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		/// <summary>
		/// Short fields default to 0, so a new object starts unmodified, uninitialized and with a
		/// non-null description.
		/// </summary>
		short gxTv_SdtApplication_Language_Modified;
		short gxTv_SdtApplication_Language_Initialized;
		short gxTv_SdtApplication_Language_Appdsclng_N;
		/// <summary>
		/// Scratch counters for readxml, held on the instance and reset on each call that reads
		/// children.
		/// </summary>
		short readOk;
		short nOutParmCount;
		String gxTv_SdtApplication_Language_Applngid;
		String gxTv_SdtApplication_Language_Appnamelng;
		String gxTv_SdtApplication_Language_Appdsclng;
		String gxTv_SdtApplication_Language_Mode;
		String gxTv_SdtApplication_Language_Applngid_Z;
		String gxTv_SdtApplication_Language_Appnamelng_Z;
		String gxTv_SdtApplication_Language_Appdsclng_Z;
		/// <summary>
		/// Name of the element readxml started on, used to find its closing tag and in the error
		/// message.
		/// </summary>
		String sTagName;
		/// <summary>
		/// Set only by the context constructor; it stays null when the parameterless constructor is
		/// used.
		/// </summary>
		Assembly constructorCallingAssembly;
		#endregion
	}
}
