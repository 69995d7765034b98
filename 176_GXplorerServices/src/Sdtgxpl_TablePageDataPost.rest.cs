/*
 * Holds the request for one page of table data: object identity, query, paging, ordering, filters,
 * settings, runtime parameters and fields, and cache options. It converts that request between
 * objects, XML and JSON. There are two XML paths. ToXml and FromXml hand the whole object to
 * System.Xml.Serialization.XmlSerializer, which reads and writes the attributed public properties.
 * readxml and writexml walk the GeneXus reader and writer element by element in one fixed order.
 * ToJSON feeds the same fields into the base type's property list, and nested objects and
 * collections are created lazily by their getters, so whether such a member is null decides
 * whether writexml and ToJSON emit it.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;

namespace GXplorer.Services
{
	/// <summary>
	/// The XmlInclude list names the nested types held by the properties below, so XmlSerializer in
	/// ToXml and FromXml can handle them.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="gxpl_TablePageDataPostInfo")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="gxpl_TablePageDataPostInfo" , Namespace="GXplorerServices" )]
	[System.ServiceModel.XmlSerializerFormatAttribute(  )]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Sdtgxpl_QueryInfo))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Sdtgxpl_Parameter))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Sdtgxpl_Field))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Sdtgxpl_IndexOrder))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Sdtgxpl_RecordsetCacheInfo))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Sdtgxpl_Filter))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Sdtgxpl_AppSetting))]
	public class Sdtgxpl_TablePageDataPostInfo : GeneXus.Utils.GxUserType
	{
		/// <summary>
		/// XmlSerializer uses this constructor in FromXml. It leaves context null, so any nested
		/// object or collection that a getter later creates on this instance gets a null context.
		/// The strings start empty rather than null, the ints start at 0 and the flags start false.
		/// </summary>
		public Sdtgxpl_TablePageDataPostInfo( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_TablePageDataPostInfo_Applicationnamespace = "";

			gxTv_Sdtgxpl_TablePageDataPostInfo_Objectname = "";

			gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objecttype = "";

		}

		/// <summary>
		/// Stores context before initialize runs, so members created later by getters or readxml
		/// receive it. readxml appends parse errors to context.sSOAPErrMsg, so an instance that
		/// will read through readxml should be built with this constructor.
		/// </summary>
		public Sdtgxpl_TablePageDataPostInfo( IGxContext context )
		{
			this.context = context;
			initialize();
		}


		/// <summary>
		/// Creates the shared table on first use and returns the entry stored under value, or null
		/// when the key is absent.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)(mapper[value]) ;
		}


		/// <summary>
		/// Serializes through XmlSerializer, so the element names come from the XmlRoot attribute
		/// and the property attributes, not from the name argument. The default namespace is bound
		/// to sNameSpace with an empty prefix, so no element carries a prefix.
		/// </summary>
		public override string ToXml( bool includeHeader ,
											bool includeState ,
											string name ,
											string sNameSpace )
		{
			string sXMLSerialized = "" ;
			System.Xml.Serialization.XmlSerializer oXmlSer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream oStream = new System.IO.MemoryStream();
			System.IO.MemoryStream msITem = oStream ;
			System.Xml.XmlWriterSettings oSettings = new System.Xml.XmlWriterSettings();
			// With includeHeader false, the XML declaration line is left out of the output.
			oSettings.OmitXmlDeclaration = ! includeHeader ;

			System.Xml.XmlWriter oXmlWriter = System.Xml.XmlWriter.Create( msITem ,
																oSettings) ;
			System.Xml.Serialization.XmlSerializerNamespaces oXmlSerializerNamespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
			// The empty prefix maps sNameSpace as the default namespace, which keeps the
			// serializer from inventing prefixes such as q1.
			oXmlSerializerNamespaces.Add("", sNameSpace);

			oXmlSer.Serialize(oXmlWriter, this, oXmlSerializerNamespaces );
			// Rewinds the stream, so the reader starts at the first byte written rather than at
			// the end.
			oStream.Seek(0,  System.IO.SeekOrigin.Begin) ;
			System.IO.StreamReader oStreamReader = new System.IO.StreamReader(oStream);
			sXMLSerialized = oStreamReader.ReadToEnd() ;
			oStream.Close() ;
			return sXMLSerialized ;
		}

		/// <summary>
		/// Blank or whitespace-only input returns at once and leaves this instance unchanged.
		/// Otherwise the text is parsed into a temporary instance, always with the GXplorerServices
		/// namespace, and its values are copied here one property at a time.
		/// </summary>
		public override void FromXml( string s ,
									   string name)
		{
			if(s.Trim().Length == 0) return;
			Sdtgxpl_TablePageDataPostInfo deserialized;
			System.Xml.Serialization.XmlSerializer oXmlSer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
			System.IO.StringReader oStringReader = new System.IO.StringReader( s ) ;
			// The cast holds because the serializer was built for this.GetType().
			deserialized = (Sdtgxpl_TablePageDataPostInfo)oXmlSer.Deserialize(oStringReader);

			oStringReader.Close() ;

			Sdtgxpl_TablePageDataPostInfo obj ;
			obj = this ;
			// Copying through the properties assigns the temporary instance's nested objects and
			// collections by reference rather than cloning them. The temporary instance's getters
			// create any member the XML lacked, so afterwards every nested member here is non-null
			// and writexml and ToJSON will emit it.
			obj.gxTpr_Applicationnamespace = deserialized.gxTpr_Applicationnamespace ;
			obj.gxTpr_Objectname = deserialized.gxTpr_Objectname ;
			obj.gxTpr_Alt_objecttype = deserialized.gxTpr_Alt_objecttype ;
			obj.gxTpr_Alt_objectid = deserialized.gxTpr_Alt_objectid ;
			obj.gxTpr_Queryinfo = deserialized.gxTpr_Queryinfo ;
			obj.gxTpr_Pagenumber = deserialized.gxTpr_Pagenumber ;
			obj.gxTpr_Pagesize = deserialized.gxTpr_Pagesize ;
			obj.gxTpr_Returntotpages = deserialized.gxTpr_Returntotpages ;
			obj.gxTpr_Order = deserialized.gxTpr_Order ;
			obj.gxTpr_Filters = deserialized.gxTpr_Filters ;
			obj.gxTpr_Appsettings = deserialized.gxTpr_Appsettings ;
			obj.gxTpr_Runtimeparameters = deserialized.gxTpr_Runtimeparameters ;
			obj.gxTpr_Runtimefields = deserialized.gxTpr_Runtimefields ;
			obj.gxTpr_Allowaxesorderchange = deserialized.gxTpr_Allowaxesorderchange ;
			obj.gxTpr_Usecache = deserialized.gxTpr_Usecache ;
			obj.gxTpr_Recordsetcacheinfo = deserialized.gxTpr_Recordsetcacheinfo ;
		}



		/// <summary>
		/// Reads the children of the current element into the fields and returns a positive value
		/// on success or a negative one on failure. sTagName records the opening element's name, so
		/// the loop can stop on the matching node. When the reader reports the element as simple,
		/// nothing is read, the fields keep their values and 1 is returned.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,
									   string sName )
		{
			short readResult = 1 ;
			sTagName = oReader.Name;
			if ( ! ( oReader.IsSimple != 0 ) )
			{
				// Moves from the opening tag onto its first child before the loop starts.
				readResult = oReader.Read();
				nOutParmCount = (short)(0) ;
				// The loop keeps going while the current node's name differs from the opening tag,
				// or the node is of type 1, and stops as soon as a read fails. The checks below
				// are separate ifs, so after one match advances the reader, the next check tests
				// the new node, and one pass can consume several children in writexml's order.
				// Children in another order are still accepted, because a name that is passed over
				// is matched on the next pass.
				while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
				{
					// readOk is cleared at the start of each pass. Any successful match in the
					// pass sets it, so one recognised child is enough for the pass to count.
					readOk = (short)(0) ;
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationNamespace") )
					{
						// Strings are stored exactly as read, trailing spaces included. Only
						// writexml trims them.
						gxTv_Sdtgxpl_TablePageDataPostInfo_Applicationnamespace = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ObjectName") )
					{
						gxTv_Sdtgxpl_TablePageDataPostInfo_Objectname = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectType") )
					{
						gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objecttype = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectId") )
					{
						// NumberUtil.Val parses with '.' as the decimal separator, and the cast to
						// int drops any fraction, so '12.9' becomes 12.
						gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objectid = (int)(NumberUtil.Val( oReader.Value, ".")) ;
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "QueryInfo") )
					{
						// A missing QueryInfo is created first so the nested reader has a target.
						// An existing one is read into in place, which keeps whatever that read
						// does not overwrite.
						if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo == null )
						{
							gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context) ;
						}
						// The nested readxml runs only for an element that has content or
						// attributes. An empty tag leaves a fresh empty object and does not change
						// readResult.
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							readResult = gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo.readxml(oReader, "QueryInfo");
						}
						// A non-positive result from the nested reader leaves readOk untouched
						// here, so the pass fails unless another child in it matched.
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						// Moves the reader past the QueryInfo node to the following sibling.
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "PageNumber") )
					{
						gxTv_Sdtgxpl_TablePageDataPostInfo_Pagenumber = (int)(NumberUtil.Val( oReader.Value, ".")) ;
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "PageSize") )
					{
						gxTv_Sdtgxpl_TablePageDataPostInfo_Pagesize = (int)(NumberUtil.Val( oReader.Value, ".")) ;
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ReturnTotPages") )
					{
						// Only the texts true and 1 give true. Anything else, including an empty
						// element, gives false.
						gxTv_Sdtgxpl_TablePageDataPostInfo_Returntotpages = Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?(int)(1):(int)(0)) ;
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Order") )
					{
						if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Order == null )
						{
							gxTv_Sdtgxpl_TablePageDataPostInfo_Order = new Sdtgxpl_IndexOrder(context) ;
						}
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							readResult = gxTv_Sdtgxpl_TablePageDataPostInfo_Order.readxml(oReader, "Order");
						}
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Filters") )
					{
						if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Filters == null )
						{
							gxTv_Sdtgxpl_TablePageDataPostInfo_Filters = new GxObjectCollection( context,"gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services")  ;
						}
						// Collections are read only when the element has content, so a
						// self-closing Filters tag leaves an empty collection. Filters expects its
						// items to be named Filter, while AppSettings, RuntimeParameters and
						// RuntimeFields expect items named Item.
						if ( oReader.IsSimple == 0 )
						{
							readResult = gxTv_Sdtgxpl_TablePageDataPostInfo_Filters.readxmlcollection(oReader, "Filters", "Filter");
						}
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppSettings") )
					{
						if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings == null )
						{
							gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings = new GxObjectCollection( context,"gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services")  ;
						}
						if ( oReader.IsSimple == 0 )
						{
							readResult = gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings.readxmlcollection(oReader, "AppSettings", "Item");
						}
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeParameters") )
					{
						if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters == null )
						{
							gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters = new GxObjectCollection( context,"gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
						}
						if ( oReader.IsSimple == 0 )
						{
							readResult = gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters.readxmlcollection(oReader, "RuntimeParameters", "Item");
						}
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeFields") )
					{
						if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields == null )
						{
							gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields = new GxObjectCollection( context,"gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
						}
						if ( oReader.IsSimple == 0 )
						{
							readResult = gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields.readxmlcollection(oReader, "RuntimeFields", "Item");
						}
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AllowAxesOrderChange") )
					{
						gxTv_Sdtgxpl_TablePageDataPostInfo_Allowaxesorderchange = Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?(int)(1):(int)(0)) ;
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UseCache") )
					{
						gxTv_Sdtgxpl_TablePageDataPostInfo_Usecache = Convert.ToBoolean(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?(int)(1):(int)(0)) ;
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RecordsetCacheInfo") )
					{
						if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo == null )
						{
							gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo = new Sdtgxpl_RecordsetCacheInfo(context) ;
						}
						if ( ( oReader.IsSimple == 0 ) || ( oReader.AttributeCount > 0 ) )
						{
							readResult = gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo.readxml(oReader, "RecordsetCacheInfo");
						}
						if ( readResult > 0 )
						{
							readOk = (short)(1) ;
						}
						readResult = oReader.Read();
					}
					// nOutParmCount counts passes, not fields, and supplies the error code below.
					nOutParmCount = (short)(nOutParmCount+1) ;
					if ( readOk == 0 )
					{
						// Runs when nothing matched in the pass, or when the only match was a
						// nested read that returned a non-positive result. The reader's raw XML is
						// appended to the context's SOAP error text, and readResult becomes minus
						// the pass number, which also ends the loop. For example, an unknown
						// element met on the third pass returns -3.
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
						readResult = (short)(nOutParmCount*-1) ;
					}
				}
			}
			return readResult ;
		}
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
										string sName ,
										string sNameSpace )
		{
			// Forwards to the four-argument overload with sIncludeState set to true.
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes this object as one element whose children follow the order that readxml checks
		/// them. Simple fields are always written, even when empty, zero or false. Nested objects
		/// and collections are written only when their fields are non-null.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
										string sName ,
										string sNameSpace ,
										bool sIncludeState  )
		{
			string sXType;
			// A blank name or namespace falls back to this type's own element name and the
			// GXplorerServices namespace.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_TablePageDataPostInfo";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the ten-character marker [*:nosend] is written without
			// an xmlns attribute, and the marker is stripped. '[*:nosend]GXplorerServices' has 26
			// characters, so Right keeps the last 16, which is 'GXplorerServices'.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Trailing spaces are dropped on output, leading spaces are kept, and the empty string
			// yields an empty element.
			oWriter.WriteElement("ApplicationNamespace", StringUtil.RTrim( gxTv_Sdtgxpl_TablePageDataPostInfo_Applicationnamespace));
			// When this element's namespace is not GXplorerServices, an explicit xmlns for
			// GXplorerServices is written after the simple child. The same check follows every
			// simple child below.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("ObjectName", StringUtil.RTrim( gxTv_Sdtgxpl_TablePageDataPostInfo_Objectname));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("Alt_ObjectType", StringUtil.RTrim( gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objecttype));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Str formats the integer with length 8 and no decimals, and Trim removes the padding,
			// so 42 is written as '42'.
			oWriter.WriteElement("Alt_ObjectId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objectid), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// When this element is already in GXplorerServices, the child gets the marker form and
			// does not redeclare the namespace. Otherwise the child gets the plain name and
			// declares it itself.
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sXType = "[*:nosend]GXplorerServices";
				}
				else
				{
					sXType = "GXplorerServices";
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo.writexml(oWriter, "QueryInfo", sXType);
			}
			oWriter.WriteElement("PageNumber", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_TablePageDataPostInfo_Pagenumber), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("PageSize", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_TablePageDataPostInfo_Pagesize), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Flags go through StringUtil.BoolToStr. On the way back in, readxml treats only
			// 'true' or '1' as true.
			oWriter.WriteElement("ReturnTotPages", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_TablePageDataPostInfo_Returntotpages)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Order != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sXType = "[*:nosend]GXplorerServices";
				}
				else
				{
					sXType = "GXplorerServices";
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Order.writexml(oWriter, "Order", sXType);
			}
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Filters != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sXType = "[*:nosend]GXplorerServices";
				}
				else
				{
					sXType = "GXplorerServices";
				}
				// Filter items are written as Filter elements, and the other three collections
				// write their items as Item, matching the names readxml passes to
				// readxmlcollection.
				gxTv_Sdtgxpl_TablePageDataPostInfo_Filters.writexmlcollection(oWriter, "Filters", sXType, "Filter", sXType);
			}
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sXType = "[*:nosend]GXplorerServices";
				}
				else
				{
					sXType = "GXplorerServices";
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings.writexmlcollection(oWriter, "AppSettings", sXType, "Item", sXType);
			}
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sXType = "[*:nosend]GXplorerServices";
				}
				else
				{
					sXType = "GXplorerServices";
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters.writexmlcollection(oWriter, "RuntimeParameters", sXType, "Item", sXType);
			}
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sXType = "[*:nosend]GXplorerServices";
				}
				else
				{
					sXType = "GXplorerServices";
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields.writexmlcollection(oWriter, "RuntimeFields", sXType, "Item", sXType);
			}
			oWriter.WriteElement("AllowAxesOrderChange", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_TablePageDataPostInfo_Allowaxesorderchange)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("UseCache", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_TablePageDataPostInfo_Usecache)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sXType = "[*:nosend]GXplorerServices";
				}
				else
				{
					sXType = "GXplorerServices";
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo.writexml(oWriter, "RecordsetCacheInfo", sXType);
			}
			// Closes the element opened with sName, so every child above must be written before
			// this call.
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			// Forwards to the overload with includeState set to true.
			ToJSON(true) ;
			return  ;
		}

		/// <summary>
		/// Adds each field to the base type's JSON properties under the same names writexml uses.
		/// Scalars always appear. Nested objects and collections appear only when their fields are
		/// non-null, so a member whose getter was never read and that readxml never filled stays
		/// out of the output.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ApplicationNamespace", gxTv_Sdtgxpl_TablePageDataPostInfo_Applicationnamespace, false);
			AddObjectProperty("ObjectName", gxTv_Sdtgxpl_TablePageDataPostInfo_Objectname, false);
			AddObjectProperty("Alt_ObjectType", gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objecttype, false);
			AddObjectProperty("Alt_ObjectId", gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objectid, false);
			if (gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo != null)
			{
				AddObjectProperty("QueryInfo", gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo, false);
			}

			AddObjectProperty("PageNumber", gxTv_Sdtgxpl_TablePageDataPostInfo_Pagenumber, false);
			AddObjectProperty("PageSize", gxTv_Sdtgxpl_TablePageDataPostInfo_Pagesize, false);
			AddObjectProperty("ReturnTotPages", gxTv_Sdtgxpl_TablePageDataPostInfo_Returntotpages, false);
			if (gxTv_Sdtgxpl_TablePageDataPostInfo_Order != null)
			{
				AddObjectProperty("Order", gxTv_Sdtgxpl_TablePageDataPostInfo_Order, false);
			}

			if (gxTv_Sdtgxpl_TablePageDataPostInfo_Filters != null)
			{
				AddObjectProperty("Filters", gxTv_Sdtgxpl_TablePageDataPostInfo_Filters, false);
			}

			if (gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings != null)
			{
				AddObjectProperty("AppSettings", gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings, false);
			}

			if (gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters != null)
			{
				AddObjectProperty("RuntimeParameters", gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters, false);
			}

			if (gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields != null)
			{
				AddObjectProperty("RuntimeFields", gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields, false);
			}

			AddObjectProperty("AllowAxesOrderChange", gxTv_Sdtgxpl_TablePageDataPostInfo_Allowaxesorderchange, false);
			AddObjectProperty("UseCache", gxTv_Sdtgxpl_TablePageDataPostInfo_Usecache, false);
			if (gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo != null)
			{
				AddObjectProperty("RecordsetCacheInfo", gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo, false);
			}
		}

		/// <summary>
		/// The XmlElement and SoapElement attributes fix the names XmlSerializer uses in ToXml and
		/// FromXml. They match the names readxml and writexml use, so both paths produce and accept
		/// the same child elements.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ApplicationNamespace")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="ApplicationNamespace")]
		public  string gxTpr_Applicationnamespace
		{
			get {
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Applicationnamespace ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Applicationnamespace = (string)(value);
			}

		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="ObjectName")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="ObjectName")]
		public  string gxTpr_Objectname
		{
			get {
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Objectname ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Objectname = (string)(value);
			}

		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="Alt_ObjectType")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="Alt_ObjectType")]
		public  string gxTpr_Alt_objecttype
		{
			get {
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objecttype ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objecttype = (string)(value);
			}

		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="Alt_ObjectId")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="Alt_ObjectId")]
		public  int gxTpr_Alt_objectid
		{
			get {
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objectid ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objectid = (int)(value);
			}

		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="QueryInfo")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="QueryInfo")]
		public  Sdtgxpl_QueryInfo gxTpr_Queryinfo
		{
			// Reading this property creates an empty QueryInfo when none exists, and from then on
			// writexml and ToJSON emit it. The IsNull method below tests for presence without
			// creating one.
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
				}
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo ;
			}

			// Assigning null removes QueryInfo from writexml and ToJSON output until a getter or
			// readxml creates it again.
			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo = (Sdtgxpl_QueryInfo)(value);
			}

		}

		/// <summary>
		/// Clears the member, so writexml and ToJSON skip QueryInfo. The next gxTpr_Queryinfo read
		/// brings back an empty object.
		/// </summary>
		public void gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo_SetNull()
		{
			gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo = null;
			return  ;
		}

		/// <summary>
		/// Checks the field directly, so calling it never creates a QueryInfo, unlike the getter.
		/// </summary>
		public bool gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo_IsNull()
		{
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo == null )
			{
				return true ;
			}
			return false ;
		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="PageNumber")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="PageNumber")]
		public  int gxTpr_Pagenumber
		{
			get {
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Pagenumber ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Pagenumber = (int)(value);
			}

		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="PageSize")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="PageSize")]
		public  int gxTpr_Pagesize
		{
			get {
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Pagesize ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Pagesize = (int)(value);
			}

		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="ReturnTotPages")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="ReturnTotPages")]
		public  bool gxTpr_Returntotpages
		{
			get {
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Returntotpages ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Returntotpages = (bool)(value);
			}

		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="Order")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="Order")]
		public  Sdtgxpl_IndexOrder gxTpr_Order
		{
			// Like QueryInfo, reading Order creates an empty object when none exists, which adds
			// an Order element to writexml and ToJSON output.
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Order == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Order = new Sdtgxpl_IndexOrder(context);
				}
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Order ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Order = (Sdtgxpl_IndexOrder)(value);
			}

		}

		public void gxTv_Sdtgxpl_TablePageDataPostInfo_Order_SetNull()
		{
			gxTv_Sdtgxpl_TablePageDataPostInfo_Order = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_TablePageDataPostInfo_Order_IsNull()
		{
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Order == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// XmlSerializer uses this view of Filters. Items are accepted as Filter or as gxpl_Filter
		/// elements, and gxpl_Filter is bound to the nested subclass declared below. Other code
		/// uses gxTpr_Filters, which the serializer ignores, and both views share one field.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(ElementName="Filters")]
		[System.Xml.Serialization.XmlArrayItemAttribute(ElementName="Filter", Namespace="GXplorerServices", IsNullable=false, Type=typeof( Sdtgxpl_Filter ))]
		[System.Xml.Serialization.XmlArrayItemAttribute(ElementName="gxpl_Filter", Namespace="GXplorerServices", IsNullable=false, Type=typeof( gxTv_Sdtgxpl_TablePageDataPostInfo_Filters_Sdtgxpl_Filter_80compatibility ))]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="Filters")]
		public GxObjectCollection gxTpr_Filters_GxObjectCollection
		{
			// The cast assumes the field holds a GxObjectCollection. Every collection created in
			// this class is one, but a different IGxCollection assigned through gxTpr_Filters
			// would make it fail.
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Filters == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Filters = new GxObjectCollection( context,"gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services")  ;
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_TablePageDataPostInfo_Filters ;
			}

			// The net effect is that the field holds exactly the assigned value, null included.
			set {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Filters == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Filters = new GxObjectCollection( context,"gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services")  ;
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Filters = value ;
			}

		}

		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		public  GeneXus.Utils.IGxCollection gxTpr_Filters
		{
			// The getter creates an empty collection typed for gxpl_Filter items in the
			// GXplorerServices namespace. That is the same construction readxml uses, so either
			// path produces matching collections.
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Filters == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Filters = new GxObjectCollection( context,"gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services")  ;
				}
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Filters ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Filters = (GeneXus.Utils.IGxCollection)(value);
			}

		}
		/// <summary>
		/// Clears the collection, so writexml and ToJSON skip Filters until a getter recreates it.
		/// </summary>
		public void gxTv_Sdtgxpl_TablePageDataPostInfo_Filters_SetNull()
		{
			gxTv_Sdtgxpl_TablePageDataPostInfo_Filters = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_TablePageDataPostInfo_Filters_IsNull()
		{
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Filters == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Serializer view of AppSettings. Items are read and written as Item, or as
		/// gxpl_AppSetting, which is bound to the nested subclass below.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(ElementName="AppSettings")]
		[System.Xml.Serialization.XmlArrayItemAttribute(ElementName="Item", Namespace="GXplorerServices", IsNullable=false, Type=typeof( Sdtgxpl_AppSetting ))]
		[System.Xml.Serialization.XmlArrayItemAttribute(ElementName="gxpl_AppSetting", Namespace="GXplorerServices", IsNullable=false, Type=typeof( gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility ))]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="AppSettings")]
		public GxObjectCollection gxTpr_Appsettings_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings = new GxObjectCollection( context,"gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services")  ;
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings ;
			}

			set {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings = new GxObjectCollection( context,"gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services")  ;
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings = value ;
			}

		}

		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		public  GeneXus.Utils.IGxCollection gxTpr_Appsettings
		{
			// Reading this property creates an empty AppSettings collection when none exists,
			// which makes writexml emit an AppSettings element.
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings = new GxObjectCollection( context,"gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services")  ;
				}
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings = (GeneXus.Utils.IGxCollection)(value);
			}

		}
		public void gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings_SetNull()
		{
			gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings_IsNull()
		{
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Serializer view of RuntimeParameters. Items are Item or gxpl_Parameter, and
		/// gxpl_Parameter maps to the nested subclass below.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute(ElementName="Item", Namespace="GXplorerServices", IsNullable=false, Type=typeof( Sdtgxpl_Parameter ))]
		[System.Xml.Serialization.XmlArrayItemAttribute(ElementName="gxpl_Parameter", Namespace="GXplorerServices", IsNullable=false, Type=typeof( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility ))]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="RuntimeParameters")]
		[System.Xml.Serialization.XmlArrayAttribute(ElementName="RuntimeParameters")]
		public GxObjectCollection gxTpr_Runtimeparameters_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters = new GxObjectCollection( context,"gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters ;
			}

			set {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters = new GxObjectCollection( context,"gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters = value ;
			}

		}

		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		public  GeneXus.Utils.IGxCollection gxTpr_Runtimeparameters
		{
			// Reading this property creates an empty collection when none exists, which puts
			// RuntimeParameters into writexml and ToJSON output.
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters = new GxObjectCollection( context,"gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
				}
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters = (GeneXus.Utils.IGxCollection)(value);
			}

		}
		public void gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters_SetNull()
		{
			gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters_IsNull()
		{
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Serializer view of RuntimeFields. Items are Item or gxpl_Field, and gxpl_Field maps to
		/// the nested subclass below.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute(ElementName="Item", Namespace="GXplorerServices", IsNullable=false, Type=typeof( Sdtgxpl_Field ))]
		[System.Xml.Serialization.XmlArrayItemAttribute(ElementName="gxpl_Field", Namespace="GXplorerServices", IsNullable=false, Type=typeof( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility ))]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="RuntimeFields")]
		[System.Xml.Serialization.XmlArrayAttribute(ElementName="RuntimeFields")]
		public GxObjectCollection gxTpr_Runtimefields_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields = new GxObjectCollection( context,"gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields ;
			}

			set {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields = new GxObjectCollection( context,"gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
				}
				gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields = value ;
			}

		}

		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		public  GeneXus.Utils.IGxCollection gxTpr_Runtimefields
		{
			// Reading this property creates an empty collection when none exists, which puts
			// RuntimeFields into writexml and ToJSON output.
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields = new GxObjectCollection( context,"gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")  ;
				}
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields = (GeneXus.Utils.IGxCollection)(value);
			}

		}
		public void gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields_SetNull()
		{
			gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields_IsNull()
		{
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields == null )
			{
				return true ;
			}
			return false ;
		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="AllowAxesOrderChange")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="AllowAxesOrderChange")]
		public  bool gxTpr_Allowaxesorderchange
		{
			get {
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Allowaxesorderchange ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Allowaxesorderchange = (bool)(value);
			}

		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="UseCache")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="UseCache")]
		public  bool gxTpr_Usecache
		{
			get {
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Usecache ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Usecache = (bool)(value);
			}

		}

		[System.Xml.Serialization.XmlElementAttribute(ElementName="RecordsetCacheInfo")]
		[System.Xml.Serialization.SoapElementAttribute(ElementName="RecordsetCacheInfo")]
		public  Sdtgxpl_RecordsetCacheInfo gxTpr_Recordsetcacheinfo
		{
			// Reading this property creates an empty RecordsetCacheInfo when none exists. writexml
			// then emits it as the last child and ToJSON as the last property.
			get {
				if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo == null )
				{
					gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo = new Sdtgxpl_RecordsetCacheInfo(context);
				}
				return gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo ;
			}

			set {
				gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo = (Sdtgxpl_RecordsetCacheInfo)(value);
			}

		}

		public void gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo_SetNull()
		{
			gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo_IsNull()
		{
			if ( gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// These empty subclasses give XmlSerializer a distinct type for each alternative item name
		/// in the XmlArrayItem attributes above: gxpl_Filter, gxpl_AppSetting, gxpl_Parameter and
		/// gxpl_Field. They add no members of their own.
		/// </summary>
		public class gxTv_Sdtgxpl_TablePageDataPostInfo_Filters_Sdtgxpl_Filter_80compatibility : Sdtgxpl_Filter
		{
			public gxTv_Sdtgxpl_TablePageDataPostInfo_Filters_Sdtgxpl_Filter_80compatibility( )
			{

			}
		}

		public class gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility : Sdtgxpl_AppSetting
		{
			public gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility( )
			{

			}
		}

		public class gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility : Sdtgxpl_Parameter
		{
			public gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility( )
			{

			}
		}

		public class gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility : Sdtgxpl_Field
		{
			public gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility( )
			{

			}
		}

		/// <summary>
		/// Called by the context constructor. It resets the three strings and sTagName to empty but
		/// leaves the ints, the flags and the nested members alone, so calling it on a used
		/// instance keeps those values.
		/// </summary>
		public void initialize()
		{
			gxTv_Sdtgxpl_TablePageDataPostInfo_Applicationnamespace = "";
			gxTv_Sdtgxpl_TablePageDataPostInfo_Objectname = "";
			gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objecttype = "";
			sTagName = "";

			return  ;
		}
		/// <summary>
		/// readOk and nOutParmCount hold readxml's per-pass state on the instance, not in locals,
		/// so two readxml calls on the same instance at the same time would overwrite each other's
		/// counts.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		/// <summary>
		/// The three ints start at 0. writexml formats each with length 8, and readxml truncates
		/// any fraction it reads.
		/// </summary>
		protected int gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objectid;
		protected int gxTv_Sdtgxpl_TablePageDataPostInfo_Pagenumber;
		protected int gxTv_Sdtgxpl_TablePageDataPostInfo_Pagesize;
		protected string gxTv_Sdtgxpl_TablePageDataPostInfo_Applicationnamespace;
		protected string gxTv_Sdtgxpl_TablePageDataPostInfo_Objectname;
		protected string gxTv_Sdtgxpl_TablePageDataPostInfo_Alt_objecttype;
		/// <summary>
		/// Set by readxml to the opening element's name and used as its loop's stop condition.
		/// </summary>
		protected string sTagName;
		protected bool gxTv_Sdtgxpl_TablePageDataPostInfo_Returntotpages;
		protected bool gxTv_Sdtgxpl_TablePageDataPostInfo_Allowaxesorderchange;
		protected bool gxTv_Sdtgxpl_TablePageDataPostInfo_Usecache;
		/// <summary>
		/// The ObjectCollection attribute records each collection's item type. The collection
		/// fields start null and are filled by getters, setters, readxml or FromXml.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Filter ))]
		protected IGxCollection gxTv_Sdtgxpl_TablePageDataPostInfo_Filters=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_AppSetting ))]
		protected IGxCollection gxTv_Sdtgxpl_TablePageDataPostInfo_Appsettings=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
		protected IGxCollection gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimeparameters=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		protected IGxCollection gxTv_Sdtgxpl_TablePageDataPostInfo_Runtimefields=null ;
		/// <summary>
		/// These start null, so writexml and ToJSON skip them until a getter, a setter or readxml
		/// fills them.
		/// </summary>
		protected Sdtgxpl_QueryInfo gxTv_Sdtgxpl_TablePageDataPostInfo_Queryinfo=null ;
		protected Sdtgxpl_IndexOrder gxTv_Sdtgxpl_TablePageDataPostInfo_Order=null ;
		protected Sdtgxpl_RecordsetCacheInfo gxTv_Sdtgxpl_TablePageDataPostInfo_Recordsetcacheinfo=null ;
   /// <summary>
   /// Static, so all instances share it. It is created on the first JsonMap call.
   /// </summary>
   private static System.Collections.Hashtable mapper;
	}

}
