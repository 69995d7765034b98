/*
 * Holds a query's structure (selected elements, parameters, output formats, a global filter group
 * and order-by elements) and moves it between memory and several other forms. SerializeData and
 * DeserializeData write and read one UTF-8 XML document. Serialize and Deserialize exchange the
 * same pieces as lists of strings, and KmwImport reads an external XML layout. The two paths that
 * read stored or imported XML end by upgrading version 1 data. Several run settings live as
 * properties on the owning KB object and are copied into the default output format on save and
 * back out of it on load. toPrologStructure turns the structure into nested Prolog-style terms
 * using GenericHelper counters that it resets first, and Construct builds a UI tree whose node
 * kinds are the string tags declared at the top.
 */
namespace Jalnora.GXplorer.Common.Parts
{
	using System;
	using System.Text;
	using System.Xml;
	using System.Xml.XPath;
	using System.IO;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	using System.Data;

	using Jalnora.Common;
    using Jalnora.Common.Properties;
	using Jalnora.Common.Helpers;
	using Convert = System.Convert;
	using Jalnora.Common.Helpers.Kmw;
	using Jalnora.Common.Helpers.Xml;

	using Jalnora.Udm.Framework;
	using Jalnora.Udm.Framework.References;

    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Descriptors;
    using Jalnora.Architecture.Common.Services;

	using CaldaTro.Common;

	using Jalnora.ReverseEngineering.Data;

    using Jalnora.GXplorer.Parser;
	using Jalnora.GXplorer.Runtime;

	using gudusoft.gsqlparser;

	using attr = CaldaTro.Common.Objects.Attribute;

	using Jalnora.GXplorer.Common.Objects;
	using Jalnora.GXplorer.Common.Helpers;
	using Jalnora.GXplorer.Common.Resources;
	using Jalnora.GXplorer.Common.Parts.UI;


	/// <summary>
	/// Registers the part as QueryStructure with its icon; the Guid attribute supplies
	/// typeof(QueryStructurePart).GUID, which the constructor hands to the base class as the part
	/// type id.
	/// </summary>
	[KBObjectPartDescriptor("QueryStructure", "Jalnora.GXplorer.Common.Resources.Images, QueryIcon", Description = "Structure")]
	[Guid("447A71AF-018D-4f65-9579-3F9216F7C854")]
	public class QueryStructurePart : KBObjectPart
	{
		/// <summary>
		/// Number of the old stored format; m_versioninfo starts one above it, and only data
		/// carrying exactly 1 is converted by ConvertOldVersionToNewVersion.
		/// </summary>
		private const int CurrCondVersion = 1;

		/// <summary>
		/// Node type tags for QueryUITree. The Construct* methods assign them, and
		/// IsChildOfLocalFilter, CorrectTree and ConstructFilterGroup compare against them, so a
		/// value must match everywhere it is tested.
		/// </summary>
		public static string ROOT							= "ROOT";
		public static string BUSINESSELEMENT_ITEM_ATT		= "BUSINESSELEMENT_ITEM_ATT";
		public static string BUSINESSELEMENT_ITEM_FX		= "BUSINESSELEMENT_ITEM_FX";
		public static string FILTER_ITEM					= "FILTER_ITEM";
		public static string AGGREGATEDQUERYELEMENT_ITEM	= "AGGREGATEDQUERYELEMENT_ITEM";
		public static string FILTERGROUP					= "FILTERGROUP";
		public static string FILTERGROUP_ROOT				= "FILTERGROUP_ROOT";
		public static string PARAMETER_ITEM					= "PARAMETER_ITEM";
		public static string PARAMETER_ROOT					= "PARAMETER_ROOT";
		public static string QUERYELEMENTS_ROOT				= "QUERYELEMENTS_ROOT";
		public static string ORDERBY_ROOT 					= "ORDERBY_ROOT";
		public static string ORDERBY_ITEM 					= "ORDERBY_ITEM";
		public static string DEFINEDBY_ROOT					= "DEFINEDBY_ROOT";
		public static string DEFINEDBY_ITEM					= "DEFINEDBY_ITEM";

        /// <summary>
        /// Values kept in the idQueryOutputType and idQueryOutputChartType properties;
        /// ConvertOutputTypeFromProperties and ConvertOutputTypeToProperties translate between them
        /// and OutputType.
        /// </summary>
        private const string ID_OUTPUT_TYPE_DEFAULT = "id_DEFAULT";
        private const string ID_OUTPUT_TYPE_CHART = "id_CHART";
        private const string ID_OUTPUT_TYPE_PIVOT = "id_PIVOT";
        private const string ID_OUTPUT_TYPE_TABLE = "id_TABLE";
        private const string ID_CHART_TYPE_COLUMN = "id_COLUMN";
        private const string ID_CHART_TYPE_COLUMN_3D = "id_COLUMN_3D";
        private const string ID_CHART_TYPE_STACKED_COLUMN = "id_STACKED_COLUMN";
        private const string ID_CHART_TYPE_STACKED_COLUMN_3D = "id_STACKED_COLUMN_3D";
        private const string ID_CHART_TYPE_BAR = "id_BAR";
        private const string ID_CHART_TYPE_STACKED_BAR = "id_STACKED_BAR";
        private const string ID_CHART_TYPE_AREA = "id_AREA";
        private const string ID_CHART_TYPE_STACKED_AREA = "id_STACKED_AREA";
        private const string ID_CHART_TYPE_LINE = "id_LINE";
        private const string ID_CHART_TYPE_TIMELINE = "id_TIMELINE";
        private const string ID_CHART_TYPE_PIE = "id_PIE";
        private const string ID_CHART_TYPE_PIE_3D = "id_PIE_3D";
        private const string ID_CHART_TYPE_DOUGHNUT = "id_DOUGHNUT";
        private const string ID_CHART_TYPE_FUNNEL = "id_FUNNEL";
        private const string ID_CHART_TYPE_COMLUMN_LINE = "id_COLUMN_LINE";
        private const string ID_CHART_TYPE_COLUMN_3D_LINE = "id_COLUMN_3D_LINE";
        /// <summary>
        /// Values kept in idXAxisLabels; only the horizontal one is ever tested.
        /// </summary>
        internal const string ID_X_AXIS_LABELS_HORIZONTALLY = "id_HORIZONTALLY";
        internal const string ID_X_AXIS_LABELS_VERTICALLY = "id_VERTICALLY";

		/// <summary>
		/// Shared by SerializeData and DeserializeData, so stored bytes are decoded with the same
		/// encoding they were written in.
		/// </summary>
		private static readonly Encoding m_Encoding = new UTF8Encoding();

		#region Properties

		/// <summary>
		/// The four lists start empty and non-null; the property setters may replace them, while
		/// the edit methods and deserializers change them in place.
		/// </summary>
		private IList<QueryParameter> m_Parameters = new List<QueryParameter>();
		private IList<QueryElement> m_Elements     = new List<QueryElement>();
        /// <summary>
        /// Starts at 2, so a freshly created part counts as already converted; loading overwrites
        /// it only when a stored value parses.
        /// </summary>
        private int m_versioninfo = CurrCondVersion+1;
		private IList<QueryElement> m_OrderByElements = new List<QueryElement>();
		private IList<QueryOutputFormat> m_OutputFormats = new List<QueryOutputFormat>();
	
		/// <summary>
		/// Creates an empty filter group owned by this part, so Filter is non-null from the start;
		/// the Filter setter ignores null and keeps it that way.
		/// </summary>
		public QueryStructurePart(KBObject kbObject)
			: base(typeof(QueryStructurePart).GUID, kbObject)
		{
			m_filter = new QueryFilterGroup(this);			
		}

		#endregion

		#region Private members

		private QueryFilterGroup m_filter;
		
		#endregion

		#region Properties

		#region Other

		/// <summary>
		/// Fixed display name; assignments are ignored.
		/// </summary>
		[KmwElement]
		public override string Name
		{
			get
			{
				return "Structure";
			}
			set
			{
			}
		}

		#endregion

		#region Parameters
		
		[KmwCollection]
		public IList<QueryParameter> Parameters
		{
			get
			{
				return m_Parameters;
			}
			set
			{
				IList<QueryParameter> oldValue = m_Parameters;
				m_Parameters = value;
				// The change event fires only when a different list object is assigned; adding to
				// or removing from the current list raises nothing here.
				if (!object.ReferenceEquals(oldValue, value))
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Parameters", value, oldValue));
			}
		}

		#endregion

		#region Output Formats

		[KmwCollection]
		public IList<QueryOutputFormat> OutputFormats
		{
			get { return m_OutputFormats; }
			set
			{
				IList<QueryOutputFormat> oldValue = m_OutputFormats;
				m_OutputFormats = value;
				if (!object.ReferenceEquals(oldValue, value))
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "OutputFormats", value, oldValue));
			}
		}

		#endregion

		#region QueryElements
		
		[KmwCollection]
		public IList<QueryElement> Elements
		{
			get
			{
				return m_Elements;
			}
			set
			{
				IList<QueryElement> oldValue = m_Elements;
				m_Elements = value;
				// KmwImportQueryElements assigns m_Elements directly, so an import of elements
				// raises no event through this setter.
				if (!object.ReferenceEquals(oldValue, value))
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Elements", value, oldValue));
			}
		}

		#endregion

		#region OrderByElements

		[KmwCollection]
		public IList<QueryElement> OrderByElements
		{
			get
			{
				return m_OrderByElements;
			}
			set
			{
				IList<QueryElement> oldValue = m_OrderByElements;
				m_OrderByElements = value;
				if (!object.ReferenceEquals(oldValue, value))
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "OrderByElements", value, oldValue));
			}
		}

		#endregion

		#region GlobalFilters
		
		[KmwElement]
		public QueryFilterGroup Filter
		{
			get
			{
				return m_filter;
			}
			set
			{
				// A null value is ignored and the previous group stays in place.
				if (value != null)
					m_filter = value;
			}
		}

		#endregion
		
		#region VersionInfo
		
		[KmwElement]
		public int VersionInfo
		{
			get
			{
				return m_versioninfo; 
			}
			set
			{
				m_versioninfo = value; 
			}
		}

		#endregion

		#region Query Properties

		[KmwElement(Type=KmwElementType.Property)]
		public string MaxRows
		{
            get { return KBObject.GetPropertyValue<string>("idMaxRows"); }
            // Held as a string: ValidateTopDefinition and prologGetQuery accept either an integer
            // or a parameter reference here. The value is trimmed, and a null value throws at
            // value.ToString().
            set { KBObject.SetPropertyValue("idMaxRows", value.ToString().Trim()); }
		}

        [KmwElement(Type = KmwElementType.Property)]
        public bool RemoveDuplicates
        {
            get { return KBObject.GetPropertyValue<bool>("idRemoveDuplicates"); }
            set { KBObject.SetPropertyValue("idRemoveDuplicates", value); }
        }

        [KmwElement(Type = KmwElementType.Property)]
        public string TextForNullValues
        {
            get { return KBObject.GetPropertyValue<string>("idTextForNullValues"); }
            set { KBObject.SetPropertyValue("idTextForNullValues", value.ToString().Trim()); }
        }

        #endregion

        #region RunProperties
        /// <summary>
        /// Run settings stored on the owning KB object; SerializeOutputFormats copies them into
        /// DefaultOutputFormat, and DeserializeOutputFormats copies them back out.
        /// </summary>
        [KmwElement(Type = KmwElementType.Property)]
        public string Type
        {
            get { return KBObject.GetPropertyValue<string>("idQueryOutputType"); }
            set { KBObject.SetPropertyValue("idQueryOutputType", value); }
        }

        [KmwElement(Type = KmwElementType.Property)]
        public string ChartType
        {
            get { return KBObject.GetPropertyValue<string>("idQueryOutputChartType"); }
            set { KBObject.SetPropertyValue("idQueryOutputChartType", value); }
        }

        [KmwElement(Type = KmwElementType.Property)]
        public string XAxisLabels
        {
            get { return KBObject.GetPropertyValue<string>("idXAxisLabels"); }
            set { KBObject.SetPropertyValue("idXAxisLabels", value); }
        }
        
        [KmwElement(Type = KmwElementType.Property)]
        public bool Paging
        {
            get { return KBObject.GetPropertyValue<bool>("idPaging"); }
            set { KBObject.SetPropertyValue("idPaging", value); }
        }

        [KmwElement(Type = KmwElementType.Property)]
        public int PageSize
        {
            get
            {
                int result;
                // A missing or non-numeric stored value gives 10; for example "25" gives 25 and ""
                // gives 10.
                if (int.TryParse(KBObject.GetPropertyValue<string>("idPageSize"), out result))
                    return result;
                else
                    return 10;
            }
            set { KBObject.SetPropertyValue("idPageSize", value.ToString()); }
        }

        [KmwElement(Type = KmwElementType.Property)]
        public bool ShowValues
        {
            get { return KBObject.GetPropertyValue<bool>("idShowValues"); }
            set { KBObject.SetPropertyValue("idShowValues", value); }
        }

		private string GetCategoryList()
		{ 
            // The cast throws InvalidCastException if the owning object is not a QueryObject.
            return ((QueryObject)KBObject).GetCategoryList();
		}

		#endregion

		#endregion

		/// <summary>
		/// Asks each selected element to recompute its axis; order-by elements and filter items are
		/// not touched.
		/// </summary>
		public void ReprocessAllAxes()
		{
			foreach (QueryElement queryElement in Elements)
				queryElement.ReprocessAxis();
		}
	
		#region Conversion Types

		/// <summary>
		/// Maps the stored pair to one OutputType. Non-chart ids ignore chartType. An unknown type,
		/// or the chart id paired with an unknown chart type, falls back to OutputTypeDefault.
		/// Example: (id_CHART, id_PIE_3D) gives OutputTypeChartPie3D, while (id_CHART, null) gives
		/// OutputTypeDefault.
		/// </summary>
		public static OutputType ConvertOutputTypeFromProperties(string type, string chartType)
		{
			OutputType outputType = OutputType.OutputTypeDefault;						
			switch (type)
			{
				case ID_OUTPUT_TYPE_PIVOT:
					outputType = OutputType.OutputTypePivotTable;
					break;

				case ID_OUTPUT_TYPE_TABLE:
					outputType = OutputType.OutputTypeTable;
					break;

				case ID_OUTPUT_TYPE_CHART:
					switch (chartType)
					{
						case ID_CHART_TYPE_COLUMN:
							outputType = OutputType.OutputTypeChartColumn;
							break;
						case ID_CHART_TYPE_COLUMN_3D:
							outputType = OutputType.OutputTypeChartColumn3D;
							break;
						case ID_CHART_TYPE_STACKED_COLUMN:
							outputType = OutputType.OutputTypeChartStackedColumn;
							break;
						case ID_CHART_TYPE_STACKED_COLUMN_3D:
							outputType = OutputType.OutputTypeChartStackedColumn3D;
							break;
						case ID_CHART_TYPE_BAR:
							outputType = OutputType.OutputTypeChartBar;
							break;
						case ID_CHART_TYPE_STACKED_BAR:
							outputType = OutputType.OutputTypeChartStackedBar;
							break;
						case ID_CHART_TYPE_AREA:
							outputType = OutputType.OutputTypeChartArea;
							break;
						case ID_CHART_TYPE_STACKED_AREA:
							outputType = OutputType.OutputTypeChartStackedArea;
							break;
						case ID_CHART_TYPE_LINE:
							outputType = OutputType.OutputTypeChartLine;
							break;
						case ID_CHART_TYPE_TIMELINE:
							outputType = OutputType.OutputTypeChartTimeline;
							break;
						case ID_CHART_TYPE_PIE:
							outputType = OutputType.OutputTypeChartPie;
							break;
						case ID_CHART_TYPE_PIE_3D:
							outputType = OutputType.OutputTypeChartPie3D;
							break;
						case ID_CHART_TYPE_DOUGHNUT:
							outputType = OutputType.OutputTypeChartDoughnut;
							break;
						case ID_CHART_TYPE_FUNNEL:
							outputType = OutputType.OutputTypeChartFunnel;
							break;
						case ID_CHART_TYPE_COMLUMN_LINE:
							outputType = OutputType.OutputTypeChartColumnLine;
							break;
						case ID_CHART_TYPE_COLUMN_3D_LINE:
							outputType = OutputType.OutputTypeChartColumn3DLine;
							break;
					}
					break;
			}
			return outputType;
		}

		/// <summary>
		/// Inverse of ConvertOutputTypeFromProperties. chartType starts as id_COLUMN, so non-chart
		/// outputs still return a chart type; for example OutputTypeTable gives (id_TABLE,
		/// id_COLUMN). Any value not matched by the first three cases is written as id_CHART. Every
		/// value listed in both switches converts back to itself.
		/// </summary>
		public static void ConvertOutputTypeToProperties(OutputType outputType, out string type, out string chartType)
		{
			chartType = ID_CHART_TYPE_COLUMN;
			switch (outputType)
			{
				case OutputType.OutputTypeDefault:
					type = ID_OUTPUT_TYPE_DEFAULT;
					break;

				case OutputType.OutputTypePivotTable:
					type = ID_OUTPUT_TYPE_PIVOT;
					break;

				case OutputType.OutputTypeTable:
					type = ID_OUTPUT_TYPE_TABLE;
					break;

				default:
					type = ID_OUTPUT_TYPE_CHART;
					switch (outputType)
					{
						case OutputType.OutputTypeChartArea:
							chartType = ID_CHART_TYPE_AREA;
							break;
						case OutputType.OutputTypeChartBar:
							chartType = ID_CHART_TYPE_BAR;
							break;
						case OutputType.OutputTypeChartColumn:
							chartType = ID_CHART_TYPE_COLUMN;
							break;
						case OutputType.OutputTypeChartColumn3D:
							chartType = ID_CHART_TYPE_COLUMN_3D;
							break;
						case OutputType.OutputTypeChartColumn3DLine:
							chartType = ID_CHART_TYPE_COLUMN_3D_LINE;
							break;
						case OutputType.OutputTypeChartColumnLine:
							chartType = ID_CHART_TYPE_COMLUMN_LINE;
							break;
						case OutputType.OutputTypeChartDoughnut:
							chartType = ID_CHART_TYPE_DOUGHNUT;
							break;
						case OutputType.OutputTypeChartFunnel:
							chartType = ID_CHART_TYPE_FUNNEL;
							break;
						case OutputType.OutputTypeChartLine:
							chartType = ID_CHART_TYPE_LINE;
							break;
						case OutputType.OutputTypeChartPie:
							chartType = ID_CHART_TYPE_PIE;
							break;
						case OutputType.OutputTypeChartPie3D:
							chartType = ID_CHART_TYPE_PIE_3D;
							break;
						case OutputType.OutputTypeChartStackedArea:
							chartType = ID_CHART_TYPE_STACKED_AREA;
							break;
						case OutputType.OutputTypeChartStackedBar:
							chartType = ID_CHART_TYPE_STACKED_BAR;
							break;
						case OutputType.OutputTypeChartStackedColumn:
							chartType = ID_CHART_TYPE_STACKED_COLUMN;
							break;
						case OutputType.OutputTypeChartStackedColumn3D:
							chartType = ID_CHART_TYPE_STACKED_COLUMN_3D;
							break;
						case OutputType.OutputTypeChartTimeline:
							chartType = ID_CHART_TYPE_TIMELINE;
							break;
					}
					break;
			}
		}
		
		#endregion

		/// <summary>
		/// Exports the structure as strings. Each element, parameter, order-by element and the
		/// filter group is rendered with its ToStringLanguage. Deserialize reads the same shapes
		/// back; output formats are not part of this exchange.
		/// </summary>
		public void Serialize(out IList<string> properties,
							  out string versioninfo,
                              out IList<string> queryelements,
							  out System.Collections.Generic.IList<string> parameters,
                              out string filter,
                              out IList<string> orderby_attributes)
		{
			queryelements = new System.Collections.Generic.List<string>();
			parameters =  new System.Collections.Generic.List<string>();
			orderby_attributes = new System.Collections.Generic.List<string>();
			properties = new System.Collections.Generic.List<string>();

			// Index 0 must be MaxRows and index 1 RemoveDuplicates, written as "True" or "False"
			// by bool.ToString; DeserializeProperties(IList<string>) reads them back by those
			// positions.
			properties.Add(this.MaxRows.Trim());
			properties.Add(this.RemoveDuplicates.ToString().Trim());
            
			versioninfo = this.VersionInfo.ToString().Trim();

			foreach (QueryElement queryElement in Elements)
				queryelements.Add(queryElement.ToStringLanguage());

			foreach (QueryParameter p in Parameters)
				parameters.Add(p.ToStringLanguage());

            filter= m_filter.ToStringLanguage();

			foreach (QueryElement queryElement in OrderByElements)
				orderby_attributes.Add(queryElement.ToStringLanguage());
            
		}

        public void Deserialize(IList<string> properties,
							  string versioninfo,
							  IList<string> queryelements,							  
							  System.Collections.Generic.IList<string> parameters,
							  string filter, 
							  IList<string> orderby_attributes)		
        {
			// Each list replaces its collection wholesale. Unlike DeserializeData and KmwImport,
			// this path runs no version conversion, and the filter is read before the parameters.
			DeserializeProperties(properties);
			DeserializeVersionInfo(versioninfo);
			DeserializeQueryElements(queryelements);
			DeserializeGlobalFilters(filter);
			DeserializeParameters(parameters);
			DeserializeOrderByElements(orderby_attributes);			
		}

		#region Load/Unload

		/// <summary>
		/// Writes the whole part as one XML document rooted at QueryStructure, built in a string
		/// and then encoded with m_Encoding.
		/// </summary>
		protected override byte[] SerializeData()
		{			
			using(StringWriter sw = new StringWriter())
			{
				using(XmlTextWriter xtw = new XmlTextWriter(sw))
				{
					xtw.WriteStartDocument();
					xtw.WriteStartElement("QueryStructure");
					
					// Properties must come first because they are written as attributes of
					// QueryStructure, and XmlWriter accepts attributes only before any child
					// element is started.
					SerializeProperties(xtw);
					SerializeVersionInfo(xtw);
					SerializeParameters(xtw);
					// Writing output formats first refreshes the default format from the KB object
					// properties; if the list is empty this creates a format and marks the part
					// dirty.
					SerializeOutputFormats(xtw);
					SerializeQueryElements(xtw);										
					SerializeGlobalFilters(xtw);
                    SerializeOrderByElements(xtw);										
					
					xtw.WriteEndElement();
					xtw.WriteEndDocument();
				}

				// The declaration written through a StringWriter names utf-16, but the bytes are
				// UTF-8; DeserializeData decodes with the same encoding and parses the string with
				// LoadXml, where the declared encoding is not used.
				return m_Encoding.GetBytes(sw.ToString());
			}
		}

		private void SerializeProperties(XmlWriter xtw)
		{
            xtw.WriteAttributeString("RemoveDuplicates", this.RemoveDuplicates.ToString().Trim());
            xtw.WriteAttributeString("MaxRows", this.MaxRows.Trim());
		}

		private void SerializeParameters(XmlWriter xtw)
		{
			xtw.WriteStartElement("Parameters");

			foreach (QueryParameter queryParameter in Parameters)
				queryParameter.Serialize(xtw);

			xtw.WriteEndElement();
		}

		private void SerializeOutputFormats(XmlWriter xtw)
		{
			// Just for convert the old output format information to the new one.
			DefaultOutputFormat.OutputType = ConvertOutputTypeFromProperties(Type, ChartType);
			// Each read of DefaultOutputFormat repeats its search; the first read already created
			// a default format if the list was empty, so later reads find that one.
			DefaultOutputFormat.PageSize = PageSize;
			DefaultOutputFormat.Paging = Paging;
			DefaultOutputFormat.ShowValues = ShowValues;
			// Any stored value other than id_HORIZONTALLY, including null, becomes Vertically.
			DefaultOutputFormat.XAxisLabels = XAxisLabels == ID_X_AXIS_LABELS_HORIZONTALLY ? QueryOutputFormat.XAxisLabelsPosition.Horizontally : QueryOutputFormat.XAxisLabelsPosition.Vertically;

			xtw.WriteStartElement("OutputFormats");
			foreach (QueryOutputFormat queryOutputFormat in OutputFormats)
				queryOutputFormat.Serialize(xtw);

			xtw.WriteEndElement();
		}

		private void SerializeOrderByElements(XmlWriter xtw)
		{
			xtw.WriteStartElement("OrderByElements");

			foreach (QueryElement queryElement in OrderByElements)
				queryElement.Serialize(xtw);

			xtw.WriteEndElement();
		}
		
		private void SerializeQueryElements(XmlWriter xtw)
		{				
			xtw.WriteStartElement("QueryElements");		
			
			foreach (QueryElement queryElement in Elements)					
				queryElement.Serialize(xtw);
			
			xtw.WriteEndElement();
		}
				
		/// <summary>
		/// The group is wrapped in a GlobalFilters element; DeserializeGlobalFilters(XmlNode) looks
		/// for a FilterGroup child under it.
		/// </summary>
		private void SerializeGlobalFilters(XmlWriter xtw)
		{
			xtw.WriteStartElement("GlobalFilters");
            m_filter.Serialize(xtw);
			xtw.WriteEndElement();			
		}

		private void SerializeVersionInfo(XmlWriter xtw)
		{		
			xtw.WriteElementString("VersionInfo",this.VersionInfo.ToString().Trim());			
		}
		
		/// <summary>
		/// Rebuilds the part from bytes written by SerializeData. Null or empty data leaves the
		/// current state and skips conversion, but LoadVirtualParts on the owning QueryObject runs
		/// in both cases.
		/// </summary>
		protected override void DeserializeData(byte[] data)
		{
			if (data != null && data.Length > 0)
			{				
				XmlDocument doc = new XmlDocument();
				// Clearing the resolver keeps the parser from fetching external DTDs or entities
				// while loading.
				doc.XmlResolver = null;
				doc.LoadXml(m_Encoding.GetString(data));
									
				// The root element carries MaxRows and RemoveDuplicates as attributes.
				DeserializeProperties(doc.SelectSingleNode("QueryStructure"));
				DeserializeVersionInfo(doc.SelectSingleNode("QueryStructure/VersionInfo"));
				// QueryElements and Parameters are read without a null check, so a document
				// missing either element throws out of this method; the properties, version and
				// filter readers swallow their own errors.
				DeserializeQueryElements(doc.SelectSingleNode("QueryStructure/QueryElements"));				
				DeserializeParameters(doc.SelectSingleNode("QueryStructure/Parameters"));				
                // Runs after the other sections and overwrites Type, ChartType, PageSize, Paging,
                // ShowValues and XAxisLabels from the stored default format.
                DeserializeOutputFormats(doc.SelectSingleNode("QueryStructure/OutputFormats"));
                DeserializeGlobalFilters(doc.SelectSingleNode("QueryStructure/GlobalFilters"));
				// OrderByElements is optional; when it is absent the current order-by list is kept
				// as it was.
				XmlNode node = doc.SelectSingleNode("QueryStructure/OrderByElements");
				if (node != null)
				{
					DeserializeOrderByElements(doc.SelectSingleNode("QueryStructure/OrderByElements"));
				}

				// Upgrades version 1 data and then clears each element's filter list values and
				// ranges.
				ConvertOldVersionToNewVersion();
			}
            ((KBObject as Jalnora.GXplorer.Common.Objects.QueryObject)).LoadVirtualParts();
		}

		/// <summary>
		/// Stops at the first missing attribute: a missing MaxRows leaves both values unchanged,
		/// and a missing RemoveDuplicates leaves only that one unchanged; the exception is
		/// swallowed. RemoveDuplicates is true only for "true" after trimming, in any letter case,
		/// so the "True" that SerializeProperties writes reads back correctly.
		/// </summary>
		private void DeserializeProperties(XmlNode node)
		{			
			try
			{
				this.MaxRows = node.Attributes["MaxRows"].Value.ToString().Trim();
				this.RemoveDuplicates = node.Attributes["RemoveDuplicates"].Value.ToString().Trim().ToLower() == "true";
			}
			catch (Exception) { }
		}

		/// <summary>
		/// A list with fewer than two entries throws after whatever was already assigned, and the
		/// exception is swallowed; a null properties[0] throws inside the MaxRows setter.
		/// </summary>
		private void DeserializeProperties(IList<string> properties)			
		{
			try
			{
				this.MaxRows=properties[0];
				this.RemoveDuplicates = (properties[1].Trim().ToLower() == "true");

			}
			catch (Exception) { }
		}
		
		/// <summary>
		/// Each string is loaded as its own document and its first node is taken as the parameter
		/// element, so the string must begin with that element, not with a declaration or comment.
		/// A malformed string throws, leaving Parameters with only the entries parsed before it.
		/// </summary>
		private void DeserializeParameters(IList<string> parameters)
		{
			Parameters.Clear();

			foreach (string parameter in parameters)
			{
				QueryParameter queryParameter = new QueryParameter(this);
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(parameter);
				XmlNode node = doc.FirstChild;
				queryParameter.Deserialize(node);

				Parameters.Add(queryParameter);
			}
		
		}

		private void DeserializeParameters(XmlNode node)
		{
			Parameters.Clear();

			// The "*" selection takes element children only, in document order; text and comment
			// nodes are skipped.
			foreach (XmlNode xmlNode in node.SelectNodes("*"))
			{
				QueryParameter queryParameter = new QueryParameter(this);
				queryParameter.Deserialize(xmlNode);

				Parameters.Add(queryParameter);
			}
		}

		private void DeserializeOutputFormats(XmlNode node)
		{
			// The list is cleared even when the OutputFormats element is absent. In that case the
			// KB object run properties stay as they are, and on the next save they are copied into
			// a newly created default format.
			OutputFormats.Clear();
			if (node != null)
			{
				foreach (XmlNode xmlNode in node.SelectNodes("*"))
				{
					QueryOutputFormat queryOutputFormat = new QueryOutputFormat(this);
					queryOutputFormat.Deserialize(xmlNode);

					OutputFormats.Add(queryOutputFormat);
				}

				//Just to generate Output formats with the new version using the old properties 
				string otype, ctype;
				// If the element had no children, DefaultOutputFormat creates a format here whose
				// type comes from the current Type and ChartType, so valid values of those two are
				// written back as they were.
				ConvertOutputTypeToProperties(DefaultOutputFormat.OutputType, out otype, out ctype);
				Type = otype;
				ChartType = ctype;
				PageSize = DefaultOutputFormat.PageSize;
				Paging = DefaultOutputFormat.Paging;
				ShowValues = DefaultOutputFormat.ShowValues;
				XAxisLabels = DefaultOutputFormat.XAxisLabels == QueryOutputFormat.XAxisLabelsPosition.Horizontally ?
					ID_X_AXIS_LABELS_HORIZONTALLY : ID_X_AXIS_LABELS_VERTICALLY;
			}
		}
        /// <summary>
        /// Same parsing rule as the parameter strings: one document per entry, with its first node
        /// used as the element.
        /// </summary>
        private void DeserializeOrderByElements(IList<string> orderbys)
		{
			OrderByElements.Clear();

			foreach (string orderby in orderbys)
			{
				QueryElement queryOrderBy = new QueryElement(this,false,true);

                XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(orderby);
				XmlNode node = doc.FirstChild;
				queryOrderBy.Deserialize(node);

				OrderByElements.Add(queryOrderBy);
			}						
		}

        private void DeserializeOrderByElements(XmlNode node)
		{
			OrderByElements.Clear();

			foreach (XmlNode xmlNode in node.SelectNodes("*"))
			{
                QueryElement queryOrderBy = new QueryElement(this, false, true);
                queryOrderBy.Deserialize(xmlNode);

                OrderByElements.Add(queryOrderBy);
			}
		}

		/// <summary>
		/// A null string or a non-integer such as "2a" throws, and the exception is swallowed,
		/// leaving VersionInfo unchanged.
		/// </summary>
		private void DeserializeVersionInfo(string versioninfo)
		{
			try
			{
				this.VersionInfo=Convert.ToInt32(versioninfo.Trim());
			}
			catch (Exception) { }
		}
		
		/// <summary>
		/// A missing VersionInfo element gives a null node, so the version stays at its current
		/// value, which is 2 for a new part.
		/// </summary>
		private void DeserializeVersionInfo(XmlNode node)
		{
			try
			{
				this.VersionInfo = Convert.ToInt32(node.InnerText.ToString().Trim());
			}
			catch (Exception) {	}
		}

		/// <summary>
		/// Same parsing rule as the parameter strings; a malformed entry stops the loop, leaving
		/// Elements with the entries read so far.
		/// </summary>
		private void DeserializeQueryElements(IList<string> queryelements)
		{
			Elements.Clear();

			foreach (string queryelement in queryelements)
			{
				QueryElement queryElement = new QueryElement(this,true);

				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(queryelement);
				XmlNode node = doc.FirstChild;
				queryElement.Deserialize(node);

				Elements.Add(queryElement);
			}
		}
						
		private void DeserializeQueryElements(XmlNode node)
		{
			Elements.Clear();

			foreach (XmlNode xmlNode in node.SelectNodes("*"))
			{
				QueryElement queryElement = new QueryElement(this,true);
				queryElement.Deserialize(xmlNode);

				Elements.Add(queryElement);
			}						
		}

		/// <summary>
		/// The new group replaces Filter only after it parses completely; any failure is swallowed
		/// and the previous group stays.
		/// </summary>
		private void DeserializeGlobalFilters(string globalfilter)
		{
			try
			{
				QueryFilterGroup filterGroup = new QueryFilterGroup(this);

				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(globalfilter);
				XmlNode node = doc.FirstChild;
				filterGroup.Deserialize(node);
				Filter = filterGroup;
			}
			catch (Exception) { }
		}
								
		/// <summary>
		/// Expects the group under a FilterGroup child of GlobalFilters; a null node or a failed
		/// parse is swallowed, and the current filter stays.
		/// </summary>
		private void DeserializeGlobalFilters(XmlNode node)
		{
			try
			{
				QueryFilterGroup filterGroup = new QueryFilterGroup(this);
				filterGroup.Deserialize(node.SelectSingleNode("FilterGroup"));
				Filter = filterGroup;
			}
			catch(Exception){}
		}
		
		#endregion

		#region System Element References

		// For Rename
		public List<attr> GetReferencedAttributes()
		{
			// Includes parameters and every element, not only the elements in the select axis.
			return GetReferencedAttributes(true,true);
		}

		/// <summary>
		/// Collects attributes in this order: the BasedOn attributes of parameters (when
		/// requested), then elements, then the global filter, then order-by elements. Duplicates
		/// are kept, so an attribute used in two elements appears twice. When includeDataElements
		/// is false, only elements whose IsAxisInSelect is true contribute.
		/// </summary>
		private List<attr> GetReferencedAttributes(bool includeParameters, bool includeDataElements)
		{
			List<attr> lstReferencedAtts = new List<attr> ();
			List<attr> lstAux = null;

			if (includeParameters)
				foreach (QueryParameter p in this.Parameters)
					if (p.BasedOn != null && p.BasedOn.Attribute != null)                    
						lstReferencedAtts.Add(p.BasedOn.Attribute);

			foreach (QueryElement e in this.Elements)
			{								
				if (e.IsAxisInSelect() || includeDataElements)
				{
					lstAux = e.GetReferencedAttributes();
					lstReferencedAtts.AddRange(lstAux);
				}
			}

            lstAux = m_filter.GetReferencedAttributes();
			lstReferencedAtts.AddRange(lstAux);
			
			foreach (QueryElement e in this.OrderByElements)
			{
				lstAux = e.GetReferencedAttributes();
				lstReferencedAtts.AddRange(lstAux);
			}

			return lstReferencedAtts;
		}

		/// <summary>
		/// Gets the references to other entities that this part contains. Must not return null.
		/// </summary>
		/// <returns>The references where the source is this part.</returns>
		public override IEnumerable<EntityReference> GetPartReferences()
		{
			// One hard reference is yielded per list entry, so an attribute referenced twice
			// produces two references.
			foreach (attr att in this.GetReferencedAttributes())
				yield return new EntityReference(this.KBObject.Model, this.Key, att.Key, 1, ReferenceType.Hard);
		}
		#endregion

		#region Kmw Import

		/// <summary>
		/// Imports the Xml from an external app.
		/// </summary>
		/// <param name="partNavigator">The Xml Element containing the part Xml to parse.</param>
		/// <param name="resolver">The service that allows form resolving UUIDs to Keys and vice-versa.</param>
		public void KmwImport(XPathNavigator partNavigator, IReferenceResolver resolver)
		{
			// Each section is imported on its own, and a section whose element is absent keeps its
			// current value. Properties, version and filter swallow their errors. Elements,
			// parameters, output formats and order-by elements let errors escape, with the earlier
			// sections already applied.
			this.KmwImportQuerySructureProperties(partNavigator, resolver);
			this.KmwImportQuerySructureVersionInfo(partNavigator, resolver);
			this.KmwImportQueryElements(partNavigator, resolver);
			this.KmwImportParameters(partNavigator, resolver);
			this.KmwImportOutputFormats(partNavigator, resolver);
			this.KmwImportGlobalFilters(partNavigator, resolver);
			this.KmwImportOrderBylements(partNavigator, resolver);			

			// Runs the same upgrade as DeserializeData, using the VersionInfo just imported.
			ConvertOldVersionToNewVersion();
		}

		private void KmwImportQuerySructureProperties(XPathNavigator partNavigator, IReferenceResolver resolver)
		{			
			try
			{				
				XPathNavigator partnavigator;
				// Only the Part element is used; its attributes hold the two query properties.
				if (XPathNavHelper.SelectSingleNode(partNavigator, "Part", out partnavigator))
				{		
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(partnavigator.OuterXml);

					// LastChild of the document is the Part element, which skips an XML
					// declaration if one is present. A missing attribute throws and is swallowed,
					// so MaxRows and RemoveDuplicates keep their current values.
					XmlNode node = doc.SelectSingleNode("/").LastChild;
					this.MaxRows = node.Attributes["MaxRows"].Value.ToString().Trim();
					this.RemoveDuplicates = node.Attributes["RemoveDuplicates"].Value.ToString().Trim().ToLower() == "true";
				}																			
			}
			catch (Exception) { }
		}

		private void KmwImportQuerySructureVersionInfo(XPathNavigator partNavigator, IReferenceResolver resolver)
		{			
			try
			{
				XPathNavigator partnavigator;
				if (XPathNavHelper.SelectSingleNode(partNavigator, "VersionInfo", out partnavigator))
				{		
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(partnavigator.OuterXml);

					XmlNode node = doc.SelectSingleNode("/").LastChild;
					// Unlike DeserializeVersionInfo, the text is not trimmed; Convert.ToInt32
					// still accepts surrounding white space, and any failure is swallowed.
					this.VersionInfo = Convert.ToInt32(node.InnerText.ToString());				
				}																	
			}
			catch (Exception) {	}		
		}

		private void KmwImportQueryElements(XPathNavigator partNavigator, IReferenceResolver resolver)
		{
			XPathNavigator partnavigator;
			if (XPathNavHelper.SelectSingleNode(partNavigator, "Elements", out partnavigator))
			{		
				// The field is assigned directly, so no PropertyValueChanged event is raised, and
				// the list is replaced only when an Elements element exists.
				m_Elements = new List<QueryElement>();

				XmlDocument doc = new XmlDocument();
				doc.LoadXml(partnavigator.OuterXml);
					
				XmlNode node = doc.SelectSingleNode("/Elements");
				QueryElement queryElement = null;
				// Every child node, not only element nodes, becomes a QueryElement, in document
				// order.
				foreach (XmlNode xmlNode in node.ChildNodes)
				{
					queryElement = new QueryElement(this, true);
					queryElement.KmwImport(xmlNode, resolver);
				    this.m_Elements.Add(queryElement);
				}
			}			
		}
		private void KmwImportOrderBylements(XPathNavigator partNavigator, IReferenceResolver resolver)
		{
			XPathNavigator partnavigator;
			if (XPathNavHelper.SelectSingleNode(partNavigator, "OrderByElements", out partnavigator))
			{		
				// Same pattern as the elements import, also assigning the field directly without
				// an event.
				m_OrderByElements = new List<QueryElement>();

				XmlDocument doc = new XmlDocument();
				doc.LoadXml(partnavigator.OuterXml);
					
				XmlNode node = doc.SelectSingleNode("/OrderByElements");
                QueryElement queryOrderBy = null;
				foreach (XmlNode xmlNode in node.ChildNodes)
				{
                    queryOrderBy = new QueryElement(this, true, true);
                    queryOrderBy.KmwImport(xmlNode, resolver);
                    this.m_OrderByElements.Add(queryOrderBy);
				}
			}			
		}

		private void KmwImportParameters(XPathNavigator partNavigator, IReferenceResolver resolver)
		{
			// Runs before the Parameters element is looked up, so it happens even when the import
			// carries no parameters.
			QueryParameter.LoadMapTypes();
						
			XPathNavigator partnavigator;
			if (XPathNavHelper.SelectSingleNode(partNavigator, "Parameters", out partnavigator))
			{		
				// Assigned through the property, so listeners receive a change event for the new
				// list.
				this.Parameters = new List<QueryParameter>();

				XmlDocument doc = new XmlDocument();
				doc.LoadXml(partnavigator.OuterXml);
					
				XmlNode node = doc.SelectSingleNode("/Parameters");				
				QueryParameter queryParameter = null;
				foreach (XmlNode xmlNode in node.ChildNodes)
				{
					queryParameter = new QueryParameter(this);					
					queryParameter.KmwImport(xmlNode, resolver);
				    this.Parameters.Add(queryParameter);				
				}
			}
		}
	
		private void KmwImportOutputFormats(XPathNavigator partNavigator, IReferenceResolver resolver)
		{
			XPathNavigator partnavigator;
			if (XPathNavHelper.SelectSingleNode(partNavigator, "OutputFormats", out partnavigator))
			{		
				// Assigned through the property like Parameters; an existing list is replaced only
				// when an OutputFormats element exists.
				this.OutputFormats = new List<QueryOutputFormat>();

				XmlDocument doc = new XmlDocument();
				doc.LoadXml(partnavigator.OuterXml);

				XmlNode node = doc.SelectSingleNode("/OutputFormats");
				QueryOutputFormat queryOutputFormat = null;
				foreach (XmlNode xmlNode in node.ChildNodes)
				{
					queryOutputFormat = new QueryOutputFormat(this);
					queryOutputFormat.KmwImport(xmlNode, resolver);
					this.OutputFormats.Add(queryOutputFormat);
				}
			}
		}

		private void KmwImportGlobalFilters(XPathNavigator partNavigator, IReferenceResolver resolver)
		{			
			try
			{		
				XPathNavigator partnavigator;
				if (XPathNavHelper.SelectSingleNode(partNavigator, "Filter", out partnavigator))
				{		
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(partnavigator.OuterXml);

					// The document's last child is the Filter element itself. The new group is
					// installed before its import runs, so a failing import leaves Filter holding
					// a partly imported group.
					XmlNode node = doc.SelectSingleNode("/").LastChild;

					this.Filter = new QueryFilterGroup(this);
					this.Filter.KmwImport(node, resolver);
				}					
			}
			catch(Exception) {}
		}
		#endregion

		#region Prolog

		/// <summary>
		/// Renders this query as a query-set term. The root query gets id 1 and parent 0, any
		/// subqueries found while building it are added to lstQueries first, and the whole list is
		/// flattened into id/query and parent/child strings for structMakeQuerySet.
		/// </summary>
		private string toPrologStructure()
		{			
			ArrayList lstQueries = new ArrayList();
			QueryTreeNode qryRoot = new QueryTreeNode();			

			// The id and alias counters in GenericHelper are static and shared; resetting them
			// makes numbering start over for each query object.
			GenericHelper.resetNextQueryId();
			GenericHelper.resetNextAliasId();

			int rootId = 1;
			string rootQry = prologGetQuery(rootId, ref lstQueries);
			qryRoot.Id = rootId;
			qryRoot.ParentId = 0;
			qryRoot.Query = rootQry;
            // The root node is appended after the subqueries that prologGetQuery already pushed
            // into the list.
            lstQueries.Add(qryRoot);						

			string allQueriesAndIds, allTreeQueries;
            // lstQueries is a ArrayList of QueryTreeNode
			prologGetQrySetElements(lstQueries, out allQueriesAndIds, out allTreeQueries);
            string convertedQrySet = Jalnora.GXplorer.Common.Helpers.QueryStructHelper.structMakeQuerySet(this.KBObject.Name, allQueriesAndIds, allTreeQueries);
			return convertedQrySet;
		}

		/// <summary>
		/// Builds each query's term independently, each one resetting the shared counters, and
		/// joins them with structMakeQuerySetList in list order.
		/// </summary>
		public static string toPrologStructure(List<QueryObject> queries)
		{
			string allQueriesAsStructProlog;

			ArrayList arrOfQueriesAsStructProlog = new ArrayList();
            string singleQueryAsStructProlog = "";
			foreach (QueryObject qry in queries)
			{
                singleQueryAsStructProlog = qry.QueryStructurePart.toPrologStructure();
			    arrOfQueriesAsStructProlog.Add(singleQueryAsStructProlog);
			}            
			
			allQueriesAsStructProlog = Jalnora.GXplorer.Common.Helpers.QueryStructHelper.structMakeQuerySetList(arrOfQueriesAsStructProlog);
			return allQueriesAsStructProlog;	
		}

        /// <summary>
        /// The first out parameter collects [parentId,id] pairs and the second collects [id,query]
        /// pairs, each wrapped in one outer pair of brackets at the end. Entries follow lstQueries
        /// order, so subqueries come before the root.
        /// </summary>
        private void prologGetQrySetElements(ArrayList lstQueries, out string treeQueries, out string lstIdAndQueries)
        {            
            lstIdAndQueries = "";
            treeQueries = "";

            for (int i = 0; i < lstQueries.Count; i++)
            {
                QueryTreeNode qry = lstQueries[i] as QueryTreeNode;
                string tmpLstIdAndQueries;
                string tmpTreeQueries;

                // [1, query(...)]
                tmpLstIdAndQueries = "[" + qry.Id.ToString() + "," + qry.Query + "]";
                GenericHelper.addToCommaSeparatedList(ref lstIdAndQueries, tmpLstIdAndQueries);

                // [0, 1]
                tmpTreeQueries = "[" + qry.ParentId.ToString() + "," + qry.Id.ToString() + "]";
                GenericHelper.addToCommaSeparatedList(ref treeQueries, tmpTreeQueries);
            }

            // [[1,query(...)],[2,query1(...)]]
            lstIdAndQueries = "[" + lstIdAndQueries + "]";
            // [[0,1]]
            treeQueries = "[" + treeQueries + "]";
        }
        

		private string prologGetQuery(int qryId, ref ArrayList queriesFound)
		{
			IList<QueryParameter> parameters = this.GetParameters(true);
			// Feeds this part's own lists, with count parameters included, into the static builder
			// as a top-level query, passing 0 for both allowed-row and allowed-column arguments
			// and subselect false.
			return prologGetQuery(qryId, this.Elements, this.Filter, parameters, this.OrderByElements, this.RemoveDuplicates, this.MaxRows, 0,0, false, ref queriesFound);
		}
		
		/// <summary>
		/// Builds one query term. Elements add axis or datum terms, the filter group and the filter
		/// side lists add filter terms, and order-by elements add ordering terms; these four groups
		/// are joined in that order and bracketed. Subqueries found along the way are appended to
		/// queriesFound, and the ones added by this call become leading parameters ahead of the
		/// declared ones.
		/// </summary>
		public static string prologGetQuery(
			int qryId, 
			IList<QueryElement> Elements, 
			QueryFilterGroup Filter, 
			IList<QueryParameter> Parameters, 
			IList<QueryElement> OrderByElements, 
			bool RemoveDuplicates,
			string MaxRows,
			int MaxRowsAllowed, 
			int MaxColumnsAllowed,
			bool subselect,
			ref ArrayList queriesFound)
		{						
			string a			= "";
			string d			= "";
			string c			= "";
			string order		= "";
			string strqueries	= "";
			string q			= "";

			List<FilterOtherWithAgg> filterOtherWithAgg = new List<FilterOtherWithAgg>();
            ArrayList simpleFilterOthers = new ArrayList();
			int locationInTree = 0; 
			// queriesFound may already hold entries from the caller, so this offset lets the later
			// count cover only what this call adds.
			int base_qid = queriesFound.Count;

			if (Elements != null)
			{
				foreach (QueryElement elem in Elements)			
				{				
					// ShowAllValues chooses ALL, otherwise OCC; the choice goes into each axis or
					// datum term for this element.
					string elemshowallrows = elem.ShowAllValues ? "ALL" :  "OCC";
					// Position starting at 1, counted through the elements and then on through the
					// order-by elements: with three elements, the first order-by entry gets 4.
					locationInTree++;
					string tmpa			= "";
					string tmpc			= "";
					List<string> lstdList   = new List<string>();
					List<string> lstaxisList = new List<string>();
                
					// Returns parallel lists: entry i of lstdList pairs with entry i of
					// lstaxisList, and the loop below reads both by the same index.
					elem.prologGetBEElements(qryId, !subselect, locationInTree, out lstdList, out lstaxisList, ref simpleFilterOthers, filterOtherWithAgg, ref queriesFound);
					// In a subselect every element becomes a datum; otherwise only elements in the
					// select axis become axis terms.
					bool isAxis = !subselect && elem.IsAxisInSelect();
					for (int i = 0; i < lstdList.Count; i++)
					{
						if (isAxis)
						{
							tmpa = QueryStructHelper.structMakeAxis(locationInTree, elemshowallrows, lstdList[i], lstaxisList[i]);
							GenericHelper.addToCommaSeparatedList(ref a, tmpa);
						}
						else
						{
							tmpc = QueryStructHelper.structMakeDatum(locationInTree, elemshowallrows, lstdList[i], lstaxisList[i]);
							GenericHelper.addToCommaSeparatedList(ref d, tmpc);
						}
					}
				}
			}

			if (Filter != null)
			{
				string retValue="", filters_no_nested="", endProlog="";
				// Nested filters are pushed into the shared side lists and queriesFound; only the
				// non-nested filters returned as text become a single simple-filter term here,
				// wrapped in brackets.
				Filter.prologGetAllFilters(qryId, 0, null, null, out retValue, out filters_no_nested, ref simpleFilterOthers, filterOtherWithAgg, ref queriesFound);
        
				if (filters_no_nested != "")
				{
					filters_no_nested = "["+filters_no_nested+"]";

					endProlog = QueryStructHelper.structMakeSimpleFilter(filters_no_nested);
					GenericHelper.addToCommaSeparatedList(ref c, endProlog);
				}
			}

			// Each collected simple filter becomes its own bracketed simple-filter term.
			foreach (string f in simpleFilterOthers)
			{
				string newFilter = "[" + f + "]";
				string tmpfilterSimpleFilter = QueryStructHelper.structMakeSimpleFilter(newFilter);
				GenericHelper.addToCommaSeparatedList(ref c, tmpfilterSimpleFilter);
			}
            System.Collections.Generic.List<string> filterOtherWithAggList = new System.Collections.Generic.List<string>();
			foreach (FilterOtherWithAgg f in filterOtherWithAgg)
			{
				// Removes duplicates by position and aggregation: two entries at position 3 with
				// the same IAgg build the same key, "3-" followed by IAgg, and only the first one
				// becomes a filter term.
				string temporalString = f.Position.ToString().Trim()+"-"+ f.IAgg;
                if (!filterOtherWithAggList.Contains(temporalString))
                {
                    filterOtherWithAggList.Add(temporalString);
                    string tmpfilterSimpleFilter = QueryStructHelper.structMakeFilter(f.Position, f.IAgg, f.Alias);
                    GenericHelper.addToCommaSeparatedList(ref c, tmpfilterSimpleFilter);
                }
			}
			if (OrderByElements != null)
			{
				foreach (QueryElement elem in OrderByElements)			
				{				
					locationInTree++;
					string tmporder = "";
					tmporder = elem.ToBEOrderBy(locationInTree);
					GenericHelper.addToCommaSeparatedList(ref order, tmporder);
				}
			}

			// Taken after all terms are built, so subtracting base_qid gives how many subqueries
			// this call added; order-by terms take no part in queriesFound.
			int selSubQueriesStartIndex = queriesFound.Count;
			GenericHelper.addToCommaSeparatedList(ref q, a);
			GenericHelper.addToCommaSeparatedList(ref q, d);
			GenericHelper.addToCommaSeparatedList(ref q, c);
			GenericHelper.addToCommaSeparatedList(ref q, order);
			q = "[" + q + "]";

			string strAsPOP, AsPOC;
			strAsPOP = GenericHelper.getSubqueriesAsParameters(selSubQueriesStartIndex - base_qid, queriesFound);
			if (Parameters != null)
				AsPOC = getQueryParameters(Parameters);
			else 
				AsPOC = "";
			GenericHelper.addToCommaSeparatedList(ref strAsPOP, AsPOC);
			strAsPOP = "[" + strAsPOP + "]";

			string removeDuplicates = RemoveDuplicates ? "Y" : "N";

			// MaxRows becomes the row limit: blank gives "0"; a parameter name is rewritten by
			// fixParameterCasing plus the end delimiter; an integer such as "25" is kept as
			// written; anything else, for example "abc", gives "0".
			string max = "";
			if (MaxRows.Trim()=="")
			{
				max="0";
			}
			else if (GenericHelper.isParameter(Parameters, MaxRows))
			{
				max = GenericHelper.fixParameterCasing(Parameters, MaxRows)+GenericHelper.parameterEndDelimiter() ;
			}
			else
			{
				int tmpMaxRows = 0;
				if (Int32.TryParse(MaxRows, out tmpMaxRows))
					max = MaxRows;
				else
					max = "0";
			}

			strqueries = QueryStructHelper.structMakeQuery(removeDuplicates, max, q, MaxRowsAllowed, MaxColumnsAllowed, subselect, strAsPOP);
			return strqueries;									
		}

		/// <summary>
		/// Renders each declared parameter as a bracketed pair: '@' plus its name plus the end
		/// delimiter, quoted, then the Prolog type from getPrologVarType. The pairs are joined by
		/// commas in list order.
		/// </summary>
		private static string getQueryParameters (IList<QueryParameter> 	Parameters)
		{
			string result = "";
			for (int i =  0; i < Parameters.Count; i++)
			{
				QueryParameter parameter = Parameters[i];
				string p = "['@" + parameter.Name + GenericHelper.parameterEndDelimiter() + "'," 
					+ GenericHelper.getPrologVarType(parameter.Type)+"]"; 
				GenericHelper.addToCommaSeparatedList(ref result,p);

			}
			return result;
		}
		#endregion
		
		#region For runtime

		/// <summary>
		/// Positions start at 1 and follow the order of Elements; a null Elements gives null rather
		/// than an empty list.
		/// </summary>
		public IList<DataColumn> GetDataColumns()
		{
			if (this.Elements == null)
				return null;

			IList<DataColumn> listDataColums = new List<DataColumn>();

			int position = 0;
			foreach(QueryElement queryElement in Elements)
			{
				position++;
				listDataColums.Add(queryElement.GetDataColumn(position));                
			}

			return listDataColums;
		}

		/// <summary>
		/// One runtime parameter per declared parameter, in order; the synthetic count parameters
		/// from GetParameters are not included.
		/// </summary>
		public IList<QueryParameterRuntime> ParametersToParametersRuntime()
		{
			IList<QueryParameterRuntime> listQParameterRuntime = new List<QueryParameterRuntime>();			

			foreach(QueryParameter queryParameter in Parameters)							
				listQParameterRuntime.Add(queryParameter.ToQueryParameterRuntime());			
			
			return listQParameterRuntime;
		}

		/// <summary>
		/// True when at least one element has a top-level aggregation.
		/// </summary>
		public bool AnyDataInSelect()
		{
			bool existsTopLevelAgg, existsNoTopLevelAgg;
			VerifyTopLevelAggregations(out existsTopLevelAgg, out existsNoTopLevelAgg);
			return existsTopLevelAgg;
		}

		/// <summary>
		/// True only when the selection mixes both kinds: with A an element that has a top-level
		/// aggregation and B one without, [A, B] gives true, while [A] or [B] alone gives false.
		/// </summary>
		public bool AnyAxisInSelect()
		{
			bool existsTopLevelAgg, existsNoTopLevelAgg;
			VerifyTopLevelAggregations(out existsTopLevelAgg, out existsNoTopLevelAgg);
			if (existsTopLevelAgg)
				return existsNoTopLevelAgg;
			else return false;			
		}

		/// <summary>
		/// Scans every element; an empty Elements leaves both flags false.
		/// </summary>
		private void VerifyTopLevelAggregations(out bool existsTopLevelAgg, out bool existsNoTopLevelAgg)
		{
			existsTopLevelAgg = false;
			existsNoTopLevelAgg = false;

			foreach(QueryElement queryElement in Elements)
				if (queryElement.AnyTopLevelAggregation())
					existsTopLevelAgg=true;						
				else
					existsNoTopLevelAgg=true;															
		}

		/// <summary>
		/// Returns the first format flagged IsDefault. If none is flagged, the first format is
		/// promoted. If the list is empty, a new format is created through NewOutputFormat (which
		/// marks the part dirty), typed from Type and ChartType, and returned as OutputFormats[0].
		/// </summary>
		public QueryOutputFormat DefaultOutputFormat
		{
			get
			{
				foreach (QueryOutputFormat queryOutputFormat in OutputFormats)				
					if (queryOutputFormat.IsDefault)
						return queryOutputFormat;

				if (OutputFormats.Count == 0) {
					string a = (KBObject as QueryObject).QueryPreViewPart.Name;
				}
				if (OutputFormats.Count == 0)
				{
					QueryOutputFormat newOutputFormat = NewOutputFormat();										
					newOutputFormat.OutputType = ConvertOutputTypeFromProperties(Type, ChartType);
					newOutputFormat.IsDefault = true;
				}
				else if (!OutputFormats[0].IsDefault)
					OutputFormats[0].IsDefault = true;
				
				return OutputFormats[0];
			}
		}

		/// <summary>
		/// Parses an OutputType name after trimming; an unknown name gives OutputTypePivotTable
		/// rather than OutputTypeDefault, and a null value throws.
		/// </summary>
		public static OutputType ConvertOutputTypeFromString(string value)
		{
			switch( value.Trim())
			{
				case "OutputTypeDefault":
					return OutputType.OutputTypeDefault;
				case "OutputTypePivotTable":
					return OutputType.OutputTypePivotTable;
				case "OutputTypeTable":
					return OutputType.OutputTypeTable;
				case "OutputTypeChartColumn":
					return OutputType.OutputTypeChartColumn;
				case "OutputTypeChartColumn3D":
					return OutputType.OutputTypeChartColumn3D;
				case "OutputTypeChartStackedColumn":
					return OutputType.OutputTypeChartStackedColumn;
				case "OutputTypeChartStackedColumn3D":
					return OutputType.OutputTypeChartStackedColumn3D;
				case "OutputTypeChartBar":
					return OutputType.OutputTypeChartBar;
				case "OutputTypeChartStackedBar":
					return OutputType.OutputTypeChartStackedBar;
				case "OutputTypeChartArea":
					return OutputType.OutputTypeChartArea;
				case "OutputTypeChartStackedArea":
					return OutputType.OutputTypeChartStackedArea;
				case "OutputTypeChartLine":
					return OutputType.OutputTypeChartLine;
				case "OutputTypeChartPie":
					return OutputType.OutputTypeChartPie;
				case "OutputTypeChartPie3D":
					return OutputType.OutputTypeChartPie3D;
				case "OutputTypeChartDoughnut":
					return OutputType.OutputTypeChartDoughnut;
				case "OutputTypeChartFunnel":
					return OutputType.OutputTypeChartFunnel;
				case "OutputTypeChartColumnLine":
					return OutputType.OutputTypeChartColumnLine;
				case "OutputTypeChartColumn3DLine":
					return OutputType.OutputTypeChartColumn3DLine;
				case "OutputTypeChartTimeline":
				 	return OutputType.OutputTypeChartTimeline;
				default:
					return OutputType.OutputTypePivotTable;
			}
		}

		#endregion
	
		#region Edit Methods

		/// <summary>
		/// The first format added to an empty list becomes the default; later ones are added
		/// unflagged.
		/// </summary>
		public QueryOutputFormat NewOutputFormat()
		{
			QueryOutputFormat newOutputFormat = new QueryOutputFormat(this);
			
			if (OutputFormats.Count == 0)
			{
				newOutputFormat.IsDefault = true;
			}

			OutputFormats.Add(newOutputFormat);
			Dirty = true;
			return newOutputFormat;
		}

		/// <summary>
		/// Removes the first format whose Id matches. Breaking right after Remove stops the foreach
		/// before the changed list is enumerated again. If the removed format was the default, the
		/// new first format takes over, so a non-empty list keeps a default.
		/// </summary>
		public void RemoveOutputFormat(string id)
		{			
			foreach (QueryOutputFormat queryOutputFormat in OutputFormats)
			{
                bool isDefault = queryOutputFormat.IsDefault;
				if(queryOutputFormat.Id == id)
				{
					OutputFormats.Remove(queryOutputFormat);						
					if (isDefault && (OutputFormats.Count>0)) OutputFormats[0].IsDefault = true;
					Dirty = true;
					break;
				}
			}
		}

		public QueryElement NewQueryElement()
		{
			QueryElement newQueryElement = new QueryElement(this, true);
			Elements.Add(newQueryElement);
			Dirty = true;
			return newQueryElement;
		}

		/// <summary>
		/// Removes only the first element with that exact, case-sensitive name; with no match the
		/// part stays unchanged and is not marked dirty.
		/// </summary>
		public void RemoveQueryElement(string name)
		{			
			foreach (QueryElement queryElement in Elements)
			{
				if(queryElement.Name == name)
				{
					Elements.Remove(queryElement);
					Dirty = true;
					break;
				}
			}
		}

		public QueryElement NewOrderByElement()
		{
			QueryElement newQueryElement = new QueryElement(this, true, true);
			OrderByElements.Add(newQueryElement);
			Dirty = true;
			return newQueryElement;
		}

		public void RemoveAllOrderByElements()
		{
			OrderByElements.Clear();
			Dirty = true;
		}

		public QueryParameter NewQueryParameter()
		{
			QueryParameter queryParameter = new QueryParameter(this);
			Parameters.Add(queryParameter);
			Dirty = true;
			return queryParameter;
		}

		/// <summary>
		/// Same first-match removal, with an exact case-sensitive comparison, unlike the
		/// case-insensitive match in GetParameter.
		/// </summary>
		public void RemoveQueryParameter(string name)
		{			
			foreach (QueryParameter queryParameter in Parameters)
			{
				if(queryParameter.Name == name)
				{					
					Parameters.Remove(queryParameter);
					Dirty = true;
					break;
				}
			}
		}
				
		#endregion

		#region Conversion to Operator GAM

		/// <summary>
		/// Upgrades version 1 data. Each element and the filter tree convert themselves, then the
		/// global filter's other-filter list is flattened one level. Example: children [A, B],
		/// where B carries a filter group holding [C, D], become [A, C, D], and B itself is
		/// dropped. The version then becomes 2.
		/// </summary>
		private void ConvertVersion1ToVersion2()
		{						
			foreach (QueryElement queryElement in Elements)
				queryElement.ConvertVersion1ToVersion2();


			Filter.ConvertVersion1ToVersion2(null);

			IList<QueryElement> newitemlist = new List<QueryElement>();
			foreach (QueryElement filterItem in Filter.OtherFiltersChilds)
			{
				if (filterItem.FilterGroup != null)
				{
					foreach(QueryElement childItem in filterItem.FilterGroup.OtherFiltersChilds)						
						newitemlist.Add(childItem);
				}
				else
					newitemlist.Add(filterItem);
			}
			Filter.OtherFiltersChilds=newitemlist;

			m_versioninfo = 2;
		}

		/// <summary>
		/// Only version 1 is converted and marked dirty; any other version passes through. Every
		/// element's filter list values and ranges are then reset to empty, whatever the version.
		/// </summary>
		private void ConvertOldVersionToNewVersion()
		{
			if (m_versioninfo == 1)
			{
				ConvertVersion1ToVersion2();			
				Dirty=true;
			}

			foreach (QueryElement queryElement in Elements)
			{
				queryElement.FilterListValues = new List<object>();
				queryElement.FilterRanges = new QueryRangeCollection(this);
			}
		}
		#endregion
               		
		#region WellDefinedQuery

		/// <summary>
		/// Returns the first parameter whose trimmed name equals the trimmed argument, ignoring
		/// case, or null if none does; for example " Top" matches a parameter named "top".
		/// </summary>
		public QueryParameter GetParameter(string parameter)
		{
			QueryParameter retValue = null;
			bool found = false;
			System.Collections.Generic.IEnumerator<QueryParameter> enumerator= Parameters.GetEnumerator();
			while (!found)
			{
				if (enumerator.MoveNext() == false)
					break;
				found = (enumerator.Current.Name.ToLower().Trim() == parameter.ToLower().Trim());				
				if (found)
					retValue = enumerator.Current;
			}
			return retValue;
		}

		/// <summary>
		/// Copies Parameters. When asked, it then appends one synthetic count parameter for each
		/// collection parameter: not a collection, unsigned NUMERIC of length 8 with no decimals,
		/// value "0", named by QueryParameter.CountParameterName. The synthetic ones are not added
		/// to Parameters; for example [a, b] with b a collection gives [a, b, count parameter of
		/// b].
		/// </summary>
		public List<QueryParameter> GetParameters(bool includeCountParameters)
		{
			List<QueryParameter> resp = new List<QueryParameter>();

			foreach (QueryParameter p in Parameters)
			{

				resp.Add(p);
			}

			if (includeCountParameters)
			{
				foreach (QueryParameter p in Parameters)
				{
					if (p.IsCollection)
					{
						QueryParameter cp = new QueryParameter(this);
						cp.IsCollection = false;
						cp.Decimals = 0;
						cp.Length = 8;
						cp.Name = QueryParameter.CountParameterName(p.Name);
						cp.Signed = false;
						cp.Type = eDBType.NUMERIC;
						cp.Value = "0";
						
						resp.Add(cp);
					}
				}
			}

			return resp;
		}

		/// <summary>
		/// Same comparison as GetParameter, returning only whether a match exists.
		/// </summary>
		public bool ExistParameter(string parameter)
		{
			bool retValue = false;
			System.Collections.Generic.IEnumerator<QueryParameter> enumerator = Parameters.GetEnumerator();
			while (!retValue)
			{
				if (enumerator.MoveNext() == false)
					break;
				retValue = (enumerator.Current.Name.ToLower().Trim() == parameter.ToLower().Trim());				
			}
			return retValue;
		}
				
		/// <summary>
		/// MaxRows starting with "&amp;" must name an existing NUMERIC or INTEGER parameter, and an
		/// INTEGER parameter must have no decimals. Otherwise the value must parse as Int32, so
		/// "10" passes and "1.5" throws.
		/// </summary>
		/// <summary>
		/// Checks the structure before its SQL is built or run: the top (MaxRows) definition and the
		/// elements' parameter values; throws with the message of the first fault.
		/// </summary>
		public void Validate()
		{
			// The MaxRows check runs first, so its error is reported before any element's.
			ValidateTopDefinition();
			foreach (QueryElement element in Elements)
				element.ValidateWithParameterType();
		}

		private void ValidateTopDefinition()
		{
			if (this.MaxRows.Trim().Length > 0)
			{
				// A leading "&" marks a parameter reference and the rest is the name, so "&Top"
				// looks up Top.
				if (this.MaxRows.Trim().Substring(0, 1) == "&")
				{					
					string strTmp = this.MaxRows.Trim().Substring(1, this.MaxRows.Trim().Length - 1);
					if(!ExistParameter(strTmp))
						throw new Exception(string.Format(Messages.QueryParamNotExist,strTmp));

					// Non-null here because ExistParameter has just matched using the same
					// comparison.
					QueryParameter queryParameter = GetParameter(strTmp);
					if (queryParameter.Type != eDBType.NUMERIC && queryParameter.Type != eDBType.INTEGER)
						throw new Exception(string.Format(Messages.MMInvalidParameterTypeForTop, strTmp));

					if (queryParameter.Type == eDBType.INTEGER && queryParameter.Decimals > 0)
						throw new Exception(string.Format(Messages.MMInvalidParameterTypeForTop, strTmp));
				}
				else
				{
					try
					{
						Convert.ToInt32(this.MaxRows.Trim());
					}
					catch (Exception){
						if (this.MaxRows.Trim() != "")
							throw new Exception(Messages.MMInvalidValueTop);
					}
				}
			}
		}

		/// <summary>
		/// Builds the UI tree: a ROOT node with exactly four children in this order: query
		/// elements, parameters, the global filter group (typed FILTERGROUP_ROOT because its parent
		/// type is ROOT) and order-by elements. Parent links are set before CorrectTree, which
		/// needs them to walk upward.
		/// </summary>
		public Jalnora.GXplorer.Common.Parts.UI.QueryUITree Construct()
		{
			QueryUITree root = new QueryUITree("", "", ROOT, false, null);

			QueryUITree tQElements = ConstructQueryElements(this.Elements);
			QueryUITree tQParameters = ConstructParameters(Parameters);
			QueryUITree tQFilter = ConstructFilterGroup(Filter, ROOT);
			QueryUITree tQOrderBy = ConstructOrderBy(this.OrderByElements);

			root.Children.Add(tQElements);
			root.Children.Add(tQParameters);
			root.Children.Add(tQFilter);
			root.Children.Add(tQOrderBy);

			tQElements.Parent = root;
			tQParameters.Parent = root;
			tQFilter.Parent = root;
			tQOrderBy.Parent = root;
			
			root.Parent = null;

			CorrectTree(root);

			return root;
		}
		
		/// <summary>
		/// Walks up to the nearest FILTERGROUP_ROOT. The filter is local when that group hangs
		/// under an element rather than directly under ROOT, so items of the global filter give
		/// false; reaching ROOT first also gives false.
		/// </summary>
		private bool IsChildOfLocalFilter(QueryUITree tree)
		{
			if (tree.Type == ROOT) return false;
			if (tree.Type == FILTERGROUP_ROOT) return tree.Parent.Type != ROOT;

			return IsChildOfLocalFilter(tree.Parent);
		}

		/// <summary>
		/// Walks up to the nearest FILTERGROUP_ROOT and returns its parent's element; CorrectTree
		/// calls this only after IsChildOfLocalFilter is true, which guarantees such an ancestor.
		/// </summary>
		private QueryElement GetQueryElementParentinTree(QueryUITree tree)
		{
			if (tree.Type == FILTERGROUP_ROOT)
				return tree.Parent.Data as QueryElement;

			return GetQueryElementParentinTree(tree.Parent);
		}

		/// <summary>
		/// Relabels every FILTER_ITEM node from CalculateTag on its element, passing the owning
		/// element for local filters and null for global ones, then recurses over all children.
		/// </summary>
		private void CorrectTree(QueryUITree tree)
		{
			if (tree.Type == FILTER_ITEM)
			{
				if (IsChildOfLocalFilter(tree))
				{
					QueryElement parent = GetQueryElementParentinTree(tree);
					tree.Name = (tree.Data as QueryElement).CalculateTag(parent, true, true);
					tree.Description = (tree.Data as QueryElement).CalculateTag(parent, false, true);																
				}
				else
				{
					tree.Name = (tree.Data as QueryElement).CalculateTag(null, true, true);
					tree.Description = (tree.Data as QueryElement).CalculateTag(null, false, true);
				}											
			}

			foreach (QueryUITree child in tree.Children)
				CorrectTree(child);
		}

		/// <summary>
		/// The root starts as a leaf and is flipped once the first parameter is added, so an empty
		/// or null list gives a childless leaf.
		/// </summary>
		private QueryUITree ConstructParameters(IList<QueryParameter> parameters)
		{
			QueryUITree tQParameters = new QueryUITree("","",PARAMETER_ROOT,true,null);

			if (parameters != null)			
				foreach (QueryParameter queryParameter in parameters)
				{
					tQParameters.Leaf = false;
					QueryUITree tQParameter = new QueryUITree(
						queryParameter.Name,
						queryParameter.Description,
						PARAMETER_ITEM,
						true,
						queryParameter);

					tQParameters.Children.Add(tQParameter);
					tQParameter.Parent = tQParameters;
				}
			
			return tQParameters;
		}

        /// <summary>
        /// Same leaf rule as ConstructParameters, with each entry built by ConstructOrderByItem.
        /// </summary>
        private QueryUITree ConstructOrderBy(IList<QueryElement> orderelements)
		{
            QueryUITree tQOrderBys = new QueryUITree("", "", ORDERBY_ROOT, true, null);

            if (orderelements != null)
                foreach (QueryElement queryOrderBy in orderelements)
				{
                    tQOrderBys.Leaf = false;
                    QueryUITree tQOrderBy = ConstructOrderByItem(queryOrderBy);

                    tQOrderBys.Children.Add(tQOrderBy);
                    tQOrderBy.Parent = tQOrderBys;
				}

            return tQOrderBys;
		}

		/// <summary>
		/// Same leaf rule; expressions get BUSINESSELEMENT_ITEM_FX nodes and other elements
		/// BUSINESSELEMENT_ITEM_ATT.
		/// </summary>
		private QueryUITree ConstructQueryElements(IList<QueryElement> elements)
		{
			QueryUITree tQElements = new QueryUITree("","",QUERYELEMENTS_ROOT,true,null);

			if (elements != null)
				foreach (QueryElement queryElement in elements)
				{
					tQElements.Leaf = false;
					QueryUITree tQElement;
					if (queryElement.IsExpression)
						tQElement = ConstructQueryElement(BUSINESSELEMENT_ITEM_FX, queryElement);
					else
						tQElement = ConstructQueryElement(BUSINESSELEMENT_ITEM_ATT, queryElement);
					
					tQElements.Children.Add(tQElement);
					tQElement.Parent = tQElements;
				}

			return tQElements;
		}
				
		/// <summary>
		/// Builds an AGGREGATEDQUERYELEMENT_ITEM node for the element and a child for the element
		/// it aggregates. When an aggregation type is set and AggregatedBy is non-empty, it adds a
		/// DEFINEDBY_ROOT holding one DEFINEDBY_ITEM per attribute; Count and the other types
		/// produce the same subtree shape.
		/// </summary>
		private QueryUITree ConstructQueryElementForAggRootItem(QueryElement element)
		{
			QueryUITree tQElement =	new QueryUITree(
				element.Name,
				element.Description,
				AGGREGATEDQUERYELEMENT_ITEM,
				false,
				element);

			// Passing AGGREGATEDQUERYELEMENT_ITEM sends the aggregated element through
			// ConstructQueryElement's general path, so a chain of aggregations nests recursively.
			QueryUITree otherTQElement = 
				ConstructQueryElement(AGGREGATEDQUERYELEMENT_ITEM,
				element.AggregatedQueryElement);
			
			tQElement.Children.Add(otherTQElement);
			otherTQElement.Parent = tQElement;

            if (element.AggregationType != Jalnora.GXplorer.Common.CustomTypes.QueryElementAggregationType.None && element.AggregatedBy != null && element.AggregatedBy.Count > 0)
			{
                if (element.AggregationType == Jalnora.GXplorer.Common.CustomTypes.QueryElementAggregationType.Count)
				{
					QueryUITree definedByTQElement = new QueryUITree(
						"",
						"",
						DEFINEDBY_ROOT,
						false,							
						null);

					QueryUITree definedByItemtQElement = null;

					foreach (attr att in element.AggregatedBy)
					{
						definedByItemtQElement = new QueryUITree(
							att.Name,
							att.Description,
							DEFINEDBY_ITEM,
							true,
							att);						
						
						definedByTQElement.Children.Add(definedByItemtQElement);
						definedByItemtQElement.Parent = definedByTQElement;
					}
					
					tQElement.Children.Add(definedByTQElement);
					definedByTQElement.Parent = tQElement;
				}
				else
				{
					QueryUITree definedByItemtQElement = null;
					QueryUITree definedByTQElement = new QueryUITree(
						"",
						"",
						DEFINEDBY_ROOT,
						false,							
						null);
					
					foreach (attr att in element.AggregatedBy)
					{
						definedByItemtQElement = new QueryUITree(
							att.Name,
							att.Description,
							DEFINEDBY_ITEM,
							true,
							att);

						
						definedByTQElement.Children.Add(definedByItemtQElement);
						definedByItemtQElement.Parent = definedByTQElement;
					}

					tQElement.Children.Add(definedByTQElement);
					definedByTQElement.Parent = tQElement;
				}
			}
			return tQElement;
		}
				
		/// <summary>
		/// Groups whose parent is ROOT, a business element or an aggregated element become
		/// FILTERGROUP_ROOT; any other parent type gives FILTERGROUP. Name and description are both
		/// the group's operator. Nested groups come first, then other filters as FILTER_ITEM nodes,
		/// and the node stays a leaf only when it has neither.
		/// </summary>
		public QueryUITree ConstructFilterGroup(QueryFilterGroup filtergroup, String parenttype)
		{			
			QueryUITree tGF = null;
		    string newType = "";
			if (parenttype == ROOT || 
                parenttype == BUSINESSELEMENT_ITEM_ATT || 
                parenttype == BUSINESSELEMENT_ITEM_FX || 
                parenttype == AGGREGATEDQUERYELEMENT_ITEM)
				newType = FILTERGROUP_ROOT;
			else
				newType = FILTERGROUP;

			tGF = new QueryUITree(
				filtergroup.Operator,
				filtergroup.Operator,
				newType,
				true,
				filtergroup);
			
			if (filtergroup.FilterGroupChilds != null) 
                foreach(QueryFilterGroup qfc in filtergroup.FilterGroupChilds)
                {
                    QueryUITree qtree = ConstructFilterGroup(qfc, FILTERGROUP);
                    tGF.Leaf = false;
                    tGF.Children.Add(qtree);
                    qtree.Parent = tGF;
                }

			if (filtergroup.OtherFiltersChilds != null)				
				foreach(QueryElement qElem in filtergroup.OtherFiltersChilds)
				{
					QueryUITree filterItem = ConstructQueryElement(FILTER_ITEM, qElem);
					
					tGF.Leaf = false;
					tGF.Children.Add(filterItem);
					filterItem.Parent = tGF;
				}
			
			return tGF;
		}

		/// <summary>
		/// True when the element, or any element down its AggregatedQueryElement chain, has a
		/// filter group.
		/// </summary>
		private bool ExistFilterGroup(QueryElement element)
		{
			if (element.FilterGroup != null)
				return true;
			if (element.AggregatedQueryElement != null)
				return ExistFilterGroup(element.AggregatedQueryElement);

			return false;
		}

		/// <summary>
		/// Collects the elements used as filter values. Only the first range is examined: a real
		/// range yields its left then its right value, any other range just its left value, keeping
		/// only QueryElements. Ranges take precedence over list values. Example: one range from
		/// element X to the literal 5 gives [X].
		/// </summary>
		private IList<QueryElement> GetAllQueryElementsInRangeOrList(QueryElement element)
		{
			IList<QueryElement> resp = new List<QueryElement>();
			
			if (element.FilterRanges.Ranges.Count > 0)
			{
				if (element.FilterRanges.Ranges[0].IsRange())
				{
					if (element.FilterRanges.Ranges[0].LeftValue is QueryElement)
						resp.Add(element.FilterRanges.Ranges[0].LeftValue as QueryElement);
					if (element.FilterRanges.Ranges[0].RightValue is QueryElement)
						resp.Add(element.FilterRanges.Ranges[0].RightValue as QueryElement);
				}
				else
				{
					if (element.FilterRanges.Ranges[0].LeftValue is QueryElement)
						resp.Add(element.FilterRanges.Ranges[0].LeftValue as QueryElement);
				}
				return resp;
			}

			if (element.FilterListValues.Count > 0)
			{
				foreach (object val in element.FilterListValues)
				{
					if (val is QueryElement)
						resp.Add(val as QueryElement);
				}
				return resp;
			}
			
			return resp;
		}

        internal Jalnora.GXplorer.Common.Parts.UI.QueryUITree ConstructOrderByItem(QueryElement element)
        {
            Jalnora.GXplorer.Common.Parts.UI.QueryUITree newElement = new Jalnora.GXplorer.Common.Parts.UI.QueryUITree(element.Name, element.Description, ORDERBY_ITEM, true, element);

            return newElement;
        }

        /// <summary>
        /// Filters that compare against other elements get the expanded form; plain filters get the
        /// single-node form.
        /// </summary>
        internal Jalnora.GXplorer.Common.Parts.UI.QueryUITree ConstructQueryElementFilter(QueryElement element)
        {
            if (ExistOtherQueryElement(element))
                return ConstructQueryElementTwoOrMoreFilters(element);            
            
            return ConstructQueryElementOnlyOneFilter(element);
        }

		/// <summary>
		/// Builds a FILTER_ITEM node. When a filter group exists down the aggregated element's
		/// chain, that element is shown as a child, and the element's own filter group follows.
		/// </summary>
		internal QueryUITree ConstructQueryElementOnlyOneFilter(QueryElement element)
		{
			QueryUITree newElement = new QueryUITree(element.Name, element.Description, FILTER_ITEM, true, element);
					
			if (element.AggregatedQueryElement != null && ExistFilterGroup(element.AggregatedQueryElement))
			{
				QueryUITree othernewElement;
				if (element.AggregatedQueryElement.IsExpression)
					othernewElement = ConstructQueryElementForFilter(BUSINESSELEMENT_ITEM_FX, element.AggregatedQueryElement);
				else
					othernewElement = ConstructQueryElementForFilter(BUSINESSELEMENT_ITEM_ATT, element.AggregatedQueryElement);
						
				newElement.Children.Add(othernewElement);
				othernewElement.Parent = newElement;
					
				newElement.Leaf = false;
			}			

			if (element.FilterGroup != null)
			{
				newElement.Leaf = false;
				// Passing FILTER_ITEM makes the group a FILTERGROUP rather than a
				// FILTERGROUP_ROOT, so IsChildOfLocalFilter keeps walking past it.
				QueryUITree filterGroupItem = ConstructFilterGroup(element.FilterGroup,FILTER_ITEM);
				newElement.Children.Add(filterGroupItem);
				filterGroupItem.Parent = newElement;
			}

			return newElement;
		}

		/// <summary>
		/// The node's data is the clone from CloneOnlyFirstQueryElement. Its children are the full
		/// element, built as a business element, followed by each element that
		/// GetAllQueryElementsInRangeOrList finds, in that order.
		/// </summary>
		internal QueryUITree ConstructQueryElementTwoOrMoreFilters(QueryElement element)
		{
			QueryElement qElemAdjusted = element.CloneOnlyFirstQueryElement();
			QueryUITree newElement = new QueryUITree(qElemAdjusted.Name, qElemAdjusted.Description, FILTER_ITEM, false, qElemAdjusted);
			
			QueryUITree utreeLeftElement;
            if (element.IsExpression)
                utreeLeftElement = ConstructQueryElement(BUSINESSELEMENT_ITEM_FX, element);
            else
                utreeLeftElement = ConstructQueryElement(BUSINESSELEMENT_ITEM_ATT, element);
			
			newElement.Children.Add(utreeLeftElement);
			utreeLeftElement.Parent = newElement;

			IList<QueryElement> inRanges = GetAllQueryElementsInRangeOrList(element);
			QueryUITree inRangeElem;
			foreach (QueryElement inRange in inRanges)
			{
				if (inRange.IsExpression)
					inRangeElem = ConstructQueryElement(BUSINESSELEMENT_ITEM_FX, inRange);
                else
                    inRangeElem = ConstructQueryElement(BUSINESSELEMENT_ITEM_ATT, inRange);

				newElement.Children.Add(inRangeElem);
				inRangeElem.Parent = newElement;
			}
			
			return newElement;
		}

		/// <summary>
		/// True exactly when GetAllQueryElementsInRangeOrList would return a non-empty list, using
		/// the same first-range and ranges-before-list rules.
		/// </summary>
		private bool ExistOtherQueryElement(QueryElement qe)
		{
			if (qe.FilterRanges.Ranges.Count > 0)
			{
				if (qe.FilterRanges.Ranges[0].IsRange())
					return (qe.FilterRanges.Ranges[0].LeftValue is QueryElement) ||
						(qe.FilterRanges.Ranges[0].RightValue is QueryElement);
				else
					return (qe.FilterRanges.Ranges[0].LeftValue is QueryElement);
			}
			if (qe.FilterListValues.Count > 0)
			{
				bool found = false;
				for (int i = 0; i < qe.FilterListValues.Count && !found; i++ )
					found = (qe.FilterListValues[i] is QueryElement);

				return found;
			}
			return false;
		}

		/// <summary>
		/// Variant of ConstructQueryElement used under filter items. FILTER_ITEM gives null. A
		/// non-aggregated element gives a business element node with its filter group. An
		/// aggregated one gives an AGGREGATEDQUERYELEMENT_ITEM node that descends into the
		/// aggregated element only if ExistFilterGroup finds a group there.
		/// </summary>
		internal QueryUITree ConstructQueryElementForFilter(string type, QueryElement element)
		{
			if (type == FILTER_ITEM) return null;
			if (element.AggregatedQueryElement == null)			
			{
				QueryUITree newElement;
				if (element.IsExpression)
					newElement = new QueryUITree(element.Name, element.Description,BUSINESSELEMENT_ITEM_FX, true, element);
				else
					newElement = new QueryUITree(element.Name, element.Description,BUSINESSELEMENT_ITEM_ATT, true, element);

				if (element.FilterGroup != null)
				{
					QueryUITree filtergroupItem = ConstructFilterGroup(element.FilterGroup,BUSINESSELEMENT_ITEM_ATT);
					newElement.Children.Add(filtergroupItem);
					filtergroupItem.Parent = newElement;
				}

				return newElement;					
			}

			QueryUITree newElementAgg = new QueryUITree(element.Name,element.Description,AGGREGATEDQUERYELEMENT_ITEM,false, element);

			if (ExistFilterGroup(element.AggregatedQueryElement))
			{
				// type is not FILTER_ITEM at this point, so the recursive result is non-null.
				QueryUITree utree = ConstructQueryElementForFilter(type, element.AggregatedQueryElement);
				newElementAgg.Children.Add(utree);
			    utree.Parent = newElementAgg;
			}

			if(element.FilterGroup != null)
			{
				QueryUITree filtergroupItem = ConstructFilterGroup(element.FilterGroup, AGGREGATEDQUERYELEMENT_ITEM);
				newElementAgg.Children.Add(filtergroupItem);
				filtergroupItem.Parent = newElementAgg;
			}

			return newElementAgg;
		}

		/// <summary>
		/// Dispatches on the requested type: FILTER_ITEM and ORDERBY_ITEM use their own builders.
		/// For any other type the node kind follows the element itself, not the type passed in, and
		/// aggregated elements get the aggregation subtree with their own filter group appended.
		/// </summary>
		public QueryUITree ConstructQueryElement(string type, QueryElement element)
		{
			if (type == FILTER_ITEM)
				return ConstructQueryElementFilter(element);
			if (type == ORDERBY_ITEM)
				return ConstructOrderByItem(element);

			if (element.AggregatedQueryElement == null)
			{
				QueryUITree newElement;
				if (element.IsExpression)
					newElement = new QueryUITree(element.Name, element.Description,BUSINESSELEMENT_ITEM_FX, true, element);
				else
					newElement = new QueryUITree(element.Name, element.Description,BUSINESSELEMENT_ITEM_ATT, true, element);

				if (element.FilterGroup != null)
				{
					QueryUITree filtergroupItem = ConstructFilterGroup(element.FilterGroup,BUSINESSELEMENT_ITEM_ATT);
					newElement.Children.Add(filtergroupItem);
					filtergroupItem.Parent = newElement;
				}

				return newElement;					
			}
			else
			{
				QueryUITree newElement = ConstructQueryElementForAggRootItem(element);

				if (element.FilterGroup != null)
				{
					QueryUITree filtergroupItem = ConstructFilterGroup(element.FilterGroup,AGGREGATEDQUERYELEMENT_ITEM);
					newElement.Children.Add(filtergroupItem);
					filtergroupItem.Parent = newElement;
				}

				return newElement;
			}
		}

		#endregion

        #region Related Attributes analysis

		/// <summary>
		/// Starts from the attributes of axis elements, the global filter and order-by elements
		/// only, leaving out parameters and data elements, then asks the model's cache for the
		/// related ones.
		/// </summary>
		public List<attr> CalculateRelatedAttributes()
		{
			List<attr> referencedatts = this.GetReferencedAttributes(false, false);
            return CalculateRelatedAttributes(base.Model, referencedatts);
		}

        //Dada un elemento de un reporte calcula las relaciones entre llaves del elemento
        public static List<attr> CalculateRelatedAttributes(KBModel model, List<attr> lstAtts)
        {
            // The cache object comes from RelatedAttributesCache.GetCache for the given model;
            // this method keeps no state of its own.
            RelatedAttributesCache shared = RelatedAttributesCache.GetCache(model);
            return shared.GetRelated(lstAtts);
        }

		#endregion
    }
}
