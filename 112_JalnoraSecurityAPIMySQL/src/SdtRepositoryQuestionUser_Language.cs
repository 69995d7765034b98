/*
 * Holds one language-specific row of a question-user record: an id, a name and a description, plus
 * state fields (Mode, Modified, Initialized, the _Z values and the _N null flags). The row
 * converts to and from XML in two ways: through XmlSerializer in ToXml and FromXml, and through
 * the GeneXus reader and writer in readxml and writexml. ToJSON builds a JSON object with
 * AddObjectProperty. Most property setters raise Modified to 1. The name and description setters
 * also clear their _N flag, while their SetNull methods set it to 1 and empty the value.
 * GetMetadata describes the backing table, its key and its foreign key for the framework.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	 /// <summary>
	 /// Serialized under the element name "RepositoryQuestionUser.Language" in the
	 /// "jalnora.security" namespace. The same name is the fallback root in writexml, so the two
	 /// must stay in step.
	 /// </summary>
	 [XmlRoot(ElementName="RepositoryQuestionUser.Language")]
	 [XmlType(TypeName =  "RepositoryQuestionUser.Language" , Namespace = "jalnora.security" )]
	  [XmlSerializerFormat]
	[Serializable]
	public class SdtRepositoryQuestionUser_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Parameterless form, which XmlSerializer needs to create instances in FromXml. It empties
		/// every string field, and the short flags keep their default of 0. It assigns neither
		/// context nor sTagName, so readxml error reporting depends on context being set some other
		/// way.
		/// </summary>
		public SdtRepositoryQuestionUser_Language( )
		{
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng = "";
			gxTv_SdtRepositoryQuestionUser_Language_Mode = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z = "";
		}

		/// <summary>
		/// Stores the context that readxml writes its error text into, and records the calling
		/// assembly. It then runs initialize, which, unlike the parameterless constructor, also
		/// sets sTagName to "".
		/// </summary>
		public SdtRepositoryQuestionUser_Language(IGxContext context)
		{
			this.context = context;
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

		 /// <summary>
		 /// Shared by every instance. JsonMap creates it empty on first use and nothing in this
		 /// class adds entries, so a lookup returns whatever has been stored, or null for a missing
		 /// key.
		 /// </summary>
		 static Hashtable mapper;
		/// <summary>
		/// Hashtable's indexer returns null for an absent key, so an unmapped JSON name yields null
		/// rather than throwing.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}

			return (string)mapper[value];
		}

		/// <summary>
		/// Builds a fresh property set on every call. PK and FKList are JSON text held as strings:
		/// the key is QstUserLngId, and the single foreign key is the pair RepId, QstUserId with an
		/// empty FKMap.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Language");
			metadata.Set("BT", "RepQuestionUserLng");
			metadata.Set("PK", "[ \"QstUserLngId\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"QstUserId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Cache of stateless serializers keyed by a Tuple of type and namespace. Tuple compares by
		/// value, so a repeat call with the same type and namespace finds the earlier serializer.
		/// Hashtable.Synchronized wraps each individual read and write in a lock.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		/// <summary>
		/// When includeState is false, the Mode, Modified, Initialized and the _Z and _N properties
		/// are marked XmlIgnore, so only the three data values are written. The serializer built with
		/// these overrides is kept per type and namespace.
		/// </summary>
		public override string ToXml( bool includeHeader ,  bool includeState ,  string name ,  string sNameSpace )
		{
		    XmlSerializer ser;
			if ( ! includeState )
			{
				XmlAttributeOverrides overrides = new XmlAttributeOverrides();
				XmlAttributes attrs = new XmlAttributes();
				attrs.XmlIgnore = true;
				overrides.Add( this.GetType(), "gxTpr_Mode", attrs);
				overrides.Add( this.GetType(), "gxTpr_Modified", attrs);
				overrides.Add( this.GetType(), "gxTpr_Initialized", attrs);
				overrides.Add( this.GetType(), "gxTpr_Qstuserlngid_Z", attrs);
				overrides.Add( this.GetType(), "gxTpr_Qstusernamelng_Z", attrs);
				overrides.Add( this.GetType(), "gxTpr_Qstuserdsclng_Z", attrs);
				overrides.Add( this.GetType(), "gxTpr_Qstusernamelng_N", attrs);
				overrides.Add( this.GetType(), "gxTpr_Qstuserdsclng_N", attrs);
				// A cache miss builds the serializer with the ignore overrides and stores it under
				// the same tuple key. Later stateless calls for this namespace then skip building
				// it again.
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( ser == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), overrides, new Type[0], null, sNameSpace);
             }
			else
			{
				// With state included no overrides are needed, and a new serializer is built on
				// every call without caching.
				ser = new XmlSerializer(this.GetType(), sNameSpace);
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriter writer = null;
			try
			{
				System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
				// The XML declaration line is written only when includeHeader is true.
				settings.OmitXmlDeclaration = !includeHeader;
				writer = System.Xml.XmlWriter.Create(stream, settings);
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				// Maps the empty prefix to sNameSpace so elements carry a default xmlns instead of
				// a generated prefix.
				ns.Add("",sNameSpace);
				ser.Serialize( writer ,  this, ns);
				// The writer left the stream position at the end. Without rewinding to 0,
				// ReadToEnd would return an empty string.
				stream.Seek(0, System.IO.SeekOrigin.Begin);
				System.IO.StreamReader sr = new System.IO.StreamReader(stream);
				return sr.ReadToEnd();
			}
			finally
			{
				// Closing the MemoryStream in finally releases it whether serialization succeeds
				// or throws. The text has already been read out by then.
				stream.Close();
			}

		}

		/// <summary>
		/// A string that is empty or only whitespace leaves the object untouched. A null s throws
		/// at Trim. The namespace is fixed to "jalnora.security", so input in another namespace
		/// does not bind to this type.
		/// </summary>
		public override void FromXml(string s ,  string name )
		{
			if (s.Trim().Length == 0)
			{
				return;
			}
			SdtRepositoryQuestionUser_Language deserialized;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			deserialized = (SdtRepositoryQuestionUser_Language)ser.Deserialize(sr);
			sr.Close();
			// Values are copied through the public setters, so the usual setter side effects run
			// here too.
			this.gxTpr_Qstuserlngid = deserialized.gxTpr_Qstuserlngid;
			this.gxTpr_Qstusernamelng = deserialized.gxTpr_Qstusernamelng;
			this.gxTpr_Qstuserdsclng = deserialized.gxTpr_Qstuserdsclng;
			this.gxTpr_Mode = deserialized.gxTpr_Mode;
			this.gxTpr_Modified = deserialized.gxTpr_Modified;
			this.gxTpr_Initialized = deserialized.gxTpr_Initialized;
			this.gxTpr_Qstuserlngid_Z = deserialized.gxTpr_Qstuserlngid_Z;
			this.gxTpr_Qstusernamelng_Z = deserialized.gxTpr_Qstusernamelng_Z;
			this.gxTpr_Qstuserdsclng_Z = deserialized.gxTpr_Qstuserdsclng_Z;
			// The _N flags are copied after the name and description. Those setters reset _N to 0,
			// so copying the flags last lets the deserialized null state stand.
			this.gxTpr_Qstusernamelng_N = deserialized.gxTpr_Qstusernamelng_N;
			this.gxTpr_Qstuserdsclng_N = deserialized.gxTpr_Qstuserdsclng_N;
		}

		/// <summary>
		/// Returns 1 when the element is simple and nothing is read. Otherwise it returns the
		/// result of the last Read, or a negative count when a child is not recognised.
		/// </summary>
		public override Int16 readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			Int16 readResult=1;
			// Remembers the opening element name so the loop can stop at the matching end tag.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				readResult = oReader.Read();
				nOutParmCount = 0;
				// The loop runs while the reader's name differs from the opening tag, or the node
				// type is 1, and the last Read succeeded.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
				{
					readOk = 0;
					// These tests are separate ifs, not else-ifs. After one match advances the
					// reader, the next test checks the new node, so several consecutive children
					// can be consumed in one pass.
					if ( StringUtil.StrCmp(oReader.LocalName, "QstUserLngId") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "QstUserNameLng") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "QstUserDscLng") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Mode") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Mode = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Modified") == 0 )
					{
						// The value is parsed with "." as the decimal separator and then cast to
						// short.
						gxTv_SdtRepositoryQuestionUser_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Initialized") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "QstUserLngId_Z") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "QstUserNameLng_Z") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "QstUserDscLng_Z") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "QstUserNameLng_N") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "QstUserDscLng_N") == 0 )
					{
						gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					// Counts passes through the loop so a failure can report which pass it stopped
					// on.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No child name matched on this pass. For example, an unknown element met on
					// the third pass sets readResult to -3, which ends the loop and is returned to
					// the caller.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						// Appends the raw XML of the offending node after the tag name, so the
						// message shows what could not be read.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						readResult = (short)(nOutParmCount*-1);
					}
				}
			}
			return  readResult ;
		}

		/// <summary>
		/// Writes state by default, which matches ToJSON().
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			this.writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes the three data elements, then the state elements only when sIncludeState is true.
		/// Element names match those readxml looks for, so this output can be read back by readxml.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A null name, an empty name or one made only of trailing spaces falls back to the
			// type's own element name.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "RepositoryQuestionUser.Language";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker "[*:nosend]" suppresses the
			// xmlns attribute on the root element and is then stripped. For example,
			// "[*:nosend]jalnora.security" (27 characters) becomes the last 17 characters,
			// "jalnora.security".
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace)-10));
			}
			// String values are written with trailing spaces removed, so a padded value comes back
			// trimmed after a round trip.
			oWriter.WriteElement("QstUserLngId", StringUtil.RTrim( gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid));
			// The "jalnora.security" xmlns attribute is written only when the namespace the
			// caller passed differs from it. The same test repeats after every element below.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("QstUserNameLng", StringUtil.RTrim( gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("QstUserDscLng", StringUtil.RTrim( gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Without state, only QstUserLngId, QstUserNameLng and QstUserDscLng are written. This
			// matches what ToXml(…, false, …) and ToJSON(false) produce.
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRepositoryQuestionUser_Language_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The short is formatted with width 4 and no decimals, then trimmed. For example,
				// Modified 1 becomes "   1" and then "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryQuestionUser_Language_Modified), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryQuestionUser_Language_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("QstUserLngId_Z", StringUtil.RTrim( gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("QstUserNameLng_Z", StringUtil.RTrim( gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("QstUserDscLng_Z", StringUtil.RTrim( gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The null flag is formatted with width 1. Values 0 and 1 give "0" and "1".
				oWriter.WriteElement("QstUserNameLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("QstUserDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Includes the state fields, like the four-argument writexml called through its
		/// three-argument overload.
		/// </summary>
		public override void ToJSON( )
		{
		     ToJSON( true) ;
		     return  ;
		}

		/// <summary>
		/// Adds the three data values first and the state fields only when includeState is true.
		/// The names match the XML element names used by readxml and writexml.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("QstUserLngId", gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid, false);
			AddObjectProperty("QstUserNameLng", gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng, false);
			AddObjectProperty("QstUserDscLng", gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng, false);
			if (includeState)
			{
				AddObjectProperty("Mode", gxTv_SdtRepositoryQuestionUser_Language_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtRepositoryQuestionUser_Language_Modified, false);
				AddObjectProperty("Initialized", gxTv_SdtRepositoryQuestionUser_Language_Initialized, false);
				AddObjectProperty("QstUserLngId_Z", gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z, false);
				AddObjectProperty("QstUserNameLng_Z", gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z, false);
				AddObjectProperty("QstUserDscLng_Z", gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z, false);
				AddObjectProperty("QstUserNameLng_N", gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N, false);
				AddObjectProperty("QstUserDscLng_N", gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N, false);
			}
			return  ;
		}



		#region Properties


		/// <summary>
		/// Setting the id marks the row as modified. There is no null flag for the id, so it can
		/// only be empty, never null.
		/// </summary>
		[SoapElement(ElementName="QstUserLngId")]
		[XmlElement(ElementName="QstUserLngId")]
		public string gxTpr_Qstuserlngid
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid; 
			}
			set { 
				gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid = value;
				gxTv_SdtRepositoryQuestionUser_Language_Modified = 1;
			}
		}



		[SoapElement(ElementName="QstUserNameLng")]
		[XmlElement(ElementName="QstUserNameLng")]
		public string gxTpr_Qstusernamelng
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng; 
			}
			// Any assignment, including "", marks the name as not null. Only the SetNull method
			// below makes IsNull return true.
			set {
				gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N = 0;
				gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng = value;
				gxTv_SdtRepositoryQuestionUser_Language_Modified = 1;
			}
		}

		/// <summary>
		/// Empties the name and sets its null flag to 1 without touching Modified.
		/// </summary>
		public void gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N = 1;
			gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng = "";
		}

		/// <summary>
		/// True only when the flag is exactly 1. Any other value counts as not null.
		/// </summary>
		public bool gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_IsNull()
		{
			return (gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N==1);
		}

		[SoapElement(ElementName="QstUserDscLng")]
		[XmlElement(ElementName="QstUserDscLng")]
		public string gxTpr_Qstuserdsclng
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng; 
			}
			// Same rules as the name: assigning clears the null flag and sets Modified to 1.
			set {
				gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N = 0;
				gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng = value;
				gxTv_SdtRepositoryQuestionUser_Language_Modified = 1;
			}
		}

		/// <summary>
		/// Empties the description and flags it null, leaving Modified as it was.
		/// </summary>
		public void gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N = 1;
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng = "";
		}

		public bool gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_IsNull()
		{
			return (gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N==1);
		}

		/// <summary>
		/// Unlike the data setters, assigning Mode does not change Modified.
		/// </summary>
		[SoapElement(ElementName="Mode")]
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Mode; 
			}
			set { 
				gxTv_SdtRepositoryQuestionUser_Language_Mode = value;
			}
		}

		public void gxTv_SdtRepositoryQuestionUser_Language_Mode_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Mode = "";
		}

		/// <summary>
		/// Mode has no null flag, so this always returns false. The same holds for the other IsNull
		/// methods below that return false.
		/// </summary>
		public bool gxTv_SdtRepositoryQuestionUser_Language_Mode_IsNull()
		{
			return false;
		}

		/// <summary>
		/// Stored exactly as given. This is the only way to set Modified back to 0, apart from
		/// Modified_SetNull.
		/// </summary>
		[SoapElement(ElementName="Modified")]
		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Modified; 
			}
			set { 
				gxTv_SdtRepositoryQuestionUser_Language_Modified = value;
			}
		}

		public void gxTv_SdtRepositoryQuestionUser_Language_Modified_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Modified = 0;
		}

		public bool gxTv_SdtRepositoryQuestionUser_Language_Modified_IsNull()
		{
			return false;
		}

		/// <summary>
		/// Assigning Initialized also sets Modified to 1.
		/// </summary>
		[SoapElement(ElementName="Initialized")]
		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Initialized; 
			}
			set { 
				gxTv_SdtRepositoryQuestionUser_Language_Initialized = value;
				gxTv_SdtRepositoryQuestionUser_Language_Modified = 1;
			}
		}

		public void gxTv_SdtRepositoryQuestionUser_Language_Initialized_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Initialized = 0;
		}

		public bool gxTv_SdtRepositoryQuestionUser_Language_Initialized_IsNull()
		{
			return false;
		}

		/// <summary>
		/// The _Z setters also set Modified to 1, just like the data setters.
		/// </summary>
		[SoapElement(ElementName="QstUserLngId_Z")]
		[XmlElement(ElementName="QstUserLngId_Z")]
		public string gxTpr_Qstuserlngid_Z
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z; 
			}
			set { 
				gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z = value;
				gxTv_SdtRepositoryQuestionUser_Language_Modified = 1;
			}
		}

		public void gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z = "";
		}

		public bool gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z_IsNull()
		{
			return false;
		}

		[SoapElement(ElementName="QstUserNameLng_Z")]
		[XmlElement(ElementName="QstUserNameLng_Z")]
		public string gxTpr_Qstusernamelng_Z
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z; 
			}
			set { 
				gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z = value;
				gxTv_SdtRepositoryQuestionUser_Language_Modified = 1;
			}
		}

		public void gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z = "";
		}

		public bool gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z_IsNull()
		{
			return false;
		}

		[SoapElement(ElementName="QstUserDscLng_Z")]
		[XmlElement(ElementName="QstUserDscLng_Z")]
		public string gxTpr_Qstuserdsclng_Z
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z; 
			}
			set { 
				gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z = value;
				gxTv_SdtRepositoryQuestionUser_Language_Modified = 1;
			}
		}

		public void gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z = "";
		}

		public bool gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z_IsNull()
		{
			return false;
		}

		/// <summary>
		/// Assigning the flag directly bypasses the name setter. A value of 1 here makes IsNull
		/// true while leaving the name's text unchanged.
		/// </summary>
		[SoapElement(ElementName="QstUserNameLng_N")]
		[XmlElement(ElementName="QstUserNameLng_N")]
		public short gxTpr_Qstusernamelng_N
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N; 
			}
			set { 
				gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N = value;
				gxTv_SdtRepositoryQuestionUser_Language_Modified = 1;
			}
		}

		/// <summary>
		/// Setting the flag to 0 marks the name as not null. It does not make the flag itself null.
		/// </summary>
		public void gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N = 0;
		}

		public bool gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N_IsNull()
		{
			return false;
		}

		[SoapElement(ElementName="QstUserDscLng_N")]
		[XmlElement(ElementName="QstUserDscLng_N")]
		public short gxTpr_Qstuserdsclng_N
		{
			get { 
				return gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N; 
			}
			set { 
				gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N = value;
				gxTv_SdtRepositoryQuestionUser_Language_Modified = 1;
			}
		}

		public void gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N_SetNull()
		{
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N = 0;
		}

		public bool gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N_IsNull()
		{
			return false;
		}
		#endregion

		/// <summary>
		/// Resets every string field and sTagName to "". The short flags are left as they are, so
		/// calling this on a used object keeps Modified, Initialized and the _N values.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng = "";
			gxTv_SdtRepositoryQuestionUser_Language_Mode = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z = "";
			gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z = "";
			sTagName = "";
			return  ;
		}

		#region Declaration
		 /// <summary>
		 /// Set to 1 by most setters. Only the Modified setter and Modified_SetNull lower it.
		 /// </summary>
		 short gxTv_SdtRepositoryQuestionUser_Language_Modified;
		 short gxTv_SdtRepositoryQuestionUser_Language_Initialized;
		 /// <summary>
		 /// Null flags for the name and description: 1 means null, 0 means a value was set.
		 /// </summary>
		 short gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_N;
		 short gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_N;
		 string gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid;
		 string gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng;
		 string gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng;
		 string gxTv_SdtRepositoryQuestionUser_Language_Mode;
		 string gxTv_SdtRepositoryQuestionUser_Language_Qstuserlngid_Z;
		 string gxTv_SdtRepositoryQuestionUser_Language_Qstusernamelng_Z;
		 string gxTv_SdtRepositoryQuestionUser_Language_Qstuserdsclng_Z;
		/// <summary>
		/// Name of the element readxml is currently inside, used for the end-of-element test and in
		/// error text.
		/// </summary>
		String sTagName;
		 /// <summary>
		 /// Per-pass marker in readxml. It stays 0 when no known child element matched on that
		 /// pass.
		 /// </summary>
		 short readOk;

		 /// <summary>
		 /// Pass counter in readxml, turned negative to report where reading failed.
		 /// </summary>
		 short nOutParmCount;
		 /// <summary>
		 /// Filled from Assembly.GetCallingAssembly by the context constructor.
		 /// </summary>
		 Assembly constructorCallingAssembly;
		 #endregion
	}
}
