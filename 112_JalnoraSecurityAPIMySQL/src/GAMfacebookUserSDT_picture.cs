/*
 * Models a profile picture that holds one child object of SdtGAMfacebookUserSDT_picture_data,
 * which carries the address. The child field stays null until it is set, read from XML, or first
 * touched through gxTpr_Data, which creates it. writexml and ToJSON skip the child while it is
 * null, and readxml hands the "data" element to the child's own readxml, which reads up to the
 * child's closing tag. The REST class wraps one instance and exposes the child as a nested REST
 * wrapper.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using GeneXus.XML;
using System.Xml;
using System.IO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Metadata;
using GeneXus.Programs;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XML shape for a profile picture: one optional "data" child holding the picture address, in
	/// namespace "jalnora.security".
	/// </summary>
	[XmlSerializerFormat]
	[XmlType(TypeName =  "GAMfacebookUserSDT.picture" , Namespace = "jalnora.security" )]
	[XmlRoot(ElementName = "GAMfacebookUserSDT.picture")]
   [XmlInclude(typeof(SdtGAMfacebookUserSDT_picture_data))]
	[Serializable]
	public class SdtGAMfacebookUserSDT_picture : GxUserType
	{
		/// <summary>
		/// Leaves context, sTagName and the child unset.
		/// </summary>
		public SdtGAMfacebookUserSDT_picture( )
		{
		}

		/// <summary>
		/// Keeps the context so that a child created later by readxml or gxTpr_Data receives the
		/// same context.
		/// </summary>
		public SdtGAMfacebookUserSDT_picture( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Json
		private static Hashtable mapper;
		/// <summary>
		/// Same lookup as the other types: the shared table stays empty, so any value maps to null.
		/// </summary>
		public override string JsonMap( string value )
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}
		#endregion

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			// Serializes with the caller's namespace as default, but FromXml always reads with
			// "jalnora.security"; output written under another namespace will not read back.
			XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings xmlSettings = new XmlWriterSettings();
			xmlSettings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(stream, xmlSettings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);

			xs.Serialize(writer, this, ns);

			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sReader = new StreamReader(stream);
			string result = sReader.ReadToEnd();
			stream.Close();

			return result;
		}

		public override void FromXml(string s, string name)
		{
			// Blank input keeps the current child.
			if (s.Trim().Length == 0) return;
			XmlSerializer xs = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader sReader = new StringReader(s);
			SdtGAMfacebookUserSDT_picture obj = (SdtGAMfacebookUserSDT_picture)xs.Deserialize(sReader);
			sReader.Close();
			SdtGAMfacebookUserSDT_picture sdt = this;
			// Assigns the deserialized object's child reference, so this picture now holds that
			// same child instance.
			sdt.gxTpr_Data = obj.gxTpr_Data;
		}

		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short gxTags = 1;
			sTagName = oReader.Name;

			if ( oReader.IsSimple == 0 )
			{
				gxTags = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTags > 0 ) )
				{
					readOk = 0;
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "data") )
					{
                  // Reuses an existing child, so fields missing from the input keep their earlier
                  // values.
                  if ( gxTv_SdtGAMfacebookUserSDT_picture_Data == null )
                  {
                     gxTv_SdtGAMfacebookUserSDT_picture_Data = new SdtGAMfacebookUserSDT_picture_data(context);
                  }
                  // A self-closing data element with no attributes is not passed to the child;
                  // gxTags keeps its last positive value, and the pass still counts as read.
                  if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
					   {
                     // A negative status from the child leaves readOk at 0, so the error below
                     // replaces the child's count with this level's pass count.
                     gxTags = gxTv_SdtGAMfacebookUserSDT_picture_Data.readxml(oReader, "data");
					   }
						if ( gxTags > 0 )
						{
						   readOk = 1;
					   }
					   // Moves past the end of the data element.
					   gxTags = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						// For example, an unknown element on the first pass returns -1.
						gxTags = (short)(nOutParmCount*-1);
					}
				}
			}
			return gxTags;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace, bool sIncludeState)
		{
			String sNameSpace1;
			// Only the name gets a default here; a blank namespace is not replaced.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMfacebookUserSDT.picture";
			}
			oWriter.WriteStartElement(sName);
			if (GeneXus.Utils.StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// With a null child nothing is written inside, so the output is an empty picture
			// element.
			if ( gxTv_SdtGAMfacebookUserSDT_picture_Data != null )
			{
				// When the parent already declares "jalnora.security", the child gets the nosend
				// marker so it does not repeat the xmlns attribute.
				if ( GeneXus.Utils.StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]" + "jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtGAMfacebookUserSDT_picture_Data.writexml(oWriter, "data", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		public override void ToJSON(Boolean includeState)
		{
				// A null child is left out of the JSON rather than written as null.
				if ( gxTv_SdtGAMfacebookUserSDT_picture_Data != null)
				{
					AddObjectProperty("data", gxTv_SdtGAMfacebookUserSDT_picture_Data, false);

				}
		}

		#region Properties

		[SoapElement(ElementName="data" )]
		[XmlElement(ElementName="data")]
		public SdtGAMfacebookUserSDT_picture_data gxTpr_Data
      {
			// Reading this property never returns null: it creates and stores an empty child with
			// this object's context, so even a check through it makes the child present for
			// writexml and ToJSON. Use the IsNull method to test without creating one.
			get {
				if (this.gxTv_SdtGAMfacebookUserSDT_picture_Data == null )
				{
					gxTv_SdtGAMfacebookUserSDT_picture_Data = new SdtGAMfacebookUserSDT_picture_data(context);
				}
				return (SdtGAMfacebookUserSDT_picture_data)gxTv_SdtGAMfacebookUserSDT_picture_Data ; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_picture_Data = (SdtGAMfacebookUserSDT_picture_data) value;
			}
		}

		/// <summary>
		/// After this call, writexml and ToJSON omit data until it is set or read again.
		/// </summary>
		public void gxTv_SdtGAMfacebookUserSDT_picture_Data_SetNull()
		{
			gxTv_SdtGAMfacebookUserSDT_picture_Data = null;
		}

		public bool gxTv_SdtGAMfacebookUserSDT_picture_Data_IsNull()
		{
			if (this.gxTv_SdtGAMfacebookUserSDT_picture_Data == null)
			{
				return true;
			}
			return false ;
		}
		#endregion

		/// <summary>
		/// Only sTagName is reset; the child is left as it is.
		/// </summary>
		public void initialize( )
		{
			sTagName = "";
			return  ;
		}
		#region Declaration

		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;

		/// <summary>
		/// Null means the picture has no data.
		/// </summary>
		protected SdtGAMfacebookUserSDT_picture_data gxTv_SdtGAMfacebookUserSDT_picture_Data = null;
		#endregion
	}
   /// <summary>
   /// Data contract view of one picture object for REST.
   /// </summary>
   [DataContract(Name = @"GAMfacebookUserSDT.picture", Namespace = "jalnora.security")]
   public class SdtGAMfacebookUserSDT_picture_RESTInterface : GxGenericCollectionItem<SdtGAMfacebookUserSDT_picture>, System.Web.SessionState.IRequiresSessionState
    {
		public SdtGAMfacebookUserSDT_picture_RESTInterface( ): base()
		{	
		}

		public SdtGAMfacebookUserSDT_picture_RESTInterface( SdtGAMfacebookUserSDT_picture psdt ): base(psdt)
		{	
		}

		#region Rest Interface

		[DataMember( Name = "data", Order = 0 )]
		public  SdtGAMfacebookUserSDT_picture_data_RESTInterface gxTpr_Data
		{
			get {
				// Each get builds a new wrapper around the child and creates the child if it was
				// null, so reading data through REST always yields an object; writes through that
				// wrapper reach the same child.
				return new SdtGAMfacebookUserSDT_picture_data_RESTInterface(sdt.gxTpr_Data); 
			}

			set {
				 // Stores the child held by the incoming wrapper, not a copy of it.
				 sdt.gxTpr_Data = value.sdt;
			}
		}

		#endregion

		public SdtGAMfacebookUserSDT_picture sdt
		{
			get { 
				return (SdtGAMfacebookUserSDT_picture)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Because data contract deserialization skips constructors, this creates the wrapped
		/// picture before the data setter needs it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMfacebookUserSDT_picture() ;
			}
		}
	}
}
