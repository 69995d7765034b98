/*
 * Holds one authentication entry and converts it to and from XML and JSON. The entry has three
 * strings, two flags, an impersonate string and up to seven nested provider objects. There are two
 * XML paths: ToXml and FromXml go through XmlSerializer and the property attributes, while readxml
 * and writexml walk a GeneXus reader or writer element by element. The nested objects stay null
 * until something creates them, and writexml and ToJSON emit only the non-null ones, so the lazy
 * getters, and FromXml (which reads every getter), decide what later output contains. readxml
 * reports failures through context.sSOAPErrMsg and a negative return value.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// XmlInclude registers the seven nested types with any XmlSerializer built for this class. The
	/// XmlType namespace and the XmlRoot name match the "jalnora.security" literal and the fallback
	/// element name used in writexml.
	/// </summary>
	[XmlType(TypeName =  "CacheRepository.Authentication" , Namespace = "jalnora.security" )]
	[XmlInclude(typeof(SdtAuthenticationGAMRemoteSDT))]
	[XmlInclude(typeof(SdtAuthenticationCustomSDT))]
	[XmlInclude(typeof(SdtAuthenticationOpenIdSDT))]
	[XmlInclude(typeof(SdtAuthenticationFacebookSDT))]
	[XmlInclude(typeof(SdtAuthenticationWebServiceSDT))]
	[XmlInclude(typeof(SdtAuthenticationTwitterSDT))]
	[XmlInclude(typeof(SdtAuthenticationGoogleSDT))]
	[Serializable]
 	[XmlRoot(ElementName="CacheRepository.Authentication")]
	[System.ServiceModel.XmlSerializerFormatAttribute()]
	public class SdtCacheRepository_Authentication : GxUserType
	{
		/// <summary>
		/// Static, so every instance shares one table; JsonMap creates it on its first call.
		/// </summary>
		private static System.Collections.Hashtable mapper;
	    /// <summary>
	    /// Per-pass flag inside readxml. It is 1 once any known child matched in the current pass;
	    /// 0 sends the pass into the error branch.
	    /// </summary>
	    protected short readOk;
	    /// <summary>
	    /// Counts readxml loop passes; its negation becomes the error return value.
	    /// </summary>
	    protected short nOutParmCount;
		protected string gxTv_SdtCacheRepository_Authentication_Name;
	    protected string gxTv_SdtCacheRepository_Authentication_Type;
	    protected string gxTv_SdtCacheRepository_Authentication_Function;
	    protected bool gxTv_SdtCacheRepository_Authentication_Needusername;
	    protected bool gxTv_SdtCacheRepository_Authentication_Redirtoauthenticate;
	    /// <summary>
	    /// Null means the provider is absent: writexml and ToJSON skip a null nested object, and
	    /// the getters create one on demand.
	    /// </summary>
	    protected SdtAuthenticationWebServiceSDT gxTv_SdtCacheRepository_Authentication_Externalwebservice=null ;
	    protected SdtAuthenticationCustomSDT gxTv_SdtCacheRepository_Authentication_Custom=null ;
	    protected SdtAuthenticationOpenIdSDT gxTv_SdtCacheRepository_Authentication_Openid=null ;
	    protected SdtAuthenticationFacebookSDT gxTv_SdtCacheRepository_Authentication_Facebook=null ;
	    protected SdtAuthenticationTwitterSDT gxTv_SdtCacheRepository_Authentication_Twitter=null ;
	    protected SdtAuthenticationGoogleSDT gxTv_SdtCacheRepository_Authentication_Google=null ;
	    protected SdtAuthenticationGAMRemoteSDT gxTv_SdtCacheRepository_Authentication_Gamremote=null ;
	    protected string gxTv_SdtCacheRepository_Authentication_Impersonate;
		/// <summary>
		/// Name of the element readxml starts on; the loop stops at the end tag with this name.
		/// </summary>
		protected string sTagName;
		/// <summary>
		/// Sets only the four strings: the flags stay false and the nested objects stay null.
		/// XmlSerializer in ToXml and FromXml needs this parameterless form.
		/// </summary>
		public SdtCacheRepository_Authentication( )
		{
			/* Constructor for serialization */
			gxTv_SdtCacheRepository_Authentication_Name = "";

			gxTv_SdtCacheRepository_Authentication_Type = "";

			gxTv_SdtCacheRepository_Authentication_Function = "";

			gxTv_SdtCacheRepository_Authentication_Impersonate = "";

		}

		/// <summary>
		/// The context is stored before initialize so that the lazy getters and readxml can pass it
		/// to any nested objects they create.
		/// </summary>
		public SdtCacheRepository_Authentication( IGxContext context )
		{
			this.context = context;	
			initialize();
		}

		/// <summary>
		/// Looks the key up in the shared table. The Hashtable indexer returns null for a key it
		/// does not hold, so an unmapped name gives null.
		/// </summary>
		public override string JsonMap( string value )
		{
			if( mapper == null )
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)mapper[value];
		}

		/// <summary>
		/// Goes through XmlSerializer rather than writexml, so element names come from the
		/// XmlElement attributes and every public property getter runs. Any null nested object is
		/// therefore created on this instance and appears in the output. includeHeader only
		/// controls the XML declaration.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState,string name, string sNameSpace)
		{
			string sXMLDoc;
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriter writer;
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			writer = System.Xml.XmlWriter.Create(stream, settings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces ();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// are written without a prefix.
			ns.Add( "" , sNameSpace) ;
			ser.Serialize(writer, this, ns);
			// Serializing leaves the stream position at its end; rewinding to 0 lets ReadToEnd
			// return the whole document.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);			
			sXMLDoc = sr.ReadToEnd();
			stream.Close();
			return sXMLDoc;
		}
		/// <summary>
		/// Deserializes into a temporary object and then copies each property. The namespace is
		/// fixed to "jalnora.security", and name is ignored.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input returns early and leaves every field as it was; a
			// null s throws on Trim.
			if ( s.Trim().Length == 0 )
			{
				return;
			}
			SdtCacheRepository_Authentication sdt;
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			// The cast holds because the serializer was built for this.GetType(). Input whose root
			// does not match makes Deserialize throw InvalidOperationException, and this object is
			// then left unchanged.
			sdt = (SdtCacheRepository_Authentication)(ser.Deserialize(stringReader));
			stringReader.Close();
			this.gxTpr_Name = sdt.gxTpr_Name;
			this.gxTpr_Type = sdt.gxTpr_Type;
			this.gxTpr_Function = sdt.gxTpr_Function;
			this.gxTpr_Needusername = sdt.gxTpr_Needusername;
			this.gxTpr_Redirtoauthenticate = sdt.gxTpr_Redirtoauthenticate;
			// Each nested value is read through the temporary object's getter, which creates the
			// object when the XML lacked it. After FromXml all seven nested fields are therefore
			// non-null, and writexml and ToJSON emit all of them.
			this.gxTpr_Externalwebservice = sdt.gxTpr_Externalwebservice;
			this.gxTpr_Custom = sdt.gxTpr_Custom;
			this.gxTpr_Openid = sdt.gxTpr_Openid;
			this.gxTpr_Facebook = sdt.gxTpr_Facebook;
			this.gxTpr_Twitter = sdt.gxTpr_Twitter;
			this.gxTpr_Google = sdt.gxTpr_Google;
			this.gxTpr_Gamremote = sdt.gxTpr_Gamremote;
			this.gxTpr_Impersonate = sdt.gxTpr_Impersonate;
		}

		/// <summary>
		/// Returns the last Read result on success, 1 for an empty element, or a negative pass
		/// count when a pass matches no known child.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader , string sName )
		{
			short Combined_Count = 1;
			sTagName = oReader.Name;
			// A nonzero IsSimple marks an empty element: no child is read, the fields keep their
			// values, and 1 is returned.
			if ( oReader.IsSimple == 0 )
			{
				// Read moves onto the first child, and its result seeds the loop test;
				// nOutParmCount restarts at 0 for each call.
				Combined_Count = oReader.Read();
				nOutParmCount = 0;
				// Continues until the reader sits on the end tag named sTagName or Read stops
				// returning a positive value. Node type 1 keeps the loop going when a start tag
				// happens to share that name.
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( Combined_Count > 0 ) )
				{
					readOk = 0;
					// These checks are separate ifs, not else-if. After one match advances the
					// reader, the later checks test the new node, so children in this order can
					// all be consumed in one pass, while a child that comes earlier in the list
					// waits for the next pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
					{
						gxTv_SdtCacheRepository_Authentication_Name = oReader.Value;
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Type") )
					{
						gxTv_SdtCacheRepository_Authentication_Type = oReader.Value;
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Function") )
					{
						gxTv_SdtCacheRepository_Authentication_Function = oReader.Value;
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "NeedUserName") )
					{
						// The values "true" and "1" give true; any other value, including an empty
						// one, gives false.
						gxTv_SdtCacheRepository_Authentication_Needusername = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0));
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RedirToAuthenticate") )
					{
						gxTv_SdtCacheRepository_Authentication_Redirtoauthenticate = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0 || StringUtil.StrCmp(oReader.Value, "1")==0 ? 1 : 0));
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ExternalWebService") )
					{
						// An existing nested object is reused and read into; otherwise one is
						// created with this context. Even an empty ExternalWebService element
						// therefore leaves a non-null, default object.
						if ( gxTv_SdtCacheRepository_Authentication_Externalwebservice == null )
						{
							gxTv_SdtCacheRepository_Authentication_Externalwebservice = new SdtAuthenticationWebServiceSDT(context);
						}
						// Only a non-empty element, or one with attributes, is handed to the
						// nested readxml. Its result only decides readOk; the Read below then
						// replaces Combined_Count while moving past the element.
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							Combined_Count = gxTv_SdtCacheRepository_Authentication_Externalwebservice.readxml(oReader, "ExternalWebService");
						}
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Custom") )
					{
						if ( gxTv_SdtCacheRepository_Authentication_Custom == null )
						{
							// Same create-or-reuse and delegation steps as for ExternalWebService.
							gxTv_SdtCacheRepository_Authentication_Custom = new SdtAuthenticationCustomSDT(context);
						}
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							Combined_Count = gxTv_SdtCacheRepository_Authentication_Custom.readxml(oReader, "Custom");
						}
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "OpenId") )
					{
						if ( gxTv_SdtCacheRepository_Authentication_Openid == null )
						{
							gxTv_SdtCacheRepository_Authentication_Openid = new SdtAuthenticationOpenIdSDT(context);
						}
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							Combined_Count = gxTv_SdtCacheRepository_Authentication_Openid.readxml(oReader, "OpenId");
						}
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Facebook") )
					{
						if ( gxTv_SdtCacheRepository_Authentication_Facebook == null )
						{
							gxTv_SdtCacheRepository_Authentication_Facebook = new SdtAuthenticationFacebookSDT(context);
						}
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							Combined_Count = gxTv_SdtCacheRepository_Authentication_Facebook.readxml(oReader, "Facebook");
						}
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Twitter") )
					{
						if ( gxTv_SdtCacheRepository_Authentication_Twitter == null )
						{
							gxTv_SdtCacheRepository_Authentication_Twitter = new SdtAuthenticationTwitterSDT(context);
						}
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							Combined_Count = gxTv_SdtCacheRepository_Authentication_Twitter.readxml(oReader, "Twitter");
						}
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Google") )
					{
						if ( gxTv_SdtCacheRepository_Authentication_Google == null )
						{
							gxTv_SdtCacheRepository_Authentication_Google = new SdtAuthenticationGoogleSDT(context);
						}
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							Combined_Count = gxTv_SdtCacheRepository_Authentication_Google.readxml(oReader, "Google");
						}
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GAMRemote") )
					{
						if ( gxTv_SdtCacheRepository_Authentication_Gamremote == null )
						{
							gxTv_SdtCacheRepository_Authentication_Gamremote = new SdtAuthenticationGAMRemoteSDT(context);
						}
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							Combined_Count = gxTv_SdtCacheRepository_Authentication_Gamremote.readxml(oReader, "GAMRemote");
						}
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Impersonate") )
					{
						gxTv_SdtCacheRepository_Authentication_Impersonate = oReader.Value;
						if ( Combined_Count > 0 )
						{
							readOk = 1;
						}
						Combined_Count = oReader.Read();
					}
					// Counts this pass. For example, an unmatched element met on the third pass
					// gives 3 here and a return value of -3.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						// The text names the outer element, followed by the unread raw XML. It is
						// appended, so messages from repeated failures accumulate in the shared
						// context.
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						// A negative value ends the loop through the Combined_Count > 0 test and
						// tells the caller on which pass reading stopped.
						Combined_Count = (short)(nOutParmCount*-1);
					}
				}
			}
			return Combined_Count ;
		}
		/// <summary>
		/// Forwards with sIncludeState set to true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter ,
											  string sName ,
											  string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter ,
											  string sName ,
											  string sNameSpace,
											  bool sIncludeState )
		{
			string sNameSpace1;
			// A null, empty or all-blank name falls back to the XmlRoot element name of this type.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "CacheRepository.Authentication";
			}
			oWriter.WriteStartElement(sName);
			// The "[*:nosend]" prefix is exactly 10 characters. It means the parent has already
			// declared this namespace, so no xmlns is written on the element. The prefix is
			// stripped before the comparisons below. For example, "[*:nosend]jalnora.security"
			// (27 characters) keeps its last 17 characters, "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// RTrim drops trailing spaces, so padded strings come back without them when read by
			// readxml.
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtCacheRepository_Authentication_Name));
			// WriteAttribute after WriteElement places xmlns on the element just written. Each
			// child redeclares "jalnora.security" only when the enclosing namespace differs from
			// it.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Type", StringUtil.RTrim( gxTv_SdtCacheRepository_Authentication_Type));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Function", StringUtil.RTrim( gxTv_SdtCacheRepository_Authentication_Function));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The flag is written with BoolToStr; readxml treats "true" or "1" as set and any
			// other text as unset.
			oWriter.WriteElement("NeedUserName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Authentication_Needusername)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RedirToAuthenticate", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheRepository_Authentication_Redirtoauthenticate)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A null nested object writes no element. Reading this output into an existing object
			// leaves that object's corresponding field as it was, because readxml only touches
			// children it meets.
			if ( gxTv_SdtCacheRepository_Authentication_Externalwebservice != null )
			{
				// When the enclosing namespace is already "jalnora.security", the nested writer
				// receives the nosend prefix and omits a repeated xmlns. Otherwise it declares the
				// namespace itself.
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtCacheRepository_Authentication_Externalwebservice.writexml(oWriter, "ExternalWebService", sNameSpace1);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Custom != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtCacheRepository_Authentication_Custom.writexml(oWriter, "Custom", sNameSpace1);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Openid != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtCacheRepository_Authentication_Openid.writexml(oWriter, "OpenId", sNameSpace1);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Facebook != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtCacheRepository_Authentication_Facebook.writexml(oWriter, "Facebook", sNameSpace1);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Twitter != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtCacheRepository_Authentication_Twitter.writexml(oWriter, "Twitter", sNameSpace1);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Google != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtCacheRepository_Authentication_Google.writexml(oWriter, "Google", sNameSpace1);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Gamremote != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtCacheRepository_Authentication_Gamremote.writexml(oWriter, "GAMRemote", sNameSpace1);
			}
			// Impersonate follows the nested elements, the same order as the checks in readxml, so
			// consecutive children can be matched within a single pass.
			oWriter.WriteElement("Impersonate", StringUtil.RTrim( gxTv_SdtCacheRepository_Authentication_Impersonate));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Same as ToJSON(true).
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Scalars are always added; each nested object is added only when non-null, so an absent
		/// provider has no key rather than an empty object. Property names match the XML element
		/// names.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Name", gxTv_SdtCacheRepository_Authentication_Name, false);
			AddObjectProperty("Type", gxTv_SdtCacheRepository_Authentication_Type, false);
			AddObjectProperty("Function", gxTv_SdtCacheRepository_Authentication_Function, false);
			AddObjectProperty("NeedUserName", gxTv_SdtCacheRepository_Authentication_Needusername, false);
			AddObjectProperty("RedirToAuthenticate", gxTv_SdtCacheRepository_Authentication_Redirtoauthenticate, false);
			if ( gxTv_SdtCacheRepository_Authentication_Externalwebservice != null )
			{
				AddObjectProperty("ExternalWebService", gxTv_SdtCacheRepository_Authentication_Externalwebservice, false);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Custom != null )
			{
				AddObjectProperty("Custom", gxTv_SdtCacheRepository_Authentication_Custom, false);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Openid != null )
			{
				AddObjectProperty("OpenId", gxTv_SdtCacheRepository_Authentication_Openid, false);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Facebook != null )
			{
				AddObjectProperty("Facebook", gxTv_SdtCacheRepository_Authentication_Facebook, false);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Twitter != null )
			{
				AddObjectProperty("Twitter", gxTv_SdtCacheRepository_Authentication_Twitter, false);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Google != null )
			{
				AddObjectProperty("Google", gxTv_SdtCacheRepository_Authentication_Google, false);
			}
			if ( gxTv_SdtCacheRepository_Authentication_Gamremote != null )
			{
				AddObjectProperty("GAMRemote", gxTv_SdtCacheRepository_Authentication_Gamremote, false);
			}
			AddObjectProperty("Impersonate", gxTv_SdtCacheRepository_Authentication_Impersonate, false);
		}

		[SoapElement(ElementName="Name")]
		[XmlElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtCacheRepository_Authentication_Name ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Name = value;
			}
		}

		[SoapElement(ElementName="Type")]
		[XmlElement(ElementName="Type")]
		public string gxTpr_Type
		{
			get {
				return gxTv_SdtCacheRepository_Authentication_Type ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Type = value;
			}
		}

		[SoapElement(ElementName="Function")]
		[XmlElement(ElementName="Function")]
		public string gxTpr_Function
		{
			get {
				return gxTv_SdtCacheRepository_Authentication_Function ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Function = value;
			}
		}

		[SoapElement(ElementName="NeedUserName")]
		[XmlElement(ElementName="NeedUserName")]
		public bool gxTpr_Needusername
		{
			get {
				return gxTv_SdtCacheRepository_Authentication_Needusername ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Needusername = value;
			}
		}

		[SoapElement(ElementName="RedirToAuthenticate")]
		[XmlElement(ElementName="RedirToAuthenticate")]
		public bool gxTpr_Redirtoauthenticate
		{
			get {
				return gxTv_SdtCacheRepository_Authentication_Redirtoauthenticate ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Redirtoauthenticate = value;
			}
		}

		[SoapElement(ElementName="ExternalWebService")]
		[XmlElement(ElementName="ExternalWebService")]
		public SdtAuthenticationWebServiceSDT gxTpr_Externalwebservice
		{
			// The getter creates the nested object on first read, so merely reading this property
			// makes the object appear in later writexml, ToXml and ToJSON output. The _IsNull
			// method tests the field without creating anything.
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Externalwebservice == null )
				{
					gxTv_SdtCacheRepository_Authentication_Externalwebservice = new SdtAuthenticationWebServiceSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Externalwebservice ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Externalwebservice = value;
			}
		}

		/// <summary>
		/// Clearing the field removes the element from writexml and ToJSON output until a getter or
		/// readxml creates the object again.
		/// </summary>
		public void gxTv_SdtCacheRepository_Authentication_Externalwebservice_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Externalwebservice = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Externalwebservice_IsNull()
		{
			if ( gxTv_SdtCacheRepository_Authentication_Externalwebservice == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Custom")]
		[XmlElement(ElementName="Custom")]
		public SdtAuthenticationCustomSDT gxTpr_Custom
		{
			// Creates the object on first read, like the ExternalWebService getter.
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Custom == null )
				{
					gxTv_SdtCacheRepository_Authentication_Custom = new SdtAuthenticationCustomSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Custom ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Custom = value;
			}
		}

		/// <summary>
		/// Removes Custom from later output until it is recreated.
		/// </summary>
		public void gxTv_SdtCacheRepository_Authentication_Custom_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Custom = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Custom_IsNull()
		{
			if ( gxTv_SdtCacheRepository_Authentication_Custom == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="OpenId")]
		[XmlElement(ElementName="OpenId")]
		public SdtAuthenticationOpenIdSDT gxTpr_Openid
		{
			// Creates the object on first read, like the ExternalWebService getter.
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Openid == null )
				{
					gxTv_SdtCacheRepository_Authentication_Openid = new SdtAuthenticationOpenIdSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Openid ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Openid = value;
			}
		}

		public void gxTv_SdtCacheRepository_Authentication_Openid_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Openid = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Openid_IsNull()
		{
			if ( gxTv_SdtCacheRepository_Authentication_Openid == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Facebook")]
		[XmlElement(ElementName="Facebook")]
		public SdtAuthenticationFacebookSDT gxTpr_Facebook
		{
			// Creates the object on first read, like the ExternalWebService getter.
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Facebook == null )
				{
					gxTv_SdtCacheRepository_Authentication_Facebook = new SdtAuthenticationFacebookSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Facebook ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Facebook = value;
			}
		}

		public void gxTv_SdtCacheRepository_Authentication_Facebook_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Facebook = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Facebook_IsNull()
		{
			if ( gxTv_SdtCacheRepository_Authentication_Facebook == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Twitter")]
		[XmlElement(ElementName="Twitter")]
		public SdtAuthenticationTwitterSDT gxTpr_Twitter
		{
			// Creates the object on first read, like the ExternalWebService getter.
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Twitter == null )
				{
					gxTv_SdtCacheRepository_Authentication_Twitter = new SdtAuthenticationTwitterSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Twitter ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Twitter = value;
			}
		}

		public void gxTv_SdtCacheRepository_Authentication_Twitter_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Twitter = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Twitter_IsNull()
		{
			if ( gxTv_SdtCacheRepository_Authentication_Twitter == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Google")]
		[XmlElement(ElementName="Google")]
		public SdtAuthenticationGoogleSDT gxTpr_Google
		{
			// Creates the object on first read, like the ExternalWebService getter.
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Google == null )
				{
					gxTv_SdtCacheRepository_Authentication_Google = new SdtAuthenticationGoogleSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Google ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Google = value;
			}
		}

		public void gxTv_SdtCacheRepository_Authentication_Google_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Google = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Google_IsNull()
		{
			if ( gxTv_SdtCacheRepository_Authentication_Google == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="GAMRemote")]
		[XmlElement(ElementName="GAMRemote")]
		public SdtAuthenticationGAMRemoteSDT gxTpr_Gamremote
		{
			// Creates the object on first read, like the ExternalWebService getter.
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Gamremote == null )
				{
					gxTv_SdtCacheRepository_Authentication_Gamremote = new SdtAuthenticationGAMRemoteSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Gamremote ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Gamremote = value;
			}
		}

		public void gxTv_SdtCacheRepository_Authentication_Gamremote_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Gamremote = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Gamremote_IsNull()
		{
			if ( gxTv_SdtCacheRepository_Authentication_Gamremote == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Impersonate")]
		[XmlElement(ElementName="Impersonate")]
		public string gxTpr_Impersonate
		{
			get {
				return gxTv_SdtCacheRepository_Authentication_Impersonate ;
			}
			set {
				gxTv_SdtCacheRepository_Authentication_Impersonate = value;
			}
		}

		/// <summary>
		/// Resets the four strings and sTagName to empty; the flags and nested objects keep their
		/// current values.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtCacheRepository_Authentication_Name = "";
			gxTv_SdtCacheRepository_Authentication_Type = "";
			gxTv_SdtCacheRepository_Authentication_Function = "";
			gxTv_SdtCacheRepository_Authentication_Impersonate = "";
			sTagName = "";
			return  ;
		}

	}
}
