/*
 * Holds one browser record: a short key BrwId and the strings BrwDsc and BrwVer, along with state
 * fields (Mode, Initialized, the _Z copies and the _N null flags). The context constructor calls
 * initialize, which gets a "browser_bc" transaction object through ClassLoader, binds this
 * instance to it and stores it with setTransaction. Load and GetMessages then reach that object
 * through getTransaction. ToXml/FromXml convert with XmlSerializer, readxml/writexml use the
 * GeneXus XML reader and writer, and ToJSON builds JSON; in each, an include-state flag decides
 * whether the eight state fields go out. SdtBrowser_RESTInterface wraps an instance for
 * DataContract JSON, exposing the three data fields and a hash.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.XML;
using System.Web.Services.Protocols;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	[XmlType(TypeName =  "Browser" , Namespace = "jalnora.security")]
	[XmlRoot(ElementName = "Browser")]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtBrowser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Static, so one table is shared by every instance. JsonMap creates it on its first call;
		/// a Hashtable lookup for a key it does not hold returns null.
		/// </summary>
		private static System.Collections.Hashtable mapper;
		/// <summary>
		/// Sets no context and does not call initialize, so no transaction object is bound.
		/// XmlSerializer, FromXml and checkSdt create instances through this path.
		/// </summary>
		public SdtBrowser( )
		{
			/* Constructor for serialization */
			gxTv_SdtBrowser_Brwdsc = "";

			gxTv_SdtBrowser_Brwver = "";

			gxTv_SdtBrowser_Mode = "";

			gxTv_SdtBrowser_Brwdsc_Z = "";
			gxTv_SdtBrowser_Brwver_Z = "";


		}

		/// <summary>
		/// The calling assembly must be recorded before initialize runs, because initialize passes
		/// it to ClassLoader.FindInstance.
		/// </summary>
		public SdtBrowser(IGxContext context)
		{
			this.context = context;	
			constructorCallingAssembly = Assembly.GetCallingAssembly();

			initialize();
		}

		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
				
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Wraps the id in a one-element object array, matching the single BrwId key that GetBCKey
		/// declares. The transaction object does the actual loading.
		/// </summary>
		public void Load( short AV85BrwId )
		{
			IGxSilentTrn obj;
			obj = getTransaction();
			obj.LoadKey(new Object[] {(short)AV85BrwId});
			return  ;
		}

		/// <summary>
		/// One key column, named BrwId, of type short.
		/// </summary>
		public override Object[][] GetBCKey( )
		{
			return (Object[][])(new Object[][]{new Object[]{"BrwId", typeof(short)}}) ;
		}

		/// <summary>
		/// Copies the transaction's messages into SdtMessages_Message items. The msglist is read
		/// with 1-based indices, from 1 through ItemCount inclusive, so an ItemCount of 0 returns
		/// an empty collection.
		/// </summary>
		public override IGxCollection GetMessages( )
		{
			short item = 1 ;
			IGxCollection msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
			SdtMessages_Message m1 ;
			IGxSilentTrn obj;
			msglist msgList;
			obj = getTransaction();
			msgList = obj.GetMessages();
			while ( item <= msgList.ItemCount )
			{
				m1 = new SdtMessages_Message(context);
				m1.gxTpr_Id = msgList.getItemValue(item);
				m1.gxTpr_Description = msgList.getItemText(item);
				m1.gxTpr_Type = msgList.getItemType(item);
				msgs.Add(m1, 0);
				item = (short)(item+1);
			}
			return msgs ;
		}

		public override GXProperties GetMetadata( )
		{
			// Records the name, the base table, the primary key as JSON array text, and that
			// insert, update and delete are all allowed.
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Browser");
			metadata.Set("BT", "Browser");
			metadata.Set("PK", "[ \"BrwId\" ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
				return metadata ;
		}

		/// <summary>
		/// Caches stateless serializers keyed by a (type, namespace) tuple. Tuples compare by
		/// value, so the same pair hits the same entry. A serializer built with attribute overrides
		/// is not reused by the framework on its own, so it is built once per pair here.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLTypeName = "";
			string sSerialized;
			// Without state, the eight state properties are marked XmlIgnore, so only BrwId,
			// BrwDsc and BrwVer reach the XML.
			if (!includeState)
			{
				XmlAttributeOverrides overrides = new XmlAttributeOverrides();
				XmlAttributes attributes = new XmlAttributes();
				attributes.XmlIgnore = true;
				overrides.Add(this.GetType(), "gxTpr_Mode", attributes);
				overrides.Add(this.GetType(), "gxTpr_Initialized", attributes);
				overrides.Add(this.GetType(), "gxTpr_Brwid_Z", attributes);
				overrides.Add(this.GetType(), "gxTpr_Brwdsc_Z", attributes);
				overrides.Add(this.GetType(), "gxTpr_Brwver_Z", attributes);
				overrides.Add(this.GetType(), "gxTpr_Brwid_N", attributes);
				overrides.Add(this.GetType(), "gxTpr_Brwdsc_N", attributes);
				overrides.Add(this.GetType(), "gxTpr_Brwver_N", attributes);
				XmlSerializer ser = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
				if ( ser == null )
					statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new XmlSerializer(this.GetType(), overrides, new Type[]{}, null, sNameSpace);
				{
					MemoryStream stream = new MemoryStream();
					// The header flag is inverted into OmitXmlDeclaration, so includeHeader=false
					// drops the XML declaration line.
					XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
					XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
					// Maps the empty prefix to sNameSpace, so elements are written in that default
					// namespace without a prefix.
					ns.Add(string.Empty, sNameSpace);
					ser.Serialize(writer, this, ns);
					// Rewinds the stream so the reader returns everything the serializer wrote
					// from the start.
					stream.Seek(0, SeekOrigin.Begin);
					StreamReader strmrdr = new StreamReader(stream);
					sSerialized  = strmrdr.ReadToEnd();
					stream.Close();
				}
			}
			else
			{
				// With state, a new serializer without overrides is built on each call, so every
				// XmlElement property is written, state fields included.
				XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
				{
					MemoryStream stream = new MemoryStream();
					XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
					XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
					ns.Add(string.Empty, sNameSpace);
					ser.Serialize(writer, this, ns);
					stream.Seek(0, SeekOrigin.Begin);
					StreamReader strmrdr = new StreamReader(stream);
					sSerialized  = strmrdr.ReadToEnd();
					stream.Close();
				}
			}
			return sSerialized  ;
		}

		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input returns at once and leaves every field unchanged.
			if (s.Trim().Length == 0)return;
			SdtBrowser deserialized;
			{
				// Always deserializes with namespace "jalnora.security", whatever the name
				// argument is, into a separate instance whose values are then copied in.
				XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
				StringReader reader = new StringReader(s);
				deserialized = (SdtBrowser) ser.Deserialize(reader);
				reader.Close();
			}
			{
				// The copy goes through the property setters, so order matters. A BrwId that
				// differs from the current one sets Mode to "INS" and clears the _Z fields, and
				// setting BrwDsc or BrwVer zeroes its _N flag. The later assignments of Mode, _Z
				// and _N overwrite those side effects with the deserialized values.
				gxTpr_Brwid = deserialized.gxTpr_Brwid;
				gxTpr_Brwdsc = deserialized.gxTpr_Brwdsc;
				gxTpr_Brwver = deserialized.gxTpr_Brwver;
				gxTpr_Mode = deserialized.gxTpr_Mode;
				gxTpr_Initialized = deserialized.gxTpr_Initialized;
				gxTpr_Brwid_Z = deserialized.gxTpr_Brwid_Z;
				gxTpr_Brwdsc_Z = deserialized.gxTpr_Brwdsc_Z;
				gxTpr_Brwver_Z = deserialized.gxTpr_Brwver_Z;
				gxTpr_Brwid_N = deserialized.gxTpr_Brwid_N;
				gxTpr_Brwdsc_N = deserialized.gxTpr_Brwdsc_N;
				gxTpr_Brwver_N = deserialized.gxTpr_Brwver_N;
			}
			return  ;
		}

		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			// Returns a positive value on success and a negative count on a failed element. When
			// IsSimple is not 0, no children are read and 1 is returned.
			short RETURN = 1 ;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				RETURN = oReader.Read() ;
				nOutParmCount = 0 ;
				// Stops once the reader is on a node named like the opening tag whose NodeType is
				// not 1, or once a read returns 0 or less.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( RETURN > 0 ) )
				{
					readOk = 0;
					// The checks are separate ifs, not else-ifs. After one match advances the
					// reader, the following checks test the new node, so one pass can consume
					// several consecutive elements in this listed order.
					if ( StringUtil.StrCmp2(oReader.LocalName, "BrwId") )
					{
						// NumberUtil.Val parses with "." as the decimal separator, and the result
						// is cast to short.
						gxTv_SdtBrowser_Brwid = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "BrwDsc") )
					{
						gxTv_SdtBrowser_Brwdsc = oReader.Value;
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "BrwVer") )
					{
						gxTv_SdtBrowser_Brwver = oReader.Value;
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						gxTv_SdtBrowser_Mode = oReader.Value;
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
					{
						gxTv_SdtBrowser_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "BrwId_Z") )
					{
						gxTv_SdtBrowser_Brwid_Z = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "BrwDsc_Z") )
					{
						gxTv_SdtBrowser_Brwdsc_Z = oReader.Value;
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "BrwVer_Z") )
					{
						gxTv_SdtBrowser_Brwver_Z = oReader.Value;
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "BrwId_N") )
					{
						gxTv_SdtBrowser_Brwid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "BrwDsc_N") )
					{
						gxTv_SdtBrowser_Brwdsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "BrwVer_N") )
					{
						gxTv_SdtBrowser_Brwver_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( RETURN > 0 )
						{
							readOk = 1;
						}
						RETURN = oReader.Read() ;
					}
					// Counts passes of the loop, not matched elements, because one pass can match
					// several elements.
					nOutParmCount = (short)(nOutParmCount+1);
					// A pass that matched nothing appends the tag name and the raw XML to the SOAP
					// error text. It returns minus the pass count; for example, a failure on the
					// third pass returns -3, which also ends the loop because RETURN is no longer
					// positive.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML( );
						RETURN = (short)(nOutParmCount*-1) ;
					}
				}
			}
			return RETURN ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			// The shorter overload always writes the state fields.
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// An empty or blank name falls back to "Browser", and an empty or blank namespace
			// falls back to "jalnora.security".
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "Browser";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker "[*:nosend]" gets no xmlns
			// attribute on the root. The marker is stripped, so "[*:nosend]jalnora.security"
			// becomes "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Str formats with length 4 and 0 decimals, and Trim removes the padding, so an id of
			// 7 is written as "7".
			oWriter.WriteElement("BrwId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtBrowser_Brwid), 4, 0)));
			// Each child is tagged with xmlns "jalnora.security" only when the working namespace
			// differs from it. After the marker is stripped from that same value, children carry
			// no attribute.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// String fields are written with trailing spaces removed.
			oWriter.WriteElement("BrwDsc", StringUtil.RTrim( gxTv_SdtBrowser_Brwdsc));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("BrwVer", StringUtil.RTrim( gxTv_SdtBrowser_Brwver));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Mode, Initialized and the _Z and _N fields are written only when sIncludeState is
			// true, matching the ToXml and ToJSON split.
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtBrowser_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtBrowser_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("BrwId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtBrowser_Brwid_Z), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("BrwDsc_Z", StringUtil.RTrim( gxTv_SdtBrowser_Brwdsc_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("BrwVer_Z", StringUtil.RTrim( gxTv_SdtBrowser_Brwver_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The null flags are formatted with length 1, since they hold 0 or 1 as set by the
				// setters and SetNull methods.
				oWriter.WriteElement("BrwId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtBrowser_Brwid_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("BrwDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtBrowser_Brwdsc_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("BrwVer_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtBrowser_Brwver_N), 1, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			// Without an argument, the state fields are included.
			ToJSON( true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// The three data fields are always added; the eight state fields follow only when
			// includeState is true.
			AddObjectProperty("BrwId", gxTv_SdtBrowser_Brwid, false);


			AddObjectProperty("BrwDsc", gxTv_SdtBrowser_Brwdsc, false);


			AddObjectProperty("BrwVer", gxTv_SdtBrowser_Brwver, false);

			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtBrowser_Mode, false);


				AddObjectProperty("Initialized", gxTv_SdtBrowser_Initialized, false);


				AddObjectProperty("BrwId_Z", gxTv_SdtBrowser_Brwid_Z, false);


				AddObjectProperty("BrwDsc_Z", gxTv_SdtBrowser_Brwdsc_Z, false);


				AddObjectProperty("BrwVer_Z", gxTv_SdtBrowser_Brwver_Z, false);


				AddObjectProperty("BrwId_N", gxTv_SdtBrowser_Brwid_N, false);


				AddObjectProperty("BrwDsc_N", gxTv_SdtBrowser_Brwdsc_N, false);


				AddObjectProperty("BrwVer_N", gxTv_SdtBrowser_Brwver_N, false);
			}
			return;
		}

		[  SoapElement( ElementName = "BrwId" )]
		[  XmlElement( ElementName = "BrwId"   )]
		public short gxTpr_Brwid
		{
			get {
				return gxTv_SdtBrowser_Brwid ;
			}

			// Assigning a different id marks the record as new: Mode becomes "INS" and the three
			// _Z fields are reset to 0 or "". For example, 5 → 6 sets Mode, while 5 → 5 only
			// stores the value and leaves Mode and the _Z fields alone.
			set {
				if ( gxTv_SdtBrowser_Brwid != value )
				{
					gxTv_SdtBrowser_Mode = "INS";
					this.gxTv_SdtBrowser_Brwid_Z_SetNull( );
					this.gxTv_SdtBrowser_Brwdsc_Z_SetNull( );
					this.gxTv_SdtBrowser_Brwver_Z_SetNull( );
				}
				gxTv_SdtBrowser_Brwid = value;
			}

		}

		[  SoapElement( ElementName = "BrwDsc" )]
		[  XmlElement( ElementName = "BrwDsc"   )]
		public string gxTpr_Brwdsc
		{
			get {
				return gxTv_SdtBrowser_Brwdsc ;
			}

			set {
				// Assigning a description, even an empty one, clears its null flag; only SetNull
				// sets the flag to 1.
				gxTv_SdtBrowser_Brwdsc_N = 0;
				gxTv_SdtBrowser_Brwdsc = value;
			}

		}
		/// <summary>
		/// Marks the description as null (flag 1) and empties its text; IsNull reads only the flag,
		/// not the text.
		/// </summary>
		public void gxTv_SdtBrowser_Brwdsc_SetNull( )
		{
			gxTv_SdtBrowser_Brwdsc_N = 1;
			gxTv_SdtBrowser_Brwdsc = "";
		}

		public bool gxTv_SdtBrowser_Brwdsc_IsNull( )
		{
			return (gxTv_SdtBrowser_Brwdsc_N==1) ;
		}
		[  SoapElement( ElementName = "BrwVer" )]
		[  XmlElement( ElementName = "BrwVer"   )]
		public string gxTpr_Brwver
		{
			get {
				return gxTv_SdtBrowser_Brwver ;
			}

			set {
				gxTv_SdtBrowser_Brwver_N = 0;
				gxTv_SdtBrowser_Brwver = value;
			}

		}
		/// <summary>
		/// Same pattern as the description: flag 1 plus empty text, and IsNull checks the flag
		/// alone.
		/// </summary>
		public void gxTv_SdtBrowser_Brwver_SetNull( )
		{
			gxTv_SdtBrowser_Brwver_N = 1;
			gxTv_SdtBrowser_Brwver = "";
		}

		public bool gxTv_SdtBrowser_Brwver_IsNull( )
		{
			return (gxTv_SdtBrowser_Brwver_N==1) ;
		}
		[  SoapElement( ElementName = "Mode" )]
		[  XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtBrowser_Mode ;
			}

			set {
				 gxTv_SdtBrowser_Mode = value;
			}

		}
		/// <summary>
		/// Mode has no null flag, so SetNull just empties it and IsNull is always false. The same
		/// holds for every field below.
		/// </summary>
		public void gxTv_SdtBrowser_Mode_SetNull( )
		{
			gxTv_SdtBrowser_Mode = "";
		}

		public bool gxTv_SdtBrowser_Mode_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "Initialized" )]
		[  XmlElement( ElementName = "Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtBrowser_Initialized ;
			}

			set {
				gxTv_SdtBrowser_Initialized = value;
			}

		}
		public void gxTv_SdtBrowser_Initialized_SetNull( )
		{
			gxTv_SdtBrowser_Initialized = 0;
		}

		public bool gxTv_SdtBrowser_Initialized_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "BrwId_Z" )]
		[  XmlElement( ElementName = "BrwId_Z"   )]
		public short gxTpr_Brwid_Z
		{
			get {
				return gxTv_SdtBrowser_Brwid_Z ;
			}

			set {
				gxTv_SdtBrowser_Brwid_Z = value;
			}

		}
		public void gxTv_SdtBrowser_Brwid_Z_SetNull( )
		{
			gxTv_SdtBrowser_Brwid_Z = 0;
		}

		public bool gxTv_SdtBrowser_Brwid_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "BrwDsc_Z" )]
		[  XmlElement( ElementName = "BrwDsc_Z"   )]
		public string gxTpr_Brwdsc_Z
		{
			get {
				return gxTv_SdtBrowser_Brwdsc_Z ;
			}

			set {
				gxTv_SdtBrowser_Brwdsc_Z = value;
			}

		}
		public void gxTv_SdtBrowser_Brwdsc_Z_SetNull( )
		{
			gxTv_SdtBrowser_Brwdsc_Z = "";
		}

		public bool gxTv_SdtBrowser_Brwdsc_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "BrwVer_Z" )]
		[  XmlElement( ElementName = "BrwVer_Z"   )]
		public string gxTpr_Brwver_Z
		{
			get {
				return gxTv_SdtBrowser_Brwver_Z ;
			}

			set {
				gxTv_SdtBrowser_Brwver_Z = value;
			}

		}
		public void gxTv_SdtBrowser_Brwver_Z_SetNull( )
		{
			gxTv_SdtBrowser_Brwver_Z = "";
		}

		public bool gxTv_SdtBrowser_Brwver_Z_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "BrwId_N" )]
		[  XmlElement( ElementName = "BrwId_N"   )]
		public short gxTpr_Brwid_N
		{
			get {
				return gxTv_SdtBrowser_Brwid_N ;
			}

			set {
				gxTv_SdtBrowser_Brwid_N = value;
			}

		}
		/// <summary>
		/// SetNull on a flag field sets it to 0, which is the not-null state that IsNull elsewhere
		/// tests against 1.
		/// </summary>
		public void gxTv_SdtBrowser_Brwid_N_SetNull( )
		{
			gxTv_SdtBrowser_Brwid_N = 0;
		}

		public bool gxTv_SdtBrowser_Brwid_N_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "BrwDsc_N" )]
		[  XmlElement( ElementName = "BrwDsc_N"   )]
		public short gxTpr_Brwdsc_N
		{
			get {
				return gxTv_SdtBrowser_Brwdsc_N ;
			}

			set {
				gxTv_SdtBrowser_Brwdsc_N = value;
			}

		}
		public void gxTv_SdtBrowser_Brwdsc_N_SetNull( )
		{
			gxTv_SdtBrowser_Brwdsc_N = 0;
		}

		public bool gxTv_SdtBrowser_Brwdsc_N_IsNull( )
		{
			return false ;
		}
		[  SoapElement( ElementName = "BrwVer_N" )]
		[  XmlElement( ElementName = "BrwVer_N"   )]
		public short gxTpr_Brwver_N
		{
			get {
				return gxTv_SdtBrowser_Brwver_N ;
			}

			set {
				gxTv_SdtBrowser_Brwver_N = value;
			}

		}
		public void gxTv_SdtBrowser_Brwver_N_SetNull( )
		{
			gxTv_SdtBrowser_Brwver_N = 0;
		}

		public bool gxTv_SdtBrowser_Brwver_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Resets the strings, then gets the transaction object by name, passing the context and
		/// the recorded calling assembly. It initializes that object, links it to this instance
		/// with SetSDT, stores it for getTransaction and sets its mode to "INS".
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtBrowser_Brwdsc = "";
			gxTv_SdtBrowser_Brwver = "";
			gxTv_SdtBrowser_Mode = "";
			gxTv_SdtBrowser_Brwdsc_Z = "";
			gxTv_SdtBrowser_Brwver_Z = "";
			sTagName = "";

				IGxSilentTrn obj ;
				obj = (IGxSilentTrn)ClassLoader.FindInstance( "browser",  "Jalnora.Security.API.MySQL.browser_bc", new Object[] {context}, constructorCallingAssembly);;
				obj.initialize();
				obj.SetSDT(this, 1);
				setTransaction( obj ) ;
			obj.SetMode("INS");
			return  ;
		}

		/// <summary>
		/// Each _Z field holds a copy of its data field, and each _N field is a null flag where 1
		/// means null.
		/// </summary>
		private short gxTv_SdtBrowser_Brwid ;
		private short gxTv_SdtBrowser_Initialized ;
		private short gxTv_SdtBrowser_Brwid_Z ;
		private short gxTv_SdtBrowser_Brwid_N ;
		private short gxTv_SdtBrowser_Brwdsc_N ;
		private short gxTv_SdtBrowser_Brwver_N ;
		/// <summary>
		/// readOk, nOutParmCount and sTagName are per-instance working state used only by readxml.
		/// </summary>
		private short readOk ;
		private short nOutParmCount;
		private string gxTv_SdtBrowser_Brwdsc ;
		private string gxTv_SdtBrowser_Brwver ;
		private string gxTv_SdtBrowser_Mode ;
		private string gxTv_SdtBrowser_Brwdsc_Z ;
		private string gxTv_SdtBrowser_Brwver_Z ;
		private string sTagName ;
		/// <summary>
		/// Set only by the context constructor and used only in initialize.
		/// </summary>
		System.Reflection.Assembly constructorCallingAssembly;
}
	/// <summary>
	/// Serialized as "Browser" in "jalnora.security", with the three data fields in order 0 to 2
	/// and the hash at order 11. No state fields are exposed.
	/// </summary>
	[DataContract(Name = @"Browser", Namespace = "jalnora.security")]
	public class SdtBrowser_RESTInterface : GxGenericCollectionItem<SdtBrowser>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtBrowser_RESTInterface( ) : base()
		{	
		}

		public SdtBrowser_RESTInterface( SdtBrowser psdt ) : base(psdt)
		{	
		}

		#region Json
		[DataMember(Name = "BrwId" , Order = 0 )]
		[GxSeudo()] 
		public Nullable<short> gxTpr_Brwid
		{
			get { 
				return sdt.gxTpr_Brwid;
			}
			set { 
				// A null value becomes 0 through GetValueOrDefault. The assignment goes through
				// SdtBrowser's setter, so a changed id sets Mode to "INS" there.
				sdt.gxTpr_Brwid = (short)value.GetValueOrDefault();;
			}
		}
		[DataMember(Name = "BrwDsc" , Order = 1 )]
		[GxSeudo()] 
		public  string gxTpr_Brwdsc
		{
			get { 
				// Getters strip trailing spaces; setters pass values through unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Brwdsc);
			}
			set { 
				sdt.gxTpr_Brwdsc = value;
			}
		}
		[DataMember(Name = "BrwVer" , Order = 2 )]
		[GxSeudo()] 
		public  string gxTpr_Brwver
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Brwver);
			}
			set { 
				sdt.gxTpr_Brwver = value;
			}
		}

		/// <summary>
		/// DataContract deserialization does not run constructors, so the wrapped instance may be
		/// null here. One is created before any member setter uses sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if (sdt == null)
			{
				sdt = new SdtBrowser() ;
			}
		}
		#endregion

		/// <summary>
		/// Casts the base Sdt property to SdtBrowser, so the wrapper always works on the same
		/// instance it was given.
		/// </summary>
		public SdtBrowser sdt
		{
			get { 
				return (SdtBrowser)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[DataMember(Name = "gx_md5_hash", Order = 11 )]
		public string	Hash
		{
			get {
				// Computed by getHash only while the cached value compares equal to null. Once
				// set, by this getter or by the setter during deserialization, the stored value is
				// returned unchanged.
				if (StringUtil.StrCmp(md5Hash, null) == 0) 
				{
					md5Hash = getHash();
				}
				return md5Hash;
			}

			set { 
				md5Hash = value;
			}
		}

		private string md5Hash;
	}
}
