/*
 * Holds one pivot-table page request (target object, query, paging, axes, filters, expand/collapse
 * state, settings, runtime parameters and fields, cache options and a few flags) and converts it
 * to and from XML and JSON. Two XML paths exist: ToXml and FromXml go through the .NET
 * XmlSerializer, driven by the attributes on the properties, while readxml and writexml walk a
 * GeneXus XML reader or writer element by element under fixed element names. Child objects and
 * collections are created lazily by their getters and by readxml, and stay null until then, so
 * writexml and ToJSON emit them only once something has touched them. readxml also keeps its
 * progress in the instance fields sTagName, readOk and nOutParmCount between loop passes.
 */
#pragma warning disable 1591

using System;
using System.Xml.Serialization;
using GeneXus.Utils;

namespace GXplorer.Services {
	/// <summary>
	/// The XmlInclude list makes every child type and nested subclass known to XmlSerializer up
	/// front, so the serializer built in ToXml and FromXml can map these types under the
	/// "GXplorerServices" namespace.
	/// </summary>
	[System.Xml.Serialization.XmlType(TypeName="gxpl_PivotTablePageDataPostInfo", Namespace="GXplorerServices")]
	[System.Xml.Serialization.XmlRoot(ElementName="gxpl_PivotTablePageDataPostInfo")]
	[System.Xml.Serialization.XmlInclude(typeof(Sdtgxpl_AppSetting))]
	[System.Xml.Serialization.XmlInclude(typeof(Sdtgxpl_QueryInfo))]
	[System.Xml.Serialization.XmlInclude(typeof(Sdtgxpl_AxisInfo))]
	[System.Xml.Serialization.XmlInclude(typeof(Sdtgxpl_Filter))]
	[System.Xml.Serialization.XmlInclude(typeof(Sdtgxpl_RecordsetCacheInfo))]
	[System.Xml.Serialization.XmlInclude(typeof(Sdtgxpl_ExpandCollapseInfo))]
	[System.Xml.Serialization.XmlInclude(typeof(Sdtgxpl_Parameter))]
	[System.Xml.Serialization.XmlInclude(typeof(Sdtgxpl_Field))]
	[System.ServiceModel.XmlSerializerFormat]
	[System.Serializable]
	public class Sdtgxpl_PivotTablePageDataPostInfo : GeneXus.Utils.GxUserType {
		/// <summary>
		/// These empty subclasses are registered below as a second XmlArrayItem type for each
		/// collection, so XmlSerializer accepts an item under the alternate element name (for
		/// example "gxpl_AxisInfo" as well as "AxisInfo") and still yields an object of the base
		/// item type.
		/// </summary>
		public class gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo_Sdtgxpl_AxisInfo_80compatibility : Sdtgxpl_AxisInfo {
		}
		public class gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters_Sdtgxpl_Filter_80compatibility : Sdtgxpl_Filter {
		}
		public class gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse_Sdtgxpl_ExpandCollapseInfo_80compatibility : Sdtgxpl_ExpandCollapseInfo {
		}
		public class gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility : Sdtgxpl_AppSetting {
		}
		public class gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility : Sdtgxpl_Parameter {
		}
		public class gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility : Sdtgxpl_Field {
		}
		/// <summary>
		/// The parameterless constructor sets the four string fields to empty but does not assign
		/// context; children that the getters create later receive whatever context holds at that
		/// time.
		/// </summary>
		public Sdtgxpl_PivotTablePageDataPostInfo() : base()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Applicationnamespace = "";
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Objectname = "";
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objecttype = "";
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Showdatalabelsin = "";
		}

		/// <summary>
		/// Stores context before initialize runs, so the lazy getters and readxml pass this context
		/// to every QueryInfo, RecordsetCacheInfo and collection they create.
		/// </summary>
		public Sdtgxpl_PivotTablePageDataPostInfo(GeneXus.Application.IGxContext context)
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// mapper is static and shared by every instance; it is created empty on the first call,
		/// and the Hashtable indexer returns null for any key it does not hold, so the cast gives
		/// null for unmapped names.
		/// </summary>
		public override string JsonMap(string value) {
			if ( mapper == null )
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)mapper[value];
		}
		/// <summary>
		/// Serializes the whole object through XmlSerializer into a memory stream, then reads the
		/// stream back as a string; the element names come from the XmlElement and XmlArray
		/// attributes on the gxTpr_ properties.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace) {
			string sXMLStream;
			System.Xml.Serialization.XmlSerializer ser;
			ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream mem = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			// When includeHeader is false the "<?xml ...?>" declaration is left out, for example
			// when the result is spliced into a larger document.
			settings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(mem, settings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Registering sNameSpace under the empty prefix makes it the default namespace, so
			// elements are written without a prefix.
			ns.Add(String.Empty, sNameSpace);
			ser.Serialize(writer, this, ns);
			// The stream position sits at the end after writing; rewinding to 0 lets the
			// StreamReader read the whole document.
			mem.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(mem);
			sXMLStream = sr.ReadToEnd();
			mem.Close();
			return sXMLStream;
		}

		/// <summary>
		/// Deserializes into a separate instance and then copies each property onto this one, so
		/// existing references to this object see the new values.
		/// </summary>
		public override void FromXml(string s, string name) {
			// Blank or whitespace-only input returns at once and leaves every field as it was; a
			// null string throws NullReferenceException from Trim.
			if (s.Trim().Length == 0) return;
			Sdtgxpl_PivotTablePageDataPostInfo objcls;
			System.Xml.Serialization.XmlSerializer ser;
			// The namespace is fixed to "GXplorerServices" here, whatever the caller passes, so
			// the input must use that default namespace to bind.
			ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			objcls = (Sdtgxpl_PivotTablePageDataPostInfo)ser.Deserialize(sr);
			sr.Close();
			Sdtgxpl_PivotTablePageDataPostInfo obj = this;
			obj.gxTpr_Applicationnamespace = objcls.gxTpr_Applicationnamespace;
			obj.gxTpr_Objectname = objcls.gxTpr_Objectname;
			obj.gxTpr_Alt_objecttype = objcls.gxTpr_Alt_objecttype;
			obj.gxTpr_Alt_objectid = objcls.gxTpr_Alt_objectid;
			// Reading objcls.gxTpr_Queryinfo goes through its lazy getter, so after FromXml this
			// field is never null even when the XML had no QueryInfo element; the same holds for
			// RecordsetCacheInfo and for all six collections, which writexml and ToJSON then emit.
			obj.gxTpr_Queryinfo = objcls.gxTpr_Queryinfo;
			obj.gxTpr_Pagenumber = objcls.gxTpr_Pagenumber;
			obj.gxTpr_Pagesize = objcls.gxTpr_Pagesize;
			obj.gxTpr_Returntotpages = objcls.gxTpr_Returntotpages;
			obj.gxTpr_Showdatalabelsin = objcls.gxTpr_Showdatalabelsin;
			// The collection instance itself is copied, not its items, so this object and the
			// temporary objcls share it afterwards.
			obj.gxTpr_Axesinfo = objcls.gxTpr_Axesinfo;
			obj.gxTpr_Filters = objcls.gxTpr_Filters;
			obj.gxTpr_Expandcollapse = objcls.gxTpr_Expandcollapse;
			obj.gxTpr_Appsettings = objcls.gxTpr_Appsettings;
			obj.gxTpr_Runtimeparameters = objcls.gxTpr_Runtimeparameters;
			obj.gxTpr_Runtimefields = objcls.gxTpr_Runtimefields;
			obj.gxTpr_Allowaxesorderchange = objcls.gxTpr_Allowaxesorderchange;
			obj.gxTpr_Usecache = objcls.gxTpr_Usecache;
			obj.gxTpr_Recordsetcacheinfo = objcls.gxTpr_Recordsetcacheinfo;
			obj.gxTpr_Layoutchanged = objcls.gxTpr_Layoutchanged;
		}

		/// <summary>
		/// Reads the element the reader is positioned on and fills fields from its children;
		/// returns a positive value on success, or minus the pass count at which an unknown child
		/// stopped the read.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName) {
			// Starts at 1 so that an element with no children, where the branch below is skipped,
			// counts as success and changes no field.
			short GXSoapError = 1;
			// The opening tag name is remembered so the loop can stop when the reader reaches the
			// matching end tag.
			sTagName = oReader.Name;
			// IsSimple non-zero means there is nothing inside to walk, so every field keeps its
			// current value.
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader is back on a node named like the opening tag that is not
				// of node type 1, or until a read or a child parse has driven GXSoapError to zero
				// or below.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// The ifs below are separate, not else-if: after one matches and advances the
					// reader, the next can match the following element, so a single pass may
					// consume several consecutive children when they appear in this order.
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationNamespace") )
					{
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Applicationnamespace = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ObjectName") )
					{
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Objectname = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectType") )
					{
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objecttype = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectId") )
					{
						// The text is parsed as a number with "." as the decimal separator and
						// then truncated by the int cast, so "12.7" is stored as 12.
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objectid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "QueryInfo") )
					{
						// The existing QueryInfo, if any, is reused and filled in place rather
						// than replaced.
						if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo == null )
						{
							gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
						}
						// An empty QueryInfo element without attributes is not parsed, leaving a
						// freshly created default object in the field.
						if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
						{
							GXSoapError = gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo.readxml(oReader, "QueryInfo");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "PageNumber") )
					{
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagenumber = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "PageSize") )
					{
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagesize = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ReturnTotPages") )
					{
						// Only the exact strings "true" and "1" give true; "True", "yes" or an
						// empty value all give false.
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Returntotpages = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? true : false);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ShowDataLabelsIn") )
					{
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Showdatalabelsin = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AxesInfo") )
					{
						if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo == null )
						{
							// Items read below are added to whatever collection already exists
							// here, since an existing collection is not cleared first.
							gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo = new GxObjectCollection(context, "gxpl_AxisInfo", "GXplorerServices", "Sdtgxpl_AxisInfo", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							// Each child named "AxisInfo" is read as one item; the collection's
							// own readxmlcollection result replaces GXSoapError.
							GXSoapError = gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo.readxmlcollection(oReader, "AxesInfo", "AxisInfo");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Filters") )
					{
						if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters == null )
						{
							gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters = new GxObjectCollection(context, "gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters.readxmlcollection(oReader, "Filters", "Filter");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ExpandCollapse") )
					{
						if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse == null )
						{
							gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse = new GxObjectCollection(context, "gxpl_ExpandCollapseInfo", "GXplorerServices", "Sdtgxpl_ExpandCollapseInfo", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse.readxmlcollection(oReader, "ExpandCollapse", "ExpandCollapseInfo");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppSettings") )
					{
						if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings == null )
						{
							gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							// AppSettings, RuntimeParameters and RuntimeFields expect their items
							// under the element name "Item", matching the names writexml passes
							// for the same three collections.
							GXSoapError = gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings.readxmlcollection(oReader, "AppSettings", "Item");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeParameters") )
					{
						if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters == null )
						{
							gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters.readxmlcollection(oReader, "RuntimeParameters", "Item");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeFields") )
					{
						if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields == null )
						{
							gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields.readxmlcollection(oReader, "RuntimeFields", "Item");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AllowAxesOrderChange") )
					{
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Allowaxesorderchange = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? true : false);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UseCache") )
					{
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Usecache = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? true : false);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RecordsetCacheInfo") )
					{
						if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo == null )
						{
							gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo = new Sdtgxpl_RecordsetCacheInfo(context);
						}
						if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
						{
							GXSoapError = gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo.readxml(oReader, "RecordsetCacheInfo");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LayoutChanged") )
					{
						gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Layoutchanged = (bool)(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? true : false);
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts loop passes, not elements, so the error code below tells in which
					// pass an unknown element stopped the read.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No branch matched in this pass, meaning the current element name is not one
					// this type knows.
					if ( readOk == 0 )
					{
						// The error text is appended to context.sSOAPErrMsg, so messages from
						// nested reads of the same request accumulate there.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// Making GXSoapError negative ends the loop; for example an unknown
						// element met on the third pass gives nOutParmCount 3 and a return value
						// of -3.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			// On success this is the status of the last Read, which is positive while the reader
			// is still producing nodes.
			return GXSoapError ;
		}

		/// <summary>
		/// The three-argument overload always writes with sIncludeState true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace) {
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes this object as one element with one child per field, in a fixed order; QueryInfo,
		/// RecordsetCacheInfo and the collections appear only when not null, while strings, numbers
		/// and flags are always written.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState )
		{
			string sDoc;
			// An empty or all-blank element name falls back to "gxpl_PivotTablePageDataPostInfo",
			// and an empty namespace to "GXplorerServices".
			if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
			{
				sName = "gxpl_PivotTablePageDataPostInfo";
			}
			if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with "[*:nosend]" means the caller has already declared it, so
			// no xmlns attribute is written on this element.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// Strips the 10-character prefix: "[*:nosend]GXplorerServices" has length 26, so
				// Right keeps the last 16 characters, "GXplorerServices", which the comparisons
				// below then test.
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Trailing spaces are trimmed on write, so a string with trailing blanks does not
			// survive a writexml and readxml round trip unchanged.
			oWriter.WriteElement("ApplicationNamespace", StringUtil.RTrim( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Applicationnamespace));
			// When the surrounding namespace is not "GXplorerServices", each scalar child gets its
			// own xmlns attribute so it still lands in "GXplorerServices".
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("ObjectName", StringUtil.RTrim( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Objectname));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("Alt_ObjectType", StringUtil.RTrim( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objecttype));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Writes the number with width 8 and no decimals, then trims the padding, so 42 is
			// written as "42".
			oWriter.WriteElement("Alt_ObjectId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objectid), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Skipped entirely while null, so a reader sees no QueryInfo element; call the getter
			// or assign a value to have one written.
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo != null )
			{
				// When this element already sits in "GXplorerServices", the child receives the
				// "[*:nosend]" form, which by the rule at the top of this method means it writes
				// no xmlns attribute of its own.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sDoc = "[*:nosend]GXplorerServices";
				}
				else
				{
					sDoc = "GXplorerServices";
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo.writexml(oWriter, "QueryInfo", sDoc);
			}
			oWriter.WriteElement("PageNumber", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagenumber), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("PageSize", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagesize), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("ReturnTotPages", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Returntotpages)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("ShowDataLabelsIn", StringUtil.RTrim( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Showdatalabelsin));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sDoc = "[*:nosend]GXplorerServices";
				}
				else
				{
					sDoc = "GXplorerServices";
				}
				// The same namespace string goes to the collection's wrapper and to each item,
				// with items written as "AxisInfo" elements.
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo.writexmlcollection(oWriter, "AxesInfo", sDoc, "AxisInfo", sDoc);
			}
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sDoc = "[*:nosend]GXplorerServices";
				}
				else
				{
					sDoc = "GXplorerServices";
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters.writexmlcollection(oWriter, "Filters", sDoc, "Filter", sDoc);
			}
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sDoc = "[*:nosend]GXplorerServices";
				}
				else
				{
					sDoc = "GXplorerServices";
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse.writexmlcollection(oWriter, "ExpandCollapse", sDoc, "ExpandCollapseInfo", sDoc);
			}
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sDoc = "[*:nosend]GXplorerServices";
				}
				else
				{
					sDoc = "GXplorerServices";
				}
				// Items are written as "Item" rather than "gxpl_AppSetting", matching what readxml
				// expects for this collection.
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings.writexmlcollection(oWriter, "AppSettings", sDoc, "Item", sDoc);
			}
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sDoc = "[*:nosend]GXplorerServices";
				}
				else
				{
					sDoc = "GXplorerServices";
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters.writexmlcollection(oWriter, "RuntimeParameters", sDoc, "Item", sDoc);
			}
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sDoc = "[*:nosend]GXplorerServices";
				}
				else
				{
					sDoc = "GXplorerServices";
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields.writexmlcollection(oWriter, "RuntimeFields", sDoc, "Item", sDoc);
			}
			// Booleans pass through BoolToStr and are trimmed; readxml reads them back as true
			// only for "true" or "1".
			oWriter.WriteElement("AllowAxesOrderChange", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Allowaxesorderchange)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("UseCache", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Usecache)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sDoc = "[*:nosend]GXplorerServices";
				}
				else
				{
					sDoc = "GXplorerServices";
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo.writexml(oWriter, "RecordsetCacheInfo", sDoc);
			}
			oWriter.WriteElement("LayoutChanged", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Layoutchanged)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Closes the element opened with WriteStartElement, so every child above must be fully
			// written before this call.
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// The parameterless form always serializes with includeState true.
		/// </summary>
		public override void ToJSON() {
			ToJSON(true) ;
			return;
		}
		/// <summary>
		/// Adds each field as a named JSON property through AddObjectProperty; scalars are always
		/// added, while QueryInfo, RecordsetCacheInfo and the collections are added only when not
		/// null.
		/// </summary>
		public override void ToJSON(bool includeState) {
			AddObjectProperty("ApplicationNamespace", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Applicationnamespace, false);
			AddObjectProperty("ObjectName", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Objectname, false);
			AddObjectProperty("Alt_ObjectType", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objecttype, false);
			AddObjectProperty("Alt_ObjectId", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objectid, false);
			// The field is tested directly rather than through the getter, so ToJSON never creates
			// a child object as a side effect.
			if (gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo != null)
			{
				AddObjectProperty("QueryInfo", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo, false);
			}
			AddObjectProperty("PageNumber", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagenumber, false);
			AddObjectProperty("PageSize", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagesize, false);
			AddObjectProperty("ReturnTotPages", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Returntotpages, false);
			AddObjectProperty("ShowDataLabelsIn", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Showdatalabelsin, false);
			if (gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo != null)
			{
				AddObjectProperty("AxesInfo", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo, false);
			}
			if (gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters != null)
			{
				AddObjectProperty("Filters", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters, false);
			}
			if (gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse != null)
			{
				AddObjectProperty("ExpandCollapse", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse, false);
			}
			if (gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings != null)
			{
				AddObjectProperty("AppSettings", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings, false);
			}
			if (gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters != null)
			{
				AddObjectProperty("RuntimeParameters", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters, false);
			}
			if (gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields != null)
			{
				AddObjectProperty("RuntimeFields", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields, false);
			}
			AddObjectProperty("AllowAxesOrderChange", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Allowaxesorderchange, false);
			AddObjectProperty("UseCache", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Usecache, false);
			if (gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo != null)
			{
				AddObjectProperty("RecordsetCacheInfo", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo, false);
			}
			AddObjectProperty("LayoutChanged", gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Layoutchanged, false);
			return;
		}



		/// <summary>
		/// Plain passthrough property; the SoapElement and XmlElement attributes fix the element
		/// name used by XmlSerializer in ToXml and FromXml.
		/// </summary>
		[SoapElement(ElementName="ApplicationNamespace" )]
		[XmlElement(ElementName="ApplicationNamespace"   )]
		public string gxTpr_Applicationnamespace
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Applicationnamespace ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Applicationnamespace = value;
			}

		}

		[SoapElement(ElementName="ObjectName" )]
		[XmlElement(ElementName="ObjectName"   )]
		public string gxTpr_Objectname
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Objectname ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Objectname = value;
			}

		}

		[SoapElement(ElementName="Alt_ObjectType" )]
		[XmlElement(ElementName="Alt_ObjectType"   )]
		public string gxTpr_Alt_objecttype
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objecttype ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objecttype = value;
			}

		}

		[SoapElement(ElementName="Alt_ObjectId" )]
		[XmlElement(ElementName="Alt_ObjectId"   )]
		public int gxTpr_Alt_objectid
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objectid ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objectid = value;
			}

		}

		/// <summary>
		/// The getter creates an empty QueryInfo with the current context on first access, so
		/// reading this property never returns null and also makes writexml and ToJSON emit the
		/// element from then on.
		/// </summary>
		[SoapElement(ElementName="QueryInfo" )]
		[XmlElement(ElementName="QueryInfo"  )]
		public Sdtgxpl_QueryInfo gxTpr_Queryinfo
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
				}
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo = value;
			}

		}

		/// <summary>
		/// Sets the field back to null so writexml and ToJSON omit QueryInfo; any later use of the
		/// getter creates a new empty object again.
		/// </summary>
		public void gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo_SetNull()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo = null;
		}

		/// <summary>
		/// Tests the field without going through the getter, so checking does not create the
		/// object.
		/// </summary>
		public bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo == null )
				return true ;
			return false ;
		}

		[SoapElement(ElementName="PageNumber" )]
		[XmlElement(ElementName="PageNumber"   )]
		public int gxTpr_Pagenumber
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagenumber ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagenumber = value;
			}

		}

		[SoapElement(ElementName="PageSize" )]
		[XmlElement(ElementName="PageSize"   )]
		public int gxTpr_Pagesize
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagesize ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagesize = value;
			}

		}

		[SoapElement(ElementName="ReturnTotPages" )]
		[XmlElement(ElementName="ReturnTotPages"   )]
		public bool gxTpr_Returntotpages
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Returntotpages ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Returntotpages = value;
			}

		}

		[SoapElement(ElementName="ShowDataLabelsIn" )]
		[XmlElement(ElementName="ShowDataLabelsIn"   )]
		public string gxTpr_Showdatalabelsin
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Showdatalabelsin ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Showdatalabelsin = value;
			}

		}

		/// <summary>
		/// XmlSerializer-facing view of the axes collection; the XmlArray and XmlArrayItem
		/// attributes map the "AxesInfo" wrapper and accept items named either "AxisInfo" or
		/// "gxpl_AxisInfo".
		/// </summary>
		[SoapElement(ElementName="AxesInfo" )]
		[XmlArray(ElementName="AxesInfo"  )]
		[XmlArrayItem(ElementName="AxisInfo" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_AxisInfo ), IsNullable=false)]
		[XmlArrayItem(ElementName="gxpl_AxisInfo" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_PivotTablePageDataPostInfo.gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo_Sdtgxpl_AxisInfo_80compatibility ), IsNullable=false)]
		public GxObjectCollection gxTpr_Axesinfo_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo = new GxObjectCollection(context, "gxpl_AxisInfo", "GXplorerServices", "Sdtgxpl_AxisInfo", "GXplorer.Services");
				}
				// The stored collection is cast to GxObjectCollection, so if another IGxCollection
				// implementation was assigned through gxTpr_Axesinfo this getter throws
				// InvalidCastException.
				return (GxObjectCollection)gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo ;
			}

			// Whatever the null check creates, the final assignment stores value, so after this
			// setter the field holds exactly the collection passed in.
			set {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo = new GxObjectCollection(context, "gxpl_AxisInfo", "GXplorerServices", "Sdtgxpl_AxisInfo", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo = value;
			}

		}
		/// <summary>
		/// Hidden from XmlSerializer by XmlIgnore and SoapIgnore so the collection is not mapped
		/// twice; code in the program uses this interface-typed view, which shares its field with
		/// gxTpr_Axesinfo_GxObjectCollection.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Axesinfo
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo = new GxObjectCollection(context, "gxpl_AxisInfo", "GXplorerServices", "Sdtgxpl_AxisInfo", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo = value;
			}

		}

		/// <summary>
		/// After this the axes collection is omitted from writexml and ToJSON until a getter
		/// recreates it.
		/// </summary>
		public void gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo_SetNull()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo = null;
		}

		public bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo == null )
				return true ;
			return false ;
		}

		/// <summary>
		/// Same mapping as the axes collection, for filters: wrapper "Filters", items named
		/// "Filter" or "gxpl_Filter".
		/// </summary>
		[SoapElement(ElementName="Filters" )]
		[XmlArray(ElementName="Filters"  )]
		[XmlArrayItem(ElementName="Filter" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_Filter ), IsNullable=false)]
		[XmlArrayItem(ElementName="gxpl_Filter" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_PivotTablePageDataPostInfo.gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters_Sdtgxpl_Filter_80compatibility ), IsNullable=false)]
		public GxObjectCollection gxTpr_Filters_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters = new GxObjectCollection(context, "gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters ;
			}

			set {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters = new GxObjectCollection(context, "gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters = value;
			}

		}
		[XmlIgnore]
		[SoapIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Filters
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters = new GxObjectCollection(context, "gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters = value;
			}

		}

		public void gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters_SetNull()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters = null;
		}

		public bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters == null )
				return true ;
			return false ;
		}

		/// <summary>
		/// Wrapper "ExpandCollapse" with items named "ExpandCollapseInfo" or
		/// "gxpl_ExpandCollapseInfo"; both views below share one field.
		/// </summary>
		[SoapElement(ElementName="ExpandCollapse" )]
		[XmlArray(ElementName="ExpandCollapse"  )]
		[XmlArrayItem(ElementName="ExpandCollapseInfo" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_ExpandCollapseInfo ), IsNullable=false)]
		[XmlArrayItem(ElementName="gxpl_ExpandCollapseInfo" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_PivotTablePageDataPostInfo.gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse_Sdtgxpl_ExpandCollapseInfo_80compatibility ), IsNullable=false)]
		public GxObjectCollection gxTpr_Expandcollapse_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse = new GxObjectCollection(context, "gxpl_ExpandCollapseInfo", "GXplorerServices", "Sdtgxpl_ExpandCollapseInfo", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse ;
			}

			set {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse = new GxObjectCollection(context, "gxpl_ExpandCollapseInfo", "GXplorerServices", "Sdtgxpl_ExpandCollapseInfo", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse = value;
			}

		}
		[XmlIgnore]
		[SoapIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Expandcollapse
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse = new GxObjectCollection(context, "gxpl_ExpandCollapseInfo", "GXplorerServices", "Sdtgxpl_ExpandCollapseInfo", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse = value;
			}

		}

		public void gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse_SetNull()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse = null;
		}

		public bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse == null )
				return true ;
			return false ;
		}

		/// <summary>
		/// Items here are named "Item" for XmlSerializer too, with "gxpl_AppSetting" accepted as
		/// the alternate name.
		/// </summary>
		[SoapElement(ElementName="AppSettings" )]
		[XmlArray(ElementName="AppSettings"  )]
		[XmlArrayItem(ElementName="Item" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_AppSetting ), IsNullable=false)]
		[XmlArrayItem(ElementName="gxpl_AppSetting" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_PivotTablePageDataPostInfo.gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility ), IsNullable=false)]
		public GxObjectCollection gxTpr_Appsettings_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings ;
			}

			set {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings = value;
			}

		}
		[XmlIgnore]
		[SoapIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Appsettings
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings = value;
			}

		}

		public void gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings_SetNull()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings = null;
		}

		public bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings == null )
				return true ;
			return false ;
		}

		/// <summary>
		/// Runtime parameters use the "Item" element name as well, with "gxpl_Parameter" as the
		/// alternate.
		/// </summary>
		[SoapElement(ElementName="RuntimeParameters" )]
		[XmlArray(ElementName="RuntimeParameters"  )]
		[XmlArrayItem(ElementName="Item" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_Parameter ), IsNullable=false)]
		[XmlArrayItem(ElementName="gxpl_Parameter" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_PivotTablePageDataPostInfo.gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility ), IsNullable=false)]
		public GxObjectCollection gxTpr_Runtimeparameters_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters ;
			}

			set {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters = value;
			}

		}
		[XmlIgnore]
		[SoapIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Runtimeparameters
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters = value;
			}

		}

		public void gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters_SetNull()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters = null;
		}

		public bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters == null )
				return true ;
			return false ;
		}

		/// <summary>
		/// Runtime fields use the "Item" element name, with "gxpl_Field" as the alternate, matching
		/// writexml and readxml.
		/// </summary>
		[SoapElement(ElementName="RuntimeFields" )]
		[XmlArray(ElementName="RuntimeFields"  )]
		[XmlArrayItem(ElementName="Item" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_Field ), IsNullable=false)]
		[XmlArrayItem(ElementName="gxpl_Field" , Namespace="GXplorerServices", Type= typeof(Sdtgxpl_PivotTablePageDataPostInfo.gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility ), IsNullable=false)]
		public GxObjectCollection gxTpr_Runtimefields_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields ;
			}

			set {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields = value;
			}

		}
		[XmlIgnore]
		[SoapIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Runtimefields
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields = value;
			}

		}

		public void gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields_SetNull()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields = null;
		}

		public bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields == null )
				return true ;
			return false ;
		}

		[SoapElement(ElementName="AllowAxesOrderChange" )]
		[XmlElement(ElementName="AllowAxesOrderChange"   )]
		public bool gxTpr_Allowaxesorderchange
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Allowaxesorderchange ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Allowaxesorderchange = value;
			}

		}

		[SoapElement(ElementName="UseCache" )]
		[XmlElement(ElementName="UseCache"   )]
		public bool gxTpr_Usecache
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Usecache ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Usecache = value;
			}

		}

		/// <summary>
		/// Like QueryInfo, the getter creates an empty RecordsetCacheInfo with the current context
		/// on first access, so it never returns null.
		/// </summary>
		[SoapElement(ElementName="RecordsetCacheInfo" )]
		[XmlElement(ElementName="RecordsetCacheInfo"  )]
		public Sdtgxpl_RecordsetCacheInfo gxTpr_Recordsetcacheinfo
		{
			get {
				if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo == null )
				{
					gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo = new Sdtgxpl_RecordsetCacheInfo(context);
				}
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo = value;
			}

		}

		public void gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo_SetNull()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo = null;
		}

		public bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo == null )
				return true ;
			return false ;
		}

		[SoapElement(ElementName="LayoutChanged" )]
		[XmlElement(ElementName="LayoutChanged"   )]
		public bool gxTpr_Layoutchanged
		{
			get {
				return gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Layoutchanged ;
			}

			set {
				gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Layoutchanged = value;
			}

		}

		/// <summary>
		/// Resets the four string fields to empty and clears sTagName; the numeric and boolean
		/// fields keep the language defaults of 0 and false, and child objects stay null.
		/// </summary>
		public void initialize()
		{
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Applicationnamespace = "";
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Objectname = "";
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objecttype = "";
			gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Showdatalabelsin = "";
			sTagName = "";
			return  ;
		}



		/// <summary>
		/// Static, so one table is shared by every instance of this class.
		/// </summary>
		private static System.Collections.Hashtable mapper;
		/// <summary>
		/// Per-pass flag in readxml: set to 1 when any known element was consumed in the current
		/// pass, 0 otherwise.
		/// </summary>
		protected short readOk;
		/// <summary>
		/// Pass counter for readxml, used to build the negative error code; it is a short, so its
		/// range is that of short.
		/// </summary>
		protected short nOutParmCount;
		protected int gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objectid;
		protected int gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagenumber;
		protected int gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Pagesize;
		protected string gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Applicationnamespace ;
		protected string gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Objectname ;
		protected string gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Alt_objecttype ;
		protected string gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Showdatalabelsin ;
		/// <summary>
		/// Name of the element readxml started on, kept so the loop can recognise the matching end
		/// tag.
		/// </summary>
		protected string sTagName;
		protected bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Returntotpages;
		protected bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Allowaxesorderchange;
		protected bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Usecache;
		protected bool gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Layoutchanged;
		/// <summary>
		/// These collection fields start null and are filled by the lazy getters, by readxml or by
		/// assignment; null means the element is left out of XML and JSON output.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgxpl_AxisInfo ))]
		protected IGxCollection gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Axesinfo=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Filter ))]
		protected IGxCollection gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Filters=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
		protected IGxCollection gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Expandcollapse=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_AppSetting ))]
		protected IGxCollection gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Appsettings=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
		protected IGxCollection gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimeparameters=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		protected IGxCollection gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Runtimefields=null ;
		/// <summary>
		/// Single child objects follow the same rule as the collections: null until a getter,
		/// readxml or a setter fills them.
		/// </summary>
		protected Sdtgxpl_QueryInfo gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Queryinfo=null ;
		protected Sdtgxpl_RecordsetCacheInfo gxTv_Sdtgxpl_PivotTablePageDataPostInfo_Recordsetcacheinfo=null ;
	}
}
#pragma warning restore 1591
