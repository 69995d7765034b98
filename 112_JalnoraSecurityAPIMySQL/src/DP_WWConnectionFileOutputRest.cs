/*
 * Defines an error entry with a numeric code and a message, plus REST wrappers for it and for a
 * status record that holds a code and a list of such entries. The entry converts itself to and
 * from XML in two ways. ToXml and FromXml use XmlSerializer, driven by the property attributes,
 * while readxml and writexml use the runtime reader and writer and walk elements by name. ToJSON
 * adds the same two fields as object properties. The REST wrappers hold no data of their own: each
 * property reads or writes straight through to the wrapped record, so both views show the same
 * values.
 */
using System;
using GeneXus.Utils;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.XML;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The XmlType and XmlRoot names set the element name and namespace that XmlSerializer uses in
	/// ToXml and FromXml.
	/// </summary>
	[XmlType(TypeName =  "DP_WWConnectionFileOutputSDT.Status.Error" , Namespace = "jalnora.security" )]
	[XmlSerializerFormat]
	[XmlRoot(ElementName = "DP_WWConnectionFileOutputSDT.Status.Error")]
	[Serializable]
	public class SdtDP_WWConnectionFileOutputSDT_Status_Error : GxUserType
	{
		/// <summary>
		/// Shared by all instances and created on the first JsonMap call; nothing in this class
		/// adds entries to it.
		/// </summary>
		private static System.Collections.Hashtable mapper;
		public SdtDP_WWConnectionFileOutputSDT_Status_Error( )
		{
			/* Constructor for serialization */
			gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Message = "";
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one keeps the context that readxml appends
		/// error text to.
		/// </summary>
		public SdtDP_WWConnectionFileOutputSDT_Status_Error(IGxContext context)
		{
			this.context = context;	
			initialize();
		}
		#region Json
		public override String JsonMap(String value)
		{
			// Because the table is private and nothing here fills it, every lookup returns null.
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (String)mapper[value];;
		}
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			// The target namespace becomes the default namespace, and the empty prefix added below
			// keeps elements unprefixed; includeState and name do not change the output.
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			// Passing false for includeHeader omits the XML declaration.
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(memoryStream, new System.Xml.XmlWriterSettings() { OmitXmlDeclaration = !includeHeader} );
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add( "" , sNameSpace) ;
			serializer.Serialize(writer, this, ns);
			// Rewinds the stream so the reader returns the whole document from its start.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			string xml = streamReader.ReadToEnd();
			memoryStream.Close();
			return xml;
		}

		public override void FromXml(string s, string name)
		{
			// A blank or whitespace-only string leaves the current values unchanged.
			if (s.Trim().Length == 0)
				return;
			SdtDP_WWConnectionFileOutputSDT_Status_Error obj;
			// The namespace is fixed here, whatever the caller passes as name.
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(),"jalnora.security");
			System.IO.StringReader r = new System.IO.StringReader(s);
			obj = (SdtDP_WWConnectionFileOutputSDT_Status_Error)serializer.Deserialize(r);
			r.Close();
			// Values are copied onto this instance rather than replacing it, so callers holding
			// this reference see the update.
			SdtDP_WWConnectionFileOutputSDT_Status_Error sdt = this;
			sdt.gxTpr_Code = obj.gxTpr_Code;
			sdt.gxTpr_Message = obj.gxTpr_Message;
		}


		/// <summary>
		/// Returns 1 for an empty element or a successful read, a non-positive status from the
		/// reader if it fails, or the negated pass count when a child has an unexpected name.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			// The outer tag name is kept so the loop knows which node ends it.
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Looping stops at a node named like the outer tag whose type is not 1, or as soon
				// as the status drops to zero or below.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// Both checks run in turn, each on the node reached after the previous read,
					// so a Code followed by a Message can be consumed in one pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Code") )
					{
						// The text is parsed with a period as the decimal separator and narrowed
						// to short, so "12" gives 12.
						gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Code = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Message") )
					{
						gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Message = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// This counts passes, not elements. If Code and Message are read in one pass
					// and an unknown element follows, the count reaches 2 and the result is -2.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// Error text accumulates on the shared context, followed by the raw XML of
						// the unrecognized node.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// sIncludeState is not used; the element is written the same way either way.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( (string.IsNullOrEmpty(StringUtil.RTrim( sName))) )
			{
				sName =  "DP_WWConnectionFileOutputSDT.Status.Error" ;
			}
			oWriter.WriteStartElement(sName);
			// A namespace that begins with the ten-character marker "[*:nosend]" suppresses the
			// xmlns attribute on this element.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// The prefix is stripped so the child checks below compare against the bare
				// namespace. For example, "[*:nosend]jalnora.security" becomes
				// "jalnora.security".
				sNameSpace =  StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// The code is formatted four characters wide with no decimals and then trimmed, so 7
			// is written as "7".
			oWriter.WriteElement("Code", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Code), 4, 0)));
			// When the element's namespace differs, an xmlns attribute naming jalnora.security is
			// written right after the child.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Message", StringUtil.RTrim( gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Message));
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
		/// <summary>
		/// Both fields are added on every call, and includeState is ignored.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Code", gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Code, false);


			AddObjectProperty("Message", gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Message, false);
			return;
		}
		#endregion

		#region Properties
		[XmlElement(ElementName="Code")]
		[SoapElement(ElementName="Code")]
		public short gxTpr_Code
		{
			get { 
				return gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Code; 
			}
			set { 
				gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Code = value;
			}
		}

		[SoapElement(ElementName="Message")]
		[XmlElement(ElementName="Message")]
		public string gxTpr_Message
		{
			get { 
				return gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Message; 
			}
			set { 
				gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Message = value;
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Code keeps its default of zero.
		/// </summary>
		public  void initialize( )
		{
			gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Message = "";
			sTagName = "";
			return  ;
		}
		#endregion

		#region Declaration

		protected short gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Code;
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtDP_WWConnectionFileOutputSDT_Status_Error_Message;
		protected string sTagName;
		#endregion
	}
	/// <summary>
	/// Wraps a record held by the base class; the data contract serializer reads and writes the
	/// record through the properties below.
	/// </summary>
	[DataContract(Name = @"DP_WWConnectionFileOutputSDT.Status.Error", Namespace = "jalnora.security")]
	public  class SdtDP_WWConnectionFileOutputSDT_Status_Error_RESTInterface : GxGenericCollectionItem<SdtDP_WWConnectionFileOutputSDT_Status_Error>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_WWConnectionFileOutputSDT_Status_Error_RESTInterface() : base()
		{	
		}

		public SdtDP_WWConnectionFileOutputSDT_Status_Error_RESTInterface( SdtDP_WWConnectionFileOutputSDT_Status_Error psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		/// <summary>
		/// A null Code from a request is stored as 0, so the wrapped record never holds a missing
		/// code.
		/// </summary>
		[DataMember(Name="Code", Order=0)]
		public Nullable<short> gxTpr_Code
		{
			get { 
				return sdt.gxTpr_Code;
			}
			set { 
				sdt.gxTpr_Code = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember(Name="Message", Order=1)]
		public String gxTpr_Message
		{
			// Trailing spaces are trimmed only on output; the stored message keeps them.
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Message);
			}
			set { 
				sdt.gxTpr_Message = value;
			}
		}

		#endregion

		public SdtDP_WWConnectionFileOutputSDT_Status_Error sdt
		{
			get { 
				return (SdtDP_WWConnectionFileOutputSDT_Status_Error)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data contract deserialization does not run constructors, so the wrapped record would
		/// otherwise be null; this creates one before any member setter writes to it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
         if ( sdt == null )
         {
            sdt = new SdtDP_WWConnectionFileOutputSDT_Status_Error() ;
         }
      }
	}
	/// <summary>
	/// Applies the same pass-through pattern to the status record, whose error list is exposed as a
	/// collection of the error wrappers above.
	/// </summary>
	[DataContract(Name = @"DP_WWConnectionFileOutputSDT.Status", Namespace = "jalnora.security")]
	public  class SdtDP_WWConnectionFileOutputSDT_Status_RESTInterface : GxGenericCollectionItem<SdtDP_WWConnectionFileOutputSDT_Status>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_WWConnectionFileOutputSDT_Status_RESTInterface() : base()
		{	
		}

		public SdtDP_WWConnectionFileOutputSDT_Status_RESTInterface( SdtDP_WWConnectionFileOutputSDT_Status psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="Code", Order=0)]
		public Nullable<short> gxTpr_Code
		{
			get { 
				return sdt.gxTpr_Code;
			}
			set { 
				sdt.gxTpr_Code = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember(Name="Errors", Order=1)]
		public GxGenericCollection<SdtDP_WWConnectionFileOutputSDT_Status_Error_RESTInterface> gxTpr_Errors
		{
			// Each read builds a new wrapper collection over the record's error list.
			get { 
				return new GxGenericCollection<SdtDP_WWConnectionFileOutputSDT_Status_Error_RESTInterface>(sdt.gxTpr_Errors);
			}
			// Passes the record's list to the incoming collection's LoadCollection; a null value
			// throws NullReferenceException.
			set { 
				value.LoadCollection(sdt.gxTpr_Errors);
			}
		}

		#endregion

		public SdtDP_WWConnectionFileOutputSDT_Status sdt
		{
			get { 
				return (SdtDP_WWConnectionFileOutputSDT_Status)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Gives the setters a record to write into, because deserialization skips the constructor.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
         if ( sdt == null )
         {
            sdt = new SdtDP_WWConnectionFileOutputSDT_Status() ;
         }
      }
	}
}
