/*
 * A serializable data object that holds one token plus transaction state: a mode string, a
 * modified flag, an initialized flag and a _Z copy of the token. It is read and written as XML in
 * two ways, through XmlSerializer in ToXml/FromXml and element by element in readxml/writexml. It
 * is written as JSON through ToJSON. In each writer, includeState decides whether the four state
 * values go out beside the token. The setters for the token, Initialized and _Z all set Modified
 * to 1, so any assignment through them marks the object changed.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
	[XmlSerializerFormat]
	[XmlRoot(ElementName="UserMemAppRole.Rest")]
	[XmlType(TypeName="UserMemAppRole.Rest" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtUserMemAppRole_Rest : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// Public parameterless constructor, which XmlSerializer needs in order to build instances;
		/// it leaves context and sTagName unset, unlike the context constructor.
		/// </summary>
		public SdtUserMemAppRole_Rest( )
		{
			gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken = "";
			gxTv_SdtUserMemAppRole_Rest_Mode = "";
			gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z = "";
		}

		/// <summary>
		/// Keeps the context that readxml later uses for error messages, records the calling
		/// assembly, and then clears every string through initialize.
		/// </summary>
		public SdtUserMemAppRole_Rest( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}
		#region Json
		/// <summary>
		/// The mapper is static and shared by all instances, and nothing in this class adds entries
		/// to it, so any lookup here returns null.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Describes the persisted record: one primary-key column, two foreign-key lists sharing
		/// UserGUID, and insert, update and delete all allowed.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Rest");
			metadata.Set("BT", "UserMemAppRoleRest");
			metadata.Set("PK", "[ \"UserMemAppRoleRestToken\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"UserGUID\" ],\"FKMap\":[  ] },{ \"FK\":[ \"UserGUID\",\"RepId\",\"UserMemAppRoleAppId\",\"UserMemAppRoleRoleId\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		#endregion

		/// <summary>
		/// Cache of stateless serializers keyed by (type, namespace), so each key builds its
		/// serializer with overrides once and then reuses it; the synchronized wrapper guards the
		/// individual reads and writes.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml( bool includeHeader ,
									  bool includeState ,
									  string name ,
									  string sNameSpace )
		{
			string sXML;
			XmlSerializer ser;
			XmlAttributeOverrides or;
			// Without state, the overrides mark the four state properties XmlIgnore, so only the
			// token element is serialized.
			if ( ! includeState )
			{
				or = new XmlAttributeOverrides();
				XmlAttributes at = new XmlAttributes();
				at.XmlIgnore = true;
				or.Add(this.GetType(), "gxTpr_Mode", at);
				or.Add(this.GetType(), "gxTpr_Modified", at);
				or.Add(this.GetType(), "gxTpr_Initialized", at);
				or.Add(this.GetType(), "gxTpr_Usermemapproleresttoken_Z", at);
				// The cache key leaves out includeHeader because the header is controlled by the
				// writer settings below, not by the serializer.
				ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( ser == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), or, new Type[] {}, null, sNameSpace);
			}
			else
			{
				// With state, a plain serializer is built on every call and is not cached.
				ser = new XmlSerializer(this.GetType(), sNameSpace);
			}
			MemoryStream stream = new MemoryStream( );
			XmlWriter writer = XmlWriter.Create( stream , new XmlWriterSettings { OmitXmlDeclaration =  !includeHeader  });
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the namespace makes it the default namespace, so
			// elements carry no prefix.
			ns.Add("", sNameSpace);
			ser.Serialize(writer, this, ns);
			// The stream must be rewound to the start before reading, otherwise ReadToEnd would
			// return an empty string.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sR = new StreamReader(stream);
			sXML = sR.ReadToEnd();
			stream.Close();
			return sXML;
		}

		/// <summary>
		/// Blank or whitespace-only input returns at once and leaves the object unchanged;
		/// otherwise it always deserializes with the fixed namespace "jalnora.security".
		/// </summary>
		public override void FromXml( string s, string name )
		{
			if ( s.Trim().Length == 0 ) return;
			XmlSerializer ser;
			SdtUserMemAppRole_Rest obj;
			ser = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader sr = new StringReader( s ) ;
			obj = (SdtUserMemAppRole_Rest) ser.Deserialize(sr);
			sr.Close();
			// Copying through the setters makes the order matter: even if the XML holds Modified
			// 0, the Initialized and _Z setters run after it and set the flag back to 1.
			gxTpr_Usermemapproleresttoken = obj.gxTpr_Usermemapproleresttoken;
			gxTpr_Mode = obj.gxTpr_Mode;
			gxTpr_Modified = obj.gxTpr_Modified;
			gxTpr_Initialized = obj.gxTpr_Initialized;
			gxTpr_Usermemapproleresttoken_Z = obj.gxTpr_Usermemapproleresttoken_Z;

		}

		/// <summary>
		/// A simple (empty) element is not entered and returns 1. Otherwise the loop reads child
		/// elements until the closing tag matching sTagName is reached or errCode stops being
		/// positive.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,
									   string sName )
		{
			short errCode = 1 ;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				errCode = oReader.Read();
				nOutParmCount = 0;
				while ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 )) && ( errCode > 0 ) )
				{
					readOk = 0;
					// The checks are separate ifs, not else-ifs, so after one element is consumed
					// the next check sees the following element in the same pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserMemAppRoleRestToken") )
					{
						gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken = oReader.Value;
						if ( errCode > 0 )
						{
							readOk = 1;
						}
						errCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						gxTv_SdtUserMemAppRole_Rest_Mode = oReader.Value;
						if ( errCode > 0 )
						{
							readOk = 1;
						}
						errCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
					{
						// Modified and Initialized are parsed as numbers with "." as the decimal
						// separator and stored directly in the fields, so unlike the setters they
						// do not force Modified to 1.
						gxTv_SdtUserMemAppRole_Rest_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( errCode > 0 )
						{
							readOk = 1;
						}
						errCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
					{
						gxTv_SdtUserMemAppRole_Rest_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( errCode > 0 )
						{
							readOk = 1;
						}
						errCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserMemAppRoleRestToken_Z") )
					{
						gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z = oReader.Value;
						if ( errCode > 0 )
						{
							readOk = 1;
						}
						errCode = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// If a pass matched no known element, the raw XML is appended to the error
					// message and errCode becomes minus the pass count; an unknown element on the
					// third pass gives -3 and ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						errCode = (short)(nOutParmCount*-1);
					}
				}
			}
			return errCode ;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
									   string sName ,
									   string sNameSpace )
		{
			// The three-argument form always includes state.
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
									   string sName ,
									   string sNameSpace ,
									   bool sIncludeState )
		{
			// A blank element name falls back to the XmlRoot name of the type.
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "UserMemAppRole.Rest";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with "[*:nosend]" suppresses xmlns on the root and is stripped.
			// "[*:nosend]jalnora.security" becomes "jalnora.security", so no child gets xmlns
			// either, while "[*:nosend]other" becomes "other" and each child gets
			// xmlns="jalnora.security".
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("UserMemAppRoleRestToken", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken));
			// Each child element gets its own xmlns attribute whenever the effective namespace
			// differs from "jalnora.security", so children always resolve to that namespace.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Rest_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The short is formatted as a number four wide with no decimals and then trimmed,
				// so 1 is written as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Rest_Modified), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserMemAppRole_Rest_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("UserMemAppRoleRestToken_Z", StringUtil.RTrim( gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true) ;
			return  ;
		}

		/// <summary>
		/// The token is always added; the state values are added only when includeState is true,
		/// which mirrors writexml.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserMemAppRoleRestToken", gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken, false);
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtUserMemAppRole_Rest_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtUserMemAppRole_Rest_Modified, false);
				AddObjectProperty("Initialized", gxTv_SdtUserMemAppRole_Rest_Initialized, false);
				AddObjectProperty("UserMemAppRoleRestToken_Z", gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z, false);
			}
			return  ;
		}



		[SoapElement(ElementName="UserMemAppRoleRestToken")]
		[XmlElement(ElementName="UserMemAppRoleRestToken")]
		public string gxTpr_Usermemapproleresttoken
		{
			get {
				return gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken ;
			}

			// Assigning the token marks the object as modified before the value is stored.
			set {
				gxTv_SdtUserMemAppRole_Rest_Modified = 1;
				gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken = value;
			}

		}

		[SoapElement(ElementName="Mode")]
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtUserMemAppRole_Rest_Mode ;
			}

			// Unlike the other setters, setting Mode leaves the Modified flag untouched.
			set {
				gxTv_SdtUserMemAppRole_Rest_Mode = value;
			}

		}

		public void gxTv_SdtUserMemAppRole_Rest_Mode_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Rest_Mode = "";
			return  ;
		}

		/// <summary>
		/// These IsNull checks return false whatever the stored value is; SetNull only resets the
		/// field to empty or zero.
		/// </summary>
		public bool gxTv_SdtUserMemAppRole_Rest_Mode_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="Modified")]
		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified
		{
			get {
				return gxTv_SdtUserMemAppRole_Rest_Modified ;
			}

			set {
				gxTv_SdtUserMemAppRole_Rest_Modified = value;
			}

		}

		public void gxTv_SdtUserMemAppRole_Rest_Modified_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Rest_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Rest_Modified_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="Initialized")]
		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtUserMemAppRole_Rest_Initialized ;
			}

			set {
				gxTv_SdtUserMemAppRole_Rest_Modified = 1;
				gxTv_SdtUserMemAppRole_Rest_Initialized = value;
			}

		}

		public void gxTv_SdtUserMemAppRole_Rest_Initialized_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Rest_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Rest_Initialized_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="UserMemAppRoleRestToken_Z")]
		[XmlElement(ElementName="UserMemAppRoleRestToken_Z")]
		public string gxTpr_Usermemapproleresttoken_Z
		{
			get {
				return gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z ;
			}

			set {
				gxTv_SdtUserMemAppRole_Rest_Modified = 1;
				gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z = value;
			}

		}

		public void gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z_SetNull( )
		{
			gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z = "";
			return  ;
		}

		public bool gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Resets the strings to empty so they are never null after the context constructor; the
		/// short fields keep their default of zero.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken = "";
			gxTv_SdtUserMemAppRole_Rest_Mode = "";
			gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z = "";
			sTagName = "";
			return  ;
		}

		private static Hashtable mapper ;
		private short gxTv_SdtUserMemAppRole_Rest_Modified ;
		private short gxTv_SdtUserMemAppRole_Rest_Initialized ;
		/// <summary>
		/// Per-instance scratch state: readOk and nOutParmCount are used only inside readxml's
		/// loop, and sTagName holds the opening tag whose close ends that loop.
		/// </summary>
		private short readOk ;
		private short nOutParmCount ;
		private string gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken ;
		private string gxTv_SdtUserMemAppRole_Rest_Mode ;
		private string gxTv_SdtUserMemAppRole_Rest_Usermemapproleresttoken_Z ;
		private string sTagName ;
		/// <summary>
		/// Set only by the context constructor; the parameterless constructor leaves it null.
		/// </summary>
		private Assembly constructorCallingAssembly ;
	}
}
