/*
 * Defines a record that pairs an original string value with a new one, plus a REST wrapper that
 * exposes it through data contracts. SdtDP_GuidMap_Map moves the pair through several formats:
 * whole-object XML via XmlSerializer in ToXml and FromXml, streamed GeneXus XML in readxml and
 * writexml, and JSON through AddObjectProperty. Every format uses the element names OriginalValue
 * and NewValue. SdtDP_GuidMap_Map_RESTInterface wraps one instance and forwards both properties to
 * it, right-trimming values on read.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Web.Services.Protocols;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Search;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Http;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
/// <summary>
		/// SdtDP_GuidMap_Map
		/// </summary>
		[XmlRoot(ElementName = "DP_GuidMap.Map")]
		[XmlType(TypeName =  "DP_GuidMap.Map" , Namespace = "jalnora.security" )]
		[XmlSerializerFormat]
		[Serializable]
	public class SdtDP_GuidMap_Map : GxUserType
	{
		/// <summary>
		/// Shared by all instances and created empty on the first JsonMap call; nothing in this
		/// class adds entries.
		/// </summary>
		private static Hashtable mapper;
      /// <summary>
      /// Set to 1 in a readxml pass only when the current node matched OriginalValue or NewValue.
      /// </summary>
      protected short readOk;
      /// <summary>
      /// Counts readxml loop passes; its negation becomes the error result.
      /// </summary>
      protected short nOutParmCount;
      protected string gxTv_SdtDP_GuidMap_Map_Originalvalue;
      protected string gxTv_SdtDP_GuidMap_Map_Newvalue;
      protected string sTagName;
		public SdtDP_GuidMap_Map()
		{
			/* Constructor for serialization */
			gxTv_SdtDP_GuidMap_Map_Originalvalue = "";
			gxTv_SdtDP_GuidMap_Map_Newvalue = "";
		}

		/// <summary>
		/// Sets context before initialize so later readxml error messages have a context to append
		/// to.
		/// </summary>
		public SdtDP_GuidMap_Map(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			// The Hashtable indexer yields null for an absent key, so unmapped names return null.
			return (string)mapper[value]; ;
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.Xml.XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;

			System.IO.MemoryStream stream = new System.IO.MemoryStream();

			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, settings);

			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

			ns.Add("", sNameSpace);
			xmlSerializer.Serialize(writer, this,ns);

			stream.Seek(0, System.IO.SeekOrigin.Begin);

			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			sXml = sr.ReadToEnd();

			stream.Close();
			return sXml;
		}

		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input leaves both values unchanged.
			if (s.Trim().Length == 0) return ;
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(),  "jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);

			// Deserializes into a separate instance and copies the two values across, so this
			// object and its context stay in place.
			SdtDP_GuidMap_Map cloned = (SdtDP_GuidMap_Map) (xmlSerializer.Deserialize(sr));

			sr.Close();

			SdtDP_GuidMap_Map obj = (SdtDP_GuidMap_Map)this;
			obj.gxTpr_Originalvalue = cloned.gxTpr_Originalvalue;
			obj.gxTpr_Newvalue = cloned.gxTpr_Newvalue;
		}

		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short nResult = 1;
			sTagName = oReader.Name;
			// Only an element with content is parsed; a simple element returns 1 and leaves the
			// fields untouched.
			if ( oReader.IsSimple == 0 )
			{
				nResult = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader reaches the closing tag of the starting element or a read
				// returns zero or less.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( nResult > 0 ) )
				{																							
					readOk = 0;
					// Both checks run in one pass, so a NewValue element that directly follows
					// OriginalValue is consumed in the same iteration.
					if ( StringUtil.StrCmp2(oReader.LocalName, "OriginalValue") )
					{
						gxTv_SdtDP_GuidMap_Map_Originalvalue = oReader.Value;
						if ( nResult > 0 )
						{
							readOk = 1;
						}
						nResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "NewValue") )
					{
						gxTv_SdtDP_GuidMap_Map_Newvalue = oReader.Value;
						if ( nResult > 0 )
						{
							readOk = 1;
						}
						nResult = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// An unrecognised node records the tag and raw XML, then sets the result to
					// minus the pass count. For example, failing on the third pass returns -3,
					// which also ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						nResult = (short)(nOutParmCount*-1);
					}
				}
			}
			return nResult ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "DP_GuidMap.Map";
			}
			oWriter.WriteStartElement(sName);
			// A leading "[*:nosend]" suppresses the xmlns attribute and is stripped. For example,
			// "[*:nosend]jalnora.security" becomes "jalnora.security", so the children get no
			// xmlns attribute either.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("OriginalValue", StringUtil.RTrim( gxTv_SdtDP_GuidMap_Map_Originalvalue));
			// A child gets its own xmlns attribute only when the effective namespace differs from
			// jalnora.security.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("NewValue", StringUtil.RTrim( gxTv_SdtDP_GuidMap_Map_Newvalue));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// Adds the untrimmed field values, unlike writexml and the REST getters, which
			// right-trim them.
			AddObjectProperty("OriginalValue", gxTv_SdtDP_GuidMap_Map_Originalvalue, false);


			AddObjectProperty("NewValue", gxTv_SdtDP_GuidMap_Map_Newvalue, false);
			return;
		}
		#endregion

		#region Properties

		[SoapElement(ElementName="OriginalValue" )]
		[XmlElement(ElementName="OriginalValue")]
		public string gxTpr_Originalvalue
		{
			get { 
				return gxTv_SdtDP_GuidMap_Map_Originalvalue; 
			}
			set { 
				gxTv_SdtDP_GuidMap_Map_Originalvalue = value;
			}
		}

		[SoapElement(ElementName="NewValue" )]
		[XmlElement(ElementName="NewValue")]
		public string gxTpr_Newvalue
		{
			get { 
				return gxTv_SdtDP_GuidMap_Map_Newvalue; 
			}
			set { 
				gxTv_SdtDP_GuidMap_Map_Newvalue = value;
			}
		}


		#endregion

		/// <summary>
		/// Resets both values and the remembered tag name to empty strings.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtDP_GuidMap_Map_Originalvalue = "";
			gxTv_SdtDP_GuidMap_Map_Newvalue = "";
			sTagName = "";
			return  ;
		}

	}
		[DataContract(Name = @"DP_GuidMap.Map", Namespace = "jalnora.security")]
	public class SdtDP_GuidMap_Map_RESTInterface : GxGenericCollectionItem<SdtDP_GuidMap_Map>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_GuidMap_Map_RESTInterface() : base()
		{	
		}

		public SdtDP_GuidMap_Map_RESTInterface( SdtDP_GuidMap_Map psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="OriginalValue", Order=0)]
		public  string gxTpr_Originalvalue
		{
			get{
					// Trailing spaces are removed on read; the setter stores values exactly as
					// given.
					return StringUtil.RTrim( sdt.gxTpr_Originalvalue);
				}

			set{
					sdt.gxTpr_Originalvalue = value;
			}
		}

		[DataMember(Name="NewValue", Order=1)]
		public  string gxTpr_Newvalue
		{
			get{
					return StringUtil.RTrim( sdt.gxTpr_Newvalue);
				}

			set{
					sdt.gxTpr_Newvalue = value;
			}
		}

		#endregion

		#region Rest initializers


		/// <summary>
		/// Typed view over the base class's Sdt, cast to this record type.
		/// </summary>
		public SdtDP_GuidMap_Map sdt
		{
			get { 
				return (SdtDP_GuidMap_Map)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before members are set during data-contract deserialization, which skips
		/// constructors, so the property setters have an instance to write to.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtDP_GuidMap_Map() ;
			}
		}
		#endregion
	}
}
