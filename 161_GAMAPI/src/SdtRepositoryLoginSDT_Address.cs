/*
 * Carries a single address string between the framework and outside callers in XML, JSON and
 * data-contract form. SdtRepositoryLoginSDT_Address keeps the value in one protected field, and
 * its property, XML reader, XML writer and JSON writer all read or update that field. readxml and
 * writexml stream the value through the framework's reader and writer, while ToXml and FromXml go
 * through XmlSerializer instead. SdtRepositoryLoginSDT_Address_RESTInterface wraps an instance for
 * REST, trims trailing spaces from the address on output, and makes sure a wrapped instance exists
 * before data-contract deserialization fills it.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Metadata;
namespace GAM.API
{
	[XmlSerializerFormat]
	[XmlRoot(ElementName="RepositoryLoginSDT.Address" )]
	[XmlType(TypeName =  "RepositoryLoginSDT.Address" , Namespace = "GAM" )]
	[Serializable]
	public class SdtRepositoryLoginSDT_Address : GxUserType
	{
		/// <summary>
		/// Leaves context unset and does not call initialize, so Address gets its empty default
		/// here while sTagName stays null until readxml assigns it.
		/// </summary>
		public SdtRepositoryLoginSDT_Address( )
		{
			/* Constructor for serialization */
			gxTv_SdtRepositoryLoginSDT_Address_Address = "";
		}

		/// <summary>
		/// Stores the context before initialize runs, because readxml later appends its error text
		/// to context.sSOAPErrMsg.
		/// </summary>
		public SdtRepositoryLoginSDT_Address(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		private static Hashtable mapper;
		/// <summary>
		/// The static map is created empty and only this class can reach it, so every lookup
		/// returns null from the Hashtable indexer.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String sXMLStringResult;
			// Serializes the whole object under the requested namespace into a memory stream, then
			// rewinds the stream and reads it back as text; includeState and name have no effect
			// on the result.
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			var stringWriter = new System.IO.MemoryStream();
			var writer = System.Xml.XmlWriter.Create(stringWriter, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !( includeHeader )});
			var ns = new XmlSerializerNamespaces();
			ns.Add( "", sNameSpace );
			serializer.Serialize( writer, this, ns );
			stringWriter.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stringWriter);
			sXMLStringResult =  sr.ReadToEnd(); 
			stringWriter.Close();
			return sXMLStringResult;
		}

		public override void FromXml(string s, string name )
		{
			// Blank or whitespace-only input returns early and leaves the current Address
			// unchanged.
			if ( s.Trim().Length == 0 )
			{
				return ;
			}
			XmlSerializer deserializer = new XmlSerializer(this.GetType(), "GAM");
			var reader = new System.IO.StringReader(s);
			SdtRepositoryLoginSDT_Address obj;
			// Deserializes into a separate instance under the fixed GAM namespace and copies only
			// Address across, so the context of this object is kept.
			obj = (SdtRepositoryLoginSDT_Address)(deserializer.Deserialize(reader));
			reader.Close();
			SdtRepositoryLoginSDT_Address sobj = this;
			sobj.gxTpr_Address = obj.gxTpr_Address;
		}
		#endregion

		public override Int16 readxml( GeneXus.XML.GXXMLReader oReader ,string sName )
		{
			// The result is 1 for a simple element, otherwise the last value returned by
			// oReader.Read, or minus the number of passes when a child is not recognised.
			Int16 gxTags = 1 ;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				gxTags = oReader.Read() ;
				nOutParmCount = 0 ;
				// Keeps reading children until the reader is back on a node with the opening tag's
				// name that is not of node type 1, or until a read returns zero or less.
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 )) && gxTags > 0)
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Address") ) {
						gxTv_SdtRepositoryLoginSDT_Address_Address = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read() ;
					}
					// Counts loop passes, so an unknown child on the first pass gives gxTags = -1
					// and on the second pass gives -2; either value also ends the loop.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						gxTags = (short)(nOutParmCount*-1);
					}
				}
			}
			return gxTags ;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,string sName ,
		string sNameSpace  )
		{
			// Delegates with includeState set to true; the flag does not change the output.
			writexml( oWriter,  sName, sNameSpace, true);
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,string sName ,
		string sNameSpace ,bool sIncludeState  )
		{
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "RepositoryLoginSDT.Address";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the ten-character marker [*:nosend] suppresses the
			// xmlns attribute and has the marker stripped, so [*:nosend]GAM becomes GAM. An empty
			// namespace is not defaulted and is written as an empty xmlns.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Address", StringUtil.RTrim( gxTv_SdtRepositoryLoginSDT_Address_Address));
			// An extra xmlns of GAM is written after Address only when the effective namespace is
			// something other than GAM.
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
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
			// The stored value is written untrimmed, unlike in writexml, and includeState is
			// ignored.
			AddObjectProperty("Address", gxTv_SdtRepositoryLoginSDT_Address_Address, false);
			return;
		}
		[  SoapElement( ElementName = "Address" )]
		[  XmlElement( ElementName = "Address"   )]
		public string gxTpr_Address
		{
			get {
				return gxTv_SdtRepositoryLoginSDT_Address_Address ;
			}

			set {
				gxTv_SdtRepositoryLoginSDT_Address_Address = value;
			}

		}

		public void initialize()

		{
			gxTv_SdtRepositoryLoginSDT_Address_Address = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		protected short readOk=0;
		protected short nOutParmCount;
		protected string gxTv_SdtRepositoryLoginSDT_Address_Address;

		protected string sTagName;




		#endregion
	}

	#region Rest interface
	/// <summary>
	/// Reaches the wrapped instance through the base collection item's Sdt. Address has trailing
	/// spaces trimmed when read and is stored exactly as given when set.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name="RepositoryLoginSDT.Address", Namespace = "GAM")]
	public class SdtRepositoryLoginSDT_Address_RESTInterface : GxGenericCollectionItem<SdtRepositoryLoginSDT_Address>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryLoginSDT_Address_RESTInterface() : base()
		{	
		}

		public SdtRepositoryLoginSDT_Address_RESTInterface( SdtRepositoryLoginSDT_Address psdt ) : base(psdt)
		{	
		}


		#region Rest Properties
		[DataMember(Name="Address" , Order=0 )]
		public  string gxTpr_Address
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Address) ;
			}

			set { 
				sdt.gxTpr_Address = value;
			}

		}

		#endregion

		#region Rest interface
		public SdtRepositoryLoginSDT_Address sdt
		{
			get { 
				return (SdtRepositoryLoginSDT_Address)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// Data-contract deserialization does not run constructors, so this creates an empty
		/// wrapped instance before members are assigned; that instance has no context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepositoryLoginSDT_Address() ;
			}
		}
		#endregion
	}
	#endregion
}
