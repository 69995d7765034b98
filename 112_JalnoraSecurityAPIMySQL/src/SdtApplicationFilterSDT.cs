/*
 * Holds the filter criteria for querying applications: a numeric type and id, several text fields,
 * three optional nested objects (environment, descriptions, properties), three load flags, and
 * Start/Limit values. The object can be written to JSON, written to and read from XML through the
 * .NET XmlSerializer (ToXml/FromXml), and read and written through the GeneXus XML reader/writer
 * (readxml/writexml). The nested objects are created lazily, either by their gxTpr_ getters or by
 * readxml when their element appears. ToJSON and writexml emit a nested object only when it
 * already exists. The context given to the second constructor is passed to every nested object
 * created here, and readxml appends its error text to that context.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The XmlInclude attributes list the three nested types so that XmlSerializer can handle the
	/// Environment, Descriptions and Properties members; the XmlType namespace matches the fixed
	/// namespace used by FromXml and writexml.
	/// </summary>
	[XmlType(TypeName="ApplicationFilterSDT", Namespace="jalnora.security")]
	[Serializable]
	[XmlRoot(ElementName="ApplicationFilterSDT")]
	[XmlInclude(typeof(SdtDescriptionSDT))]
	[XmlInclude(typeof(SdtApplicationEnvironmentSDT))]
	[XmlInclude(typeof(SdtPropertySDT))]
   	[XmlSerializerFormat()]
	public class SdtApplicationFilterSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor and uses this one. It empties the
		/// five string fields, but unlike initialize() it does not set sTagName and does not assign
		/// context. Numbers stay 0, flags false and nested objects null.
		/// </summary>
		public SdtApplicationFilterSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtApplicationFilterSDT_Guid = "";
			gxTv_SdtApplicationFilterSDT_Name = "";
			gxTv_SdtApplicationFilterSDT_Description = "";
			gxTv_SdtApplicationFilterSDT_Companyname = "";
			gxTv_SdtApplicationFilterSDT_Isbasedapplications = "";
		}

		/// <summary>
		/// Stores the context before initialize() so that nested objects created later by the
		/// getters or by readxml receive this same context.
		/// </summary>
		public SdtApplicationFilterSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Created lazily on the first lookup. Nothing in this class adds entries, so JsonMap's
		/// Hashtable lookup returns null for every key.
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
		/// Forwards to ToJSON(true).
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// includeState is not consulted. Every scalar field is added on every call, and the three
		/// nested objects are added only when already non-null. The fields are read directly rather
		/// than through the getters, so serializing never creates an empty nested object just to
		/// emit it.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Type", gxTv_SdtApplicationFilterSDT_Type, false);

			AddObjectProperty("Id", gxTv_SdtApplicationFilterSDT_Id, false);

			AddObjectProperty("GUID", gxTv_SdtApplicationFilterSDT_Guid, false);

			AddObjectProperty("Name", gxTv_SdtApplicationFilterSDT_Name, false);

			AddObjectProperty("Description", gxTv_SdtApplicationFilterSDT_Description, false);

			if (gxTv_SdtApplicationFilterSDT_Environment != null)
			{
				AddObjectProperty("Environment", gxTv_SdtApplicationFilterSDT_Environment, false);
			}
			AddObjectProperty("CompanyName", gxTv_SdtApplicationFilterSDT_Companyname, false);

			AddObjectProperty("IsBasedApplications", gxTv_SdtApplicationFilterSDT_Isbasedapplications, false);

			if (gxTv_SdtApplicationFilterSDT_Descriptions != null)
			{
				AddObjectProperty("Descriptions", gxTv_SdtApplicationFilterSDT_Descriptions, false);
			}
			if (gxTv_SdtApplicationFilterSDT_Properties != null)
			{
				AddObjectProperty("Properties", gxTv_SdtApplicationFilterSDT_Properties, false);
			}
			// The three flags and the Start/Limit pair are always written, even when they still
			// hold their defaults of false and 0.
			AddObjectProperty("LoadEnvironments", gxTv_SdtApplicationFilterSDT_Loadenvironments, false);

			AddObjectProperty("LoadDescriptions", gxTv_SdtApplicationFilterSDT_Loaddescriptions, false);

			AddObjectProperty("LoadProperties", gxTv_SdtApplicationFilterSDT_Loadproperties, false);

			AddObjectProperty("Start", gxTv_SdtApplicationFilterSDT_Start, false);


			AddObjectProperty("Limit", gxTv_SdtApplicationFilterSDT_Limit, false);
			return;
		}
		#endregion

		#region Xml Serialize

		/// <summary>
		/// The serializer's default namespace is sNameSpace, and ns binds that namespace to the
		/// empty prefix, so elements carry no prefix; includeHeader controls only whether the XML
		/// declaration is omitted. XmlSerializer reads every public gxTpr_ property, so the lazy
		/// getters create any nested object that is still null before it is written.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			System.Xml.Serialization.XmlSerializer oXmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream oStream = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings oSettings = new System.Xml.XmlWriterSettings();
			oSettings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter oWriter = System.Xml.XmlWriter.Create(oStream, oSettings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			oXmlSerializer.Serialize((System.Xml.XmlWriter)oWriter, this, ns);
			// Serialize leaves the stream positioned at its end, so it is rewound before the text
			// is read back.
			oStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader oStreamReader = new System.IO.StreamReader(oStream);
			string sXMLString =  oStreamReader.ReadToEnd();
			oStream.Close();
			return sXMLString;
		}

		/// <summary>
		/// Empty or whitespace-only input returns at once and leaves every field unchanged.
		/// Otherwise the XML is deserialized into a temporary instance whose fields are copied onto
		/// this one through the gxTpr_ properties. Reading the nested members through those getters
		/// on the temporary instance creates them when the XML lacked them. For example, input
		/// without an Environment element still leaves a new, empty Environment here, and ToJSON
		/// will then include it.
		/// </summary>
		public override void FromXml(string oXmlString, string name)
		{
			if (oXmlString.Trim().Length == 0)
				return;
			SdtApplicationFilterSDT deserialized;
			// Deserializing always uses the fixed "jalnora.security" namespace, whatever name is
			// passed.
			System.Xml.Serialization.XmlSerializer oXmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader oStringReader = new System.IO.StringReader(oXmlString);
			deserialized = (SdtApplicationFilterSDT)(oXmlSerializer.Deserialize((System.IO.TextReader)oStringReader));
			oStringReader.Close();
			// Nested objects are copied by reference, so after this block this instance shares
			// them with the discarded temporary instance.
			SdtApplicationFilterSDT obj = this;
			obj.gxTpr_Type = deserialized.gxTpr_Type;
			obj.gxTpr_Id = deserialized.gxTpr_Id;
			obj.gxTpr_Guid = deserialized.gxTpr_Guid;
			obj.gxTpr_Name = deserialized.gxTpr_Name;
			obj.gxTpr_Description = deserialized.gxTpr_Description;
			obj.gxTpr_Environment = deserialized.gxTpr_Environment;
			obj.gxTpr_Companyname = deserialized.gxTpr_Companyname;
			obj.gxTpr_Isbasedapplications = deserialized.gxTpr_Isbasedapplications;
			obj.gxTpr_Descriptions = deserialized.gxTpr_Descriptions;
			obj.gxTpr_Properties = deserialized.gxTpr_Properties;
			obj.gxTpr_Loadenvironments = deserialized.gxTpr_Loadenvironments;
			obj.gxTpr_Loaddescriptions = deserialized.gxTpr_Loaddescriptions;
			obj.gxTpr_Loadproperties = deserialized.gxTpr_Loadproperties;
			obj.gxTpr_Start = deserialized.gxTpr_Start;
			obj.gxTpr_Limit = deserialized.gxTpr_Limit;
			return;
		}

		/// <summary>
		/// Reads the element the reader is positioned on and returns a positive code on success or
		/// a negative one on failure. sTagName records the start tag's name. The loop then runs
		/// until the reader returns to a node with that name that is not of node type 1, or until a
		/// read yields a non-positive code. Each known child is tested by a separate if, in the
		/// same order writexml uses. One pass can therefore consume several consecutive children:
		/// after Type is read and the reader advances, the Id test in that same pass can match the
		/// next sibling.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			// Starts at 1, so an element with no content (IsSimple not 0) returns success without
			// reading anything.
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				// Counts loop passes; the count becomes the magnitude of the error code if a pass
				// matches nothing.
				nOutParmCount = 0;
				while ((StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1) && (GXSoapError > 0))
				{
					readOk = 0;
					if (StringUtil.StrCmp2(oReader.LocalName, "Type"))
					{
						// The text is parsed with '.' as the decimal separator and then narrowed
						// to short; Id, Start and Limit below follow the same pattern with their
						// own types.
						gxTv_SdtApplicationFilterSDT_Type = (short)(NumberUtil.Val( oReader.Value, "."));
						// readOk depends on the code returned by the previous Read, not on whether
						// the value parsed.
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Id"))
					{
						gxTv_SdtApplicationFilterSDT_Id = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "GUID"))
					{
						gxTv_SdtApplicationFilterSDT_Guid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Name"))
					{
						gxTv_SdtApplicationFilterSDT_Name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Description"))
					{
						gxTv_SdtApplicationFilterSDT_Description = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Environment"))
					{
						// The nested object is created before it reads, so an Environment element
						// always leaves a non-null object behind, even when that element is empty.
						if ( gxTv_SdtApplicationFilterSDT_Environment == null )
						{
							gxTv_SdtApplicationFilterSDT_Environment = new SdtApplicationEnvironmentSDT(context);
						}
						// The nested reader runs only when the element has content or attributes;
						// an empty element keeps the newly created object with its defaults.
						if ((oReader.IsSimple == 0) || (oReader.AttributeCount>0))
						{
							GXSoapError = gxTv_SdtApplicationFilterSDT_Environment.readxml(oReader, "Environment");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "CompanyName"))
					{
						gxTv_SdtApplicationFilterSDT_Companyname = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "IsBasedApplications"))
					{
						gxTv_SdtApplicationFilterSDT_Isbasedapplications = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Descriptions"))
					{
						if ( gxTv_SdtApplicationFilterSDT_Descriptions == null )
						{
							gxTv_SdtApplicationFilterSDT_Descriptions = new SdtDescriptionSDT(context);
						}
						if ((oReader.IsSimple == 0) || (oReader.AttributeCount>0))
						{
							GXSoapError = gxTv_SdtApplicationFilterSDT_Descriptions.readxml(oReader, "Descriptions");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Properties"))
					{
						if ( gxTv_SdtApplicationFilterSDT_Properties == null )
						{
							gxTv_SdtApplicationFilterSDT_Properties = new SdtPropertySDT(context);
						}
						if ((oReader.IsSimple == 0) || (oReader.AttributeCount>0))
						{
							GXSoapError = gxTv_SdtApplicationFilterSDT_Properties.readxml(oReader, "Properties");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "LoadEnvironments"))
					{
						// Only the exact text "true" or "1" gives true; anything else, such as
						// "false", "0" or an empty value, gives false.
						gxTv_SdtApplicationFilterSDT_Loadenvironments = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "LoadDescriptions"))
					{
						gxTv_SdtApplicationFilterSDT_Loaddescriptions = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "LoadProperties"))
					{
						gxTv_SdtApplicationFilterSDT_Loadproperties = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Start"))
					{
						gxTv_SdtApplicationFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Limit"))
					{
						gxTv_SdtApplicationFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// No test matched in this pass. The message and the raw XML are appended to
					// context.sSOAPErrMsg, and the code becomes minus the pass count. For example,
					// an unknown child on the third pass gives -3, which ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError;
		}

		/// <summary>
		/// Delegates with includeState set to true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes the element under sName with each child in a fixed order that matches readxml's
		/// sequence of tests. A blank name or namespace (after trimming trailing spaces) falls back
		/// to "ApplicationFilterSDT" and "jalnora.security".
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "ApplicationFilterSDT";
			}
			if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" means the parent
			// already declared it. No xmlns attribute is written, and the marker is stripped for
			// the comparisons below. For example, "[*:nosend]jalnora.security" becomes
			// "jalnora.security", so no child gets its own xmlns.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Numeric fields go through Str with a length and 0 decimals, then Trim: length 1 for
			// Type, 12 for Id and 6 for Start and Limit.
			oWriter.WriteElement("Type", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationFilterSDT_Type), 1, 0)));
			// Each child element is put back into "jalnora.security" only when the enclosing
			// namespace differs. Under the default namespace the children inherit it and carry no
			// attribute. The same pattern follows every WriteElement below.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Id", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationFilterSDT_Id), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Strings are written with trailing spaces removed, so a value that ends in spaces
			// does not round-trip exactly.
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtApplicationFilterSDT_Guid));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtApplicationFilterSDT_Name));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtApplicationFilterSDT_Description));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The nested object is written only when it already exists. Under the default
			// namespace it gets the marked namespace so that it omits its own xmlns; otherwise it
			// is given the plain namespace to declare.
			if ( gxTv_SdtApplicationFilterSDT_Environment != null)
			{
				string oNamespace="";
				/* Serialize Environment */
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security")==0)
				{
					oNamespace = "[*:nosend]jalnora.security";
				}
				else
				{
					oNamespace = "jalnora.security";
				}
				gxTv_SdtApplicationFilterSDT_Environment.writexml(oWriter, "Environment", oNamespace);
			}
			oWriter.WriteElement("CompanyName", StringUtil.RTrim( gxTv_SdtApplicationFilterSDT_Companyname));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("IsBasedApplications", StringUtil.RTrim( gxTv_SdtApplicationFilterSDT_Isbasedapplications));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if ( gxTv_SdtApplicationFilterSDT_Descriptions != null)
			{
				string oNamespace="";
				/* Serialize Descriptions */
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security")==0)
				{
					oNamespace = "[*:nosend]jalnora.security";
				}
				else
				{
					oNamespace = "jalnora.security";
				}
				gxTv_SdtApplicationFilterSDT_Descriptions.writexml(oWriter, "Descriptions", oNamespace);
			}
			if ( gxTv_SdtApplicationFilterSDT_Properties != null)
			{
				string oNamespace="";
				/* Serialize Properties */
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security")==0)
				{
					oNamespace = "[*:nosend]jalnora.security";
				}
				else
				{
					oNamespace = "jalnora.security";
				}
				gxTv_SdtApplicationFilterSDT_Properties.writexml(oWriter, "Properties", oNamespace);
			}
			oWriter.WriteElement("LoadEnvironments", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplicationFilterSDT_Loadenvironments)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("LoadDescriptions", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplicationFilterSDT_Loaddescriptions)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("LoadProperties", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplicationFilterSDT_Loadproperties)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationFilterSDT_Start), 6, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplicationFilterSDT_Limit), 6, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security")!=0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Closes the element opened by WriteStartElement above, after all children, including
			// nested objects, have been written inside it.
			oWriter.WriteEndElement();
		}

		[SoapElement(ElementName="Type")]
		[XmlElement(ElementName="Type")]
		public short gxTpr_Type
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Type; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Type = value;
			}
		}

		[SoapElement(ElementName="Id")]
		[XmlElement(ElementName="Id")]
		public long gxTpr_Id
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Id; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Id = value;
			}
		}

		[SoapElement(ElementName="GUID")]
		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Guid; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Guid = value;
			}
		}

		[SoapElement(ElementName="Name")]
		[XmlElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Name; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Name = value;
			}
		}

		[SoapElement(ElementName="Description")]
		[XmlElement(ElementName="Description")]
		public string gxTpr_Description
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Description; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Description = value;
			}
		}

		/// <summary>
		/// The getter never returns null: it creates an empty object with this instance's context
		/// on first read. To test for absence without creating one, use the _IsNull method below.
		/// </summary>
		[SoapElement(ElementName="Environment")]
		[XmlElement(ElementName="Environment")]
		public SdtApplicationEnvironmentSDT gxTpr_Environment
		{
			get { 
				if ( gxTv_SdtApplicationFilterSDT_Environment == null )
				{
					gxTv_SdtApplicationFilterSDT_Environment = new SdtApplicationEnvironmentSDT(context);
				}
				return gxTv_SdtApplicationFilterSDT_Environment; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Environment = value;
			}
		}
		/// <summary>
		/// Clearing the field makes ToJSON and writexml omit Environment until it is set again or
		/// read through the getter.
		/// </summary>
		public void gxTv_SdtApplicationFilterSDT_Environment_SetNull()
		{
			gxTv_SdtApplicationFilterSDT_Environment = null;
		}

		/// <summary>
		/// Checks the field directly, so unlike the getter it never creates the object.
		/// </summary>
		public bool gxTv_SdtApplicationFilterSDT_Environment_IsNull()
		{
			if (gxTv_SdtApplicationFilterSDT_Environment == null)
			{
				return true;
			}
			return false;
		}
		[SoapElement(ElementName="CompanyName")]
		[XmlElement(ElementName="CompanyName")]
		public string gxTpr_Companyname
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Companyname; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Companyname = value;
			}
		}

		[SoapElement(ElementName="IsBasedApplications")]
		[XmlElement(ElementName="IsBasedApplications")]
		public string gxTpr_Isbasedapplications
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Isbasedapplications; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Isbasedapplications = value;
			}
		}

		/// <summary>
		/// Same lazy creation as gxTpr_Environment; reading this property makes Descriptions appear
		/// in later JSON and writexml output.
		/// </summary>
		[SoapElement(ElementName="Descriptions")]
		[XmlElement(ElementName="Descriptions")]
		public SdtDescriptionSDT gxTpr_Descriptions
		{
			get { 
				if ( gxTv_SdtApplicationFilterSDT_Descriptions == null )
				{
					gxTv_SdtApplicationFilterSDT_Descriptions = new SdtDescriptionSDT(context);
				}
				return gxTv_SdtApplicationFilterSDT_Descriptions; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Descriptions = value;
			}
		}
		/// <summary>
		/// Clearing the field makes ToJSON and writexml omit Descriptions until it is set again or
		/// read through the getter.
		/// </summary>
		public void gxTv_SdtApplicationFilterSDT_Descriptions_SetNull()
		{
			gxTv_SdtApplicationFilterSDT_Descriptions = null;
		}

		public bool gxTv_SdtApplicationFilterSDT_Descriptions_IsNull()
		{
			if (gxTv_SdtApplicationFilterSDT_Descriptions == null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same lazy creation as gxTpr_Environment; reading this property makes Properties appear
		/// in later JSON and writexml output.
		/// </summary>
		[SoapElement(ElementName="Properties")]
		[XmlElement(ElementName="Properties")]
		public SdtPropertySDT gxTpr_Properties
		{
			get { 
				if ( gxTv_SdtApplicationFilterSDT_Properties == null )
				{
					gxTv_SdtApplicationFilterSDT_Properties = new SdtPropertySDT(context);
				}
				return gxTv_SdtApplicationFilterSDT_Properties; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Properties = value;
			}
		}
		/// <summary>
		/// Clearing the field makes ToJSON and writexml omit Properties until it is set again or
		/// read through the getter.
		/// </summary>
		public void gxTv_SdtApplicationFilterSDT_Properties_SetNull()
		{
			gxTv_SdtApplicationFilterSDT_Properties = null;
		}

		public bool gxTv_SdtApplicationFilterSDT_Properties_IsNull()
		{
			if (gxTv_SdtApplicationFilterSDT_Properties == null)
			{
				return true;
			}
			return false;
		}
		[SoapElement(ElementName="LoadEnvironments")]
		[XmlElement(ElementName="LoadEnvironments")]
		public bool gxTpr_Loadenvironments
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Loadenvironments; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Loadenvironments = value;
			}
		}

		[SoapElement(ElementName="LoadDescriptions")]
		[XmlElement(ElementName="LoadDescriptions")]
		public bool gxTpr_Loaddescriptions
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Loaddescriptions; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Loaddescriptions = value;
			}
		}

		[SoapElement(ElementName="LoadProperties")]
		[XmlElement(ElementName="LoadProperties")]
		public bool gxTpr_Loadproperties
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Loadproperties; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Loadproperties = value;
			}
		}

		/// <summary>
		/// This class sets no range for Start or Limit, though writexml formats each with Str at
		/// length 6.
		/// </summary>
		[SoapElement(ElementName="Start")]
		[XmlElement(ElementName="Start")]
		public int gxTpr_Start
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Start; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Start = value;
			}
		}

		[SoapElement(ElementName="Limit")]
		[XmlElement(ElementName="Limit")]
		public int gxTpr_Limit
		{
			get { 
				return gxTv_SdtApplicationFilterSDT_Limit; 
			}
			set { 
				gxTv_SdtApplicationFilterSDT_Limit = value;
			}
		}

		/// <summary>
		/// Resets the string fields and sTagName only; numbers, flags and nested objects keep their
		/// current values.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtApplicationFilterSDT_Guid = "";
			gxTv_SdtApplicationFilterSDT_Name = "";
			gxTv_SdtApplicationFilterSDT_Description = "";
			gxTv_SdtApplicationFilterSDT_Companyname = "";
			gxTv_SdtApplicationFilterSDT_Isbasedapplications = "";
			sTagName = "";
			return  ;
		}

		#endregion
		#region Declaration

		protected short gxTv_SdtApplicationFilterSDT_Type=0;
		/// <summary>
		/// readOk, nOutParmCount and sTagName are scratch state for readxml, kept per instance and
		/// overwritten on each call.
		/// </summary>
		protected short readOk=0;
		protected short nOutParmCount=0;
		protected int gxTv_SdtApplicationFilterSDT_Start;
		protected int gxTv_SdtApplicationFilterSDT_Limit;
		protected long gxTv_SdtApplicationFilterSDT_Id=0;
		protected string gxTv_SdtApplicationFilterSDT_Guid;
		protected string gxTv_SdtApplicationFilterSDT_Name;
		protected string gxTv_SdtApplicationFilterSDT_Description;
		protected string gxTv_SdtApplicationFilterSDT_Companyname;
		protected string gxTv_SdtApplicationFilterSDT_Isbasedapplications;
		protected string sTagName;
		protected bool gxTv_SdtApplicationFilterSDT_Loadenvironments;
		protected bool gxTv_SdtApplicationFilterSDT_Loaddescriptions;
		protected bool gxTv_SdtApplicationFilterSDT_Loadproperties;
		protected SdtApplicationEnvironmentSDT gxTv_SdtApplicationFilterSDT_Environment=null ;
		protected SdtDescriptionSDT gxTv_SdtApplicationFilterSDT_Descriptions=null ;
		protected SdtPropertySDT gxTv_SdtApplicationFilterSDT_Properties=null ;

		#endregion
	}
}
