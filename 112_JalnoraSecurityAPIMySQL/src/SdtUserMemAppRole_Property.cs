/*
 * Holds one property row of a user's application-role membership, keyed by an id and a token
 * string and carrying a value string, and moves it in and out of XML and JSON. Alongside the three
 * data fields it keeps state fields: Mode, a Modified flag that most setters raise to 1, an
 * Initialized number, and _Z copies of the three data fields. ToXml and FromXml go through
 * XmlSerializer, readxml and writexml walk the elements one at a time through the GeneXus reader
 * and writer, and ToJSON feeds AddObjectProperty. Each output path can leave out or include the
 * state fields, and GetMetadata describes the key and the foreign keys.
 */
using System;
using System.Reflection;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Reflection;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
	[Serializable]
	[XmlType(TypeName="UserMemAppRole.Property" , Namespace="jalnora.security" )]
	[XmlRoot(ElementName="UserMemAppRole.Property")]
	[System.ServiceModel.XmlSerializerFormat]
	public class SdtUserMemAppRole_Property : GeneXus.Utils.GxSilentTrnSdt,  GeneXus.Utils.IGxSilentTrnGridItem
	{
		/// <summary>
		/// Shared by all instances and created on the first JsonMap call; a Hashtable lookup of a
		/// key it lacks yields null.
		/// </summary>
		private static System.Collections.Hashtable mapper;
		/// <summary>
		/// Parameterless constructor used by serializers: it sets the strings to empty but does not
		/// assign context, which readxml uses to report errors, so instances meant for readxml
		/// should come from the context constructor.
		/// </summary>
		public SdtUserMemAppRole_Property()
		{
			/* Constructor for serialization */
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue = "";
			gxTv_SdtUserMemAppRole_Property_Mode = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z = "";
		}

		/// <summary>
		/// Stores the context that readxml writes its error text to, records the assembly that
		/// called this constructor, then resets the strings through initialize.
		/// </summary>
		public SdtUserMemAppRole_Property(IGxContext context)
		{
			this.context = context;	
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

        /// <summary>
        /// Casts the table entry for the given name to string, so a name with no entry returns
        /// null.
        /// </summary>
        public override string JsonMap(string value)
        {
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)mapper[value];
		}

		/// <summary>
		/// Builds a new property set on each call. The primary key is the id and token pair,
		/// written as a JSON array, and FKList holds two foreign keys: one on UserGUID alone and
		/// one on UserGUID, RepId and the app and role ids, both with empty FKMap arrays.
		/// </summary>
		public override GeneXus.Utils.GXProperties GetMetadata()
		{
			GeneXus.Utils.GXProperties metadata = new GeneXus.Utils.GXProperties();
			metadata.Set("Name", "Property");
			metadata.Set("BT", "UserMemAppRoleProp");
			metadata.Set("PK", "[ \"UserMemAppRolePropId\",\"UserMemAppRolePropToken\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"UserGUID\" ],\"FKMap\":[  ] },{ \"FK\":[ \"UserGUID\",\"RepId\",\"UserMemAppRoleAppId\",\"UserMemAppRoleRoleId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Stateless serializers, cached by the pair of runtime type and namespace;
		/// Hashtable.Synchronized lets ToXml calls on different threads share the table.
		/// </summary>
		private static System.Collections.Hashtable statelessSerializers = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLValue;
			XmlSerializer serializer;
			// Without state, the six state members (Mode, Modified, Initialized and the three _Z
			// copies) are marked XmlIgnore, so only the id, token and value elements are written.
			if ( ! ((bool)(includeState)) )
			{
				XmlAttributeOverrides sOver;
				XmlAttributes sAttr;
				sOver = new XmlAttributeOverrides();
				sAttr = new XmlAttributes();
				sAttr.XmlIgnore = true;
				sOver.Add(this.GetType(), "gxTpr_Mode", sAttr);
				sOver.Add(this.GetType(), "gxTpr_Modified", sAttr);
				sOver.Add(this.GetType(), "gxTpr_Initialized", sAttr);
				sOver.Add(this.GetType(), "gxTpr_Usermemapprolepropid_Z", sAttr);
				sOver.Add(this.GetType(), "gxTpr_Usermemapproleproptoken_Z", sAttr);
				sOver.Add(this.GetType(), "gxTpr_Usermemapprolepropvalue_Z", sAttr);
				// .NET does not cache a serializer built with attribute overrides, and each
				// construction generates a new assembly, so one serializer is kept per type and
				// namespace and reused.
				serializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( serializer == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = serializer = new XmlSerializer(this.GetType(), sOver, new Type[] {}, null
				,sNameSpace);
			}
			else
			{
				// .NET caches serializers made with the (Type, string) constructor itself, so the
				// with-state path can build one on each call without that cost.
				serializer = new XmlSerializer(this.GetType(), sNameSpace);
			}
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			System.IO.MemoryStream stream = memoryStream;
			System.Xml.XmlWriter writer;
			 
			XmlWriterSettings xmlWriterSettings= new XmlWriterSettings();
			// When includeHeader is false, the XML declaration is dropped from the output.
			xmlWriterSettings.OmitXmlDeclaration = !includeHeader;
			writer = XmlWriter.Create(stream, xmlWriterSettings);

			XmlSerializerNamespaces xmlserializernamespaces = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so the output
			// elements carry no prefix.
			xmlserializernamespaces.Add(string.Empty, sNameSpace); 

			serializer.Serialize( writer, this, xmlserializernamespaces );
			// The writer leaves the stream positioned at its end, so the position is rewound to 0
			// before reading it back; without this, ReadToEnd would return an empty string.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			 sXMLValue = streamReader.ReadToEnd();

			memoryStream.Close() ;

			return sXMLValue;
		}
		/// <summary>
		/// A blank or whitespace-only input returns at once and leaves every field unchanged; a
		/// null s would throw on Trim.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			XmlSerializer serializer;
			// Always deserializes with the fixed "jalnora.security" namespace, whatever namespace
			// ToXml was given, so XML written under another namespace may not read back here.
			serializer = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			SdtUserMemAppRole_Property sdt;
			// Deserializes into a separate instance and then copies each member into this one, so
			// this object keeps its identity and its context.
			sdt = (SdtUserMemAppRole_Property)(serializer.Deserialize(stringReader));
			stringReader.Close();
			// The copies go through the gxTpr setters. The Initialized and _Z setters run after
			// Modified is copied and each sets Modified to 1, so this object ends with Modified
			// equal to 1 whatever the XML held.
			SdtUserMemAppRole_Property sdtThis = this;
			sdtThis.gxTpr_Usermemapprolepropid = sdt.gxTpr_Usermemapprolepropid;
			sdtThis.gxTpr_Usermemapproleproptoken = sdt.gxTpr_Usermemapproleproptoken;
			sdtThis.gxTpr_Usermemapprolepropvalue = sdt.gxTpr_Usermemapprolepropvalue;
			sdtThis.gxTpr_Mode = sdt.gxTpr_Mode;
			sdtThis.gxTpr_Modified = sdt.gxTpr_Modified;
			sdtThis.gxTpr_Initialized = sdt.gxTpr_Initialized;
			sdtThis.gxTpr_Usermemapprolepropid_Z = sdt.gxTpr_Usermemapprolepropid_Z;
			sdtThis.gxTpr_Usermemapproleproptoken_Z = sdt.gxTpr_Usermemapproleproptoken_Z;
			sdtThis.gxTpr_Usermemapprolepropvalue_Z = sdt.gxTpr_Usermemapprolepropvalue_Z;
		}
		/// <summary>
		/// Reads the current element and its children into the fields. It returns a positive level
		/// on success and a negative one when it meets a child it does not know; an element the
		/// reader reports as simple is not read, and 1 is returned.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short ErrorLevel;
			ErrorLevel = 1;
			// Keeps the opening tag name so the loop can stop at the matching node and the error
			// text can name it.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				ErrorLevel = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader stands on a node named like the opening tag whose node
				// type is not 1, or until a failed read or an unmatched child makes ErrorLevel
				// zero or negative.
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( ErrorLevel > 0 ) )
				{
					readOk = 0;
					// These checks are separate ifs, not else-ifs. After one child is read and the
					// reader advances, the next check tests the new node, so one pass can take
					// several consecutive children that appear in this order.
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemAppRolePropId" ) )
					{
						gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid = oReader.Value;
						// A child counts as read only if the read that reached it succeeded.
						if ( ErrorLevel > 0 )
						{
							readOk = 1;
						}
						ErrorLevel = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemAppRolePropToken" ) )
					{
						gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken = oReader.Value;
						if ( ErrorLevel > 0 )
						{
							readOk = 1;
						}
						ErrorLevel = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemAppRolePropValue" ) )
					{
						gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue = oReader.Value;
						if ( ErrorLevel > 0 )
						{
							readOk = 1;
						}
						ErrorLevel = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Mode" ) )
					{
						gxTv_SdtUserMemAppRole_Property_Mode = oReader.Value;
						if ( ErrorLevel > 0 )
						{
							readOk = 1;
						}
						ErrorLevel = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Modified" ) )
					{
						// Parses the text with '.' as the decimal separator and casts it to short,
						// so "1" gives 1; the field is set directly, so no setter side effect on
						// Modified follows.
						gxTv_SdtUserMemAppRole_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( ErrorLevel > 0 )
						{
							readOk = 1;
						}
						ErrorLevel = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized" ) )
					{
						gxTv_SdtUserMemAppRole_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( ErrorLevel > 0 )
						{
							readOk = 1;
						}
						ErrorLevel = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemAppRolePropId_Z" ) )
					{
						gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z = oReader.Value;
						if ( ErrorLevel > 0 )
						{
							readOk = 1;
						}
						ErrorLevel = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemAppRolePropToken_Z" ) )
					{
						gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z = oReader.Value;
						if ( ErrorLevel > 0 )
						{
							readOk = 1;
						}
						ErrorLevel = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "UserMemAppRolePropValue_Z" ) )
					{
						gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z = oReader.Value;
						if ( ErrorLevel > 0 )
						{
							readOk = 1;
						}
						ErrorLevel = oReader.Read();
					}
					// Counts loop passes. A pass that matched no known child appends the tag name
					// and the raw XML to the SOAP error message and sets ErrorLevel to minus the
					// pass count, for example -3 when the third pass fails, which ends the loop.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine() ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						ErrorLevel = (short)(nOutParmCount*-1);
					}
				}
			}
			return ErrorLevel ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			 // This overload always writes the state elements.
			 writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ((string.IsNullOrEmpty(StringUtil.RTrim( sName))))
			{
				// A null, empty or all-space name falls back to the type's XML element name.
				sName = "UserMemAppRole.Property";
			}
			oWriter.WriteStartElement(sName);

			// A namespace starting with the 10-character "[*:nosend]" prefix suppresses the root
			// xmlns attribute; the prefix is then stripped, so "[*:nosend]jalnora.security"
			// leaves "jalnora.security" and the per-element xmlns attributes below are skipped
			// too.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Strings are right-trimmed, so trailing spaces are not written.
			oWriter.WriteElement("UserMemAppRolePropId", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid));
			// Each element gets its own xmlns attribute only when the effective namespace differs
			// from "jalnora.security", so the children stay in that namespace whatever the root
			// uses.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemAppRolePropToken", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserMemAppRolePropValue", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// State elements are written only when requested, the same six members that ToXml
			// ignores in its stateless case.
			if ( ((bool)(sIncludeState)) )
			{

				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Property_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Str with length 4 and no decimals right-aligns the number in four characters,
				// and Trim removes the padding; a Modified of 1 is written as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Property_Modified), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Property_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRolePropId_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRolePropToken_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRolePropValue_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}

			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			// The parameterless form includes the state properties.
			ToJSON(true) ;
			return;
		}
		/// <summary>
		/// Adds the id, token and value properties, then the six state properties only when
		/// includeState is true; Modified and Initialized are passed as numbers, not text.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("UserMemAppRolePropId", gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid, false);


			AddObjectProperty("UserMemAppRolePropToken", gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken, false);


			AddObjectProperty("UserMemAppRolePropValue", gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue, false);

			if (includeState)
			{

				AddObjectProperty("Mode", gxTv_SdtUserMemAppRole_Property_Mode, false);


				AddObjectProperty("Modified", gxTv_SdtUserMemAppRole_Property_Modified, false);


				AddObjectProperty("Initialized", gxTv_SdtUserMemAppRole_Property_Initialized, false);


				AddObjectProperty("UserMemAppRolePropId_Z", gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z, false);


				AddObjectProperty("UserMemAppRolePropToken_Z", gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z, false);


				AddObjectProperty("UserMemAppRolePropValue_Z", gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z, false);

			}
			return;
		}



		[XmlElement(ElementName="UserMemAppRolePropId")]
		[SoapElement(ElementName="UserMemAppRolePropId")]
		public string gxTpr_Usermemapprolepropid
		{
			get { 
				return gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid; 
			}
			// Each data setter marks the record changed by setting Modified to 1.
			set { 
				gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid = (string)(value);
				gxTv_SdtUserMemAppRole_Property_Modified = 1;
			}
		}



		[XmlElement(ElementName="UserMemAppRolePropToken")]
		[SoapElement(ElementName="UserMemAppRolePropToken")]
		public string gxTpr_Usermemapproleproptoken
		{
			get { 
				return gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken; 
			}
			set { 
				gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken = (string)(value);
				gxTv_SdtUserMemAppRole_Property_Modified = 1;
			}
		}



		[XmlElement(ElementName="UserMemAppRolePropValue")]
		[SoapElement(ElementName="UserMemAppRolePropValue")]
		public string gxTpr_Usermemapprolepropvalue
		{
			get { 
				return gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue; 
			}
			set { 
				gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue = (string)(value);
				gxTv_SdtUserMemAppRole_Property_Modified = 1;
			}
		}



		[XmlElement(ElementName="Mode")]
		[SoapElement(ElementName="Mode")]
		public string gxTpr_Mode
		{
			get { 
				return gxTv_SdtUserMemAppRole_Property_Mode; 
			}
			// Unlike the data setters, setting Mode leaves Modified as it was.
			set { 
				gxTv_SdtUserMemAppRole_Property_Mode = (string)(value);
			}
		}

		public void gxTv_SdtUserMemAppRole_Property_Mode_SetNull()
		{
			gxTv_SdtUserMemAppRole_Property_Mode = "";
			return  ;
		}

		/// <summary>
		/// Returns false, as every IsNull method here does; the matching SetNull resets the field
		/// to an empty string or 0, never to null.
		/// </summary>
		public bool gxTv_SdtUserMemAppRole_Property_Mode_IsNull()
		{
			return false ;
		}


		[XmlElement(ElementName="Modified")]
		[SoapElement(ElementName="Modified")]
		public short gxTpr_Modified
		{
			get { 
				return gxTv_SdtUserMemAppRole_Property_Modified; 
			}
			// Assigns the flag directly with no side effect, so a caller can put 0 back after
			// another setter has raised it.
			set { 
				gxTv_SdtUserMemAppRole_Property_Modified = (short)(value);
			}
		}

		public void gxTv_SdtUserMemAppRole_Property_Modified_SetNull()
		{
			gxTv_SdtUserMemAppRole_Property_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Property_Modified_IsNull()
		{
			return false ;
		}


		[XmlElement(ElementName="Initialized")]
		[SoapElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get { 
				return gxTv_SdtUserMemAppRole_Property_Initialized; 
			}
			// Even though Initialized is a number and not data, setting it still raises Modified.
			set { 
				gxTv_SdtUserMemAppRole_Property_Initialized = (short)(value);
				gxTv_SdtUserMemAppRole_Property_Modified = 1;
			}
		}

		public void gxTv_SdtUserMemAppRole_Property_Initialized_SetNull()
		{
			gxTv_SdtUserMemAppRole_Property_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Property_Initialized_IsNull()
		{
			return false ;
		}


		[XmlElement(ElementName="UserMemAppRolePropId_Z")]
		[SoapElement(ElementName="UserMemAppRolePropId_Z")]
		public string gxTpr_Usermemapprolepropid_Z
		{
			get { 
				return gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z; 
			}
			// Writing any _Z copy also raises Modified.
			set { 
				gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z = (string)(value);
				gxTv_SdtUserMemAppRole_Property_Modified = 1;
			}
		}

		public void gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z_SetNull()
		{
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z_IsNull()
		{
			return false ;
		}


		[XmlElement(ElementName="UserMemAppRolePropToken_Z")]
		[SoapElement(ElementName="UserMemAppRolePropToken_Z")]
		public string gxTpr_Usermemapproleproptoken_Z
		{
			get { 
				return gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z; 
			}
			set { 
				gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z = (string)(value);
				gxTv_SdtUserMemAppRole_Property_Modified = 1;
			}
		}

		public void gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z_SetNull()
		{
			gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z_IsNull()
		{
			return false ;
		}


		[XmlElement(ElementName="UserMemAppRolePropValue_Z")]
		[SoapElement(ElementName="UserMemAppRolePropValue_Z")]
		public string gxTpr_Usermemapprolepropvalue_Z
		{
			get { 
				return gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z; 
			}
			set { 
				gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z = (string)(value);
				gxTv_SdtUserMemAppRole_Property_Modified = 1;
			}
		}

		public void gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z_SetNull()
		{
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z_IsNull()
		{
			return false ;
		}



		/// <summary>
		/// Resets the seven strings and sTagName to empty. Modified and Initialized are not
		/// touched, so on a new object they keep their default of 0.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue = "";
			gxTv_SdtUserMemAppRole_Property_Mode = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z = "";
			gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z = "";
			sTagName = "";

			return  ;
		}





		/// <summary>
		/// Set to 1 by the data, Initialized and _Z setters; readxml and the Modified setter assign
		/// it directly.
		/// </summary>
		private short gxTv_SdtUserMemAppRole_Property_Modified;
		private short gxTv_SdtUserMemAppRole_Property_Initialized;

		/// <summary>
		/// In each readxml loop pass, 1 when at least one known child was read during that pass.
		/// </summary>
		private short readOk ;
		/// <summary>
		/// Number of readxml loop passes, used to build the negative error level.
		/// </summary>
		private short nOutParmCount ;

		private string gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid ;

		private string gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken ;

		private string gxTv_SdtUserMemAppRole_Property_Mode;

		private string gxTv_SdtUserMemAppRole_Property_Usermemapprolepropid_Z ;

		private string gxTv_SdtUserMemAppRole_Property_Usermemapproleproptoken_Z ;

		/// <summary>
		/// Name of the element readxml starts on, used as the loop's stop tag and in error text.
		/// </summary>
		private string sTagName;
		private string gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue;
		private string gxTv_SdtUserMemAppRole_Property_Usermemapprolepropvalue_Z;
		/// <summary>
		/// Assigned only by the context constructor, to the assembly that invoked it.
		/// </summary>
		private System.Reflection.Assembly constructorCallingAssembly;
	}
}
