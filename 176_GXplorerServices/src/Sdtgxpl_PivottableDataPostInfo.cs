/*
 * Carries the settings for one pivot-table data request: application and object identifiers, a
 * query description, three collections (app settings, runtime parameters, runtime fields), a table
 * type and two flags. It converts to and from XML in two independent ways: ToXml/FromXml go
 * through the .NET XmlSerializer and the attributes on the properties, while readxml/writexml walk
 * a GeneXus reader or writer element by element. It also fills a JSON object through ToJSON. The
 * query object and the collections start null and are created the first time their getters run, so
 * reading a property can change what later serialization emits. readxml and writexml use the same
 * element names, so output from one can be read by the other.
 */
using System;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using System.Xml.Serialization;
using GeneXus.XML;
using System.Xml;
using System.Xml.Schema;
using GeneXus.Search;
using System.ServiceModel;

namespace GXplorer.Services
{
   /// <summary>
   /// The XmlInclude list lets an XmlSerializer built for this type also handle the nested query,
   /// parameter, setting and field types. The root and type names give the element name and
   /// namespace that ToXml writes and FromXml expects.
   /// </summary>
   [XmlRoot(ElementName="gxpl_PivottableDataPostInfo")]
   [XmlType(TypeName="gxpl_PivottableDataPostInfo" , Namespace="GXplorerServices" )]
   [XmlInclude(typeof(Sdtgxpl_QueryInfo))]
   [Serializable]
   [XmlInclude( typeof(Sdtgxpl_Parameter))]
   [XmlInclude( typeof(Sdtgxpl_AppSetting))]
   [XmlInclude( typeof(Sdtgxpl_Field))]
   [XmlSerializerFormat]
	public class Sdtgxpl_PivottableDataPostInfo : GxUserType
	{
		/// <summary>
		/// Sets the four strings to empty so they never serialize as null, but does not assign
		/// context. QueryInfo and the collections stay null until a getter or readxml creates them.
		/// </summary>
		public Sdtgxpl_PivottableDataPostInfo(  )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_PivottableDataPostInfo_Applicationnamespace = "";

			gxTv_Sdtgxpl_PivottableDataPostInfo_Objectname = "";

			gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objecttype = "";

			gxTv_Sdtgxpl_PivottableDataPostInfo_Tabletype = "";

		}

		/// <summary>
		/// Stores the context before initialize runs, so any children created later by getters or
		/// readxml receive this context.
		/// </summary>
		public Sdtgxpl_PivottableDataPostInfo( IGxContext context )
		{
			this.context = context;	
			initialize();
		}

      #region Json
      /// <summary>
      /// Static, so one table is shared by every instance and created on the first JsonMap call.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// The Hashtable indexer returns null for a key it does not hold, so any name without an
      /// entry maps to null.
      /// </summary>
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      #endregion

      #region Stringifiers
      /// <summary>
      /// Serializes the whole object with XmlSerializer into memory and returns the text. name and
      /// includeState do not affect the output.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string outputString;
         System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.MemoryStream sw = ms;
			XmlWriterSettings ws = new XmlWriterSettings();
			// When includeHeader is false, the <?xml ...?> declaration is left out.
			ws.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(sw, ws);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Registers sNameSpace as the default namespace with an empty prefix, so elements are
			// written without a prefix.
			ns.Add(String.Empty, sNameSpace);
			s.Serialize(writer, this, ns);
			// The stream is positioned at its end after writing, so it must be rewound before the
			// reader can see any of the text.
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(ms);
			outputString = sr.ReadToEnd();
			ms.Close();
			return outputString;
      }

      /// <summary>
      /// Replaces this object's values with those parsed from s. It deserializes into a temporary
      /// instance and copies each property across, so this instance keeps its identity and context.
      /// </summary>
      public override void FromXml(string s, string name) 
      {
         // Empty or whitespace-only input returns early and leaves every current value unchanged.
         if (s.Trim().Length == 0)
            return;
         Sdtgxpl_PivottableDataPostInfo obj ;
         // The namespace is fixed to "GXplorerServices", so XML written by ToXml with another
         // namespace will not match these elements.
         System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType() , "GXplorerServices");
         System.IO.StringReader r = new System.IO.StringReader(s);
         obj = (Sdtgxpl_PivottableDataPostInfo)ser.Deserialize( r );
         r.Close();
         this.gxTpr_Applicationnamespace = obj.gxTpr_Applicationnamespace;

         this.gxTpr_Objectname = obj.gxTpr_Objectname;

         this.gxTpr_Alt_objecttype = obj.gxTpr_Alt_objecttype;

         this.gxTpr_Alt_objectid = obj.gxTpr_Alt_objectid;

         // The source getters create a missing QueryInfo or collection on demand. After FromXml,
         // these four members are therefore never null, even when the XML lacked them, and
         // writexml and ToJSON will emit them.
         this.gxTpr_Queryinfo = obj.gxTpr_Queryinfo;

         this.gxTpr_Appsettings = obj.gxTpr_Appsettings;

         this.gxTpr_Runtimeparameters = obj.gxTpr_Runtimeparameters;

         this.gxTpr_Runtimefields = obj.gxTpr_Runtimefields;

         this.gxTpr_Tabletype = obj.gxTpr_Tabletype;

         this.gxTpr_Allowaxesorderchange = obj.gxTpr_Allowaxesorderchange;

         this.gxTpr_Usecache = obj.gxTpr_Usecache;

         return ;
      }

#endregion

      #region GeneXus methods


		/// <summary>
		/// Parses the children of the current element and returns a status: 1 or another positive
		/// value on success, negative on failure. Unknown children are not skipped; they stop the
		/// parse with an error.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			
			sTagName = oReader.Name;
			// An empty element (IsSimple non-zero) has no children, so the method returns 1
			// without reading, and every field keeps its previous value.
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader is back at the closing tag of the starting element. A
				// start element with the same name as the starting tag does not end the loop
				// (NodeType 1), and a failed Read also stops it.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && (GXSoapError > 0) )
				{
					// One iteration can match several children in turn, because the checks below
					// are separate ifs and each matched branch advances the reader. readOk records
					// whether any of them matched.
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationNamespace") )
					{
						gxTv_Sdtgxpl_PivottableDataPostInfo_Applicationnamespace = oReader.Value;
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ObjectName") )
					{
						gxTv_Sdtgxpl_PivottableDataPostInfo_Objectname = oReader.Value;
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectType") )
					{
						gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objecttype = oReader.Value;
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Alt_ObjectId") )
					{
						// The value is parsed with "." as the decimal separator, and the int cast
						// discards any fractional part.
						gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objectid = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "QueryInfo") )
					{
						// An existing QueryInfo is reused, so its readxml writes into the same
						// object instead of replacing it.
						if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo == null )
						{
							gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
						}
						// The nested parser runs only when the element has content or attributes.
						// For an empty <QueryInfo/>, a fresh object is left in place and the
						// status is unchanged.
						if ( (oReader.IsSimple == 0 ) || (oReader.AttributeCount>0) )
						{
							GXSoapError = gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo.readxml(oReader, "QueryInfo");
						}
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppSettings") )
					{
						if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings == null )
						{
							gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
						}
						// An empty <AppSettings/> still leaves a created, empty collection, so the
						// member is non-null afterwards. Items are read from child elements named
						// "Item".
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings.readxmlcollection(oReader, "AppSettings", "Item");
						}
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeParameters") )
					{
						if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters == null )
						{
							gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters.readxmlcollection(oReader, "RuntimeParameters", "Item");
						}
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RuntimeFields") )
					{
						if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields == null )
						{
							gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields.readxmlcollection(oReader, "RuntimeFields", "Item");
						}
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "TableType") )
					{
						gxTv_Sdtgxpl_PivottableDataPostInfo_Tabletype = oReader.Value;
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AllowAxesOrderChange") )
					{
						// Only the exact texts "true" and "1" give true. Any other value,
						// including an empty one, gives false.
						gxTv_Sdtgxpl_PivottableDataPostInfo_Allowaxesorderchange = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value,"true")==0||StringUtil.StrCmp(oReader.Value,"1")==0 ? 1 : 0));
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UseCache") )
					{
						gxTv_Sdtgxpl_PivottableDataPostInfo_Usecache = (bool)(Convert.ToBoolean(StringUtil.StrCmp(oReader.Value,"true")==0||StringUtil.StrCmp(oReader.Value,"1")==0 ? 1 : 0));
						if ( GXSoapError > 0 )
						{
							/* Assign Attribute */
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts loop iterations, not elements, because one iteration may consume
					// several known children.
					nOutParmCount = (short)(nOutParmCount + 1);
					// When no branch matched, the raw XML of the unknown node is added to the
					// context error text. The status becomes minus the iteration count (an unknown
					// node on the third iteration returns -3), which ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			this.writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes this object as one element with one child per simple field, plus a child for each
		/// non-null nested object or collection. sIncludeState does not change the output. An empty
		/// name or namespace falls back to the type's defaults.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1;
			if ( StringUtil.IsEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_PivottableDataPostInfo";
			}
			if ( StringUtil.IsEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// The 10-character "[*:nosend]" prefix tells the writer that the parent already
			// declared this namespace. In that case no xmlns attribute is written, and the prefix
			// is stripped for the comparisons below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// For example, "[*:nosend]GXplorerServices" (26 characters) keeps its rightmost 16
				// characters, giving "GXplorerServices".
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("ApplicationNamespace", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableDataPostInfo_Applicationnamespace));
			// Each xmlns attribute is written right after its WriteElement, so it lands on that
			// child. Children are placed in GXplorerServices even when the outer element uses
			// another namespace.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("ObjectName", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableDataPostInfo_Objectname));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("Alt_ObjectType", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objecttype));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Formats the id as an integer with no decimals and trims the padding; for example, 42
			// is written as "42".
			oWriter.WriteElement("Alt_ObjectId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objectid), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo != null )
			{
				// When the parent is already in GXplorerServices, the child receives the nosend
				// form and does not repeat the xmlns declaration. Otherwise it declares the
				// namespace itself.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo.writexml(oWriter, "QueryInfo", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				// The collection writes each entry as an "Item" element, which matches the item
				// name readxml passes to readxmlcollection.
				gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings.writexmlcollection(oWriter, "AppSettings", sNameSpace1, "Item", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters.writexmlcollection(oWriter, "RuntimeParameters", sNameSpace1, "Item", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields.writexmlcollection(oWriter, "RuntimeFields", sNameSpace1, "Item", sNameSpace1);
			}
			oWriter.WriteElement("TableType", StringUtil.RTrim( gxTv_Sdtgxpl_PivottableDataPostInfo_Tabletype));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Booleans pass through BoolToStr; readxml accepts "true" or "1" when reading back.
			oWriter.WriteElement("AllowAxesOrderChange", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_PivottableDataPostInfo_Allowaxesorderchange)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("UseCache", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_PivottableDataPostInfo_Usecache)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices" ) != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true);
		}

		/// <summary>
		/// Adds one JSON property per field, using the same names as the XML elements. Null nested
		/// objects and collections are left out. Strings are not right-trimmed here, unlike in
		/// writexml. includeState is not consulted.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("ApplicationNamespace", gxTv_Sdtgxpl_PivottableDataPostInfo_Applicationnamespace, false);
			AddObjectProperty("ObjectName", gxTv_Sdtgxpl_PivottableDataPostInfo_Objectname, false);
			AddObjectProperty("Alt_ObjectType", gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objecttype, false);
			AddObjectProperty("Alt_ObjectId", gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objectid, false);
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo != null )
			{
				AddObjectProperty("QueryInfo", gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo, false);
			}
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings != null )
			{
				AddObjectProperty("AppSettings", gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings, false);
			}
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters != null )
			{
				AddObjectProperty("RuntimeParameters", gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters, false);
			}
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields != null )
			{
				AddObjectProperty("RuntimeFields", gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields, false);
			}
			AddObjectProperty("TableType", gxTv_Sdtgxpl_PivottableDataPostInfo_Tabletype, false);
			AddObjectProperty("AllowAxesOrderChange", gxTv_Sdtgxpl_PivottableDataPostInfo_Allowaxesorderchange, false);
			AddObjectProperty("UseCache", gxTv_Sdtgxpl_PivottableDataPostInfo_Usecache, false);
		}

		[SoapElement(ElementName="ApplicationNamespace")]
		[XmlElement(ElementName="ApplicationNamespace")]
		public string gxTpr_Applicationnamespace
		{
			get {
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Applicationnamespace;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Applicationnamespace = (string)(value);
			}
		}

		[SoapElement(ElementName="ObjectName")]
		[XmlElement(ElementName="ObjectName")]
		public string gxTpr_Objectname
		{
			get {
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Objectname;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Objectname = (string)(value);
			}
		}

		[SoapElement(ElementName="Alt_ObjectType")]
		[XmlElement(ElementName="Alt_ObjectType")]
		public string gxTpr_Alt_objecttype
		{
			get {
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objecttype;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objecttype = (string)(value);
			}
		}

		[SoapElement(ElementName="Alt_ObjectId")]
		[XmlElement(ElementName="Alt_ObjectId")]
		public int gxTpr_Alt_objectid
		{
			get {
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objectid;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objectid = (int)(value);
			}
		}

		/// <summary>
		/// Reading this getter creates an empty QueryInfo when none exists, which makes the element
		/// appear in writexml and ToJSON output. Use the IsNull method to test without creating it.
		/// </summary>
		[SoapElement(ElementName="QueryInfo")]
		[XmlElement(ElementName="QueryInfo")]
		public Sdtgxpl_QueryInfo gxTpr_Queryinfo
		{
			get {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo = new Sdtgxpl_QueryInfo(context);
				}
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo = value;
			}
		}
		public void gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo_SetNull()
		{
			gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo = null;
		}
		/// <summary>
		/// Checks the field directly, so unlike the getter it never creates an object.
		/// </summary>
		public bool gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// The XmlSerializer uses this property. On read, items named "gxpl_AppSetting" map to the
		/// nested subclass and items named "Item" map to Sdtgxpl_AppSetting. The getter casts the
		/// stored IGxCollection, so a collection of another implementation set through
		/// gxTpr_Appsettings makes the cast throw InvalidCastException.
		/// </summary>
		[SoapElement(ElementName="AppSettings")]
		[XmlArray(ElementName="AppSettings")]
		[XmlArrayItem(ElementName="gxpl_AppSetting", Namespace="GXplorerServices" , Type= typeof(gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility ), IsNullable=false)]
		[XmlArrayItem(ElementName="Item", Namespace="GXplorerServices" , Type= typeof(Sdtgxpl_AppSetting ), IsNullable=false)]
		public GxObjectCollection gxTpr_Appsettings_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings;
			}
			// Whatever the null check creates is immediately replaced by value, so the stored
			// field ends up as exactly what was assigned, including null.
			set {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings =  value;
			}
		}

		/// <summary>
		/// Hidden from XML and SOAP serialization so the collection is not written twice. Code uses
		/// this view, while the serializer uses the GxObjectCollection property above.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Appsettings
		{
			get {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings = new GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings = value;
			}
		}
		public void gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings_SetNull()
		{
			gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings = null;
		}
		public bool gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Same pattern as AppSettings: the element name "gxpl_Parameter" selects the nested
		/// subclass, and "Item" selects Sdtgxpl_Parameter.
		/// </summary>
		[SoapElement(ElementName="RuntimeParameters")]
		[XmlArray(ElementName="RuntimeParameters")]
		[XmlArrayItem(ElementName="gxpl_Parameter", Namespace="GXplorerServices" , Type= typeof(gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility ), IsNullable=false)]
		[XmlArrayItem(ElementName="Item", Namespace="GXplorerServices" , Type= typeof(Sdtgxpl_Parameter ), IsNullable=false)]
		public GxObjectCollection gxTpr_Runtimeparameters_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters;
			}
			set {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters =  value;
			}
		}

		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Runtimeparameters
		{
			get {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters = value;
			}
		}
		public void gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters_SetNull()
		{
			gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters = null;
		}
		public bool gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Same pattern again: the element name "gxpl_Field" selects the nested subclass, and
		/// "Item" selects Sdtgxpl_Field.
		/// </summary>
		[SoapElement(ElementName="RuntimeFields")]
		[XmlArray(ElementName="RuntimeFields")]
		[XmlArrayItem(ElementName="gxpl_Field", Namespace="GXplorerServices" , Type= typeof(gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility ), IsNullable=false)]
		[XmlArrayItem(ElementName="Item", Namespace="GXplorerServices" , Type= typeof(Sdtgxpl_Field ), IsNullable=false)]
		public GxObjectCollection gxTpr_Runtimefields_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields;
			}
			set {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields =  value;
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Runtimefields
		{
			get {
				if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields == null )
				{
					gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields = value;
			}
		}
		public void gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields_SetNull()
		{
			gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields = null;
		}
		public bool gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields_IsNull()
		{
			if ( gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="TableType")]
		[XmlElement(ElementName="TableType")]
		public string gxTpr_Tabletype
		{
			get {
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Tabletype;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Tabletype = (string)(value);
			}
		}

		[SoapElement(ElementName="AllowAxesOrderChange")]
		[XmlElement(ElementName="AllowAxesOrderChange")]
		public bool gxTpr_Allowaxesorderchange
		{
			get {
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Allowaxesorderchange;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Allowaxesorderchange = value;
			}
		}

		[SoapElement(ElementName="UseCache")]
		[XmlElement(ElementName="UseCache")]
		public bool gxTpr_Usecache
		{
			get {
				return gxTv_Sdtgxpl_PivottableDataPostInfo_Usecache;
			}
			set {
				gxTv_Sdtgxpl_PivottableDataPostInfo_Usecache = value;
			}
		}

		/// <summary>
		/// Resets only the strings and the parser tag name. The id, both flags, QueryInfo and the
		/// collections keep their current values.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgxpl_PivottableDataPostInfo_Applicationnamespace = "";
			gxTv_Sdtgxpl_PivottableDataPostInfo_Objectname = "";
			gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objecttype = "";
			gxTv_Sdtgxpl_PivottableDataPostInfo_Tabletype = "";
			sTagName = "";
			return  ;
		}

      #endregion

		/// <summary>
		/// readOk, nOutParmCount and sTagName are scratch state that readxml sets and updates
		/// during a parse. They live on the instance, so one readxml call at a time should use a
		/// given object.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		protected int gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objectid ;
		protected string gxTv_Sdtgxpl_PivottableDataPostInfo_Applicationnamespace ;
		protected string gxTv_Sdtgxpl_PivottableDataPostInfo_Objectname ;
		protected string gxTv_Sdtgxpl_PivottableDataPostInfo_Alt_objecttype ;
		protected string gxTv_Sdtgxpl_PivottableDataPostInfo_Tabletype ;
		protected bool gxTv_Sdtgxpl_PivottableDataPostInfo_Allowaxesorderchange ;
		protected bool gxTv_Sdtgxpl_PivottableDataPostInfo_Usecache ;
		/// <summary>
		/// The attribute records the item type of each collection. The collection fields start null
		/// and are filled by the lazy getters or by readxml.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgxpl_AppSetting ))]
		protected IGxCollection gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
		protected IGxCollection gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		protected IGxCollection gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields=null ;
		protected Sdtgxpl_QueryInfo gxTv_Sdtgxpl_PivottableDataPostInfo_Queryinfo=null ;

		/// <summary>
		/// An empty subclass, so XmlSerializer can bind the second item element name to a distinct
		/// type, since two XmlArrayItem entries on one member cannot share the same type.
		/// </summary>
		public class gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility : Sdtgxpl_AppSetting
		{
			public gxTv_Sdtgxpl_PivottableDataPostInfo_Appsettings_Sdtgxpl_AppSetting_80compatibility( )
			{
			}
		}

		public class gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility : Sdtgxpl_Parameter
		{
			public gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimeparameters_Sdtgxpl_Parameter_80compatibility( )
			{
			}
		}

		public class gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility : Sdtgxpl_Field
		{
			public gxTv_Sdtgxpl_PivottableDataPostInfo_Runtimefields_Sdtgxpl_Field_80compatibility( )
			{
			}
		}
	}
}
