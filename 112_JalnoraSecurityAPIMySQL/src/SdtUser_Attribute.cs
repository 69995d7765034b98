/*
 * Represents one user attribute record: an id, a multi-value flag, a value with its own null flag,
 * and a lazily created collection of multi-value rows. It also carries record state: a mode
 * string, a modified flag, an initialized flag, and underscore-Z copies of the three scalar
 * fields. The record is converted to and from XML in two ways: XmlSerializer-based ToXml and
 * FromXml, and hand-written readxml and writexml on the GeneXus XML reader and writer. ToJSON
 * emits the same data through AddObjectProperty. Every property setter except Mode and Modified
 * sets the modified flag to 1, so any copy through setters leaves the object marked as modified.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web.Security;
using System.IO;

namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="User.Attribute")]
	[XmlType(TypeName="User.Attribute" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlInclude( typeof(SdtUser_Attribute_MultiValue))]
	[System.ServiceModel.XmlSerializerFormat]
	public class SdtUser_Attribute : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Sets every string field to empty so serializers and readers never meet a null string;
		/// context stays unset and the short fields keep their default of 0.
		/// </summary>
		public SdtUser_Attribute( )
		{
			/* Constructor for serialization */
			gxTv_SdtUser_Attribute_Userattid = "";
			gxTv_SdtUser_Attribute_Userattval = "";
			gxTv_SdtUser_Attribute_Mode = "";
			gxTv_SdtUser_Attribute_Userattid_Z = "";
			gxTv_SdtUser_Attribute_Userattval_Z = "";


		}

		/// <summary>
		/// The context is stored before initialize runs, and lazily created collections later pass
		/// it along; GetCallingAssembly records the assembly of the method that called this
		/// constructor.
		/// </summary>
		public SdtUser_Attribute(IGxContext context)
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();

		}
		/// <summary>
		/// The static table is created empty and is filled nowhere in this class, so each lookup
		/// here returns null whatever key is passed.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable
				{
				};
			}

			return (string)mapper[value];
		}

		/// <summary>
		/// Builds a fresh property set on each call, holding the base table name, a JSON-array
		/// primary key of UserAttId, one child level MultiValue, one foreign key on UserGUID, and
		/// insert, update and delete all allowed.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
				metadata.Set("Name", "Attribute");
				metadata.Set("BT", "UserAtt");
			/*Getting PK*/
			metadata.Set("PK", "[ \"UserAttId\" ]");
			/*Getting Levels structure*/
			metadata.Set("Levels", "[ \"MultiValue\" ]");
			/*Getting FKList*/
			metadata.Set("FKList", "[ { \"FK\":[ \"UserGUID\" ],\"FKMap\":[  ] } ]");
			/*Getting Disabled attributes*/
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		/// <summary>
		/// Serializes the whole object with XmlSerializer into a string; when includeState is
		/// false, the state members are hidden through attribute overrides rather than by a
		/// separate type.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXmlString;
			XmlSerializer serializerXml;
			XmlAttributeOverrides overridesXml;
			XmlAttributes attrXml;

			// Each listed property gets the same XmlIgnore attribute set, so only UserAttId,
			// UserAttIsMV and UserAttVal reach the output.
			if (!includeState)
			{
				overridesXml = new XmlAttributeOverrides();
				attrXml = new XmlAttributes();
				attrXml.XmlIgnore = true;
				overridesXml.Add(this.GetType(), "gxTpr_Multivalue_GxSilentTrnGridCollection", attrXml);
				overridesXml.Add(this.GetType(), "gxTpr_Mode", attrXml);
				overridesXml.Add(this.GetType(), "gxTpr_Modified", attrXml);
				overridesXml.Add(this.GetType(), "gxTpr_Initialized", attrXml);
				overridesXml.Add(this.GetType(), "gxTpr_Userattid_Z", attrXml);
				overridesXml.Add(this.GetType(), "gxTpr_Userattismv_Z", attrXml);
				overridesXml.Add(this.GetType(), "gxTpr_Userattval_Z", attrXml);
				overridesXml.Add(this.GetType(), "gxTpr_Userattval_N", attrXml);
				serializerXml = new XmlSerializer (this.GetType(),overridesXml,new Type[]{}, null, sNameSpace);
			}
			else
			{
				serializerXml = new XmlSerializer(this.GetType(), sNameSpace);
			}
			// The writer fills an in-memory buffer, which is rewound to the start and read back
			// whole as the returned string.
			MemoryStream memoryStream = new MemoryStream();
			XmlWriter writerXml;
			XmlSerializerNamespaces nsXml;
			StreamReader readerStream;
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			writerXml = XmlWriter.Create (memoryStream,settings);

			nsXml = new XmlSerializerNamespaces();
			// Binding the empty prefix to sNameSpace makes the elements appear unprefixed in that
			// default namespace.
			nsXml.Add(string.Empty,sNameSpace);

			serializerXml.Serialize(writerXml, this, nsXml);
			memoryStream.Seek(0,SeekOrigin.Begin);
			readerStream = new StreamReader(memoryStream);
			sXmlString = readerStream.ReadToEnd();
			memoryStream.Close();
			return sXmlString;
		}

		/// <summary>
		/// Blank or whitespace-only input returns at once and leaves the object unchanged;
		/// otherwise a temporary instance is deserialized and its values are copied in through the
		/// property setters.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length==0)
				return;
			SdtUser_Attribute obj;
			// The namespace is fixed to "jalnora.security" here, whatever name is passed in.
			XmlSerializer deserializerXml = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader readerString = new StringReader(s);
			obj = (SdtUser_Attribute)deserializerXml.Deserialize(readerString);
			readerString.Close();
			SdtUser_Attribute theCast = this;
			theCast.gxTpr_Userattid = obj.gxTpr_Userattid;
			theCast.gxTpr_Userattismv = obj.gxTpr_Userattismv;
			theCast.gxTpr_Userattval = obj.gxTpr_Userattval;
			theCast.gxTpr_Multivalue = obj.gxTpr_Multivalue;
			theCast.gxTpr_Mode = obj.gxTpr_Mode;
			// The copied Modified value does not survive: the Initialized, underscore-Z and
			// UserAttVal_N setters that follow each set Modified back to 1, so after any non-blank
			// input Modified ends as 1.
			theCast.gxTpr_Modified = obj.gxTpr_Modified;
			theCast.gxTpr_Initialized = obj.gxTpr_Initialized;
			theCast.gxTpr_Userattid_Z = obj.gxTpr_Userattid_Z;
			theCast.gxTpr_Userattismv_Z = obj.gxTpr_Userattismv_Z;
			theCast.gxTpr_Userattval_Z = obj.gxTpr_Userattval_Z;
			// Copied after UserAttVal on purpose in effect: the UserAttVal setter zeroes the null
			// flag, and this later assignment restores the flag from the input, so input 1 still
			// reads as null.
			theCast.gxTpr_Userattval_N = obj.gxTpr_Userattval_N;


		}

		/// <summary>
		/// Reads child elements until the closing tag of the element it started on, and returns a
		/// positive code on success or a negative count on an unknown child.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short RETCODE = 1;
			sTagName = oReader.Name;
			// A simple (empty) element has no children, so the method returns 1 without reading
			// further.
			if ( oReader.IsSimple == 0 )
			{
				RETCODE = oReader.Read();
				nOutParmCount = 0;
				// The loop continues while the reader is not yet at a node named like the start
				// tag, or is at such a node that is an element start, and the last read succeeded.
				while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) && ( RETCODE > 0 ) )
				{
					readOk = 0;
					// These checks are not else-if: after one matches and advances the reader, the
					// next check already sees the following node, so several children can be
					// consumed in one pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttId") )
					{
						gxTv_SdtUser_Attribute_Userattid = oReader.Value;
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttIsMV") )
					{
						// Only the exact texts "true" or "1" give true; any other text, including
						// empty, gives false.
						gxTv_SdtUser_Attribute_Userattismv = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0));
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttVal") )
					{
						gxTv_SdtUser_Attribute_Userattval = oReader.Value;
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "MultiValue") )
					{
						if ( gxTv_SdtUser_Attribute_Multivalue == null )
						{
							gxTv_SdtUser_Attribute_Multivalue = new GxSilentTrnGridCollection( context, "User.Attribute.MultiValue", "", "SdtUser_Attribute_MultiValue", "Jalnora.Security.API.MySQL");
						}
						// The nested collection parses its own children; an empty element with no
						// attributes is skipped, leaving the collection created but empty.
						if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
						{
							RETCODE = ((GxSilentTrnGridCollection)gxTv_SdtUser_Attribute_Multivalue).readxml(oReader, "MultiValue");
						}
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						gxTv_SdtUser_Attribute_Mode = oReader.Value;
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
					{
						// Parsed as a number with "." as the decimal separator and cast to short.
						gxTv_SdtUser_Attribute_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
					{
						gxTv_SdtUser_Attribute_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttId_Z") )
					{
						gxTv_SdtUser_Attribute_Userattid_Z = oReader.Value;
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttIsMV_Z") )
					{
						gxTv_SdtUser_Attribute_Userattismv_Z = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0));
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttVal_Z") )
					{
						gxTv_SdtUser_Attribute_Userattval_Z = oReader.Value;
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttVal_N") )
					{
						gxTv_SdtUser_Attribute_Userattval_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( RETCODE > 0 )
						{
							readOk = 1;
						}
						RETCODE = oReader.Read();
					}
					// Counts loop passes so that a failure can report how far parsing got.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No check matched this pass, so the element is unknown: the tag name and raw
					// XML are appended to the shared SOAP error text, and the code becomes minus
					// the pass count, e.g. a failure on the third pass returns -3 and ends the
					// loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						RETCODE = (short)(nOutParmCount*-1);
					}
				}
			}
			return RETCODE ;
		}

		/// <summary>
		/// The short overload always includes state.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// An empty or blank name falls back to the record's XML type name.
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "User.Attribute";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
			// attribute. The marker is then stripped, so "[*:nosend]jalnora.security" (27
			// characters) becomes "jalnora.security" (the right 17) for the child checks below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// String values are written right-trimmed, so trailing spaces never reach the XML.
			oWriter.WriteElement("UserAttId", StringUtil.RTrim( gxTv_SdtUser_Attribute_Userattid));
			// Each child element gets its own xmlns only when the enclosing namespace differs from
			// "jalnora.security". The attribute attaches to the element just written.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserAttIsMV", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUser_Attribute_Userattismv)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserAttVal", StringUtil.RTrim( gxTv_SdtUser_Attribute_Userattval));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Without state, only the three data elements are written; the collection and all
			// flags and underscore-Z values are omitted.
			if ( sIncludeState )
			{
				if ( gxTv_SdtUser_Attribute_Multivalue != null )
				{
					string sNameSpace1;
					// When already inside "jalnora.security", the collection gets the nosend
					// marker so it does not repeat the same xmlns.
					if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
					{
						sNameSpace1 = "[*:nosend]jalnora.security";
					}
					else
					{
						sNameSpace1 = "jalnora.security";
					}
					((GxSilentTrnGridCollection)gxTv_SdtUser_Attribute_Multivalue).writexml(oWriter, "MultiValue", sNameSpace1);
				}
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtUser_Attribute_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Formatted with width 4 and no decimals, then trimmed, so a value of 1 is written
				// as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUser_Attribute_Modified), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUser_Attribute_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserAttId_Z", StringUtil.RTrim( gxTv_SdtUser_Attribute_Userattid_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserAttIsMV_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUser_Attribute_Userattismv_Z)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserAttVal_Z", StringUtil.RTrim( gxTv_SdtUser_Attribute_Userattval_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Width 1 suits the null flag, which holds 0 or 1 when set through the setters
				// here.
				oWriter.WriteElement("UserAttVal_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUser_Attribute_Userattval_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Data fields are always added; the collection is added only if it exists, and it receives
		/// includeState so that its rows follow the same rule.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("UserAttId", gxTv_SdtUser_Attribute_Userattid, false);
			AddObjectProperty("UserAttIsMV", gxTv_SdtUser_Attribute_Userattismv, false);
			AddObjectProperty("UserAttVal", gxTv_SdtUser_Attribute_Userattval, false);


			if (gxTv_SdtUser_Attribute_Multivalue != null)
			{
				AddObjectProperty("MultiValue", gxTv_SdtUser_Attribute_Multivalue, includeState);
			}
			if ( includeState )
			{
				// State fields go out only when includeState is true, matching writexml.
				AddObjectProperty("Mode", gxTv_SdtUser_Attribute_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtUser_Attribute_Modified, false);

				AddObjectProperty("Initialized", gxTv_SdtUser_Attribute_Initialized, false);
				AddObjectProperty("UserAttId_Z", gxTv_SdtUser_Attribute_Userattid_Z, false);

				AddObjectProperty("UserAttIsMV_Z", gxTv_SdtUser_Attribute_Userattismv_Z, false);

				AddObjectProperty("UserAttVal_Z", gxTv_SdtUser_Attribute_Userattval_Z, false);

				AddObjectProperty("UserAttVal_N", gxTv_SdtUser_Attribute_Userattval_N, false);

			}
			return;
		}





		/// <summary>
		/// Every data setter sets Modified to 1 before storing the value.
		/// </summary>
		[SoapElement(ElementName="UserAttId" )]
		[XmlElement(ElementName="UserAttId" )]
		public string gxTpr_Userattid
		{
			get {
				return gxTv_SdtUser_Attribute_Userattid ;
			}

			set {
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Userattid = value;
			}

		}



		[XmlElement(ElementName="UserAttIsMV")]
		[SoapElement(ElementName="UserAttIsMV" )]
		public bool gxTpr_Userattismv
		{
			get {
				return gxTv_SdtUser_Attribute_Userattismv ;
			}

			set {
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Userattismv = value;
			}

		}

		[XmlElement(ElementName="UserAttVal")]
		[SoapElement(ElementName="UserAttVal" )]
		public string gxTpr_Userattval
		{
			get {
				return gxTv_SdtUser_Attribute_Userattval ;
			}

			// Assigning any value, including an empty string, clears the null flag.
			set {
				gxTv_SdtUser_Attribute_Userattval_N = 0;
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Userattval = value;
			}

		}

		/// <summary>
		/// Marks the value as null by setting the flag to 1 and emptying the string; Modified is
		/// not touched.
		/// </summary>
		public void gxTv_SdtUser_Attribute_Userattval_SetNull()
		{
			gxTv_SdtUser_Attribute_Userattval_N = 1;
			gxTv_SdtUser_Attribute_Userattval = "";
			return;
		}

		public bool gxTv_SdtUser_Attribute_Userattval_IsNull()
		{
			return (gxTv_SdtUser_Attribute_Userattval_N==1) ;
		}

		/// <summary>
		/// Property seen by XmlSerializer: each row is an element named User.Attribute.MultiValue
		/// inside MultiValue; reading it creates an empty collection if none exists yet.
		/// </summary>
		[SoapElement(ElementName="MultiValue" )]
		[XmlArray(ElementName="MultiValue"   )]
		[XmlArrayItemAttribute( Type= typeof( SdtUser_Attribute_MultiValue ), ElementName= "User.Attribute.MultiValue"  , IsNullable=false )]
		public GxSilentTrnGridCollection gxTpr_Multivalue_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtUser_Attribute_Multivalue == null )
				{
					gxTv_SdtUser_Attribute_Multivalue = new GxSilentTrnGridCollection( context, "User.Attribute.MultiValue", "", "SdtUser_Attribute_MultiValue", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtUser_Attribute_Multivalue;
			}

			set {
				if ( gxTv_SdtUser_Attribute_Multivalue == null )
				{
					gxTv_SdtUser_Attribute_Multivalue = new GxSilentTrnGridCollection( context, "User.Attribute.MultiValue", "", "SdtUser_Attribute_MultiValue", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Multivalue = value;
			}


		}
		/// <summary>
		/// Ignored by XML and SOAP serialization so the collection is serialized only once, through
		/// the property above; the getter also creates the collection lazily.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public GxSilentTrnGridCollection gxTpr_Multivalue
		{
			get {
				if ( gxTv_SdtUser_Attribute_Multivalue == null )
				{
					gxTv_SdtUser_Attribute_Multivalue = new GxSilentTrnGridCollection( context, "User.Attribute.MultiValue", "", "SdtUser_Attribute_MultiValue", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtUser_Attribute_Multivalue;
			}

			set {
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Multivalue = value;
			}

		}
		/// <summary>
		/// After this call IsNull reports true only until a getter runs, because both getters
		/// recreate an empty collection.
		/// </summary>
		public void gxTv_SdtUser_Attribute_Multivalue_SetNull()
		{
			gxTv_SdtUser_Attribute_Multivalue = null;
			return;
		}

		public bool gxTv_SdtUser_Attribute_Multivalue_IsNull()
		{
			if (gxTv_SdtUser_Attribute_Multivalue == null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Unlike the data setters, this setter does not change Modified.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		[SoapElement(ElementName="Mode" )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtUser_Attribute_Mode ;
			}

			set {
				gxTv_SdtUser_Attribute_Mode = value;
			}

		}

		public void gxTv_SdtUser_Attribute_Mode_SetNull()
		{
			gxTv_SdtUser_Attribute_Mode = "";
			return;
		}

		/// <summary>
		/// Mode cannot be null here: SetNull only empties it, so this check always returns false,
		/// as do the IsNull checks for the other non-nullable fields below.
		/// </summary>
		public bool gxTv_SdtUser_Attribute_Mode_IsNull()
		{
			return false ;
		}

		[XmlElement(ElementName="Modified")]
		[SoapElement(ElementName="Modified" )]
		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtUser_Attribute_Modified ;
			}

			// Setting Modified directly stores the given value, so callers can reset it to 0.
			set {
				gxTv_SdtUser_Attribute_Modified = value;
			}

		}

		public void gxTv_SdtUser_Attribute_Modified_SetNull()
		{
			gxTv_SdtUser_Attribute_Modified = 0;
			return;
		}

		public bool gxTv_SdtUser_Attribute_Modified_IsNull()
		{
			return false ;
		}

		[XmlElement(ElementName="Initialized")]
		[SoapElement(ElementName="Initialized" )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtUser_Attribute_Initialized ;
			}

			set {
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Initialized = value;
			}

		}

		public void gxTv_SdtUser_Attribute_Initialized_SetNull()
		{
			gxTv_SdtUser_Attribute_Initialized = 0;
			return;
		}

		public bool gxTv_SdtUser_Attribute_Initialized_IsNull()
		{
			return false ;
		}

		[XmlElement(ElementName="UserAttId_Z")]
		[SoapElement(ElementName="UserAttId_Z" )]
		public string gxTpr_Userattid_Z
		{
			get {
				return gxTv_SdtUser_Attribute_Userattid_Z ;
			}

			set {
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Userattid_Z = value;
			}

		}

		public void gxTv_SdtUser_Attribute_Userattid_Z_SetNull()
		{
			gxTv_SdtUser_Attribute_Userattid_Z = "";
			return;
		}

		public bool gxTv_SdtUser_Attribute_Userattid_Z_IsNull()
		{
			return false ;
		}

		[XmlElement(ElementName="UserAttIsMV_Z")]
		[SoapElement(ElementName="UserAttIsMV_Z" )]
		public bool gxTpr_Userattismv_Z
		{
			get {
				return gxTv_SdtUser_Attribute_Userattismv_Z ;
			}

			set {
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Userattismv_Z = value;
			}

		}

		public void gxTv_SdtUser_Attribute_Userattismv_Z_SetNull()
		{
			gxTv_SdtUser_Attribute_Userattismv_Z = false;
			return;
		}

		public bool gxTv_SdtUser_Attribute_Userattismv_Z_IsNull()
		{
			return false ;
		}

		[XmlElement(ElementName="UserAttVal_Z")]
		[SoapElement(ElementName="UserAttVal_Z" )]
		public string gxTpr_Userattval_Z
		{
			get {
				return gxTv_SdtUser_Attribute_Userattval_Z ;
			}

			set {
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Userattval_Z = value;
			}

		}

		public void gxTv_SdtUser_Attribute_Userattval_Z_SetNull()
		{
			gxTv_SdtUser_Attribute_Userattval_Z = "";
			return;
		}

		public bool gxTv_SdtUser_Attribute_Userattval_Z_IsNull()
		{
			return false ;
		}

		[XmlElement(ElementName="UserAttVal_N")]
		[SoapElement(ElementName="UserAttVal_N" )]
		public short gxTpr_Userattval_N
		{
			get {
				return gxTv_SdtUser_Attribute_Userattval_N ;
			}

			set {
				gxTv_SdtUser_Attribute_Modified = 1;
				gxTv_SdtUser_Attribute_Userattval_N = value;
			}

		}

		public void gxTv_SdtUser_Attribute_Userattval_N_SetNull()
		{
			gxTv_SdtUser_Attribute_Userattval_N = 0;
			return;
		}

		public bool gxTv_SdtUser_Attribute_Userattval_N_IsNull()
		{
			return false ;
		}









		/// <summary>
		/// Resets the string fields, the multi-value flag and the stored tag name; the short flags,
		/// the collection and the underscore-Z flag are left as they are.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtUser_Attribute_Userattid = "";
			gxTv_SdtUser_Attribute_Userattval = "";
			gxTv_SdtUser_Attribute_Mode = "";
			gxTv_SdtUser_Attribute_Userattid_Z = "";
			gxTv_SdtUser_Attribute_Userattval_Z = "";

			gxTv_SdtUser_Attribute_Userattismv = false ;
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Adds no members to SdtUser_Attribute_MultiValue; it only gives the item type a second
		/// name nested in this class.
		/// </summary>
		public class gxTv_SdtUser_Attribute_Multivalue_SdtUser_Attribute_MultiValue_80compatibility : SdtUser_Attribute_MultiValue
		{
			public gxTv_SdtUser_Attribute_Multivalue_SdtUser_Attribute_MultiValue_80compatibility( )
			{
			}
		}




		/// <summary>
		/// Static, so one table is shared by every instance.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Set to 1 by most setters, and written as "Modified" only when state is included.
		/// </summary>
		short gxTv_SdtUser_Attribute_Modified ;
		short gxTv_SdtUser_Attribute_Initialized ;
		/// <summary>
		/// Null flag for UserAttVal: 1 means null, and the setter and SetNull keep it at 0 or 1.
		/// </summary>
		short gxTv_SdtUser_Attribute_Userattval_N ;
		/// <summary>
		/// These two shorts, together with sTagName, are scratch state for readxml, kept on the
		/// instance across its loop passes.
		/// </summary>
		short readOk;
		short nOutParmCount;
		string gxTv_SdtUser_Attribute_Userattid ;
		string gxTv_SdtUser_Attribute_Mode ;
		string gxTv_SdtUser_Attribute_Userattid_Z ;
		string sTagName;
		/// <summary>
		/// The ObjectCollection attribute gives the collection's item type; the field stays null
		/// until a getter, readxml or a setter supplies a collection.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtUser_Attribute_MultiValue ))]
		GxSilentTrnGridCollection gxTv_SdtUser_Attribute_Multivalue=null ;
		bool gxTv_SdtUser_Attribute_Userattismv ;
		bool gxTv_SdtUser_Attribute_Userattismv_Z ;
		string gxTv_SdtUser_Attribute_Userattval ;
		string gxTv_SdtUser_Attribute_Userattval_Z ;
		/// <summary>
		/// Set only by the context constructor and left null by the parameterless one.
		/// </summary>
		System.Reflection.Assembly constructorCallingAssembly;
	}

}
