/*
 * Models one node of a query structure: a column bound to an attribute, an aggregation that wraps
 * another element, a filter, or a free-text expression. Scalar settings live in the inherited
 * property bag under string keys, while the structured parts (format, grouping, filter group, list
 * values, ranges and the aggregated child) are held in fields. For expressions the data type,
 * default picture and aggregation flags come from a left-to-right walk over parser tokens, and the
 * results are cached per expandDomains flag until Expression is set again. The prolog methods turn
 * an element, its aggregated children, its filters and any IN subqueries into structure strings,
 * drawing aliases and subquery ids from GenericHelper. The rest reads and writes two XML layouts
 * (Kmw import and Serialize/Deserialize), merges a re-parsed element into an existing one, and
 * builds the display tags and formula text shown to users.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using System.ComponentModel;
using Jalnora.Common.Properties;
using System.Xml;
using System.Data;
using Jalnora.Common.Helpers.Structure;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.Common.Helpers;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using Jalnora.GXplorer.Runtime.Helpers;
using Jalnora.GXplorer.Common.CustomTypes;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.GXplorer.Common.Properties;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Diagnostics;
using Jalnora.GXplorer.Common.Parser;
using System.Drawing;
using Jalnora.Common.Resources.Images;
using Jalnora.GXplorer.Common.Parts.ObjectPropertyPanels;
using CaldaTro.Common.Enums;
using Jalnora.GXplorer.Runtime;
using Jalnora.GXplorer.Common.Parts.ObjectPropertyPanels.TreeFormats;
using Jalnora.GXplorer.Common.Parts.ObjectPropertyPanels.FilterTrees;
using Jalnora.Architecture.Common.Categories;
using Jalnora.GXplorer.Runtime.Resources;
using Jalnora.Udm.Framework;
using Jalnora.GXplorer.Runtime.Parsing;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.GXplorer.Common.Parts
{
	/// <summary>
	/// The property-bag keys read below, such as QueryElementIsFilter or QueryElementOrder, are
	/// expected to belong to the QueryElementPropertiesObject definition named in the next
	/// attribute, which the given loader type reads from the definition file.
	/// </summary>
	[KmwElement(Name = "QueryElement")]
    [ObjectPropertyDefinition("QueryElementPropertiesObject", "Gxplorer_CommonDefinition.xml", DefinitionLoader = "CaldaTro.Resolvers.QueryElementPropertiesObjectDefinitionLoader, CaldaTro.Resolvers")]
	public class QueryElement : PropertiesObject, INotifyPropertyValueChanged
	{
		/// <summary>
		/// Attributes listed after By in an aggregation. Every constructor fills this with an empty
		/// list and the setter ignores null, so it is not null after construction;
		/// CopyPropertiesToQueryElement hands the same list object to the copy.
		/// </summary>
		private IList<Attribute> m_aggregatedby;
		/// <summary>
		/// Inner element the aggregation is applied to. For a non-expression element a non-null
		/// value is what makes IsAggregation true; chains of these form the linear tree that
		/// TreeToList and Merge work on.
		/// </summary>
		private QueryElement m_aggregatedQueryElement;
		private Attribute m_attribute;
		/// <summary>
		/// Owning structure, fixed at construction; it supplies the model for attribute lookups,
		/// the parameter list, the sibling Elements and the subquery builder.
		/// </summary>
		private readonly QueryStructurePart m_Structure;
		/// <summary>
		/// Mixed list whose items are either QueryValue or nested QueryElement objects; most
		/// readers test each item's runtime type before using it.
		/// </summary>
		private IList<object> m_filterlistvalues;
		/// <summary>
		/// True renders the list filter as IN, false as NOT IN. It is a plain field rather than a
		/// property-bag entry, so Serialize writes it separately as the IsIN attribute.
		/// </summary>
		private bool m_filterlistvaluesin;
		/// <summary>
		/// Back link to the element that aggregates this one, set by the AggregatedQueryElement
		/// setter.
		/// </summary>
		private QueryElement m_parent;
		private QueryRangeCollection m_filterranges;
		private QueryFilterGroup m_filtergroup;
		private QueryElementFormat m_format;
		private QueryElementGrouping m_grouping;
		/// <summary>
		/// A non-null, non-empty value is what IsExpression tests, and that flag sends typing,
		/// serialization, tags and prolog output down the expression branches.
		/// </summary>
		private String m_expression;
		/// <summary>
		/// State for SplitTokens: which top-level clause the tokens being read belong to.
		/// </summary>
		private enum ParsingAfter { None, Where, By, WeightedBy };
		/// <summary>
		/// Cached result of ParseTokenExpression with domain expansion on; m_cacheNotExpDomains
		/// holds the result with it off. The Expression setter clears both.
		/// </summary>
		private QueryElementCacheForExpressions m_cacheExpDomains;
		private QueryElementCacheForExpressions m_cacheNotExpDomains;
		/// <summary>
		/// Cached outcome of the client-side formula split, shared by IsClientSideFormula,
		/// ClientSideFormulaItems and ClientSideFormula.
		/// </summary>
		private ClientSideFormulaCache m_cacheClientSideFormula;
		/// <summary>
		/// Token list from GetExpressionTokens. Once filled it is returned whatever string is
		/// passed, until setting Expression clears it.
		/// </summary>
		private List<TokenData> m_cacheGetExpressionTokens;
		/// <summary>
		/// Subscribers of QueryElementPropertyValueChanged, reached through the explicit add/remove
		/// accessors below.
		/// </summary>
		private PropertyValueChangedHandler m_queryElementPropertyValueChanged;

		/// <summary>
		/// Runs the base handling first and then forwards the same args to this element's own
		/// subscribers, so listeners see a change only after the base class has processed it.
		/// </summary>
		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);

			// Without subscribers the field is null and nothing is raised.
			if (m_queryElementPropertyValueChanged != null)
			{
				m_queryElementPropertyValueChanged(this, args);
			}
		}

		public event PropertyValueChangedHandler QueryElementPropertyValueChanged
		{
			add
			{
				this.m_queryElementPropertyValueChanged += value;
			}
			remove
			{
				this.m_queryElementPropertyValueChanged -= value;
			}
		}

		#region Constructors
		/// <summary>
		/// Constructor por defecto
		/// </summary>
		/// <param name="structure">Instancia de la estrcutura en donde esta el query element</param>
		public QueryElement(QueryStructurePart structure)
			: this(structure, true)
		{
		}

		/// <summary>
		/// Main initializer that most other constructors chain to. Note the inverted flag: passing
		/// isnotfilter true gives IsFilter false, as the one-argument constructor does.
		/// </summary>
		public QueryElement(QueryStructurePart structure, bool isnotfilter)
		{
			m_Structure = structure;
			m_filterlistvalues = null;
			m_aggregatedby = new List<Attribute>();
			m_attribute = null;
			// Setting Name and Description through their properties also raises the ExecuteSetName
			// and ExecuteSetDescription flags in the property bag.
			Name = "";
			Description = "";
			DefaultName = "";
			DefaultDescription = "";
			m_parent = null;
			IsNodeChildOfFiltersNode = false;
			m_aggregatedQueryElement = null;
			// Ranges, the value list, the format and the grouping start as empty objects, so
			// callers can use FilterRanges.Ranges and FilterListValues.Count without null checks.
			m_filterranges = new QueryRangeCollection(m_Structure);
			m_filterlistvalues = new List<object>();
			m_format = new QueryElementFormat(this);
			m_grouping = new QueryElementGrouping(this);
			m_filtergroup = null;
			// Example: new QueryElement(structure, true) stores IsFilter false; new
			// QueryElement(structure, false) marks the element as a filter.
			IsFilter = !isnotfilter;
			m_filterlistvaluesin = true;
			IsOrderNode = false;
			// An empty Expression keeps IsExpression false, and going through the setter also
			// clears every cache.
			Expression = "";
		}

		/// <summary>
		/// Constructor que define el query element como orderbynode pero sin atributo
		/// </summary>
		/// <param name="structure">La estructura a la que pertenece</param>
		/// <param name="isnotfilter">Si es nodo no filtro</param>
		/// <param name="isorder">Si es orderbynode</param>
		public QueryElement(QueryStructurePart structure, bool isnotfilter, bool isorder)
			: this(structure, isnotfilter)
		{
			IsOrderNode = isorder;
		}

		#region Sin funcion de agregacion

		/// <summary>
		/// QueryElement CTR por default y Name y Description se carga con la descripcion del attributo.
		/// Se carga con el parametro noIsItFilter como valor por defecto, lo que significa que no es un nodo filtro.
		/// </summary>
		/// <param name="attribute">Attributo del QE</param>
		public QueryElement(QueryStructurePart structure, Attribute attribute, bool isnotfilter)
			: this(structure, isnotfilter)
		{
			// A null attribute leaves the element without a column, the form used for
			// parameter-only elements; the name and format defaults below are then not applied.
			if (attribute != null)
			{
				Name = attribute.Name;
				Description = attribute.Description;
				// The Attribute setter copies the attribute's name and description again when the
				// default flags are set, and always refreshes DefaultName and DefaultDescription.
				Attribute = attribute;
				// The display picture is copied from the attribute's ATT_PICTURE property.
				Format.Picture = attribute.GetPropertyValue<string>("ATT_PICTURE");
                // These three lists start as empty JSON collections typed by DataType(); the
                // attribute is already assigned here, so the type comes from the attribute with
                // enumerated domains expanded.
                Format.OrderValues = new CustomTypes.GenericJSONCollection(new GeneXus.Utils.GxSimpleCollection(), DataType()).ConvertToString();
                Format.ExpandedValues = new CustomTypes.GenericJSONCollection(new GeneXus.Utils.GxSimpleCollection(), DataType()).ConvertToString();
                Format.ShowedValues = new CustomTypes.GenericJSONCollection(new GeneXus.Utils.GxSimpleCollection(), DataType()).ConvertToString();
                // Only names still flagged as default take the attribute's name as their default
                // value.
                if (IsNameDefault)
				{
					DefaultName = attribute.Name;
				}

				if (IsDescriptionDefault)
				{
					DefaultDescription = attribute.Description;
				}
			}
		}

		/// <summary>
		/// Constructor que define el query element como orderbynode con atributo
		/// </summary>
		/// <param name="structure">La estructura a la que pertenece</param>
		/// <param name="attribute">Atributo</param>
		/// <param name="isnotfilter">Si es nodo no filtro</param>
		/// <param name="isorder">Si es orderbynode</param>
		public QueryElement(QueryStructurePart structure, Attribute attribute, bool isnotfilter, bool isorder)
			: this(structure, attribute, isnotfilter)
		{
			IsOrderNode = isorder;
		}

		#endregion

		#region Con funcion de agregacion

		/// <summary>
		/// Constructor
		/// Se carga con el parametro noIsItFilter como valor por defecto, lo que significa que no es un nodo filtro.
		/// </summary>
		/// <param name="structure">Instancia de la estrcutura en donde esta el query element</param>
		/// <param name="attribute">Atributo del QE</param>
		/// <param name="functiontype">Funcion de Agregacion</param>
		public QueryElement(QueryStructurePart structure, Attribute attribute, string functiontype, bool isnotfilter)
			: this(structure, attribute, isnotfilter)
		{
			// Only the FunctionType string is stored; AggregationType is a separate property and
			// is not derived from it here.
			FunctionType = functiontype;
		}

		/// <summary>
		/// Constructor para cuando el atributo es null(&P1,&P2)
		/// </summary>
		public QueryElement(QueryStructurePart structure, Attribute attribute, string functiontype, bool isnotfilter, bool isorderbynode)
			: this(structure, attribute, functiontype, isnotfilter)
		{
			IsOrderNode = isorderbynode;
		}

		/// <summary>
		/// Constructor para cuando el atributo es null(&P1,&P2)
		/// </summary>
		public QueryElement(QueryStructurePart structure, string functiontype, bool isnotfilter)
			: this(structure, isnotfilter)
		{
			FunctionType = functiontype;
		}

		/// <summary>
		/// Constructor para cuando el atributo es null(&P1,&P2)
		/// </summary>
		public QueryElement(QueryStructurePart structure, string functiontype, bool isnotfilter, bool isorderbynode)
			: this(structure, functiontype, isnotfilter)
		{
			IsOrderNode = isorderbynode;
		}

		#endregion

		/// <summary>
		/// Constructor de QE expresion. Esto ocurre cuando no es un atributo. Lo realiza el parser.
		/// </summary>
		/// <param name="structure">La estructura a la que pertenece</param>
		/// <param name="isFilter">Si es expresion filtro (true-Es expresion filtro, false-es expresion no filtro)</param>
		/// <param name="expression">La expresion</param>

		public QueryElement(QueryStructurePart structure, bool isFilter, string expression)
		{
			// Does not chain to the main initializer, so each field set there is repeated below.
			// The property assignments before the field block are safe because the Expression
			// setter only clears caches.
			IsOrderNode = false;
			IsFilter = isFilter;
			Expression = expression;

			m_Structure = structure;
			m_filterlistvalues = null;
			m_aggregatedby = new List<Attribute>();
			m_attribute = null;
			m_parent = null;
			IsNodeChildOfFiltersNode = false;
			m_aggregatedQueryElement = null;
			m_filterranges = new QueryRangeCollection(m_Structure);
			m_filterlistvalues = new List<object>();
			m_format = new QueryElementFormat(this);
			m_grouping = new QueryElementGrouping(this);
			m_filtergroup = null;
			m_filterlistvaluesin = true;
			// The expression text doubles as name and description, so ToString and the tags show
			// the formula itself.
			Name = expression;
			Description = expression;

			// When the default flags hold, the defaults are pinned to that same expression text.
			if (IsNameDefault)
			{
				DefaultName = Name;
			}

			if (IsDescriptionDefault)
			{
				DefaultDescription = Description;
			}

		}


        #endregion

        #region Properties
        /// <summary>
		/// QueryStructurePart contenedora. Estructura a la pertenece la funcion
		/// </summary>
		public QueryStructurePart QueryStructurePart
		{
			get
			{
				return m_Structure;
			}
		}

		
		/// <summary>
		/// Grupo de filtros
		/// </summary>
		[KmwElement]
		public QueryFilterGroup FilterGroup
		{
			get
			{
				return m_filtergroup;
			}
			set
			{
				m_filtergroup = value;
			}
		}

		/// <summary>
		/// Lista de attributos para la funcion de agregacion
		/// </summary>
		[KmwCollection]
		public IList<Attribute> AggregatedBy
		{
			get
			{
				return m_aggregatedby;
			}
			// A null assignment is ignored and the current list is kept.
			set
			{
				if (value != null)
				{
					m_aggregatedby = value;
				}
			}
		}

		/// <summary>
		/// Funcion de Agregacion
		/// </summary>
		[KmwElement]
		public QueryElement AggregatedQueryElement
		{
			get
			{
				return m_aggregatedQueryElement;
			}
			// Null is ignored, so an aggregation link cannot be removed through this setter.
			set
			{
				if (value != null)
				{
					m_aggregatedQueryElement = value;
					// Linking the child back keeps Parent consistent with the aggregation chain
					// that AddNodeToTree rebuilds.
					value.Parent = this; // Establesco la relación de padre entre nodos

					// An aggregated column whose axis was never chosen by the user is moved off
					// the axes; a user-chosen axis is kept.
					if (m_format.IsAxisDefault)
						m_format.Axis = QueryElementAxis.NoAxis;
				}
			}
		}

		/// <summary>
		/// QueryElement padre
		/// </summary>
		public QueryElement Parent
		{
			get
			{
				return m_parent;
			}
			set
			{
				// Ignoring null means this setter cannot clear an existing parent link.
				if (value != null)
				{
					m_parent = value;
				}
			}
		}

		/// <summary>
		/// Rangos del filtro
		/// </summary>
		[KmwElement]
		public QueryRangeCollection FilterRanges
		{
			get
			{
				return m_filterranges;
			}
			set
			{
				// A null value keeps the existing range collection, so FilterRanges stays non-null
				// after construction.
				if (value != null)
				{
					m_filterranges = value;
				}
			}
		}

		/// <summary>
		/// Nombre de la columna
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string Name
		{
			get
			{
				return GetPropertyValue<string>("Name");
			}
			set
			{
				// The flag is raised before the value is stored, recording that a name was
				// assigned.
				this.ExecuteSetName = true;
				SetPropertyValue("Name", value);
			}
		}

		/// <summary>
		/// Descripción de la columna
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string Description
		{
			get
			{
				return GetPropertyValue<string>("Description");
			}
			set
			{
				this.ExecuteSetDescription = true;
				SetPropertyValue("Description", value);
			}
		}

		
		/// <summary>
		/// Expresion
		/// </summary>
		[KmwElement(Type = KmwElementType.Text)]
		public string Expression
		{
			get
			{
				return m_expression;
			}
			// Every change to the expression must pass through here; a direct write to
			// m_expression would leave stale type, aggregation, token and client-side formula
			// results in the caches.
			set
			{
				m_expression = value;
				m_cacheExpDomains = null;
				m_cacheNotExpDomains = null;
				m_cacheClientSideFormula = null;
				m_cacheGetExpressionTokens = null;
			}
		}
		
		
		/// <summary>
		/// Runs the parser's first pass and returns only its token-string list; the validated
		/// expression text it produces is discarded. GetExpressionTokens and prologGetAllFilters
		/// feed this list into the parser's token builders.
		/// </summary>
		public List<string> ValidGXExpression ( string expression )
		{
			string expressionValidada = ""; 
			List<string> result = new List<string>();
			QueryLanguageParser lqp = new QueryLanguageParser(this.QueryStructurePart, ParserType.QueryElement );
			lqp.PrimaryParse(expression, out expressionValidada, out result);
			return result;
		}

		/// <summary>
		/// True/False para mostrar o no todos los valores de la GX.
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public bool ShowAllValues
		{
			get
			{
				// Stored under the key QueryElementValues, not under a name matching the property.
				return GetPropertyValue<bool>("QueryElementValues");
			}

			set
			{
				SetPropertyValue("QueryElementValues", value);
			}
		}
		
		/// <summary>
		/// The element's calculation group (the web IDE's, 057).
		/// </summary>
		public string CalculationGroup
		{
			get { return GetPropertyValue<string>("QueryElementCalculationGroup"); }
			set { SetPropertyValue("QueryElementCalculationGroup", value); }
		}

		/// <summary>
		/// Whether the domain's descriptions are shown for the element's values (the web IDE's, 057).
		/// </summary>
		public bool ShowDomainDescriptions
		{
			get { return GetPropertyValue<bool>("QueryElementShowDomainDescriptions"); }
			set { SetPropertyValue("QueryElementShowDomainDescriptions", value); }
		}

		/// <summary>
		/// Indica si el queryelement es GXexpression
		/// </summary>
		public bool IsExpression
		{
			get
			{
				// Example: "" or null gives false, "Sum(Amount)" gives true.
				return ( Expression != null && Expression != "" );
			}
		}

		/// <summary>
		/// El query element tienen algun filtro, tiene una funcion de agregacion o es expresion
		/// </summary>
		public bool AnyStructuredFilterOrAggregation
		{
			// Expressions answer false. Otherwise the answer is true when any list value, range or
			// filter-group child exists; with no filters at all it is true only for an aggregation
			// that has no attribute of its own, such as Sum over an attribute child.
			get
			{
				if (IsExpression)
				{
					return false;
				}

				if (
					FilterListValues.Count        == 0 &&
					FilterRanges.Ranges.Count     == 0 &&
					( FilterGroup == null || FilterGroup.FilterGroupChilds.Count     == 0) &&
					( FilterGroup == null || FilterGroup.FilterListValuesChild.Count == 0) &&
					( FilterGroup == null || FilterGroup.FilterRangesChild.Ranges.Count     == 0) &&
					( FilterGroup == null || FilterGroup.OtherFiltersChilds.Count == 0)
				)
				{
					// Example: an unfiltered Sum(Amount) node has no Attribute and a child, so
					// true; an unfiltered plain Amount column gives false.
					return Attribute == null && AggregatedQueryElement != null;
				}

				return true;
			}
		}

		#endregion

		#region Properties
		/// <summary>
		/// Descripción completa de la columna
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string CompleteDescription
		{
			get
			{
				return GetPropertyValue<string>("CompleteDescription");
			}
			set
			{
				// Setting the complete description raises the same ExecuteSetDescription flag as
				// Description does.
				this.ExecuteSetDescription = true;
				SetPropertyValue("CompleteDescription", value);
			}
		}

		/// <summary>
		/// Tipo de filtro
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string FilterType
		{
			get
			{
				return GetPropertyValue<string>("QueryElementFilterType");
			}
			set
			{
				SetPropertyValue("QueryElementFilterType", value);
			}
		}

		/// <summary>
		/// Cantidad de filas a mostrar en un filtro de Ranking
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string RankingCount
		{
			get
			{
				return GetPropertyValue<string>("RankingCount");
			}
			set
			{
				SetPropertyValue("RankingCount", value);
			}
		}

		/// <summary>
		/// Orden de la fila a mostrar en un filtro de Ranking
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string RankingOrder
		{
			get
			{
				return GetPropertyValue<string>("QueryElementRankingOrder");
			}
			set
			{
				SetPropertyValue("QueryElementRankingOrder", value);
			}
		}

		/// <summary>
		/// Indica si el elemento de la raiz de la estructura no se debe mostrar pero sirve para visualizar la estructura completa
		/// </summary>
		public bool IsOnlyAppearanceNode
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementIsOnlyAppearanceNode");
			}
			set
			{
				SetPropertyValue("QueryElementIsOnlyAppearanceNode", value);
			}
		}

		/// <summary>
		/// Funcion de agregación, si el AggregationType es igual a None, al valor será un string vacío.
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string FunctionType
		{
			get
			{
				return GetPropertyValue<string>("QueryElementFunctionType");
			}
			set
			{
				SetPropertyValue("QueryElementFunctionType", value);
			}
		}

		/// <summary>
		/// Tipo de funcion de agregacion
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public QueryElementAggregationType AggregationType
		{
			get
			{
				return GetPropertyValue<QueryElementAggregationType>("QueryElementAggregationTypeEnum");
			}
			set
			{
				SetPropertyValue("QueryElementAggregationTypeEnum", value);
			}
		}

		/// <summary>
		/// The getter yields the enum name, such as Sum. The setter matches count, sum and average
		/// without regard to case and leaves the current value alone for any other text.
		/// </summary>
		public string AggregationTypeDescription
		{
			get
			{
				return AggregationType.ToString();
			}
			set
			{
				// Calling ToString on a null value throws before the switch is reached.
				switch (value.ToString().ToLower())
				{
					case "count":
						AggregationType = QueryElementAggregationType.Count;
						break;
					case "sum":
						AggregationType = QueryElementAggregationType.Sum;
						break;
					case "average":
						AggregationType = QueryElementAggregationType.Average;
						break;
				}
			}
		}

		/// <summary>
		/// Flag que identifica que el query element es filtro
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public bool IsFilter
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementIsFilter");
			}
			set
			{
				SetPropertyValue("QueryElementIsFilter", value);
			}
		}

		/// <summary>
		/// Indica si el nodo es de ordenamiento de consulta
		/// </summary>
		public bool IsOrderNode
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementIsOrderNode");
			}
			set
			{
				SetPropertyValue("QueryElementIsOrderNode", value);
			}
		}

		/// <summary>
		/// Orden ascendente o descendente
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string Order
		{
			get
			{
				return GetPropertyValue<string>("QueryElementOrder");
			}
			set
			{
				SetPropertyValue("QueryElementOrder", value);
			}
		}

		/// <summary>
		/// Same mapping as the AggregationTypeDescription setter: unknown names leave
		/// AggregationType unchanged, whereas ConvertAggrgationTypeFromString turns them into Sum.
		/// </summary>
		public void SetAggregationType(string value)
		{
			switch (value.ToLower())
			{
				case "sum":
					this.AggregationType = QueryElementAggregationType.Sum;
					break;
				case "count":
					this.AggregationType = QueryElementAggregationType.Count;
					break;
				case "average":
					this.AggregationType = QueryElementAggregationType.Average;
					break;
			}
		}

		/// <summary>
		/// Lista de valores de la lista de filtro
		/// </summary>
		[KmwCollection]
		public IList<object> FilterListValues
		{
			get
			{
				return m_filterlistvalues;
			}
			// A null list is ignored, keeping FilterListValues non-null for the counts read in
			// AnyStructuredFilterOrAggregation and GetFormula.
			set
			{
				if (value != null)
				{
					m_filterlistvalues = value;
				}
			}
		}

		/// <summary>
		/// Indica si las FilterListValues se toman los valores con IN o con NOT IN
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public bool FilterlistvaluesWithIN
		{
			get
			{
				return m_filterlistvaluesin;
			}
			set
			{
				m_filterlistvaluesin = value;
			}
		}

		/// <summary>
		/// Formato del query element
		/// </summary>
		[KmwElement]
		public QueryElementFormat Format
		{
			get
			{
				return m_format;
			}
			// Unlike most setters this one accepts null; Serialize checks Format for null before
			// writing it.
			set
			{
				m_format = value;
			}
		}

		/// <summary>
		/// Agrupacion del query element
		/// </summary>
		[KmwElement]
		public QueryElementGrouping Grouping
		{
			get
			{
				return m_grouping;
			}
			set
			{
				m_grouping = value;
			}
		}

		/// <summary>
		/// Attribute del query element
		/// </summary>
		[KmwElement]
		[Browsable(false)]
		public Attribute Attribute
		{
			get
			{
				return m_attribute;
			}
			// Reads m_attribute.Name without a null check, so the value must not be null;
			// CopyPropertiesToQueryElement and CloneOnlyFirstQueryElement test for null before
			// assigning.
			set
			{
				m_attribute = value;

				// The visible name follows the attribute only while it is still flagged as
				// default, so a user-typed name survives a change of attribute.
				if (IsNameDefault)
				{
					Name = m_attribute.Name;
				}

				if (IsDescriptionDefault)
				{
					Description = m_attribute.Description;
				}

				// The defaults are refreshed from the attribute whatever the flags say.
				DefaultName = m_attribute.Name;
				DefaultDescription = m_attribute.Description;
			}
		}

		/// <summary>
		/// Si el QE es la funcion groupby me
		/// </summary>
		public bool GroupBy
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementGroupByMe");
			}
			set
			{
				SetPropertyValue("QueryElementGroupByMe", value);
			}
		}

		/// <summary>
		/// Indica si se muestra como primer nivel en la definicion del query en el arbol.
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public bool IsTreeFirstLevel
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementFirstTreeLevel");
			}
			set
			{
				SetPropertyValue("QueryElementFirstTreeLevel", value);
			}
		}

		/// <summary>
		/// Indica si el nombre es por default
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public bool IsNameDefault
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementNameIsValueDefault");
			}
			set
			{
				SetPropertyValue("QueryElementNameIsValueDefault", value);
			}
		}

		/// <summary>
		/// Flag que controla si el QE ya fue agregado mediante el editor de fuentes
		/// </summary>
		private bool ExecuteSetName
		{
			// Private, so only the Name setter and CopyPropertiesToQueryElement change this flag.
			get
			{
				return GetPropertyValue<bool>("QueryElementNameSetNameWasExecuted");
			}
			set
			{
				SetPropertyValue("QueryElementNameSetNameWasExecuted", value);
			}
		}

		/// <summary>
		/// Nombre por default
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string DefaultName
		{
			get
			{
				return GetPropertyValue<string>("QueryElementNameDefault");
			}
			set
			{
				SetPropertyValue("QueryElementNameDefault", value);
			}
		}

		/// <summary>
		/// Indica si la descripcion es por default
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public bool IsDescriptionDefault
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementDscIsValueDefault");
			}
			set
			{
				SetPropertyValue("QueryElementDscIsValueDefault", value);
			}
		}

		/// <summary>
		/// Flag que controla si el QE ya fue agregado mediante el editor de fuentes
		/// </summary>
		public bool ExecuteSetDescription
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementDscSetDscWasExecuted");
			}
			set
			{
				SetPropertyValue("QueryElementDscSetDscWasExecuted", value);
			}
		}

		/// <summary>
		/// Indica si el nodo es hijo del nodo filtro
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public bool IsNodeChildOfFiltersNode
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementIsNodeChildOfFiltersNode");
			}
			set
			{
				SetPropertyValue("QueryElementIsNodeChildOfFiltersNode", value);
			}
		}

		/// <summary>
		/// Descripcion por default
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string DefaultDescription
		{
			get
			{
				return GetPropertyValue<string>("QueryElementDscDefault");
			}
			set
			{
				SetPropertyValue("QueryElementDscDefault", value);
			}
		}

		/// <summary>
		/// Indica si el queryelement es Percentage
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public bool Percentage
		{
			get
			{
				return GetPropertyValue<bool>("QueryElementPercentage");
			}
			set
			{
				SetPropertyValue("QueryElementPercentage", value);
			}
		}

        #endregion

        #region MostFromInterface
        /// <summary>
        /// The display name is the string form, so lists and combo boxes show Name.
        /// </summary>
        public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Domains are not expanded, so an attribute on an enumerated domain keeps its stored
		/// numeric type; only Integer and Real count as numeric.
		/// </summary>
		public bool IsNumericType()
		{
			bool expandDomains = false;
			GeneXusType gxType;

			GetQueryElementType(expandDomains, out gxType);

			return (gxType == GeneXusType.Integer ||
					gxType == GeneXusType.Real);
		}

		/// <summary>
		/// Domains are expanded, so an attribute on an enumerated domain reports Character,
		/// matching the descriptions that replace its codes in results.
		/// </summary>
		public GeneXusType DataType()
		{
			GeneXusType gxType;

			GetQueryElementType(true, out gxType);

			return gxType;
		}

		/// <summary>
		/// Same test as IsNumericType except that an aggregation answers true at once, without
		/// resolving Percentage, the aggregation type or the aggregated child the way
		/// GetQueryElementType does.
		/// </summary>
		public bool IsNumericTypeSafe()
		{
			bool expandDomains = false;
			GeneXusType gxType;

			if (IsExpression)
			{
				String defPicture;
				bool isAggregation;
				bool anyTopLevelAggregation;
				ParseTokenExpression(expandDomains, out gxType, out defPicture, out isAggregation, out anyTopLevelAggregation);
			}
			else if (!IsAggregation())
			{
				ConvertFromDBtypeToType(this.Attribute, expandDomains, out gxType);
			}
			else
			{
				return true;
			}

			return (gxType == GeneXusType.Integer ||
					gxType == GeneXusType.Real);
		}

		/// <summary>
		/// Results are cached in one of two slots chosen by expandDomains. Example: the first call
		/// with false parses the tokens and fills m_cacheNotExpDomains, later false calls read that
		/// slot, and the first call with true parses again into m_cacheExpDomains.
		/// </summary>
		private void ParseTokenExpression(bool expandDomains, out GeneXusType returnGXType, out string defPicture, out bool isAggregation, out bool anyTopLevelAggregation)
		{

			QueryElementCacheForExpressions qeCache = null;

			if (expandDomains && m_cacheExpDomains != null)
			{
				qeCache = m_cacheExpDomains;
			}
			if (!expandDomains && m_cacheNotExpDomains != null)
			{
				qeCache = m_cacheNotExpDomains;
			}

			if (qeCache != null)
			{
				returnGXType = qeCache.ReturnGXType;
				defPicture = qeCache.DefPicture;
				isAggregation = qeCache.IsAggregation;
				anyTopLevelAggregation = qeCache.AnyTopLevelAggregation;
			}
			else
			{
				// Parsing runs on the token list from GetExpressionTokens, which is itself cached.
				ParseTokenExpressionNoCache(GetExpressionTokens(this.Expression), expandDomains, out returnGXType, out defPicture, out isAggregation, out anyTopLevelAggregation);

				qeCache = new QueryElementCacheForExpressions(returnGXType, defPicture, isAggregation, anyTopLevelAggregation);

				if (expandDomains)
				{
					m_cacheExpDomains = qeCache;
				}
				else
				{
					m_cacheNotExpDomains = qeCache;
				}
			}
		}

		/// <summary>
		/// Keeps two operand slots, left and right. Each operand fills left first and then right;
		/// an arithmetic operator folds left with the pending operator and right into left and
		/// records itself as the next pending operator. Example for Sum(Amount) / Count(Id): Sum
		/// takes Amount's type into left, "/" only records itself, Count gives Integer into right,
		/// and the final fold with "/" yields Real.
		/// </summary>
		private void ParseTokenExpressionNoCache(List<TokenData> tokens, bool expandDomains, out GeneXusType returnGXType, out string defPicture, out bool isAggregation, out bool anyTopLevelAggregation)
		{
			GeneXusType gxTypeLeft                 = GeneXusType.Undefined;
			String      operator_compute           = "";
			GeneXusType gxTypeRight                = GeneXusType.Undefined;
			String      defPictureLeft             = "";
			String      defPictureRight            = "";
			int         nextPosToParse             = 0;
			GeneXusType functionIsMethodGxType     = GeneXusType.Undefined;
			String      functionIsMethodDefPicture = "";
			GeneXusType methodBaseGxType           = GeneXusType.Undefined;
			String      methodBaseDefPicture       = "";
			bool        argIsAggregation;
			bool        argIsMethodArgOfTopLevelAgg;
			bool        functionWasMethod          = false;

			anyTopLevelAggregation = false;
			bool anyAggregation     = false;
			bool anyNotTopLevelAgg = false;

			for (int i = 0; i < tokens.Count; i++)
			{
				// Tokens already consumed by a nested parse or a skipped clause are passed over.
				if (i < nextPosToParse)
					continue;

				TokenData token = tokens[i];
				TokenData nextToken = (i + 1) < tokens.Count ? tokens[i + 1] : null;
				List<TokenData> argToParse;

				switch (token.Token)
				{
					case Token.DUMMY_TOKEN: continue;
					case Token.CLOSE_PAR: continue;
					case Token.OPEN_PAR:
						// A bare parenthesis group is parsed recursively from the token after it,
						// and its type becomes the next operand; a top-level aggregation found
						// inside counts for the whole expression.
						ParseInnerExpression(tokens, expandDomains, (i + 1), out functionIsMethodGxType, out functionIsMethodDefPicture, out argIsAggregation, out argIsMethodArgOfTopLevelAgg, out nextPosToParse);
						if (argIsMethodArgOfTopLevelAgg)
						{
							anyTopLevelAggregation = true;
						}
						if (gxTypeLeft == GeneXusType.Undefined)
						{
							gxTypeLeft     = functionIsMethodGxType;
							defPictureLeft = functionIsMethodDefPicture;
						}
						else
						{
							gxTypeRight     = functionIsMethodGxType;
							defPictureRight = functionIsMethodDefPicture;
						}
						break;
					case Token.BY:
					case Token.WEIGHTEDBY:
					case Token.WHERE:
						// se saltea la clausula completa
						int clauseStart;
						// WHERE may be written with or without a parenthesis, BY and WEIGHTEDBY
						// with one; example: WHERE ( ... ) starts the skipped clause two tokens
						// ahead, WHERE a > 1 one token ahead. Its contents never affect the result
						// type.
						if (token.Token == Token.WHERE && nextToken.Token != Token.OPEN_PAR)
						{
							clauseStart = i + 1;
						}
						else
						{
							clauseStart = i + 2;
						}
						GetInnerExpression(tokens, clauseStart, out argToParse, out nextPosToParse);
						break;
					case Token.FUNCTION:
					case Token.OTHER_ATTRIBUTE:
					case Token.QUOTED_STRING:
					case Token.DATE_CONST_X:
						if (token.Token == Token.FUNCTION)
						{
							// The METHOD token before this one made it a method name, so its type
							// is derived from the operand that preceded the dot, stored in
							// methodBaseGxType.
							if (functionWasMethod)
							{
								functionIsMethodGxType = methodBaseGxType;
								functionIsMethodDefPicture = methodBaseDefPicture;
								GetInnerExpression(tokens, (i + 2), out argToParse, out nextPosToParse);
							}
							else if (token.Word.ToUpper() == "SUM" || token.Word.ToUpper() == "AVERAGE" || token.Word.ToUpper() == "MAX" || token.Word.ToUpper() == "MIN" || token.Word.ToUpper() == "ADDMTH" || token.Word.ToUpper() == "ADDYR" || token.Word.ToUpper() == "EOM")
							{
								ParseInnerExpression(tokens, expandDomains, (i + 2), out functionIsMethodGxType, out functionIsMethodDefPicture, out argIsAggregation, out argIsMethodArgOfTopLevelAgg, out nextPosToParse);
							}
							else
							{
								functionIsMethodGxType = GeneXusType.Undefined;
								functionIsMethodDefPicture = "";
								GetInnerExpression(tokens, (i + 2), out argToParse, out nextPosToParse);
							}
						}
						else
						{
							functionIsMethodGxType = GeneXusType.Undefined;
							functionIsMethodDefPicture = "";
						}

						GeneXusType tokenTypeInt;
						String tokenDefPictureInt;
						// The resulting type and picture become the next operand, as in the
						// OPEN_PAR case.
						getTokenTypeAndDefPicture(token, expandDomains, functionWasMethod, functionIsMethodGxType, functionIsMethodDefPicture, out tokenTypeInt, out tokenDefPictureInt);
						if (gxTypeLeft == GeneXusType.Undefined)
						{
							gxTypeLeft     = tokenTypeInt;
							defPictureLeft = tokenDefPictureInt;
						}
						else
						{
							gxTypeRight     = tokenTypeInt;
							defPictureRight = tokenDefPictureInt;
						}

						if (token.Token == Token.FUNCTION)
						{
							functionWasMethod = false;
							// Sum, Average, Count, Max and Min count as a top-level aggregation;
							// any other function name, including the name of a method call, marks
							// the expression as containing a non-aggregate function.
							if (token.Word.ToUpper() != "SUM" &&
								token.Word.ToUpper() != "AVERAGE" &&
								token.Word.ToUpper() != "COUNT" &&
								token.Word.ToUpper() != "MAX" &&
								token.Word.ToUpper() != "MIN")
							{
								anyNotTopLevelAgg = true;
							}
							else
							{
								anyTopLevelAggregation = true;
							}
						}
						break;
					case Token.PLUS_MINUS:
					case Token.MULT_DIV:
						// With the right slot still Undefined operateTypes returns left unchanged,
						// so the first operator only records itself.
						operateTypes(gxTypeLeft, operator_compute, gxTypeRight, out gxTypeLeft);
						operatePictures(defPictureLeft, defPictureRight, out defPictureLeft);
						operator_compute = token.Word;
						// Clearing the right slot lets the next operand fill it before the
						// following fold.
						gxTypeRight = GeneXusType.Undefined;
						// Any arithmetic operator sets this flag, and the result below then
						// reports no plain aggregation.
						anyAggregation = true;
						break;
					case Token.METHOD:
						// The latest operand becomes the base of the method call and its slot is
						// cleared, so the method's result takes its place.
						functionWasMethod = true;
						if (gxTypeRight == GeneXusType.Undefined)
						{
							methodBaseGxType = gxTypeLeft;
							methodBaseDefPicture = defPictureLeft;
							gxTypeLeft = GeneXusType.Undefined;
						}
						else
						{
							methodBaseGxType = gxTypeRight;
							methodBaseDefPicture = defPictureRight;
							gxTypeRight = GeneXusType.Undefined;
						}
						break;
				}
			}

			// Example: Sum(Amount) alone gives true; Sum(Amount) / 2 gives false because of the
			// operator; Sum(Year(Date)) gives false because Year is not an aggregate.
			if (anyAggregation)
			{
				isAggregation = false;
			}
			else if (anyNotTopLevelAgg)
			{
				isAggregation = false;
			}
			else
			{
				isAggregation = anyTopLevelAggregation;
			}

			// A single operand is returned as is; otherwise the pending operator is applied one
			// last time.
			if (gxTypeRight == GeneXusType.Undefined)
			{
				returnGXType  = gxTypeLeft;
				defPicture = defPictureLeft;
			}
			else
			{
				operateTypes(gxTypeLeft, operator_compute, gxTypeRight, out returnGXType);
				operatePictures(defPictureLeft, defPictureRight, out defPicture);
			}

		}

		/// <summary>
		/// Collects tokens from start up to, but not including, the closing parenthesis that drops
		/// nesting below zero, and points nextStart just past it. Example: [SUM, (, A, +, B, ), *,
		/// 2] with start 2 gives [A, +, B] and nextStart 6, the "*". If no such parenthesis exists
		/// the range runs to the end of the list.
		/// </summary>
		private void GetInnerExpression(List<TokenData> tokens, int start, out List<TokenData> innerExpression, out int nextStart)
		{
			int NestedLevel = 0;
			int end = start;
			for (int i = start; i < tokens.Count; i++)
			{
				TokenData token = tokens[i];
				if (token.Token == Token.OPEN_PAR)
				{
					NestedLevel++;
				}
				else if (token.Token == Token.CLOSE_PAR)
				{
					NestedLevel--;
				}
				if (NestedLevel < 0)
				{
					end = i - 1;
					break;
				}
				end = i;
			}
			innerExpression = tokens.GetRange(start, end - start + 1);
			nextStart = start + innerExpression.Count + 1;
		}

		/// <summary>
		/// Extracts the parenthesized argument and types it with the same parser, returning where
		/// scanning should resume.
		/// </summary>
		private void ParseInnerExpression(List<TokenData> tokens, bool expandDomains, int start, out GeneXusType returnGXType, out string defPicture, out bool isAggregation, out bool anyTopLevelAggregation, out int nextStart)
		{
			List<TokenData> tokensForExp;
			GetInnerExpression(tokens, start, out tokensForExp, out nextStart);
			ParseTokenExpressionNoCache(tokensForExp, expandDomains, out returnGXType, out defPicture, out isAggregation, out anyTopLevelAggregation);
		}

		private void getTokenTypeAndDefPicture(TokenData token, bool expandDomains, bool functionIsMethod, GeneXusType gxTypeArgument, String defPictureArgument, out GeneXusType gxType, out String defPicture)
		{
			switch (token.Token)
			{
				case (Token.FUNCTION):
					if (functionIsMethod)
					{
						getMethodTypeAndDefPicture(token.Word, gxTypeArgument, defPictureArgument, out gxType, out defPicture);
					}
					else
					{
						getFunctionTypeAndDefPicture(token.Word, gxTypeArgument, defPictureArgument, out gxType, out defPicture);
					}
					break;
				case (Token.OTHER_ATTRIBUTE):
					// The attribute is looked up by the token's Id in the structure's model; its
					// picture comes from the ATT_PICTURE property.
					Attribute att = Attribute.Get(this.QueryStructurePart.Model, token.Id);
					ConvertFromDBtypeToType(att, expandDomains, out gxType);
					defPicture = att.GetPropertyValue<string>("ATT_PICTURE");
					break;
				case (Token.QUOTED_STRING):
					long dummyInt;
					float dummyReal;
					// Literal text is typed by content: "12" parses as Int64 and gives Integer,
					// "1.5" gives Real through Single.TryParse under the current culture, anything
					// else is Character.
					if (Int64.TryParse(token.Word, out dummyInt))
					{
						gxType = GeneXusType.Integer;
					}
					else if (Single.TryParse(token.Word, out dummyReal))
					{
						gxType = GeneXusType.Real;
					}
					else
					{
						gxType = GeneXusType.Character;
					}
					defPicture = "";
					break;
				case (Token.DATE_CONST_X):
					gxType = GeneXusType.DateTime;
					defPicture = "";
					break;
				default:
					gxType = GeneXusType.Character;
					defPicture = "";
					break;
			}
		}

		/// <summary>
		/// Names are compared in upper case. Sum, Max, Min, AddMth, AddYr and EoM take the
		/// argument's type and picture, Average gives Real with the argument's picture, Count gives
		/// Integer, and an unknown name falls to Character.
		/// </summary>
		private void getFunctionTypeAndDefPicture(String function, GeneXusType gxTypeArgument, String defPictureArgument, out GeneXusType gxType, out String defPicture)
		{
			switch (function.ToUpper())
			{
				case "SUM":
				case "MAX":
				case "MIN":
					gxType = gxTypeArgument;
					defPicture = defPictureArgument;
					break;
				case "AVERAGE":
					gxType = GeneXusType.Real;
					defPicture = defPictureArgument;
					break;
				case "COUNT":
					gxType = GeneXusType.Integer;
					defPicture = "";
					break;
				case "ADDMTH":
				case "ADDYR":
				case "EOM":
					gxType = gxTypeArgument;
					defPicture = defPictureArgument;
					break;
				case "CTOD":
				case "YMDTOD":
					gxType = GeneXusType.Date;
					defPicture = "99/99/9999";
					break;
				case "CTOT":
				case "TADD":
				case "YMDHMSTOT":
					gxType = GeneXusType.DateTime;
					defPicture = "99/99/9999 99:99:99";
					break;
				case "ISNULL":
				case "NULL":
					gxType = GeneXusType.Boolean;
					defPicture = "";
					break;
				case "CDOW":
				case "CHR":
				case "CMONTH":
				case "CONCAT":
				case "DTOC":
				case "FORMAT":
				case "LOWER":
				case "LTRIM":
				case "PADL":
				case "PADR":
				case "RTRIM":
				case "STR":
				case "STRREPLACE":
				case "SUBSTR":
				case "TRIM":
				case "TTOC":
				case "UPPER":
					gxType = GeneXusType.Character;
					defPicture = "";
					break;
				case "AGE":
				case "BYTECOUNT":
				case "DAY":
				case "DOW":
				case "HOUR":
				case "INT":
				case "LEN":
				case "MINUTE":
				case "MOD":
				case "MONTH":
				case "SECOND":
				case "STRSEARCH":
				case "STRSEARCHREV":
				case "TDIFF":
				case "YEAR":
					gxType = GeneXusType.Integer;
					defPicture = "";
					break;
				case "ROUND":
				case "ROUNDTOEVEN":
				case "TRUNC":
				case "VAL":
					gxType = GeneXusType.Real;
					defPicture = "";
					break;
				default:
					gxType = GeneXusType.Character;
					defPicture = "";
					break;
			}
		}

		/// <summary>
		/// Mirror of getFunctionTypeAndDefPicture for dot-method syntax: AddMonths, AddYears and
		/// EndOfMonth keep the base operand's type and picture, and unknown method names give
		/// Character.
		/// </summary>
		private void getMethodTypeAndDefPicture(String method, GeneXusType baseAttGXType, String defPictureBaseAtt, out GeneXusType gxType, out String defPicture)
		{
			switch (method.ToUpper())
			{
				case "ADDMONTHS":
				case "ADDYEARS":
				case "ENDOFMONTH":
					gxType = baseAttGXType;
					defPicture = defPictureBaseAtt;
					break;
				case "ADDSECONDS":
				case "TOUNIVERSALTIME":
					gxType = GeneXusType.DateTime;
					defPicture = "99/99/9999 99:99:99";
					break;
				case "ISEMPTY":
				case "ISMATCH":
				case "ISNULL":
					gxType = GeneXusType.Boolean;
					defPicture = "";
					break;
				case "PADLEFT":
				case "PADRIGHT":
				case "REPLACE":
				case "REPLACEREGEX":
				case "SUBSTRING":
				case "TOFORMATTEDSTRING":
				case "TOLOWER":
				case "TOSTRING":
				case "TOUPPPER":
				case "TRIM":
				case "TRIMEND":
				case "TRIMSTART":
					gxType = GeneXusType.Character;
					defPicture = "";
					break;
				case "AGE":
				case "DAY":
				case "DAYOFWEEK":
				case "DIFFERENCE":
				case "HOUR":
				case "INDEXOF":
				case "INTEGER":
				case "LASTINDEXOF":
				case "LENGTH":
				case "MINUTE":
				case "MONTH":
				case "SECOND":
				case "YEAR":
					gxType = GeneXusType.Integer;
					defPicture = "";
					break;
				case "ROUND":
				case "ROUNDTOEVEN":
				case "TRUNCATE":
				case "TONUMERIC":
					gxType = GeneXusType.Real;
					defPicture = "";
					break;
				default:
					gxType = GeneXusType.Character;
					defPicture = "";
					break;
			}
		}
		/// <summary>
		/// Result type of a binary operation. An Undefined right operand returns the left one; "+"
		/// of two Character values stays Character; "-" of two Date values gives Integer; a Real on
		/// either side of "+", "-" or "*" gives Real, otherwise Integer; "/" always gives Real; any
		/// other operator, including the empty one, keeps the left type. Example: Integer * Real
		/// gives Real.
		/// </summary>
		private void operateTypes(GeneXusType gxType1, string op, GeneXusType gxType2, out GeneXusType gxType)
		{
			if (gxType2 == GeneXusType.Undefined)
			{
				gxType = gxType1;
				return;
			}
			switch (op)
			{
				case "+":
					if (gxType1 == GeneXusType.Character && gxType2 == GeneXusType.Character)
					{
						gxType = GeneXusType.Character;
					}
					else if (gxType1 == GeneXusType.Real || gxType2 == GeneXusType.Real)
					{
						gxType = GeneXusType.Real;
					}
					else
					{
						gxType = GeneXusType.Integer;
					}
					break;
				case "-":
					if (gxType1 == GeneXusType.Date && gxType2 == GeneXusType.Date)
					{
						gxType = GeneXusType.Integer;
					}
					else if (gxType1 == GeneXusType.Real || gxType2 == GeneXusType.Real)
					{
						gxType = GeneXusType.Real;
					}
					else
					{
						gxType = GeneXusType.Integer;
					}
					break;
				case "*":
					if (gxType1 == GeneXusType.Real || gxType2 == GeneXusType.Real)
					{
						gxType = GeneXusType.Real;
					}
					else
					{
						gxType = GeneXusType.Integer;
					}
					break;
				case "/":
					gxType = GeneXusType.Real;
					break;
				default:
					gxType = gxType1;
					break;
			}
		}

		/// <summary>
		/// The first non-empty picture wins; example: "" and "ZZ9.99" give "ZZ9.99".
		/// </summary>
		private void operatePictures(String picture1, String picture2, out String returnDefPicture)
		{
			if (picture1 != "")
			{
				returnDefPicture = picture1;
			}
			else
			{
				returnDefPicture = picture2;
			}
		}

		/// <summary>
		/// A null attribute yields Character. With expandDomains an enumerated-domain attribute is
		/// Character because its codes are shown as descriptions. Numeric and decimal types depend
		/// on decimals: 0 decimals gives Integer, example 2 decimals gives Real.
		/// </summary>
		private void ConvertFromDBtypeToType(Attribute att, bool expandDomains, out GeneXusType gxType)
		{
			if (att == null)
			{
				gxType = GeneXusType.Character;
				return;
			}
			if (expandDomains && GenericHelper.IsEnumeratedDomain(att))
			{
				gxType = GeneXusType.Character;
				return;
			}

			switch (att.Type)
			{
				case (eDBType.NUMERIC):
				case (eDBType.DECIMAL):
					if (att.Decimals == 0)
					{
						gxType = GeneXusType.Integer;
					}
					else
					{
						gxType = GeneXusType.Real;
					}
					break;
				case (eDBType.DATETIME):
					gxType = GeneXusType.DateTime;
					break;
				case (eDBType.DATE):
					gxType = GeneXusType.Date;
					break;
				case (eDBType.BOOLEAN):
					gxType = GeneXusType.Boolean;
					break;
				case (eDBType.CHARACTER):
				case (eDBType.LONGVARCHAR):
				case (eDBType.VARCHAR):
					gxType = GeneXusType.Character;
					break;
				default:
					gxType = GeneXusType.Character;
					break;
			}
		}

		/// <summary>
		/// Expressions go through the cached token parse first, even when they aggregate. Attribute
		/// columns use the attribute's type. Aggregations are Real when shown as percentage,
		/// Integer for Count, Real for Average, and otherwise take the aggregated child's type.
		/// </summary>
		public void GetQueryElementType(bool expandDomains, out GeneXusType gxType)
		{
			if (IsExpression)
			{
				String defPicture;
				bool isAggregation;
				bool anyTopLevelAggregation;
				ParseTokenExpression(expandDomains, out gxType, out defPicture, out isAggregation, out anyTopLevelAggregation);
			}
			else if (!IsAggregation())
			{
				ConvertFromDBtypeToType(this.Attribute, expandDomains, out gxType);
			}
			else
			{
				if (Percentage)
				{
					gxType = GeneXusType.Real;
				}
				else
				{
					switch (this.AggregationType)
					{
						case QueryElementAggregationType.Count:
							gxType = GeneXusType.Integer;
							break;
						case QueryElementAggregationType.Average:
							gxType = GeneXusType.Real;
							break;
						default:
							// Sum and the remaining kinds recurse into the child with domains
							// unexpanded, so a sum over an enumerated-domain attribute still
							// reports its numeric type.
							this.AggregatedQueryElement.GetQueryElementType(false, out gxType);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Builds the result-table column. The caption falls back to DefaultDescription when
		/// Description is empty; the name comes from GetAlias, which for positions other than plain
		/// columns may draw a new alias from GenericHelper.nextAlias.
		/// </summary>
		public DataColumn GetDataColumn(int position)
		{
			bool expandDomains = true;

			DataColumn result = new DataColumn();
			result.Caption = Description == "" ? DefaultDescription : Description;

			GeneXusType gxType;
			GetQueryElementType(expandDomains, out gxType);

			result.DataType = GXTypeToCSType(gxType);
			result.ColumnName = GetAlias(position);

			return result;
		}
		/// <summary>
		/// Undefined and any type not listed return null, leaving the column's DataType unset.
		/// </summary>
		private Type GXTypeToCSType(GeneXusType gxType)
		{
			switch (gxType)
			{
				case (GeneXusType.Boolean):
					return typeof(Boolean);
				case (GeneXusType.Character):
					return typeof(String);
				case (GeneXusType.Date):
				case (GeneXusType.DateTime):
					return typeof(DateTime);
				case (GeneXusType.Integer):
					return typeof(Int64);
				case (GeneXusType.Real):
					return typeof(float);
			}
			return null;
		}

		/// <summary>
		/// Unlike SetAggregationType, any unrecognized name becomes Sum.
		/// </summary>
		private QueryElementAggregationType ConvertAggrgationTypeFromString(string value)
		{
			string aux = value.ToLower();

			switch (aux)
			{
				case ("sum"):
					return QueryElementAggregationType.Sum;
				case ("count"):
					return QueryElementAggregationType.Count;
				case ("average"):
					return QueryElementAggregationType.Average;
				default:
					return QueryElementAggregationType.Sum;
			}
		}

		/// <summary>
		/// Reads the attributes in a fixed order inside one try block. A missing attribute throws
		/// when .Value is read on null, the exception is swallowed, and every property after it
		/// keeps its previous value.
		/// </summary>
		private void KmwImportProperties(XmlNode element)
		{
			try
			{
                Name = element.Attributes["Name"].Value.ToString();
                Description = element.Attributes["Description"].Value.ToString();
                FilterType = element.Attributes["FilterType"].Value.ToString();
                FunctionType = element.Attributes["FunctionType"].Value.ToString();
                QueryElementAggregationTypeConverter aggtypeconvert = new QueryElementAggregationTypeConverter(typeof(QueryElementAggregationType));
                AggregationType = ConvertAggrgationTypeFromString(element.Attributes["AggregationType"].Value.ToString());
                IsTreeFirstLevel = (element.Attributes["IsTreeFirstLevel"].Value.ToString().ToLower() == "true");
                IsNameDefault = (element.Attributes["IsNameDefault"].Value.ToString().ToLower() == "true");
                DefaultName = element.Attributes["DefaultName"].Value.ToString();
                IsDescriptionDefault = (element.Attributes["IsDescriptionDefault"].Value.ToString().ToLower() == "true");
                IsNodeChildOfFiltersNode = (element.Attributes["IsNodeChildOfFiltersNode"].Value.ToString().ToLower() == "true");
                DefaultDescription = element.Attributes["DefaultDescription"].Value.ToString();
				RankingCount = element.Attributes["RankingCount"].Value.ToString();
				RankingOrder = element.Attributes["RankingOrder"].Value.ToString();
                Percentage = (element.Attributes["Percentage"].Value.ToString().Trim().ToLower() == "true");
				FilterlistvaluesWithIN = (element.Attributes["FilterlistvaluesWithIN"].Value.ToString().Trim().ToLower() == "true");
				Order = element.Attributes["Order"].Value.ToString().Trim();
				// Clearing first means the complete description ends up empty when its attribute
				// is missing.
				CompleteDescription = "";
				CompleteDescription = element.Attributes["CompleteDescription"].Value.ToString().Trim();
				ShowAllValues = (element.Attributes["ShowAllValues"].Value.ToString().Trim().ToLower() == "true");
                IsFilter = (element.Attributes["IsFilter"].Value.ToString().Trim().ToLower() == "true");
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Looks up the attribute by the node's inner text in the structure's model. Both a failed
		/// lookup and a null result are reported as an exception built from the AttNotExistInKB
		/// message with the attribute text.
		/// </summary>
		private Attribute KmwImportAttribute(XmlNode element, IReferenceResolver resolver)
		{
			Attribute att = null;

			try
			{
				att = Attribute.Get(m_Structure.Model, element.InnerText.ToString());
			}
			catch (Exception)
			{
				throw new Exception(String.Format(Messages.AttNotExistInKB, element.SelectSingleNode("Attribute") == null ? element.InnerText : element.SelectSingleNode("Attribute").InnerText.ToString()));
			}
			if (att == null)
			{
				throw new Exception(String.Format(Messages.AttNotExistInKB, element.SelectSingleNode("Attribute") == null ? element.InnerText : element.SelectSingleNode("Attribute").InnerText.ToString()));
			}
			return att;
		}

		/// <summary>
		/// Importa el valor de la FilterListvalues ya sea un query element o un query value
		/// </summary>
		/// <param name="node">Nodo</param>
		/// <returns>El valor de la filterlistvalues ya sea un query element o un query value</returns>
		internal static Object KmwImportValue(XmlNode node, QueryStructurePart structure, IReferenceResolver resolver)
		{
			bool isqueryvalue = true;
			Object value = null;

			try
			{
				String aux = node.Attributes["IsNameDefault"].Value.ToString();

				//Si tiene el IsNameDefault, es query element
				isqueryvalue = false;

			}
			catch (Exception)
			{
			}

			if (isqueryvalue == true)
			{
				//Es query value, entonces solo importo el query value
				value = new QueryValue(structure);
				((QueryValue)value).KmwImport(node);
			}
			else
			{
				//Es query element, entonces importo el query element
				value = new QueryElement(structure, true);
				(value as QueryElement).KmwImport(node, resolver);
			}

			return value;
		}

		/// <summary>
		/// Each child node names an attribute in its name attribute; a failed lookup is rethrown
		/// with the AttNotExistInKB message.
		/// </summary>
		private IList<Attribute> KmwImportAggregatdByAttributes(XmlNode node, IReferenceResolver resolver)
		{
			Attribute att = null;
			IList<Attribute> attributes = new List<Attribute>();

			foreach (XmlNode attribute in node.SelectNodes("*"))
			{
				try
				{
					att = Attribute.Get(m_Structure.Model, attribute.Attributes["name"].Value.ToString());
					attributes.Add(att);
				}
				catch (Exception)
				{
					throw new Exception(String.Format(Messages.AttNotExistInKB, attribute.Attributes["Name"].Value.ToString()));
				}
			}
			return attributes;
		}

		/// <summary>
		/// Properties are imported before the attribute, so the IsNameDefault and
		/// IsDescriptionDefault flags are in place when the Attribute setter decides whether to
		/// overwrite Name and Description. Format and grouping are replaced with fresh instances
		/// bound to this element, and the aggregated child is imported recursively.
		/// </summary>
		public void KmwImport(XmlNode element, IReferenceResolver resolver)
		{
			XmlNode node;
			KmwImportProperties(element);

			node = element.SelectSingleNode("Expression");
			if (node != null)
			{
				if (node.FirstChild != null)
				{
					// Assigning through the property clears the caches built for any earlier
					// expression.
					Expression = node.FirstChild.Value;
				}
			}

			node = element.SelectSingleNode("Format");
			if (node != null)
			{
				m_format = new QueryElementFormat(this);
				Format.KmwImport(node, resolver);
			}
			node = element.SelectSingleNode("Attribute");
			if (node != null)
			{
				Attribute = KmwImportAttribute(node, resolver);
			}
			node = element.SelectSingleNode("AggregatedQueryElement");
			if (node != null)
			{
				QueryElement auxqe = new QueryElement(m_Structure, true);
				auxqe.KmwImport(node, resolver);
				// Going through the setter links the child's Parent and may move this element's
				// default axis to NoAxis.
				AggregatedQueryElement = auxqe;
			}
			node = element.SelectSingleNode("AggregatedBy");
			if (node != null)
			{
				AggregatedBy = KmwImportAggregatdByAttributes(node, resolver);
			}
			node = element.SelectSingleNode("FilterGroup");
			if (node != null)
			{
				FilterGroup = new QueryFilterGroup(m_Structure);
				FilterGroup.KmwImport(node, resolver);
			}
			node = element.SelectSingleNode("FilterListValues");
			if (node != null)
			{
				// Values read here replace the list instead of being added to it.
				FilterListValues.Clear();
				foreach (XmlNode subnode in node.ChildNodes)
				{
					FilterListValues.Add(KmwImportValue(subnode, m_Structure, resolver));
				}
			}
			node = element.SelectSingleNode("FilterRanges");
			if (node != null)
			{
				FilterRanges = new QueryRangeCollection(m_Structure);
				FilterRanges.KmwImport(node, resolver);
			}
			node = element.SelectSingleNode("Grouping");
			if (node != null)
			{
				m_grouping = new QueryElementGrouping(this);
				Grouping.KmwImport(node, resolver);
			}
		}

		/// <summary>
		/// Only the attribute Id is written; DeserializeAttribute resolves it against the model
		/// again.
		/// </summary>
		private void SerializeAttribute(Attribute attribute, XmlWriter xtw)
		{
			xtw.WriteStartElement("Attribute");
			xtw.WriteAttributeString("Id", attribute.Id.ToString());
			xtw.WriteEndElement();
		}

		/// <summary>
		/// Serializa el valor de una FilterListvalues ya sea un query element o un query value
		/// </summary>
		/// <param name="value">Valor</param>
		/// <param name="xtw">XmlWriter a serializar</param>
		internal static void SerielizeValue(Object value, XmlWriter xtw)
		{
			if (value != null)
			{
				xtw.WriteStartElement("Vaue");

				if (value is QueryValue)
				{
					xtw.WriteAttributeString("type", "queryvalue");
					(value as QueryValue).Serialize(xtw);
				}
				else
				{
					xtw.WriteAttributeString("type", "queryelement");
					(value as QueryElement).Serialize(xtw);
				}

				xtw.WriteEndElement();
			}
		}

		/// <summary>
		/// Writes QueryElement with a Properties child holding the base property XML, then
		/// Expression, the Attribute id, AggregatedQueryElement wrapping a nested QueryElement,
		/// AggregatedBy, FilterGroup, FilterListValue with its IsIN flag, ranges, format and, for
		/// plain columns only, grouping. Deserialize reads back the same names.
		/// </summary>
		internal void Serialize(System.Xml.XmlWriter xtw)
		{
			xtw.WriteStartElement("QueryElement");
			xtw.WriteStartElement("Properties");
			// The base class's XML is inserted as raw markup, so it must already be well formed.
			xtw.WriteRaw( base.SerializeToXml() );
			xtw.WriteEndElement();
			// The element is written only for a non-empty expression, which lets Deserialize read
			// its first child without a check.
			if (IsExpression)
			{
				xtw.WriteElementString("Expression", Expression);
			}

			if (Attribute != null)
			{
				SerializeAttribute(Attribute, xtw);
			}
			if (AggregatedQueryElement != null)
			{
				xtw.WriteStartElement("AggregatedQueryElement");
				AggregatedQueryElement.Serialize(xtw);
				xtw.WriteEndElement();
			}
			if (AggregatedBy != null)
			{
				xtw.WriteStartElement("AggregatedBy");
				foreach (Attribute attribute in AggregatedBy)
				{
					SerializeAttribute(attribute, xtw);
				}
				xtw.WriteEndElement();
			}
			if (FilterGroup != null)
			{
				FilterGroup.Serialize(xtw);
			}
			if (FilterListValues != null)
			{
				xtw.WriteStartElement("FilterListValue");
				// The flag is written in lower case, matching the exact "true" comparison in
				// Deserialize.
				xtw.WriteAttributeString("IsIN", FilterlistvaluesWithIN.ToString().Trim().ToLower());
				foreach (object value in FilterListValues)
				{
					SerielizeValue(value, xtw);
				}
				xtw.WriteEndElement();
			}
			if (FilterRanges != null)
			{
				FilterRanges.Serialize(xtw);
			}
			if (Format != null)
			{
				Format.Serialize(xtw);
			}
			// Filters and order nodes carry no grouping in the output.
			if ((Grouping != null) && ((IsFilter == false) && (IsOrderNode == false)))
			{
				Grouping.Serialize(xtw);
			}
			xtw.WriteEndElement();
		}

		/// <summary>
		/// The serialized XML as a string, built with the same Serialize used for storage.
		/// </summary>
		internal string ToStringLanguage()
		{
			using (System.IO.StringWriter sw = new System.IO.StringWriter())
			using (System.Xml.XmlTextWriter textWriter = new System.Xml.XmlTextWriter(sw))
			{
				this.Serialize(textWriter);
				return sw.ToString();
			}
		}

		/// <summary>
		/// A missing or zero Id and an Id not found in the model raise GxException with the
		/// MEAttInQueryDefinitionNotExist message. The model is taken from the structure's
		/// KBObject.
		/// </summary>
		private void DeserializeAttribute(XmlNode node, out Attribute attribute)
		{
			int id;
			XmlDocumentHelper helper = new XmlDocumentHelper(node);
			if (!helper.ReadAttribute("Id", out id) || id == 0)
			{
				throw new GxException(string.Format(Messages.MEAttInQueryDefinitionNotExist, id));
			}

			attribute = Attribute.Get((this.m_Structure.KBObject.Model), id);

			if (attribute == null)
			{
				throw new GxException(string.Format(Messages.MEAttInQueryDefinitionNotExist, id));
			}
		}

		/// <summary>
		/// Deserializa el nodo 
		/// </summary>
		/// <param name="node">Nodo a deserializar</param>
		/// <param name="value">Query element que devuelve desearializado</param>
		internal static void DeserielizeValue(XmlNode node, QueryStructurePart structure, out object value)
		{
			value = null;

			if (node != null)
			{
				string attype = node.Attributes["type"].Value.ToString();

				if (attype == "queryvalue")
				{
					XmlNode subnode = node.SelectSingleNode("QueryValue");
					QueryValue aux = new QueryValue(structure);
					aux.Deserialize(subnode);
					value = aux;
				}
				else
				{
					XmlNode subnode = node.SelectSingleNode("QueryElement");
					QueryElement aux = new QueryElement(structure, true);
					aux.Deserialize(subnode);
					value = aux;
				}
			}
		}

		/// <summary>
		/// Every child node must carry a valid attribute Id; the first bad one aborts with the
		/// exception from DeserializeAttribute.
		/// </summary>
		private void DeserializeAggregatdByAttributes(XmlNode node, out IList<Attribute> attributes)
		{
			Attribute att = null;
			attributes = new List<Attribute>();

			foreach (XmlNode attribute in node.SelectNodes("*"))
			{
				DeserializeAttribute(attribute, out att);
				attributes.Add(att);
			}
		}

		/// <summary>
		/// The Properties child is required because its inner XML is read without a null check.
		/// Base properties load first so the default flags are set before the Attribute setter
		/// runs; the remaining parts are optional and are built only when their nodes exist.
		/// </summary>
		internal void Deserialize(XmlNode node)
		{
			Attribute attribute;

			XmlNode subnode = node.SelectSingleNode("Properties");

            base.DeserializeFromXml(subnode.InnerXml);

			subnode = node.SelectSingleNode("Attribute");
			if (subnode != null)
			{
				DeserializeAttribute(subnode, out attribute);
				Attribute = attribute;
			}
			subnode = node.SelectSingleNode("Expression");
			if (subnode != null)
			{
				Expression = subnode.FirstChild.Value;
			}
			// The nested element sits one level down, inside the AggregatedQueryElement wrapper
			// written by Serialize.
			subnode = node.SelectSingleNode("AggregatedQueryElement/QueryElement");
			if (subnode != null)
			{
				QueryElement aggregatedElement = new QueryElement(m_Structure, true);
				aggregatedElement.Deserialize(subnode);
				AggregatedQueryElement = aggregatedElement;
			}
			subnode = node.SelectSingleNode("AggregatedBy");
			if (subnode != null)
			{
				IList<Attribute> auxAttributes;
				DeserializeAggregatdByAttributes(subnode, out auxAttributes);
				AggregatedBy = auxAttributes;
			}
			subnode = node.SelectSingleNode("FilterGroup");
			if (subnode != null)
			{
				FilterGroup = new QueryFilterGroup(m_Structure);
				FilterGroup.Deserialize(subnode);
			}
			subnode = node.SelectSingleNode("FilterListValue");
			if (subnode != null)
			{
				FilterListValues.Clear();

				object value;
				foreach (XmlNode lstvalue in subnode.ChildNodes)
				{
					DeserielizeValue(lstvalue, m_Structure, out value);
					FilterListValues.Add(value);
				}
				// Defaults to IN; a missing IsIN attribute throws inside the try and leaves that
				// default.
				FilterlistvaluesWithIN = true; //Valor por defecto que se aplicara si no se recupera el valor del nodo
				try
				{
					FilterlistvaluesWithIN = subnode.Attributes["IsIN"].Value.ToString().Trim() == "true";
				}
				catch (Exception) { }
			}
			subnode = node.SelectSingleNode("QueryRanges");
			if (subnode != null)
			{
				FilterRanges = new QueryRangeCollection(m_Structure);
				FilterRanges.Deserialize(subnode);
			}
			subnode = node.SelectSingleNode("Format");
			if (subnode != null)
			{
				m_format = new QueryElementFormat(this);
				Format.Deserialize(subnode);
			}
			subnode = node.SelectSingleNode("Grouping");
			if (subnode != null)
			{
				m_grouping = new QueryElementGrouping(this);
				Grouping.Deserialize(subnode);
			}
		}

		/// <summary>
		/// Non-filter elements are tokenized as value expressions that may carry where, weightedby
		/// or by clauses; filters as conditions that may hold aggregations and subqueries. Parser
		/// exceptions propagate from here, unlike in prologGetAllFilters.
		/// </summary>
		private List<TokenData> GetExpressionTokens(string expression)
		{
			if (m_cacheGetExpressionTokens == null)
			{
				if (this.IsFilter == false)
				{
					QueryLanguageParser parser = new QueryLanguageParser(m_Structure, ParserType.QueryElement);
					m_cacheGetExpressionTokens = parser.GetTokensForExpresionWithWhereWeightedByOrBy(this.ValidGXExpression(expression));
				}
				else
				{
                    QueryLanguageParser parser = new QueryLanguageParser(m_Structure, ParserType.Filter);
					m_cacheGetExpressionTokens = parser.GetTokensForConditionWithAggregationsAndSubqueries(this.ValidGXExpression(expression));
				}
			}
			return m_cacheGetExpressionTokens;
		}
		#endregion

		#region Prolog structures

		/// <summary>
		/// Produces parallel lists: the element's own expression and alias first, then one pair per
		/// client-side formula item. Example: a column at position 3 gets alias F3, and an item
		/// named X would get F3X, the same prefix GetClientSideFormulaString uses.
		/// </summary>
		public void prologGetBEElements(int qryId, bool expandDomains, int position,
				out List<string> expressions,
				out List<string> aliases,
				ref ArrayList whenFilters,
				List<FilterOtherWithAgg> filterOtherConAgg,
				ref ArrayList queriesFound
				)
		{
			expressions = new List<string>();
			aliases = new List<string>();

			string expression;
			string expressionAlias;

			if (IsExpression)
			{
				List<TokenData> tokens = GetExpressionTokens(Expression);
				// Expressions are converted from tokens; this path does not touch whenFilters or
				// queriesFound.
				expression = prologGetItemAggForExpressionMain(position, tokens, IsFilter, expandDomains, filterOtherConAgg);
				expressions.Add(expression);
				expressionAlias = GetAlias(position);
				aliases.Add(expressionAlias);
			}
			else
			{
				// Attribute and aggregation columns go through the recursive builder, starting
				// with no inherited filter.
				expression = prologGetItemAgg(qryId, position, "", expandDomains, ref whenFilters, filterOtherConAgg, ref queriesFound);
				expressions.Add(expression);
				expressionAlias = GetAlias(position);
				aliases.Add(expressionAlias);
			}

			if (IsClientSideFormula)
			{
				foreach (ClientSideFormulaItem item in ClientSideFormulaItems)
				{
					// Each item gets its own throwaway list, so aggregate filters produced for an
					// item are not added to the caller's filterOtherConAgg.
					List<FilterOtherWithAgg> auxFilterOtherConAgg = new List<FilterOtherWithAgg>();
					expression = prologGetItemAggForExpressionMain(position, item.Tokens, IsFilter, expandDomains, auxFilterOtherConAgg);
					expressions.Add(expression);
					expressionAlias = GetAlias(position) + item.Name;
					aliases.Add(expressionAlias);
				}
			}
		}

		/// <summary>
		/// Filter expressions are first rewritten so their condition reads as a where on the
		/// element itself.
		/// </summary>
		private string prologGetItemAggForExpressionMain(int position, IEnumerable<TokenData> tokens, bool isFilter, bool expandDomains, List<FilterOtherWithAgg> filterOtherConAgg)
		{
			if (isFilter)
			{
				tokens = ConvertFilterIntoQueryElement(tokens);
			}

			return prologGetItemAggForExpression(position, tokens, expandDomains, filterOtherConAgg);
		}

		/// <summary>
		/// Plain columns at a non-zero position get "F" plus the position, example position 2 gives
		/// F2; filters, aggregated order nodes and everything else draw a fresh alias. A
		/// non-aggregated order node reuses the alias of the first non-aggregated element in the
		/// structure whose text without where matches its own, so ordering refers to that selected
		/// column.
		/// </summary>
		private string GetAlias(int position)
		{
			string expressionAlias = "";
			if ((position != 0) && (IsFilter == false) && (IsOrderNode == false))
			{
				expressionAlias = "F" + position.ToString().Trim();
			}
			else if (IsFilter)
			{
				expressionAlias = GenericHelper.nextAlias();
			}
			else if (IsOrderNode && IsAggregation())
			{
				expressionAlias = GenericHelper.nextAlias();
			}
			else if (IsOrderNode && (IsAggregation() == false))
			{
				int posQE = 0;
				bool foundEquality = false;
				// posQE is counted from 1, matching the positions that produce the F aliases.
				foreach (QueryElement qe in this.QueryStructurePart.Elements)
				{
					posQE++;
					if ( (qe.IsAggregation() == false) && ((qe.ExpressionWithoutWhere) == (this.ExpressionWithoutWhere)) )
					{
						expressionAlias = qe.GetAlias(posQE);
						foundEquality = true;
						break;
					}
				}
				if (!foundEquality)
				{
					expressionAlias = GenericHelper.nextAlias();
				}
			}
			else
			{
				expressionAlias = GenericHelper.nextAlias();
			}
			return expressionAlias;
		}

		/// <summary>
		/// Tokenizes the expression, or for attribute columns the tag with attribute names and
		/// filters, and drops everything from the first where found outside parentheses. Example:
		/// "Sum(Amount where Year = 1) where Country = 'A'" becomes "Sum(Amount where Year = 1)",
		/// since the inner where sits at nesting 1.
		/// </summary>
		public string ExpressionWithoutWhere
		{
			get
			{
				QueryLanguageParser parser = new QueryLanguageParser(this.QueryStructurePart, (IsFilter) ? ParserType.Filter : ParserType.QueryElement);
				string expression = (IsExpression ? Expression : CalculateTag(true, true));
				List<string> inputTokens = parser.StringToTokens(expression);
				List<string> outTokens = new List<string>();
				int parNesting = 0;
				foreach (string token in inputTokens)
				{
					if (token == "(")
					{
						parNesting++;
					}
					else if (token == ")")
					{
						parNesting--;
					}
					// The keyword test ignores case.
					if ((token.ToLower() == "where") && (parNesting == 0))
					{
						break;
					}
					outTokens.Add(token);
				}
				return parser.TokensToString(outTokens);
			}
		}

		/// <summary>
		/// Drops tokens that TokensHelper.IsDummyToken recognizes, keeping the rest in order.
		/// </summary>
		private List<TokenData> preprocessLstTokens(IEnumerable<TokenData> LstTokensIn)
		{
			List<TokenData> lstTokensOut = new List<TokenData>();

			foreach (TokenData token in LstTokensIn)
			{
				if (TokensHelper.IsDummyToken(token) == false)
				{
					lstTokensOut.Add(token);
				}
			}

			return lstTokensOut;
		}

		/// <summary>
		/// Inserts WHERE and SELF before the first relational operator only, so a filter condition
		/// becomes a where on the element itself. Example: [Amount, &gt;, 100] becomes [Amount,
		/// WHERE, SELF, &gt;, 100]; later operators are copied unchanged.
		/// </summary>
		private IEnumerable<TokenData> ConvertFilterIntoQueryElement(IEnumerable<TokenData> tokens)
		{
			List<TokenData> QueryElementTokens = new List<TokenData>();

			bool isPreviousRelOpToken = false;

			foreach (TokenData token in tokens)
			{
				if ((token.Token == Token.REL_OP) && (isPreviousRelOpToken == false))
				{
					QueryElementTokens.Add(TokensHelper.getWhereTokenData());
					QueryElementTokens.Add(TokensHelper.getSelfTokenData());
					QueryElementTokens.Add(token);

					isPreviousRelOpToken = true;
				}
				else
				{
					QueryElementTokens.Add(token);
				}
			}
			return QueryElementTokens;
		}

		/// <summary>
		/// Sorts tokens into the main expression and the parts after WHERE, BY and WEIGHTEDBY. Only
		/// keywords outside parentheses switch the target list, and the keyword tokens themselves
		/// are dropped. Example: Sum(A) by (B) where C &gt; 1 gives [Sum, (, A, )], [(, B, )] and
		/// [C, &gt;, 1].
		/// </summary>
		private void SplitTokens(IEnumerable<TokenData> tokens, out List<TokenData> tokensExpression, out List<TokenData> tokensAfterWhere, out List<TokenData> tokensAfterBy, out List<TokenData> tokensAfterWeightedBy)
		{
			ParsingAfter parsingNow = ParsingAfter.None;
			tokensExpression = new List<TokenData>();
			tokensAfterWhere = new List<TokenData>();
			tokensAfterBy = new List<TokenData>();
			tokensAfterWeightedBy = new List<TokenData>();
			int openClosePar = 0;

			foreach (TokenData token in tokens)
			{
				if (token.Token == Token.OPEN_PAR)
				{
					// The counter is updated before the keyword test; a keyword nested inside
					// parentheses stays in the current list.
					openClosePar++;
				}
				if (token.Token == Token.CLOSE_PAR)
				{
					openClosePar--;
				}
				if ((token.Token == Token.WHERE) && (openClosePar == 0))
				{
					parsingNow = ParsingAfter.Where;
				}
				else if ((token.Token == Token.WEIGHTEDBY) && (openClosePar == 0))
				{
					parsingNow = ParsingAfter.WeightedBy;
				}
				else if ((token.Token == Token.BY) && (openClosePar == 0))
				{
					parsingNow = ParsingAfter.By;
				}
				else if (parsingNow == ParsingAfter.Where)
				{
					tokensAfterWhere.Add(token);
				}
				else if (parsingNow == ParsingAfter.By)
				{
					tokensAfterBy.Add(token);
				}
				else if (parsingNow == ParsingAfter.WeightedBy)
				{
					tokensAfterWeightedBy.Add(token);
				}
				else
				{
					tokensExpression.Add(token);
				}
			}
		}

		/// <summary>
		/// Expects the main part to start with an aggregate function name and an open parenthesis
		/// and to end with its closing parenthesis. It strips those, types the inner expression,
		/// routes the WHERE conditions by kind, collects By attribute ids and, for averages, the
		/// weighting attribute, and packs it all through structMakeItemAgg.
		/// </summary>
		private void iAggSUMtoPrologTokens(int position, IEnumerable<TokenData> tokens, bool expandDomains, List<FilterOtherWithAgg> filterOtherConAgg, out string iAggSUM)
		{
			List<TokenData> tokensExpression;
			List<TokenData> tokensAfterWhere;
			List<TokenData> tokensAfterBy;
			List<TokenData> tokensAfterWeightedBy;

			string item_exp = "";
			string item_fil = "";

			SplitTokens(tokens, out tokensExpression, out tokensAfterWhere, out tokensAfterBy, out tokensAfterWeightedBy);

			// Movimiento para facilitar el parseo
			// Esto se realizo a raiz de la representacion interna de la instruccion SUM()
			// estas lineas initilizan los valores que se van a utilizar, luego se reordena el tokensExpression y por ultimo se le asigna valor a iAggSUM
			int      nroTokensFound;
			// The function code is mapped from the function's own word, example Sum, by the same
			// helper prologGetAggFnc uses.
			string aggfunc  = QueryStructHelper.structGetAggFnc(tokensExpression[0].Word);	// Function = SUM (in this case) utilizado en iAggSUM, posicion 1
			// These three removals leave only the aggregate's argument, including any where
			// written inside the parentheses.
			tokensExpression.RemoveAt(0);				// Sacar funcion
			tokensExpression.RemoveAt(0);				// Sacar parentesis abriendo
			tokensExpression.RemoveAt( tokensExpression.Count - 1 );				// Sacar parentesis cerrando

			// procesar filtros que contengan condiciones
			TokenData att_sum = tokensExpression[0];		// Atributo Sum
			List<TokenData> tokensFilterSelf;				// Filtros con condiciones
			List<TokenData> tokensFilterOther;				// Filtros del Atributo
			List<List<TokenData>> tokensFilterOtherConAgg;	// Filtros que contienen agregaciones (ej. a > Avg(b))
			// The out names differ between the two signatures: the simple attribute-only
			// conditions come back in tokensFilterOther and the SELF conditions in
			// tokensFilterSelf.
			this.splitFilter(tokensAfterWhere, out tokensFilterOther, out tokensFilterSelf, out tokensFilterOtherConAgg);

			// Simple conditions are pushed into the argument's own filter so they restrict the
			// rows being aggregated.
			if (tokensFilterOther.Count > 0)
			{
				// When the argument already has a where, the conditions are joined with AND before
				// its last token; without one they are appended after a new WHERE.
				if (TokensHelper.ContainsTokenData(tokensExpression,TokensHelper.getWhereTokenData()))
				{
					tokensFilterOther.Insert(0, TokensHelper.getAndTokenData());
					tokensExpression.InsertRange(tokensExpression.Count - 1, tokensFilterOther);			// Agregar filtros
				}
				else	// a falta de un where, se agregan los filtros directamente tal cual vienen, sin pars ni and
				{
					tokensFilterOther.Insert(0, TokensHelper.getWhereTokenData());
					tokensExpression.AddRange(tokensFilterOther);	
				}
			}

			// A nested aggregate as the argument recurses into this method; anything else becomes
			// a NON item. Both receive expandDomains false.
			if (att_sum.Token == Token.FUNCTION && (att_sum.Word.ToUpper() == "SUM" || att_sum.Word.ToUpper() == "AVERAGE" || att_sum.Word.ToUpper() == "COUNT" || att_sum.Word.ToUpper() == "MAX" || att_sum.Word.ToUpper() == "MIN"))
			{
				iAggSUMtoPrologTokens(position, tokensExpression, false, filterOtherConAgg, out item_exp);
			}
			else
			{
				iAggNONtoPrologTokens(tokensExpression, false, out item_exp);
			}

			// Procesar BE Filters (con condiciones)
			if (tokensFilterOtherConAgg.Count > 0)
			{
				// Each condition holding an aggregate, such as Price > Average(Price), becomes its
				// own filter with a new alias and is added to filterOtherConAgg, the caller's
				// shared list.
				foreach (List<TokenData> tokLstdos in tokensFilterOtherConAgg)
				{
					// quita parentesis de apertura y cierre de toda la expresion
					if (TokensHelper.ContainsAggregationTokenData(tokLstdos) && 
						TokensHelper.SameTokenData(tokLstdos[0], TokensHelper.getOpenParTokenData()) && 
						TokensHelper.SameTokenData(tokLstdos[tokLstdos.Count - 1], TokensHelper.getCloseParTokenData())
					)
					{
						tokLstdos.RemoveAt(tokLstdos.Count - 1);
						tokLstdos.RemoveAt(0);
					}
					// Each such condition is converted as a filter expression, so its relational
					// operator gets the WHERE SELF rewrite first.
					string prologFilter = prologGetItemAggForExpressionMain(position, tokLstdos, true, expandDomains, filterOtherConAgg);
					string prologFilterAlias = GenericHelper.nextAlias();
					filterOtherConAgg.Add(new FilterOtherWithAgg(position, prologFilter, prologFilterAlias));
				}
			}

			// Procesar BE Filters (solo atributos)
			if (tokensFilterSelf.Count > 0)
			{
				// SELF conditions become the filter applied to the aggregate's result.
				simpleExpressionToPrologTokens(tokensFilterSelf, false, out item_fil, out nroTokensFound);
			}
			// An empty filter still becomes "[]", keeping the structure's slot present.
			item_fil = "[" + item_fil + "]";

			// Construir trasformacion de iAggSUM
			int pos_count = 0;						// Posicion de attributo cuando Point = COUNT
			// Only averages use a weighting attribute; for any other function pos_count stays 0.
			if( aggfunc == "AVG" )	{
				if( tokensAfterWeightedBy.Count > 0 )	{
					// Index 1 skips the opening parenthesis that follows WEIGHTEDBY, so this is
					// the id of the first attribute inside it.
					pos_count = tokensAfterWeightedBy[1].Id;
				}
			}
			string por = "";
			// Example: by (CustomerId, ProductId) gives a list with both attribute ids; tokens
			// other than attributes, such as commas, are skipped.
			foreach (TokenData initOut in tokensAfterBy)
			{
				if (initOut.Token == Token.OTHER_ATTRIBUTE)
				{
					GenericHelper.addToCommaSeparatedList(ref por, initOut.Id.ToString());
				}
			}
			por    = "[" + por + "]";
			// Proceso completo
			iAggSUM = QueryStructHelper.structMakeItemAgg(aggfunc, "N", item_exp, por, pos_count, item_fil);
		}
	

		#region splitFilter
		/// <param name="tokens">Tokens a dividir en simple/self/other(conAgg)(ej. [iAtt6] >[iAgg1])</param>
		private void splitFilter(List<TokenData> tokens, out List<TokenData> simpleFilterTokens, out List<TokenData> filterSelfTokens, out List<List<TokenData>> filterOtherAggList)
		{
			simpleFilterTokens = new List<TokenData>();
			filterSelfTokens = new List<TokenData>();
			filterOtherAggList = new List<List<TokenData>>();
			
			if (tokens.Count > 0)
			{
				TokenData whenToken = TokensHelper.getWhenTokenData();
				List<TokenData> tokensBeforeWhen = new List<TokenData>();
				List<TokenData> tokensAfterWhen = new List<TokenData>();
				bool allTokensFound = false;

				foreach (TokenData tkn in tokens)
				{
					// Once WHEN is seen, it and every later token belong to the WHEN part.
					if (TokensHelper.SameTokenData(tkn, whenToken))
					{
						allTokensFound = true;
					}
					
					if (allTokensFound)
					{
						tokensAfterWhen.Add(tkn);
					}
					else
					{
						tokensBeforeWhen.Add(tkn);
					}
				}
				
				TokenData andToken = TokensHelper.getAndTokenData();
				TokenData orToken = TokensHelper.getOrTokenData();
				TokenData selfToken = TokensHelper.getSelfTokenData();

				List<TokenData> lstTokens = new List<TokenData>();
				List<List<TokenData>> lstTokensList = new List<List<TokenData>>();

				// Crear lista de listas de tokens de tipo simple 
				// tales como: [iAtt6] > [iAgg1], [iAtt6] > [iAgg2],...,[iAtt6] > [iAggN] por cada And y Or
				List<TokenData> lstTempTokens = new List<TokenData>();
				TokenData tkTemp = null;
				foreach (TokenData tok in tokensBeforeWhen)
				{
					tkTemp = tok;
					// Example: a > 1 and b < 2 gives the groups [a > 1], [and], [b < 2].
					if (TokensHelper.SameTokenData(tkTemp, andToken) || TokensHelper.SameTokenData(tkTemp, orToken))
					{
						lstTokensList.Add(lstTempTokens);
						lstTempTokens = new List<TokenData>();
						lstTempTokens.Add(tkTemp);
						lstTokensList.Add(lstTempTokens);
						lstTempTokens = new List<TokenData>();
					}
					else
					{
						lstTempTokens.Add(tkTemp);
					}
				}
				
				// Preguntar si es ultima lista de tokens simples son validos por separado 
				// a falta de And y Or
				if (lstTempTokens.Count > 0)
				{
					lstTokensList.Add(lstTempTokens);
				}

				// Clasificar los grupos de tokens en simple/self/other
				bool lastWasSimple = false;
				bool lastWasSelf = false;
				foreach (List<TokenData> tokLst in lstTokensList)
				{
					// Example: in "Amount > 100 and Price > Average(Price)" the "and" follows a
					// simple group, so it is appended to the simple list;
					// FixParametersAndRelOpInTokenList later trims it as a trailing connector.
					if (tokLst.Count == 1)
					{
						if (TokensHelper.SameTokenData(tokLst[0], andToken) || TokensHelper.SameTokenData(tokLst[0], orToken))
						{
							if (lastWasSimple)
							{
								simpleFilterTokens.AddRange(tokLst);
							}
							else if (lastWasSelf)
							{
								filterSelfTokens.AddRange(tokLst);
							}

							continue; // no procesar esta lista de tokens
						}
					}

					// SELF is tested before aggregation, so a group holding both is treated as
					// SELF.
					if (TokensHelper.ContainsTokenData(tokLst, selfToken))
					{
						lastWasSelf = true;
						lastWasSimple = false;
						filterSelfTokens.AddRange(tokLst);
					}
					else if (TokensHelper.ContainsAggregationTokenData(tokLst))
					{
						lastWasSelf = false;
						lastWasSimple = false;
						// Each aggregate group gets its own list because each becomes a separate
						// filter later.
						lstTokens = new List<TokenData>();
						lstTokens.AddRange(tokLst);
						filterOtherAggList.Add(lstTokens);
					}
					else
					{
						lastWasSimple = true;
						lastWasSelf = false;
						simpleFilterTokens.AddRange(tokLst);
					}
				}

				// Reestructurar parentesis
				FixParametersAndRelOpInTokenList(simpleFilterTokens, true);
				FixParametersAndRelOpInTokenList(filterSelfTokens, true);
				foreach (List<TokenData> tokLst in filterOtherAggList)
				{
					FixParametersAndRelOpInTokenList(tokLst, false);
				}

				// agregar los tokens de la parte despues del When a todos
				if (tokensAfterWhen.Count > 0)
				{
					if (simpleFilterTokens.Count > 0)
					{
						simpleFilterTokens.AddRange(tokensAfterWhen);
					}

					if (filterSelfTokens.Count > 0)
					{
						filterSelfTokens.AddRange(tokensAfterWhen);
					}

					foreach (List<TokenData> tokLst in filterOtherAggList)
					{
						tokLst.AddRange(tokensAfterWhen);
					}
				}
			}
		}

		/// <summary>
		/// Asegurarse que las listas tokens de los filtros (simple, self, otherAgg) comiencen y terminen sin operaciones no validas tales como ( )
		/// </summary>
		/// <param name="tokens"></param>
		private void FixParametersAndRelOpInTokenList(List<TokenData> tokens, bool addPar)
		{
			// Removes one leading and one trailing and/or, then balances the outer parentheses.
			// With addPar true a missing one is added, otherwise the unmatched one is removed.
			// Example: [(, A, >, 1, or] loses "or" and gains a closing parenthesis.
			if (tokens.Count > 0)
			{
				TokenData openPar = TokensHelper.getOpenParTokenData();
				TokenData closePar = TokensHelper.getCloseParTokenData();
				TokenData andtok = TokensHelper.getAndTokenData();
				TokenData ortok = TokensHelper.getOrTokenData();
				// eliminar [and o or] como primer token
				if (TokensHelper.SameTokenData(tokens[0], andtok) || TokensHelper.SameTokenData(tokens[0], ortok))
				{
					tokens.RemoveAt(0);
				}

				// eliminar [and o or] como ultimo token
				if (TokensHelper.SameTokenData(tokens[tokens.Count - 1], andtok) || TokensHelper.SameTokenData(tokens[tokens.Count - 1], ortok))
				{
					tokens.RemoveAt(tokens.Count - 1);
				}

				// asegurarse que tenga un parentesis de cierre
				if (TokensHelper.SameTokenData(tokens[0], openPar) && (!TokensHelper.SameTokenData(tokens[tokens.Count - 1], closePar)))
				{
					if (addPar)
					{
						tokens.Add(closePar);
					}
					else
					{
						tokens.RemoveAt(0);
					}
				}

				// asegurarse que tenga un parentesis de apertura
				if (TokensHelper.SameTokenData(tokens[tokens.Count - 1], closePar) && (!TokensHelper.SameTokenData(tokens[0], openPar)))
				{
					if (addPar)
					{
						tokens.Insert(0, openPar);
					}
					else
					{
						tokens.RemoveAt(tokens.Count - 1);
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// Splits at the first WHERE at any nesting level and converts both parts. A filter that
		/// does not contain TokensHelper.getAttToken(0) becomes the expression's own parameter
		/// filter; one that does is substituted with the expression's text when that text is a
		/// single token, and is otherwise kept as the item's filter. The result is a NON item with
		/// no By list.
		/// </summary>
		private void iAggNONtoPrologTokens(IEnumerable<TokenData> tokens, bool expandDomains, out string iAggNON)
		{
			#region inicializaciones
			bool hasWhereToken = false;
			List<TokenData> tokensExpression = new List<TokenData>();
			List<TokenData> tokensFilter = new List<TokenData>();

			int      nroTokensExpression;
			int      nroTokensFilter;

			string item_exp = "";
			string item_exp_par   = "";
			string item_flt    = ""; 

			#endregion
			// Split de filtro y atributo
			foreach (TokenData initOut in tokens)
			{
				if (initOut.Token == Token.WHERE)
				{
					hasWhereToken = true;
				}
				else if (hasWhereToken)
				{
					tokensFilter.Add(initOut);
				}
				else
				{
					tokensExpression.Add(initOut);
				}
			}

			// Generar codigo de la expresion
			simpleExpressionToPrologTokens(tokensExpression, expandDomains, out item_exp, out nroTokensExpression);

			#region filtro
			// Generar codigo para filtro (without where)
			if (tokensFilter.Count > 0)
			{
				string auxFlt = "";

				// The filter part is converted without domain expansion, so attributes stay as id
				// tokens.
				simpleExpressionToPrologTokens(tokensFilter, false, out auxFlt, out nroTokensFilter);

				if (!auxFlt.Contains(TokensHelper.getAttToken(0)))
				{
					item_exp_par = auxFlt;
				}
				else if (nroTokensExpression == 1)
				{
					// Placing the single converted item in the placeholder's spot makes the
					// condition apply to that item.
					item_flt = auxFlt.Replace(TokensHelper.getAttToken(0), item_exp);
				}
				else
				{
					item_flt = auxFlt;
				}

			}
			#endregion

			// Each part is bracketed, so an empty part becomes "[]".
			item_exp = "[" + item_exp + "]";
			item_exp_par = "[" + item_exp_par + "]";
			item_flt = "[" + item_flt + "]";
			item_exp = QueryStructHelper.structMakeItemExp(item_exp, item_exp_par);
			iAggNON = QueryStructHelper.structMakeItemAgg("NON", "N", item_exp, "[]", 0, item_flt);
		}


		/// <summary>
		/// Returns the tokens without their top-level WHERE clause and that clause on its own,
		/// prefixed with a new WHERE token, or empty. BY and WEIGHTEDBY parts are re-appended with
		/// new keyword tokens, BY first, whatever their original order.
		/// </summary>
		private void ExtractWhereFromTokens(List<TokenData> tokens, out List<TokenData> tokensWithoutWhere, out List<TokenData> whereExpression )
		{
			List<TokenData> tokensExpression;
			List<TokenData> tokensAfterWhere;
			List<TokenData> tokensAfterBy;
			List<TokenData> tokensAfterWeightedBy;

			SplitTokens(tokens, out tokensExpression, out tokensAfterWhere, out tokensAfterBy, out tokensAfterWeightedBy);

			tokensWithoutWhere = tokensExpression;
			if (tokensAfterBy.Count > 0)
			{
				tokensWithoutWhere.Add(TokensHelper.getByTokenData());
				tokensWithoutWhere.AddRange(tokensAfterBy);
			}
			if (tokensAfterWeightedBy.Count > 0)
			{
				tokensWithoutWhere.Add(TokensHelper.getWeightedByTokenData());
				tokensWithoutWhere.AddRange(tokensAfterWeightedBy);
			}

			whereExpression = new List<TokenData>();
			if (tokensAfterWhere.Count > 0)
			{
				whereExpression.Add(TokensHelper.getWhereTokenData());
				whereExpression.AddRange(tokensAfterWhere);			
			}
		}

		/// <summary>
		/// Removes the outer where, replaces each aggregate call with one token built from
		/// iAggSUMtoPrologTokens, and converts what remains as a NON item. Example: Sum(A) /
		/// Count(B) where Y = 1 gets the where appended to both aggregates and leaves [agg, /,
		/// agg]. With no aggregates the outer where is put back as a plain filter.
		/// </summary>
		private void complexExpressionToPrologTokens(int position, List<TokenData> tokens, bool expandDomains, List<FilterOtherWithAgg> filterOtherConAgg, out string expression)
		{
			List<TokenData> whereExpression;
			ExtractWhereFromTokens(tokens, out tokens, out whereExpression);

			// Reemplazar SUM(e, ... where phi) por IAgg
			bool anySumReplacement;
			// Function names are replaced in the fixed order sum, average, count, max, min; each
			// pass scans the whole list again.
			tokens = ReplaceAggTokensWithIAggToken(position, tokens, "sum", whereExpression, expandDomains, filterOtherConAgg, out anySumReplacement);
			// Reemplazar AVERAGE(e, ... where phi) por IAgg
			bool anyAverageReplacement;
			tokens = ReplaceAggTokensWithIAggToken(position, tokens, "average", whereExpression, expandDomains, filterOtherConAgg, out anyAverageReplacement);
			bool anyCountReplacement;
			tokens = ReplaceAggTokensWithIAggToken(position, tokens, "count", whereExpression, expandDomains, filterOtherConAgg, out anyCountReplacement);
			bool anyMaxReplacement;
			tokens = ReplaceAggTokensWithIAggToken(position, tokens, "max", whereExpression, expandDomains, filterOtherConAgg, out anyMaxReplacement);
			bool anyMinReplacement;
			tokens = ReplaceAggTokensWithIAggToken(position, tokens, "min", whereExpression, expandDomains, filterOtherConAgg, out anyMinReplacement);

			if (!anySumReplacement && !anyAverageReplacement && !anyCountReplacement && !anyMaxReplacement && !anyMinReplacement)
			{
				if (whereExpression.Count > 0)
				{
					tokens.AddRange(whereExpression);
				}
			}
			// A lone dummy token is passed through as its word, as for a bare aggregate replaced
			// above.
			if ((tokens.Count == 1) && (tokens[0].Token == Token.DUMMY_TOKEN))
			{
				expression = tokens[0].Word;
			}
			else if (tokens.Count > 0)
			{
				iAggNONtoPrologTokens(tokens, expandDomains, out expression);
			}
			else
			{
				// An expression made only of a where yields an empty string here.
				expression = ""; // Esto es para permitir estructuras de BE que comiencen con un where
			}
		}

		/// <summary>
		/// Repeats until no call of the given function remains. Each call, together with any where,
		/// by or weightedby clause right after it, is cut out, given the outer where, converted,
		/// and replaced by one token at the same index, so the tokens around it keep their order.
		/// The list passed in is modified and returned.
		/// </summary>
		private List<TokenData> ReplaceAggTokensWithIAggToken(int position, List<TokenData> tokens, string startingToken, List<TokenData> whereExpression, bool expandDomains, List<FilterOtherWithAgg> filterOtherConAgg, out bool anyReplacement)
		{
			bool doneReplacing = false;
			anyReplacement = false;

			while (doneReplacing == false)
			{
				List<TokenData> aggregationExpression;
				// A call nested inside an argument is found only once the outer call has been
				// replaced, because the search stops at the first match.
				int pos = SearchSubListOfTokens(tokens, Token.FUNCTION, startingToken, out aggregationExpression);
				if (pos < 0)
				{
					doneReplacing = true;
				}
				else
				{
					anyReplacement = true;
					tokens.RemoveRange(pos, aggregationExpression.Count);
					if (whereExpression.Count > 0)
					{
						aggregationExpression.AddRange(whereExpression);
					}
					string iaggprolog;

					iAggSUMtoPrologTokens(position, aggregationExpression, expandDomains, filterOtherConAgg, out iaggprolog);

					TokenData iaggToken = TokensHelper.getIAggTokenData(iaggprolog);

					tokens.Insert(pos, iaggToken);
				}
			}
			return tokens;
		}

		/// <summary>
		/// Returns the index of the first token with the given kind and word, compared in upper
		/// case, or -1. From there it collects up to the closing parenthesis of the call, keeps
		/// going when a where, weightedby or by keyword comes right after, and stops at a closing
		/// parenthesis that falls below the call's level. Example: [SUM, (, A, ), *, 2] returns 0
		/// with [SUM, (, A, )].
		/// </summary>
		private int SearchSubListOfTokens(List<TokenData> tokens, int startingTokenToken, string startingTokenWord, out List<TokenData> subList)
		{
			int startingPos = -1;
			int endingPos = -1;
			int openpars = 0;
			subList = new List<TokenData>();

			for (int i = 0; i < tokens.Count; i++)
			{
				TokenData tok = tokens[i];
				if ((startingPos < 0) && 
					(tok.Token == startingTokenToken) &&
					(tok.Word.ToUpper() == startingTokenWord.ToUpper())
					)
				{
					startingPos = i;
					subList.Add(tok);
				}
				else if (startingPos >= 0)
				{
					if (tok.Token == Token.OPEN_PAR)
					{
						openpars ++;
					}
					if (tok.Token == Token.CLOSE_PAR)
					{
						openpars --;
					}
					if (openpars == -1)
					{
						break;
					}
					if ((openpars == 0) && (endingPos < 0))
					{
						endingPos = i;
					}
					// Only the token right after the call decides whether a clause continues it;
					// any other token there ends the sublist.
					if ((endingPos >= 0) && (i == (endingPos + 1)) && (tok.Token != Token.WHERE) && (tok.Token != Token.WEIGHTEDBY) && (tok.Token != Token.BY))
					{
						break;
					}
					subList.Add(tok);
				}
			}
			return startingPos;
		}

		/// <summary>
		/// Same conversion but with a local list for subqueries found in IN clauses, so the caller
		/// does not receive them.
		/// </summary>
		private void simpleExpressionToPrologTokens(List<TokenData> tokens, bool expandDomains, out string expression, out int cantTokens)
		{
			ArrayList unusedQueriesFound = new ArrayList();
			simpleExpressionToPrologTokensMain(tokens, expandDomains, out expression, out cantTokens, ref unusedQueriesFound);
		}

		/// <summary>
		/// Passes the caller's list, so IN subqueries found in the condition reach the query being
		/// built.
		/// </summary>
		private void simpleConditionToPrologTokens(List<TokenData> tokens, bool expandDomains, out string expression, out int cantTokens, ref ArrayList queriesFound)
		{
			simpleExpressionToPrologTokensMain(tokens, expandDomains, out expression, out cantTokens, ref queriesFound);
		}

		/// <summary>
		/// Converts tokens one by one into items joined with commas and counts the items in
		/// cantTokens. Three modes interrupt the normal switch: collecting IN values, collecting a
		/// method's argument tokens, and reading a property name after a dot. An operand followed
		/// by IN or METHOD is held back as their subject instead of being emitted.
		/// </summary>
		private void simpleExpressionToPrologTokensMain(List<TokenData> tokens, bool expandDomains, out string expression, out int cantTokens, ref ArrayList queriesFound)
		{
			bool    previousTokenToken = false;
			expression    = "";
			cantTokens    = 0;
			TokenData attributeTokenForIn = new TokenData();
			bool    getInValues      = false;
			bool    getMethod        = false;
			bool    getProperty      = false;
			ArrayList                inValues         = new ArrayList();
			List<TokenData>        inValuesTokens   = new List<TokenData>();
			List<TokenData>        methodTokens     = new List<TokenData>();
			int                      auxOpenClosePar  = 0;

			tokens = preprocessLstTokens(tokens);

			bool after_minus = false;
			for (int i = 0; i < tokens.Count; i++)
			{
				string item = "";
				TokenData initOut = tokens[i];
				TokenData nextToken = (i + 1) < tokens.Count ? tokens[i + 1] : null;
								
				if (nextToken != null)
				{
					if ((nextToken.Token == Token.IN || nextToken.Token == Token.METHOD) )
					{
						// The subject is held only in normal mode, so a nested operand inside an
						// IN list or a method call is not captured.
						if (!getMethod && !getProperty && !getInValues)
						{
							attributeTokenForIn = initOut;
							continue;
						}
					}
				}
				
				// IN mode tracks parentheses and ends at the parenthesis that brings nesting back
				// to 0, or at a collection parameter that stands for the whole list. Example:
				// Country in ('A', 'B') passes [(, 'A', ',', 'B', )] to processINTokens as one
				// item.
				if (getInValues)
				{
					if (initOut.Token == Token.OPEN_PAR)
					{
						auxOpenClosePar++;
					}
					if (initOut.Token == Token.CLOSE_PAR)
					{
						auxOpenClosePar--;
					}
					if (initOut.Token == Token.CLOSE_PAR && (auxOpenClosePar == 0))
					{
						getInValues = false;
					}
					else if (initOut.Word.StartsWith("&"))
					{
						// The leading & is stripped before the parameter is looked up by name.
						QueryParameter paramCollection = this.QueryStructurePart.GetParameter( initOut.Word.Replace("&", "") );
						if (paramCollection.IsCollection)
						{
							getInValues = false;
						}
					}

					if (!getInValues)
					{
						inValuesTokens.Add(initOut);
						int auxInValues;
						processINTokens( attributeTokenForIn,
										inValuesTokens,
										expandDomains,
										out item,
										out auxInValues,
										ref queriesFound);
						GenericHelper.addToCommaSeparatedList(ref expression, item);
						cantTokens = cantTokens + auxInValues;
					}
					else
					{
						inValuesTokens.Add(initOut);
					}
				}
				else if (getMethod)
				{
					// Method mode ends at the first closing parenthesis; nested parentheses in the
					// arguments are not tracked.
					if (initOut.Token == Token.CLOSE_PAR)
					{
						getMethod = false;
						methodTokens.Add(initOut);
						int auxOutPar;
						processMethodTokens(attributeTokenForIn,
										methodTokens,
										expandDomains,
										out item,
										out auxOutPar);
						GenericHelper.addToCommaSeparatedList(ref expression, item);
						cantTokens = cantTokens + auxOutPar;
					}
					else
					{
						methodTokens.Add(initOut);
					}
				}
				else if (getProperty)
				{
					// Only one token is read as the property name; processPropertyTokens handles
					// Count and yields nothing for others.
					getProperty = false;
					int auxOutPar;
					processPropertyTokens(attributeTokenForIn,
										initOut,
										expandDomains,
										out item,
										out auxOutPar);
					GenericHelper.addToCommaSeparatedList(ref expression, item);
					cantTokens = cantTokens + auxOutPar;
				}
				else
				{
					switch (initOut.Token)
					{
						case (Token.DUMMY_TOKEN):
							item = initOut.Word;
							break;
						case (Token.OPEN_PAR):
							// An opening parenthesis right after a function name emits nothing;
							// any other opens a group.
							item = previousTokenToken ? "" : TokensHelper.getOpenParToken();
							previousTokenToken = false;
							break;
						case (Token.FUNCTION):
							item = TokensHelper.getFuncToken(initOut.Word);
							previousTokenToken = true;
							break;
						case (Token.OTHER_ATTRIBUTE):
							// With expansion the attribute becomes its enumerated value list;
							// otherwise an id placeholder.
							if (expandDomains)
							{
								item = TokensHelper.getEnumValueListTokensWithCase(Attribute.Get(this.QueryStructurePart.Model, initOut.Id));
							}
							else
							{
								item = TokensHelper.getAttToken(initOut.Id);
							}
							break;
						case (Token.QUOTED_STRING):
							if (after_minus)
							{
								item = TokensHelper.getConstToken("-" + initOut.Word);
							}
							else
							{
								item = TokensHelper.getConstToken(initOut.Word);
							}
							break;
						case (Token.CLOSE_PAR):
							item = TokensHelper.getCloseParToken();
							break;
						case (Token.PLUS_MINUS):
							item = TokensHelper.getPlusMinusToken(initOut.Word);
							break;
						case (Token.MULT_DIV):
							item = TokensHelper.getMultDivToken(initOut.Word);
							break;
						case (Token.COMMA):
							item = TokensHelper.getCommaToken();
							break;
						case (Token.NOT):
							item = TokensHelper.getNotToken();
							break;
						case (Token.AND_OR):
							item = TokensHelper.getAndOrToken(initOut.Word);
							break;
						case (Token.REL_OP):
							item = TokensHelper.getRelOpToken(initOut.Word);
							break;
						case (Token.VARIABLE):
						case (Token.VARIABLE_OR_FUNC_OR_IN):
							// The parameter name is normalized to the casing of the structure's
							// declared parameters and closed with the end delimiter.
							string paramName = GenericHelper.fixParameterCasing(m_Structure.Parameters, initOut.Word) + GenericHelper.parameterEndDelimiter();
							item = TokensHelper.getVarToken(paramName);
							break;
						case (Token.DATE_CONST_X):
							// Text containing a colon or a space is taken as a datetime constant,
							// anything else as a date, before formatting through SQLHelper.
							eDBType auxDBType = initOut.Word.Contains(":") || initOut.Word.Contains(" ") ? eDBType.DATETIME : eDBType.DATE;
							String auxValue =  SQLHelper.sqlMakeConstant(auxDBType, initOut.Word, false, false);
							item = TokensHelper.getDateConstToken(auxValue);
							break;
						case (Token.WHEN):
							item = TokensHelper.getWhenToken();
							break;
						case (Token.TOKEN_TRUE):
							item = TokensHelper.getTrueToken();
							break;
						case (Token.TOKEN_FALSE):
							item = TokensHelper.getFalseToken();
							break;
						// IN emits nothing itself; it resets the collectors and switches to IN
						// mode for the following tokens.
						case (Token.IN):
							getInValues = true;
							inValuesTokens.Clear();
							inValues.Clear();
							auxOpenClosePar = 0;
							break;
						// A dot followed by quoted text is a property access, otherwise a method
						// call whose tokens are collected.
						case (Token.METHOD):
							if (nextToken.Token == Token.QUOTED_STRING)
							{
								getProperty = true;
							}
							else
							{
								getMethod = true;
								methodTokens.Clear();
							}
							break;
						default:
							item = "";
							break;
					}
					// The minus flag lasts one token, so only the constant right after a minus
					// word gets the "-" prefix.
					after_minus = false;
					if (initOut.Token == Token.MINUS && initOut.Word == "-")
					{
						after_minus = true;
					}

					// Empty items are neither added nor counted.
					if (item != "")
					{
						GenericHelper.addToCommaSeparatedList(ref expression, item);
						cantTokens ++;
					}
				}
			}
		}

		/// <summary>
		/// Turns the collected IN tokens into one IN item for the subject attribute, counted as a
		/// single token; subquery values found in the list are added to queriesFound.
		/// </summary>
		private void processINTokens(  TokenData attToken,
										List<TokenData> tokens,
										bool expandDomains,
										out string expression,
										out int cantTokens,
										ref ArrayList queriesFound)
		{
			ArrayList inValues;
			ArrayList inIsPar;
			GetINValues(tokens, out inValues, out inIsPar, ref queriesFound);

			Attribute att = Attribute.Get(this.QueryStructurePart.Model, attToken.Id);

			string token = TokensHelper.getINToken(att, inValues, inIsPar);
			expression = "";
			GenericHelper.addToCommaSeparatedList(ref expression, token);
			cantTokens = 1;
		}

		private void GetINValues(List<TokenData> tokens, out ArrayList InValues, out ArrayList InIsPar, ref ArrayList queriesFound)
		{
			InValues = new ArrayList();
			InIsPar = new ArrayList();
			int nextStart = 0;

			for (int i = 0; i < tokens.Count; i++)
			{
				if (i < nextStart)
				{
					continue;
				}

				TokenData token = tokens[i];
				bool isAttribute;
				bool isParameter;
				string value;
				bool validInItem;
				ParseINitem(token, out isAttribute, out isParameter, out value, out validInItem);

				if (validInItem)
				{
					if (isAttribute == false)
					{
						InValues.Add(value);
						InIsPar.Add(isParameter);
					}
					else // El QE es GXexpression (y el campo es del tipo "att in(QE,QE,&pr)")
					{
						List<TokenData> tokensForSubQuery;
						// The search runs over the whole IN list, so the first where in it defines
						// the subquery's condition; nextStart then skips past that clause.
						int nroTokens = SearchSubListOfTokens(tokens, Token.WHERE, "where", out tokensForSubQuery);
						tokensForSubQuery.Insert(0, token);
						nextStart = nroTokens + tokensForSubQuery.Count - 1;
						QueryLanguageParser parser = new QueryLanguageParser( this.QueryStructurePart, ParserType.QueryElement );
						string qe_exp = parser.TokenDatasToString(tokensForSubQuery);

						QueryElement subQueryElement = new QueryElement(this.QueryStructurePart, false, qe_exp);

						int qryId = 1;
						Attribute att = Attribute.Get( this.QueryStructurePart.Model, token.Id );
						bool isScalar = false;
						QueryTreeNode queryNode = subQueryElement.ToQueryTreeNode(qryId, att.Type, isScalar, queriesFound);
						InValues.Add(queryNode.Name);
						InIsPar.Add(true);
						queriesFound.Add(queryNode);
					}
				}
			}
		}

		/// <summary>
		/// Attributes start a subquery; quoted strings and true or false are literals; date
		/// constants are formatted as dates or datetimes; only VARIABLE_OR_FUNC_OR_IN tokens are
		/// parameters. Anything else is ignored.
		/// </summary>
		private void ParseINitem(TokenData token, out bool isAttribute, out bool isParameter, out String value, out bool validInItem)
		{
			switch (token.Token)
			{
				case (Token.OTHER_ATTRIBUTE):
					isAttribute = true;
					isParameter = false;
					validInItem = true;
					value = token.Word;
					break;
				case (Token.QUOTED_STRING):
				case (Token.TOKEN_TRUE):
				case (Token.TOKEN_FALSE):
					isAttribute = false;
					isParameter = false;
					value = token.Word;
					validInItem = true;
					break;
				case (Token.DATE_CONST_X):
					isAttribute = false;
					isParameter = false;
					eDBType auxDBType = token.Word.Contains(":") || token.Word.Contains(" ") ? eDBType.DATETIME : eDBType.DATE;
					value = SQLHelper.sqlMakeConstant(auxDBType, token.Word, false, false);
					validInItem = true;
					break;
				case (Token.VARIABLE_OR_FUNC_OR_IN):
					isAttribute = false;
					isParameter = true;
					value = GenericHelper.fixParameterCasing(m_Structure.Parameters, token.Word) + GenericHelper.parameterEndDelimiter();
					validInItem = true;
					break;
				default:
					isAttribute = false;
					isParameter = false;
					value = "";
					validInItem = false;
					break;
			}
		}



		/// <summary>
		/// Rewrites dot-call syntax into function syntax. Example: OrderDate.AddMonths(2),
		/// collected as [AddMonths, (, 2, )], becomes [AddMth, (, OrderDate, ",", 2, )]. Four or
		/// more tokens mean at least one argument, which needs the comma. Method names missing from
		/// MethodsAndFunctionsEquivalence produce no item at all.
		/// </summary>
		private void processMethodTokens(TokenData att, List<TokenData> tokens, bool expandDomains, out string expression, out int cantTokens)
		{
			bool thereIsMoreThanOneParameter = (tokens.Count > 3); // tokens[0] is method name, token [1] is open par, token [2] is att itself
			TokenData methodToken = tokens[0];
			TokenData newMethodToken = TokensHelper.CloneTokenData(methodToken);
			string method = methodToken.Word;
			string function;
			// The lookup uses the dictionary's default comparer, so it is case sensitive.
			bool methodHasEquivalence = MethodsAndFunctionsEquivalence.TryGetValue(method, out function);
			if (methodHasEquivalence)
			{
				tokens.RemoveAt(0);
				newMethodToken.Word = function;
				tokens.Insert(0, newMethodToken);
				tokens.Insert(2, att);
				if (thereIsMoreThanOneParameter)
				{
					tokens.Insert(3, TokensHelper.getCommaTokenData());
				}
				simpleExpressionToPrologTokens(tokens, expandDomains, out expression, out cantTokens);
			}
			else
			{
				expression = "";
				cantTokens = 0;
			}
		}

		/// <summary>
		/// Only Count is supported: it becomes the parameter named by
		/// QueryParameter.CountParameterName for the subject, converted like any variable. Other
		/// property names produce no item.
		/// </summary>
		private void processPropertyTokens(TokenData att, TokenData propertyToken, bool expandDomains, out string expression, out int cantTokens)
		{
			string propertyName = propertyToken.Word;
			switch (propertyName.ToUpper())
			{
				case "COUNT":
					List<TokenData> auxtokens = new List<TokenData>();
					auxtokens.Add(new TokenData(Token.VARIABLE_OR_FUNC_OR_IN, QueryParameter.CountParameterName(att.Word), 0));
					simpleExpressionToPrologTokens(auxtokens, expandDomains, out expression, out cantTokens);
					break;
				default:
					expression = "";
					cantTokens = 0;
					break;
			}
		}

		/// <summary>
		/// Dummy tokens are removed before the complex conversion.
		/// </summary>
		private string prologGetItemAggForExpression(int position, IEnumerable<TokenData> tokens, bool expandDomains, List<FilterOtherWithAgg> filterOtherConAgg)
		{
			string expression = "";
			List<TokenData> filteredtokens = preprocessLstTokens(tokens);

			complexExpressionToPrologTokens(position, filteredtokens, expandDomains, filterOtherConAgg, out expression);

			return expression;
		}

		/// <summary>
		/// Gathers this element's own filters and those of its children, adds the filter inherited
		/// from the aggregation above, and builds one item. A plain column becomes a NON item with
		/// its attribute and the inherited filter. An aggregation recurses into its child, passing
		/// its other filters down and building the By id list. The SELF filters always fill the
		/// last slot.
		/// </summary>
		private string prologGetItemAgg(int qryId, int position, string inheritedFilterOtherSinAgg, bool expandDomains, ref ArrayList whenFilters, List<FilterOtherWithAgg> filterOtherConAgg, ref ArrayList queriesFound)
		{
			string item_aggregationType = "";
			string item_percent = "";
			string item_exp = "";
			string item_by = "";
			string filterSelf = "";
			string filterOtherSinAgg = "";

			// This element is passed as the target, so its own conditions count as SELF filters.
			prologGetAllFilters(qryId, position, this, out filterSelf, out filterOtherSinAgg, ref whenFilters, filterOtherConAgg, ref queriesFound);
			// Crear strings de filtros concatenando el where y los filtros del atributo
			filterOtherSinAgg = TokensHelper.makeAndExpr(filterOtherSinAgg, inheritedFilterOtherSinAgg, true);

			filterSelf     = "[" + filterSelf     + "]";

			if (!IsAggregation())
			{
				item_aggregationType = "NON";
				item_percent = "N";
				if (Attribute != null)
				{
					if (expandDomains)
					{
						item_exp = "[" + TokensHelper.getEnumValueListTokensWithCase(Attribute) + "]";
					}
					else
					{
						item_exp = QueryStructHelper.structMakeExpression(Attribute.Id);
					}

				}
				else
				{
					item_exp = QueryStructHelper.structMakeExpression(0);
				}
				filterOtherSinAgg = "[" + filterOtherSinAgg + "]";
				item_exp = QueryStructHelper.structMakeItemExp(item_exp, filterOtherSinAgg);
				item_by = "[]";
			}
			else
			{
				item_aggregationType = prologGetAggFnc();
				item_percent = (Percentage ? "Y" : "N");
				// The child receives this level's other filters as its inherited filter and is
				// built without domain expansion.
				item_exp = AggregatedQueryElement.prologGetItemAgg(qryId, position, filterOtherSinAgg, false, ref whenFilters, filterOtherConAgg, ref queriesFound);
				item_by = "";
				foreach (Attribute att in AggregatedBy)
				{
					GenericHelper.addToCommaSeparatedList(ref item_by, att.Id.ToString());
				}
				item_by = "[" + item_by + "]";
			}

			return QueryStructHelper.structMakeItemAgg(item_aggregationType, item_percent, item_exp, item_by, 0, filterSelf);
		}

		/// <summary>
		/// Sorts filters into SELF, when this element is the target, and other. An aggregation that
		/// is not the target is split off as a separate filter. Expressions are parsed as
		/// conditions and those containing WHEN go to whenFilters. Attribute elements contribute
		/// their value list and ranges; each group is joined with AND.
		/// </summary>
		public void prologGetAllFilters(int qryId, int position, QueryElement targetElement,
						out string filterSelf,
						out string filterOtherSinAgg,
						ref ArrayList whenFilters,
						List<FilterOtherWithAgg> filterOtherConAgg,
						ref ArrayList queriesFound
						)
		{
			ArrayList prologfilterself = new ArrayList();
			ArrayList prologfilterother = new ArrayList();
			// CompareTo, not reference equality, decides whether this element is the target.
			bool is_a_filter_of_target_element = this.CompareTo(targetElement);

			if (!is_a_filter_of_target_element && this.IsAggregation())
			{   // Filtros de Agregaciones de un QE distinto del target son de BE
				filterSelf = "";
				filterOtherSinAgg = "";
				// The aggregated filter is computed as its own expression and added to the
				// caller's list instead of this item's strings.
				filterOtherConAgg.Add(this.ToBEFilter(qryId, position, ref queriesFound));
				return;
			}

			if (FilterGroup != null)
			{
				string prologfilterselffiltergroup;
				string prologfilterotherfiltergroup;

				FilterGroup.prologGetAllFilters(qryId, position, targetElement, Attribute, out prologfilterselffiltergroup, out prologfilterotherfiltergroup, ref whenFilters, filterOtherConAgg, ref queriesFound);

				if (prologfilterselffiltergroup != "")
				{
					prologfilterself.Add(prologfilterselffiltergroup);
				}
				if (prologfilterotherfiltergroup != "")
				{
					prologfilterother.Add(prologfilterotherfiltergroup);
				}
			}

			if (IsExpression)
			{
				List<TokenData> tokens = null;
				QueryLanguageParser parser = new QueryLanguageParser(m_Structure, ParserType.QueryElement);
				bool compiles = false;
				try
				{
					// A condition that fails to parse contributes nothing, because the exception
					// is swallowed.
					tokens = parser.GetTokensForConditionWithAggregationsAndSubqueries(this.ValidGXExpression(this.Expression));
					compiles = true;
				}
				catch (Exception) { compiles = false; }

				string prologExp = "";
				int auxCantTokens;
				if (compiles)
				{
					simpleConditionToPrologTokens(tokens, false, out prologExp, out auxCantTokens, ref queriesFound);
				}

				// Detection looks for the WHEN token's text inside the converted string.
				bool hasWhen = (prologExp.IndexOf(TokensHelper.getWhenToken()) >= 0);

				if (prologExp != "")
				{
					if (hasWhen)
					{
						whenFilters.Add(prologExp);
					}
					else if (is_a_filter_of_target_element)
					{
						prologfilterself.Add(prologExp);
					}
					else
					{
						prologfilterother.Add(prologExp);
					}
				}
			}
			else
			{
				//Filter List Values
				if (FilterListValues != null)
				{
					// FilterlistvaluesWithIN is inverted to give the notIN argument.
					string prologlistvalue = prologGetFilterList( qryId, !FilterlistvaluesWithIN, FilterListValues, m_Structure.Parameters, Attribute, ref queriesFound);

					if (prologlistvalue != "")
					{
						if (is_a_filter_of_target_element)
						{
							prologfilterself.Add(prologlistvalue);
						}
					}
					if ((prologlistvalue != "") && !is_a_filter_of_target_element)
					{
						prologfilterother.Add(prologlistvalue);
					}
				}

				//Filter Ranges
				if (FilterRanges != null)
				{
					string prologrange = FilterRanges.toPrologStructure(qryId, Attribute, ref queriesFound);

					if (prologrange != "")
					{
						if (is_a_filter_of_target_element)
						{
							prologfilterself.Add(prologrange);
						}
					}
					if ((prologrange != "") && !is_a_filter_of_target_element)
					{
						prologfilterother.Add(prologrange);
					}
				}
			}
			filterSelf = GenericHelper.concatArrayOfFilters(prologfilterself, "AND");
			filterOtherSinAgg = GenericHelper.concatArrayOfFilters(prologfilterother, "AND");
		}

		/// <summary>
		/// Null gives false. Two plain columns match by attribute Id, a plain column never matches
		/// an aggregation, and two aggregations match when their kinds agree and their children
		/// match recursively. Any exception, for example from a missing attribute, gives false.
		/// </summary>
		private bool CompareTo(QueryElement QE)
		{
			if (QE == null)
			{
				return false;
			}
			try
			{
				if ((this.IsAggregation() == false) && (QE.IsAggregation() == false))
				{
					return this.Attribute.Id == QE.Attribute.Id;
				}
				else if ((this.IsAggregation() == false) && (QE.IsAggregation()))
				{
					return false;
				}
				else if ((this.IsAggregation()) && (QE.IsAggregation() == false))
				{
					return false;
				}
				else
				{
					if (this.AggregationType.ToString() != QE.AggregationType.ToString())
					{
						return false;
					}
					else
					{
						return AggregatedQueryElement.CompareTo(QE.AggregatedQueryElement);
					}
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Computes the expression at position 0 with throwaway when and aggregate-filter lists,
		/// sharing only queriesFound, and pairs the first expression and alias with the caller's
		/// position.
		/// </summary>
		public FilterOtherWithAgg ToBEFilter(int qryId, int position, ref ArrayList queriesFound)
		{
			List<string> expressions;
			List<string> aliases;

			List<FilterOtherWithAgg> empty = new List<FilterOtherWithAgg>();
			ArrayList arEmpty = new ArrayList();
			prologGetBEElements(qryId, false, 0, out expressions, out aliases, ref arEmpty, empty, ref queriesFound);

			return new FilterOtherWithAgg(position, expressions[0], aliases[0]);
		}

		/// <summary>
		/// The order direction test ignores case: ASCENDING gives ASC and any other value, empty
		/// included, gives DSC. The expression is built with domains expanded and query id 0.
		/// </summary>
		public string ToBEOrderBy(int pos)
		{
			List<string> expressions;
			List<string> aliases;

            int qryId = 0; //Estructura de GXplorer, sin Ids de Consultas
			string orderDir = (Order.ToUpper() == "ASCENDING" ? "ASC" : "DSC");
			List<FilterOtherWithAgg> auxFilterOtherConAgg = new List<FilterOtherWithAgg>();
			ArrayList queriesFound = new ArrayList();
			ArrayList whenFilters = new ArrayList();
			bool expandDomains = true;
			prologGetBEElements(qryId, expandDomains, 0, out expressions, out aliases, ref whenFilters, auxFilterOtherConAgg, ref queriesFound);
			string expression = expressions[0];
			string alias = aliases[0];
			string prologOrder = QueryStructHelper.structMakeOrderByBE(pos, expression, orderDir, alias);

			return prologOrder;
		}

		/// <summary>
		/// The enum name, such as Average, is mapped to the structure's function code.
		/// </summary>
		private string prologGetAggFnc()
		{
			string aggregationName = AggregationType.ToString();

			return QueryStructHelper.structGetAggFnc(aggregationName);
		}

		/// <summary>
		/// Chooses between an IN and an OR filter. A single collection parameter, numeric,
		/// character and varchar attributes use IN; longvarchar and boolean use OR; other types use
		/// IN only when every value is a parameter or a nested element. A missing attribute is
		/// treated as numeric. Example: a date attribute with two literal values gets the OR form.
		/// </summary>
		internal static string prologGetFilterList(  int qryId,
													 bool notIN,
													 IList<object> filterList,
													 IList<QueryParameter> paramLst,
													 Attribute att,
													 ref ArrayList queriesFound)
		{
			bool   asIN   = true;
			String filter = "";
			int    i;

			eDBType eDBTypeBD       = (att == null ? eDBType.NUMERIC : att.Type);
			bool isParameterList = false;
			if (filterList.Count == 1)
			{
				if (filterList[0] is QueryValue)
				{
					QueryValue auxGxValue = filterList[0] as QueryValue;
					string paramName = auxGxValue.Name;
					foreach (QueryParameter param in paramLst)
					{
						if (param.Name.ToUpper() == paramName.ToUpper())
						{
							if (param.IsCollection)
							{
								isParameterList = true;
							}
						}
					}
				}
			}

			if (isParameterList)
			{
				asIN = true;
			}
			else if ( (eDBTypeBD == eDBType.NUMERIC) ||
					(eDBTypeBD == eDBType.CHARACTER) ||
					(eDBTypeBD == eDBType.VARCHAR) )
			{
				asIN = true;
			}
			else if ((eDBTypeBD == eDBType.LONGVARCHAR) ||
						(eDBTypeBD == eDBType.BOOLEAN))
			{
				// bool and BD long char byte never as in!!!
				asIN = false;
			}
			else
			{
				if (filterList != null)
				{
					for (i = 0; i < filterList.Count; i++)
					{
						bool isParameter;
						if (filterList[i] is QueryValue)
						{
							(filterList[i] as QueryValue).ConvertToString();
							isParameter = (filterList[i] as QueryValue).IsParameter();
						}
						else
						{
							isParameter = true;
						}
						// The first literal value forces the OR form.
						if (!isParameter)
						{
							asIN = false;
							break;
						}
					}
				}
			}

			if (asIN)
			{
				filter = prologGetFilterListAsIN(qryId, notIN, filterList, paramLst, att, queriesFound);
			}
			else
			{
				filter = prologGetFilterListAsOR(qryId, notIN, filterList, paramLst, att, queriesFound);
			}

			return filter;
		}

		/// <summary>
		/// Builds one comparison per value: with notIN the comparisons use "&lt;&gt;" and are
		/// joined with AND, otherwise "=" joined with OR. Example: values 1 and 2 with notIN give
		/// att &lt;&gt; 1 and att &lt;&gt; 2.
		/// </summary>
		internal static string prologGetFilterListAsOR(	int qryId,
														bool notIN,
														IList<object> filterList,
														IList<QueryParameter> paramLst,
								   Attribute att,
														ArrayList queriesFound)
		{
			String filter = "";
			String partialFilter = "";
			int    i;


			if (filterList != null)
			{
				for (i = 0; i < filterList.Count; i++)
				{
					String gxVName;
                    eDBType eDBTypeBD = (att == null ? eDBType.NUMERIC : att.Type);
					bool isFunc;

					bool isQueryTree;
					GenericHelper.getConstant(qryId, eDBTypeBD, paramLst, filterList[i], false/*isIn*/, out gxVName, out isFunc, out isQueryTree, queriesFound);


					if (notIN)
					{
						partialFilter = TokensHelper.makeAttRelOpCteExprAdvanced(false, att, "<>", gxVName, isFunc, isQueryTree);
						filter = TokensHelper.makeAndExpr(filter, partialFilter, false);
					}
					else
					{
						partialFilter = TokensHelper.makeAttRelOpCteExprAdvanced(false, att, "=", gxVName, isFunc, isQueryTree);
						filter = TokensHelper.makeOrExpr(filter, partialFilter, false);
					}
				}
			}

			return filter;
		}

		/// <summary>
		/// A single nested element becomes a column subquery whose node name is the only value and
		/// whose node joins queriesFound; otherwise each value is converted to a constant. NOT is
		/// prepended for notIN, and an empty list gives an empty filter.
		/// </summary>
		internal static string prologGetFilterListAsIN(	int qryId,
														bool notIN,
														IList<object> filterList,
														IList<QueryParameter> paramLst,
								   Attribute att,
														ArrayList queriesFound)
		{
			String filter = "";
			if (filterList != null)
			{
				eDBType eDBTypeBD                = (att == null ? eDBType.NUMERIC : att.Type);

				ArrayList values = new ArrayList();
				ArrayList isValuePar = new ArrayList();
				if ( filterList.Count == 1 && filterList[0] is QueryElement )
				{
					QueryElement QE = filterList[0] as QueryElement;
					QueryTreeNode resNode = QE.ToQueryTreeNode(qryId, eDBTypeBD, false, queriesFound);
					values.Add( resNode.Name );
					isValuePar.Add(true);
					queriesFound.Add(resNode);
				}
				else
				{
					for (int i = 0; i < filterList.Count; i++)
					{
						String gxVName;
						bool   outIsExpr;
						bool outIsQueryTree;
						GenericHelper.getConstant(qryId, eDBTypeBD, paramLst, filterList[i], false /*isIn*/, out gxVName,
													out outIsExpr, out outIsQueryTree, queriesFound);
						values.Add(gxVName);
						isValuePar.Add(outIsQueryTree);
					}
				}
				if (0 < values.Count)
				{
					if (notIN == true)
					{
						GenericHelper.addToCommaSeparatedList(ref filter, TokensHelper.getNotToken());
					}
					GenericHelper.addToCommaSeparatedList( ref filter, TokensHelper.getINToken(att, values, isValuePar) );
				}
				else
				{
					// no filtrar
					filter = "";
				}
			}
			return filter;
		}

		// --------------------------------------------
		// prologGetScalarSubqueryFromBE()
		// --------------------------------------------
		public string prologGetScalarSubqueryFromBE(int qryId, ArrayList queriesFound)
		{
			// Scalar form: passes isScalar true, which becomes scalarNumber 1 below.
			string result = prologGetSubqueryFromBE(qryId, true, queriesFound);
			return result;
		}


		// --------------------------------------------
		// prologGetColumnSubqueryFromBE()
		// --------------------------------------------
		public string prologGetColumnSubqueryFromBE(int qryId, ArrayList queriesFound)
		{
			// Column form: passes isScalar false, which becomes scalarNumber 0 below.
			string result = prologGetSubqueryFromBE(qryId, false, queriesFound);
			return result;
		}

		// --------------------------------------------
		// prologGetSubqueryFromBE()
		// --------------------------------------------
		public string prologGetSubqueryFromBE(int qryId, bool isScalar, ArrayList queriesFound)
		{
			// Builds a whole query from this element alone, with the structure's parameters, no
			// recursion, partition 1 and aliases on; subqueries found on the way are added to
			// queriesFound.
			List<QueryElement> unusedNiuTree = new List<QueryElement>();
			unusedNiuTree.Add(this);
			string foundReserved = "0";

			bool recursive = false;
			int scalarNumber = isScalar ? 1 : 0;
			int partition = 1;
			bool wantAliases = true;

			string result = QueryStructurePart.prologGetQuery(qryId,unusedNiuTree,null,m_Structure.GetParameters(true),null,recursive,
				foundReserved, scalarNumber, partition, wantAliases,ref queriesFound);

			return result;
		}

		public QueryTreeNode ToQueryTreeNode(int qryId, eDBType attType, bool isScalar, ArrayList queriesFound)
		{
			QueryTreeNode result = new QueryTreeNode();
			result.Id = GenericHelper.nextQueryId();
			if (isScalar)
			{
				result.Query = this.prologGetScalarSubqueryFromBE(result.Id, queriesFound);
			}
			else
			{
				result.Query = this.prologGetColumnSubqueryFromBE(result.Id, queriesFound);
			}
			result.ParentId = qryId;
			result.AttType = attType;
			result.Name = "@Query"+result.Id.ToString();

			return result;
		}

		/// <summary>
		/// Only expressions and plain attribute columns that carry a formula are candidates; the
		/// token split in GetClientSideFormulaElements makes the final decision.
		/// </summary>
		public bool IsClientSideFormula
		{
			get
			{
				bool isCsf = false;

				if (IsExpression)
				{
					isCsf = true;
				}
				else if ((Attribute != null) && (this.AggregatedQueryElement == null) && (Attribute.Formula != null))
				{
					isCsf = true;
				}
				else
				{
					isCsf = false;
				}

				if (isCsf)
				{
					bool isItClientSide;
					List<ClientSideFormulaItem> formulaItems;
					List<TokenData> formula;
					GetClientSideFormulaElements(out isItClientSide, out formulaItems, out formula);
					return (isItClientSide);
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Reads the items from the same cached split as IsClientSideFormula.
		/// </summary>
		public List<ClientSideFormulaItem> ClientSideFormulaItems
		{
			get
			{
				bool isClientSide;
				List<ClientSideFormulaItem> formulaItems;
				List<TokenData> formula;
				this.GetClientSideFormulaElements(out isClientSide, out formulaItems, out formula);
				return formulaItems;
			}
		}

		internal List<TokenData> ClientSideFormula
		{
			get
			{
				bool isClientSide;
				List<ClientSideFormulaItem> formulaItems;
				List<TokenData> formula;
				this.GetClientSideFormulaElements(out isClientSide, out formulaItems, out formula);
				return formula;
			}
		}

		/// <summary>
		/// Joins the formula's token words, prefixing each item placeholder with baseName. Example:
		/// baseName F2 with items X and Y around "/" gives F2X/F2Y, matching the aliases built in
		/// prologGetBEElements.
		/// </summary>
		public string GetClientSideFormulaString(string baseName)
		{
			List<TokenData> formula = this.ClientSideFormula;
			string result = "";
			foreach (TokenData token in formula)
			{
				result += (token.Token == Token.CLIENT_SIDE_ELEMENT ? baseName : "") + token.Word;
			}
			return result;
		}

		/// <summary>
		/// The split is cached in m_cacheClientSideFormula, which only setting Expression clears.
		/// The source is the expression text or the attribute's formula as text, tokenized through
		/// the cached GetExpressionTokens.
		/// </summary>
		private void GetClientSideFormulaElements(out bool isClientSideFormula, out List<ClientSideFormulaItem> formulaItems, out List<TokenData> formula)
		{
			if (this.m_cacheClientSideFormula != null)
			{
				isClientSideFormula = this.m_cacheClientSideFormula.IsClientSideFormula;
				formulaItems = this.m_cacheClientSideFormula.FormulaItems;
				formula = this.m_cacheClientSideFormula.Formula;
				return;
			}

			string formulaCode = "";
			if (this.IsExpression)
			{
				formulaCode = this.Expression;
			}
			else if ((Attribute != null) && (this.AggregatedQueryElement == null) && (Attribute.Formula != null))
			{
				formulaCode = Attribute.Formula.ToString();
			}
			else
			{
				formulaCode = "";
			}
			List<TokenData> tokens = GetExpressionTokens(formulaCode);

			GetClientSideFormulaElementsNoCache(tokens, out isClientSideFormula, out formulaItems, out formula);

			this.m_cacheClientSideFormula = new ClientSideFormulaCache(tokens, isClientSideFormula, formulaItems, formula);
		}

		/// <summary>
		/// The top-level where is removed and appended to every item. Functions, with their by,
		/// weightedby or method continuation, and attributes, with a method continuation, each
		/// become an item; other tokens stay in the formula. The result is client-side only when a
		/// multiply or divide appears and more than one item was found; example: Sum(A) / Count(B)
		/// qualifies, Sum(A) + Sum(B) does not.
		/// </summary>
		private void GetClientSideFormulaElementsNoCache(List<TokenData> tokens, out bool isClientSideFormula, out List<ClientSideFormulaItem> formulaItems, out List<TokenData> formula)
		{
			isClientSideFormula = false;
			formulaItems = new List<ClientSideFormulaItem>();
			formula = new List<TokenData>();
			List<TokenData> expressionWhere;
			ExtractWhereFromTokens(tokens, out tokens, out expressionWhere);
			int nextPosFree = 0;
			int nextElement = 1;
			ClientSideFormulaItem clientSideElement = ClientSideFormulaItem.NewItem(nextElement);
			int totalItems = 0;
			for (int i = 0; i < tokens.Count; i++)
			{
				TokenData tokenInspected = tokens[i];
				// Tokens already taken into an item are skipped.
				if ((TokensHelper.IsDummyToken(tokenInspected) == false) && (i >= nextPosFree))
				{
					if (tokenInspected.Token == Token.FUNCTION)
					{
						List<TokenData> functionDefinition = GetFunctionTokens(tokens, i);
						nextPosFree = i + functionDefinition.Count;
						clientSideElement.Tokens.AddRange(functionDefinition);
						List<TokenData> continuation = GetContinuationTokens(tokens, nextPosFree);
						if (continuation.Count > 0)
						{
							clientSideElement.Tokens.AddRange(continuation);
							nextPosFree = nextPosFree + continuation.Count;
						}
						if (expressionWhere.Count > 0)
						{
							clientSideElement.Tokens.AddRange(expressionWhere);
						}
						AddItemToClientSideFormula(clientSideElement, ref formulaItems, ref formula);
						nextElement++;
						clientSideElement = ClientSideFormulaItem.NewItem(nextElement);
						totalItems++;
					}
					else if (tokenInspected.Token == Token.OTHER_ATTRIBUTE)
					{
						clientSideElement.Tokens.Add(tokenInspected);
						// procesar atributos concatenados para capturar clausula 'in'
						List<TokenData> continuation = GetContinuationTokens(tokens, i + 1);
						if (continuation.Count > 0)
						{
							clientSideElement.Tokens.AddRange(continuation);
							nextPosFree = i + 1 + continuation.Count;
						}
						if (expressionWhere.Count > 0)
						{
							clientSideElement.Tokens.AddRange(expressionWhere);
						}
						AddItemToClientSideFormula(clientSideElement, ref formulaItems, ref formula);
						nextElement++;
						clientSideElement = ClientSideFormulaItem.NewItem(nextElement);
						totalItems++;
					}
					else
					{
						if (tokenInspected.Token == Token.MULT_DIV)
						{
							isClientSideFormula = true;
						}
						formula.Add(tokenInspected);
					}
				}
			}

			if (clientSideElement.Tokens.Count > 0)
			{
				AddItemToClientSideFormula(clientSideElement, ref formulaItems, ref formula);
			}

			// if only one element is found, it's not client side formula
			if (totalItems <= 1)
			{
				isClientSideFormula = false;
				formulaItems.Clear();
				formula.Clear();
			}
		}

		/// <summary>
		/// A function's by or weightedby clause, or a dot method call, right after an item is
		/// attached to that item; anything else yields an empty list.
		/// </summary>
		private List<TokenData> GetContinuationTokens(List<TokenData> tokens, int start)
		{
			List<TokenData> result = new List<TokenData>();
			if (start < tokens.Count)
			{
				TokenData firstContinuationToken = tokens[start];
				if ((firstContinuationToken.Token == Token.BY) || (firstContinuationToken.Token == Token.WEIGHTEDBY))
				{
					result = GetFunctionTokens(tokens, start);
				}
				else if (firstContinuationToken.Token == Token.METHOD)
				{
					result = GetMethodTokens(tokens, start);
				}
			}
			return result;
		}

		/// <summary>
		/// Needs at least two tokens after start. Returns the name, its opening parenthesis, the
		/// inner tokens and the matching closing parenthesis, found by GetInnerExpression.
		/// </summary>
		private List<TokenData> GetFunctionTokens(List<TokenData> tokens, int start)
		{
			List<TokenData> result = new List<TokenData>();
			if (start < tokens.Count - 2)
			{
				List<TokenData> innerExpression;
				int posNext;
				GetInnerExpression(tokens, start + 2, out innerExpression, out posNext);

				TokenData functionName = tokens[start];
				TokenData openPar = tokens[start + 1];
				TokenData closePar = tokens[posNext - 1];

				result.Add(functionName);
				result.Add(openPar);
				result.AddRange(innerExpression);
				result.Add(closePar);
			}
			return result;
		}

		/// <summary>
		/// Returns the METHOD token followed by the method name and its parenthesized arguments.
		/// </summary>
		private List<TokenData> GetMethodTokens(List<TokenData> tokens, int start)
		{
			List<TokenData> result = new List<TokenData>();
			if (start < tokens.Count - 3)
			{
				TokenData method = tokens[start];
				result = GetFunctionTokens(tokens, start + 1);
				result.Insert(0, method);
			}
			return result;
		}

		/// <summary>
		/// Each item is represented in the formula by a CLIENT_SIDE_ELEMENT token carrying the
		/// item's name.
		/// </summary>
		private void AddItemToClientSideFormula(ClientSideFormulaItem item, ref List<ClientSideFormulaItem> formulaItems, ref List<TokenData> formula)
		{
			formulaItems.Add(item);
			TokenData tokenFormula = new TokenData();
			tokenFormula.Token = Token.CLIENT_SIDE_ELEMENT;
			tokenFormula.Word = item.Name;
			formula.Add(tokenFormula);
		}

		#endregion

		/// <summary>
		/// Expressions use the cached parse flag, which is true only for a bare aggregate with no
		/// arithmetic and no other function; other elements are aggregations when they have an
		/// aggregated child.
		/// </summary>
		public bool IsAggregation()
		{
			if (IsExpression)
			{
				bool isAggregation;
				bool expandDomains = false;
				GeneXusType gxType;
				string defPicture;
				bool anyTopLevelAggregation;
				ParseTokenExpression(expandDomains, out gxType, out defPicture, out isAggregation, out anyTopLevelAggregation);

				return isAggregation;
			}
			else
			{
				return (AggregatedQueryElement != null);
			}
		}

		/// <summary>
		/// Differs from IsAggregation for expressions: Sum(A) / Count(B) is not an aggregation but
		/// does contain a top-level aggregate.
		/// </summary>
		public bool AnyTopLevelAggregation()
		{
			if (IsExpression)
			{
				bool expandDomains = false;
				GeneXusType gxType;
				string defPicture;
				bool isAggregation;
				bool anyTopLevelAggregation;
				ParseTokenExpression(expandDomains, out gxType, out defPicture, out isAggregation, out anyTopLevelAggregation);

				return anyTopLevelAggregation;
			}
			else
			{
				return IsAggregation();
			}
		}

		/// <summary>
		/// Only expressions derive a default picture; attribute-based elements return empty text.
		/// </summary>
		public string DefaultPicture()
		{
			if (IsExpression)
			{
				bool isAggregation;
				bool expandDomains = false;
				GeneXusType gxType;
				string defPicture;
				bool anyTopLevelAggregation;
				ParseTokenExpression(expandDomains, out gxType, out defPicture, out isAggregation, out anyTopLevelAggregation);

				return defPicture;
			}
			else
			{
				return "";
			}
		}


		/// <summary>
		/// Verifica si el QE debe ser mostrado en la seleccion de column, series u tree de acuerdo al contenido del objeto no al tipo.
		/// </summary>
		/// <returns>True el obj es muestra en el axis</returns>
		public bool IsAxisInSelect()
		{
			// Axis placement is offered only when the structure allows it and the element has no
			// top-level aggregate.
			bool anyAxisInSelect = this.QueryStructurePart.AnyAxisInSelect() && !this.AnyTopLevelAggregation();
			
			return anyAxisInSelect;
		}

		/// <summary>
		/// When the structure already has data in select, only elements with a top-level aggregate
		/// can be data. Otherwise expressions also qualify when of Real type, and attribute columns
		/// qualify when numeric or decimal with decimals and not of the FixedValue class.
		/// </summary>
		public bool IsDataInPropertiesDialog()
		{
			bool anyDataInSelect = this.QueryStructurePart.AnyDataInSelect();
			bool canBeData;
			if (IsExpression)
			{
				bool expandDomains = false;
				bool anyTopLevelAggregation = AnyTopLevelAggregation();
				if (anyDataInSelect)
				{
					canBeData = anyTopLevelAggregation;
				}
				else
				{
					GeneXusType gxType;
					GetQueryElementType(expandDomains, out gxType);

					canBeData = anyTopLevelAggregation || (gxType == GeneXusType.Real);
				}
			}
			else if (anyDataInSelect)
			{
				canBeData = AnyTopLevelAggregation();
			}
			else
			{
				Attribute att = this.Attribute;
				if (att != null)
				{
					canBeData = (att.Type == eDBType.NUMERIC || att.Type == eDBType.DECIMAL) && att.Decimals > 0 && att.Class != AttributeClass.FixedValue;
				}
				else
				{
					canBeData = false;
				}
			}
			return canBeData;
		}

		/// <summary>
		/// Only a default axis is touched. Series becomes column; no axis becomes column when the
		/// element cannot be data; then any axis is cleared when it can be data. Example: AsSeries
		/// with canBeData true goes to AsColumn and ends at NoAxis.
		/// </summary>
		public void ReprocessAxis()
		{
			bool canBeData = IsDataInPropertiesDialog();

			if (Format.IsAxisDefault)
			{
				if (Format.Axis == QueryElementAxis.AsSeries)
				{
                    Format.Axis = QueryElementAxis.AsColumn;
				}

				if (Format.Axis == QueryElementAxis.NoAxis && !canBeData)
				{
                    Format.Axis = QueryElementAxis.AsColumn;
				}

				if (Format.Axis != QueryElementAxis.NoAxis)
				{
					if (canBeData)
					{
						Format.Axis = QueryElementAxis.NoAxis;
					}
				}
			}
		}

		/// <summary>
		/// Follows the aggregation chain down to the innermost element's attribute.
		/// </summary>
		public Attribute GetAttribute()
		{
			if (this.AggregatedQueryElement != null)
			{
				return this.AggregatedQueryElement.GetAttribute();
			}
			else
			{
				return Attribute;
			}
		}

		#region Merge

		/// <summary>
		/// Flattens the aggregation chain, outermost element first.
		/// </summary>
		private void AddNodeToList(ref IList<QueryElement> result)
		{
			result.Add(this);
			if (this.AggregatedQueryElement != null)
			{
				this.AggregatedQueryElement.AddNodeToList(ref result);
			}
		}

		private IList<QueryElement> TreeToList()
		{
			IList<QueryElement> result = new List<QueryElement>();
			this.AddNodeToList(ref result);
			return result;
		}

		/// <summary>
		/// Rebuilds the chain from the list by linking each element to the next one as its
		/// aggregated child, from the end backwards.
		/// </summary>
		private QueryElement AddNodeToTree(IList<QueryElement> list, int i)
		{
			QueryElement result = list[i];
			if (i != list.Count - 1)
			{
				QueryElement nodo = AddNodeToTree(list, i + 1);
				result.AggregatedQueryElement = nodo;
				nodo.Parent = result;
			}
			return result;
		}

		private QueryElement ListToTree(IList<QueryElement> list)
		{
			QueryElement result = AddNodeToTree(list, 0);
			result.Parent = null;
			return result;
		}

		/// <summary>
		/// Retorna si existe en el arbol mas largo pos, el mismo subarbol que en mas chico
		/// </summary>
		/// <param name="treemorelarge">Arbol mas largo</param>
		/// <param name="treelesslarge">Arbol mas chico</param>
		/// <param name="pos">Posicion donde esta la raiz de arbol más chico dentro del arbol mas largo</param>
		/// <returns>retorna true si existe en el arbol mas largo pos, la misma o un subarbol del mas chico</returns>
		private bool ExistSubTree(IList<QueryElement> treemorelarge, IList<QueryElement> treelesslarge, int pos)
		{
			bool result = false;
			int i = pos;
			int difBetBeforeBetvalue = (treemorelarge.Count - treelesslarge.Count);
			while (!result && i < treelesslarge.Count - 1)
			{
				result = (treemorelarge[i].Name == treemorelarge[difBetBeforeBetvalue + i].Name);
				i++;
			}
			return result;
		}

		/// <summary>
		/// Tries each start position in turn and reports the first that succeeds.
		/// </summary>
		private bool ExistSubTree(IList<QueryElement> treemorelarge, IList<QueryElement> treelesslarge, out int position)
		{
			bool result = false;
			position = 0;
			while (!result && position < treelesslarge.Count)
			{
				result = ExistSubTree(treemorelarge, treelesslarge, position);
				if (!result)
				{
					position++;
				}
			}
			return result;
		}

		/// <summary>
		/// The new root takes the old root's GroupBy and default flags, and any custom name or
		/// description the old root had.
		/// </summary>
		private void SetRootProperties(IList<QueryElement> qe_before, IList<QueryElement> qe_after)
		{
			qe_after[0].GroupBy                 = qe_before[0].GroupBy;
			qe_after[0].IsNameDefault           = qe_before[0].IsNameDefault;
			qe_after[0].IsDescriptionDefault    = qe_before[0].IsDescriptionDefault;

			if (!qe_after[0].IsNameDefault)
			{
				qe_after[0].Name = qe_before[0].Name;
			}
			if (!qe_after[0].IsDescriptionDefault)
			{
				qe_after[0].Description = qe_before[0].Description;
			}
		}
		/// <summary>
		/// The new chain is longer, so old elements are aligned with its innermost end. Example: an
		/// old chain of 2 against a new chain of 3 pairs old 0 with new 1 and old 1 with new 2.
		/// Filters, filter type, ranking, percentage and order carry over.
		/// </summary>
		private IList<QueryElement> MergeAfterLenBetBeforeLen(IList<QueryElement> qe_before, IList<QueryElement> qe_after)
		{
			int difbetBeforeBetAfter = qe_after.Count - qe_before.Count;
			
			SetRootProperties(qe_before, qe_after);

			for (int i = 0 ; i < qe_before.Count ; ++i)
			{
				qe_after[difbetBeforeBetAfter+i].FilterListValues = MergeFilterListValues(qe_before[i].FilterListValues, qe_after[difbetBeforeBetAfter+i].FilterListValues);
				qe_after[difbetBeforeBetAfter+i].FilterRanges.Merge(qe_before[i].FilterRanges);
				qe_after[difbetBeforeBetAfter+i].FilterType = qe_before[i].FilterType;
				qe_after[difbetBeforeBetAfter+i].RankingCount = qe_before[i].RankingCount;
				qe_after[difbetBeforeBetAfter+i].RankingOrder = qe_before[i].RankingOrder;
				qe_after[difbetBeforeBetAfter+i].Percentage = qe_before[i].Percentage;
				qe_after[difbetBeforeBetAfter+i].Order  = qe_before[i].Order;
			}			
			// The root's order always comes from the old root, even though it was not paired
			// above.
			qe_after[0].Order  = qe_before[0].Order;
			return qe_after;
		}

		/// <summary>
		/// The old chain is longer, so the new elements are paired with the old chain's innermost
		/// part: new i takes from old difference + i.
		/// </summary>
		private IList<QueryElement> MergeAfterLenLessBeforeLen(IList<QueryElement> qe_before, IList<QueryElement> qe_after)
		{
			int difbetBeforeBetAfter = qe_before.Count - qe_after.Count;
			SetRootProperties(qe_before, qe_after);

			for (int i = 0; i < qe_after.Count ; ++i)
			{
				qe_after[i].FilterListValues = MergeFilterListValues(qe_before[difbetBeforeBetAfter+i].FilterListValues, qe_after[i].FilterListValues);
				qe_after[i].FilterRanges.Merge(qe_before[difbetBeforeBetAfter+i].FilterRanges);
				qe_after[i].FilterType = qe_before[difbetBeforeBetAfter+i].FilterType;
				qe_after[i].RankingCount = qe_before[difbetBeforeBetAfter+i].RankingCount;
				qe_after[i].RankingOrder = qe_before[difbetBeforeBetAfter+i].RankingOrder;
				qe_after[i].Percentage = qe_before[difbetBeforeBetAfter+i].Percentage;
				qe_after[i].Order = qe_before[difbetBeforeBetAfter+i].Order;
			}
			qe_after[0].Order  = qe_before[0].Order;
			return qe_after;
		}

        /// <summary>
        /// Same-length chains are paired index by index, but only filter type, ranking settings,
        /// percentage and order are copied; value lists and ranges stay as parsed.
        /// </summary>
        private IList<QueryElement> MergeEqualLen(IList<QueryElement> qe_before, IList<QueryElement> qe_after)
        {
            SetRootProperties(qe_before, qe_after);

            for (int i = 0; i < qe_before.Count; ++i)
            {
                qe_after[i].FilterType = qe_before[i].FilterType;
                qe_after[i].RankingCount = qe_before[i].RankingCount;
                qe_after[i].RankingOrder = qe_before[i].RankingOrder;
                qe_after[i].Percentage = qe_before[i].Percentage;
                // y de orden
                qe_after[i].Order = qe_before[i].Order;
            }
            return qe_after;
        }

		/// <summary>
		/// Keeps user settings across a re-parse. When either side is an expression the new element
		/// is returned unchanged; otherwise both chains are flattened, settings are copied onto the
		/// new chain, and the result is relinked.
		/// </summary>
		public QueryElement Merge(QueryElement newqueryelement)
		{
			IList<QueryElement> col = null;
			IList<QueryElement> list_in_after = newqueryelement.TreeToList();
			IList<QueryElement> list_in_before = this.TreeToList();

			if (this.IsExpression)
			{
				return newqueryelement;
			}
			else if (newqueryelement.IsExpression)
			{
				return newqueryelement;
			}
			else if (list_in_after.Count == list_in_before.Count)
			{
				col = MergeEqualLen(list_in_before, list_in_after);
			}
			else
			{
				if (list_in_after.Count > list_in_before.Count)
					col = MergeAfterLenBetBeforeLen(list_in_before, list_in_after);
				else
					col = MergeAfterLenLessBeforeLen(list_in_before, list_in_after);
			}
			return this.ListToTree(col);
		}

		/// <summary>
		/// Picks the merge by comparing list lengths.
		/// </summary>
		private static IList<object> MergeFilterListValues(IList<object> oldlistvalues, IList<object> newlistvalues)
		{
			if (newlistvalues.Count == oldlistvalues.Count)
			{
				return MergeFilterListValuesEqualLen(oldlistvalues, newlistvalues, newlistvalues);
			}
			else
			{
				if (newlistvalues.Count > oldlistvalues.Count)
				{
					return MergeFilterListValuesAfterLenBetBeforeLen(oldlistvalues, newlistvalues);
				}
				else
				{
					return MergeFilterListValuesAfterLenLessBeforeLen(oldlistvalues, newlistvalues);
				}
			}
		}

		/// <summary>
		/// Pairs items by index over loopcollection. A new QueryValue wins, a new element replacing
		/// an old value wins, and two elements are merged recursively.
		/// </summary>
		private static IList<object> MergeFilterListValuesEqualLen(IList<object> oldlistvalues, IList<object> newlistvalues, IList<object> loopcollection)
		{
			IList<object> resultList = new List<object>();
			for (int i = 0; i < loopcollection.Count; ++i)
			{
				if (newlistvalues[i] is QueryValue)
				{
					resultList.Add(newlistvalues[i]);
				}
				else
				{
					if (oldlistvalues[i] is QueryValue)
					{
						resultList.Add(newlistvalues[i]);
					}
					else
					{
						resultList.Add((oldlistvalues[i] as QueryElement).Merge(newlistvalues[i] as QueryElement));
					}
				}
			}
			return resultList;
		}

		/// <summary>
		/// Items beyond the new list's length are kept from the old list.
		/// </summary>
		private static IList<object> MergeFilterListValuesAfterLenLessBeforeLen(IList<object> oldlistvalues, IList<object> newlistvalues)
		{
			IList<object> resultList = MergeFilterListValuesEqualLen(oldlistvalues, newlistvalues, newlistvalues);
			for (int i = newlistvalues.Count; i < oldlistvalues.Count ; ++i)
			{
				resultList.Add(oldlistvalues[i]);
			}
			return resultList;
		}

		/// <summary>
		/// Items beyond the old list's length are taken from the new list.
		/// </summary>
		private static IList<object> MergeFilterListValuesAfterLenBetBeforeLen(IList<object> oldlistvalues, IList<object> newlistvalues)
		{
			IList<object> resultList = MergeFilterListValuesEqualLen(oldlistvalues, newlistvalues, oldlistvalues);
			for (int i = oldlistvalues.Count; i < newlistvalues.Count; ++i)
			{
				resultList.Add(newlistvalues[i]);
			}
			return resultList;
		}

		/// <summary>
		/// Determina si lo atributos de una funcion de agregacion son iguales o no
		/// </summary>
		/// <param name="qe">QE contra el que se compara</param>
		/// <returns>True-Si son iguales, false-si no son iguales</returns>
		private bool EqualAggregatedBy(QueryElement qe)
		{
			bool result = true;
			int i = 0;
			if (this.AggregatedBy.Count != qe.AggregatedBy.Count)
			{
				return false;
			}
			while (result && i < AggregatedBy.Count)
			{
				result = (this.AggregatedBy[i].Name == qe.AggregatedBy[i].Name);
				i++;
			}
			return result;
		}

		/// <summary>
		/// Plain columns match by attribute name; aggregations need the same function, kind and By
		/// names and matching children.
		/// </summary>
		public bool Equal(QueryElement qe)
		{
			if (this.AggregatedQueryElement == null)
			{
				return (qe.AggregatedQueryElement == null && this.Attribute.Name == qe.Attribute.Name);
			}
			else
			{
				if (qe.AggregatedQueryElement == null)
				{
					return false;
				}
				else
				{
					if (this.FunctionType != qe.FunctionType)
					{
						return false;
					}
					if (this.AggregationType != qe.AggregationType)
					{
						return false;
					}
					if (!this.EqualAggregatedBy(qe))
					{
						return false;
					}
					return this.AggregatedQueryElement.Equal(qe.AggregatedQueryElement);
				}
			}
		}
		#endregion

		/// <summary>
		/// Retorna el queryfield, para la estructura que es el root del arbol
		/// </summary>
		/// <returns>Queryfield</returns>
		public QueryField ToQueryField()
		{
			bool expandDomains=false;
			GeneXusType auxgeneXusType;
			GetQueryElementType( expandDomains, out auxgeneXusType );
			// The description is passed for two arguments, the color starts empty and the order is
			// a new default.
			return new QueryField(
				Name,
				Description,
                 Description,
				IsNumericType(),
				GroupBy,
				Percentage,
                Format.ToQueryFieldFormat(),
				Color.Empty,
                "",
				new QueryFieldOrder() );
		}

		#region Mathods
		/// <summary>
		/// Copia las propiedades del qe actual a otro qe
		/// </summary>
		/// <param name="qe">Destino de los datos</param>
		private void CopyPropertiesToQueryElement(QueryElement qe)
		{
			qe.m_aggregatedby = m_aggregatedby;
			if (Attribute != null)
			{
				// The Attribute setter dereferences its value, hence the null test.
				qe.Attribute = Attribute;
			}
			qe.Name = Name;
			qe.Description = Description;
			qe.FilterType = FilterType;
			qe.RankingCount = RankingCount;
			qe.RankingOrder = RankingOrder;
			qe.FunctionType = FunctionType;
			qe.AggregationType = AggregationType;
			qe.m_format = m_format;
			qe.GroupBy = GroupBy;
			qe.IsTreeFirstLevel = IsTreeFirstLevel;
			qe.IsNameDefault = IsNameDefault;
			qe.ExecuteSetName = ExecuteSetName;
			qe.DefaultName = DefaultName;
			qe.ExecuteSetDescription = ExecuteSetDescription;
			qe.IsDescriptionDefault = IsDescriptionDefault;
			qe.IsNodeChildOfFiltersNode = IsNodeChildOfFiltersNode;
			qe.DefaultDescription = DefaultDescription;
			qe.Percentage = Percentage;
			qe.FilterlistvaluesWithIN = FilterlistvaluesWithIN;
		}

		/// <summary>
		/// Clona el QE sin filtros (clona solo lo necesario).
		/// </summary>
		/// <returns>QE clonado</returns>
		public QueryElement CloneWithOutFilters()
		{
			// Recreates the aggregation chain without filter group, value list or ranges. The
			// innermost copy is built with the attribute constructor.
			QueryElement result = null;

			if (AggregatedQueryElement == null)
			{
				result = new QueryElement(m_Structure, Attribute, true);
			}
			else
			{
				result = new QueryElement(m_Structure, true);
				result.AggregatedQueryElement = AggregatedQueryElement.CloneWithOutFilters();
			}
			CopyPropertiesToQueryElement(result);
			return result;
		}

		/// <summary>
		/// Clona solo el primer QE y AggregatedQE
		/// </summary>
		/// <returns>El QE clonado</returns>
		public QueryElement CloneOnlyFirstQueryElement()
		{
			// Shallow copy: filter group, value list, by list, ranges and the aggregated child are
			// the same objects as in the source. Assigning the shared child also points that
			// child's Parent at the clone.
			QueryElement clon = new QueryElement(m_Structure, !IsFilter);

			CopyPropertiesToQueryElement(clon);

			if (FilterGroup != null){
				clon.FilterGroup = FilterGroup;
			}
			if (FilterListValues != null){
				clon.FilterListValues = FilterListValues;
			}
			if (AggregatedBy != null){
				clon.AggregatedBy = AggregatedBy;
			}
			if (AggregatedQueryElement != null){
				clon.AggregatedQueryElement = AggregatedQueryElement;
			}
			if (Attribute != null){
				clon.Attribute = Attribute;
			}
			if (FilterRanges != null){
				clon.FilterRanges = FilterRanges;
			}
			if (Parent != null){
				clon.Parent = Parent;
			}
			return clon;
		}

		/// <summary>
		/// Calcula el tag del queryelement para mostrarlo en la estructura
		/// </summary>
		/// <param name="queryelementtag">descripcion del queryelement completa</param>
		/// <param name="queryelementtagwithoutfilter">descripcion del queryelement sin filtros</param>
		/// <param name="parent">Query Element padre</param>
		/// <param name="showattributename">flag que indica si muestra el nombre del atributo o la descripcion</param>
		/// <returns>El tag</returns>
		private string CalculateTagQueryElementFilter(string queryelementtag, string queryelementtagwithoutfilter, QueryElement parent, bool showattributename)
		{
			if (this.FilterListValues != null && this.FilterListValues.Count > 0)
			{
				QueryValueCollection list = new QueryValueCollection(m_Structure, this.FilterListValues);
				if (parent != null && parent.CalculateTag(showattributename, false) == queryelementtagwithoutfilter)
				{
					if (this.FilterlistvaluesWithIN)
						return " in [" + list.GetStrValues() + "]";
					else
						return " not in [" + list.GetStrValues() + "]";
				}
				if (this.FilterlistvaluesWithIN)
					return queryelementtag + " in [" + list.GetStrValues() + "]";
				else
					return queryelementtag + " not in [" + list.GetStrValues() + "]";
			}

			if (this.FilterRanges != null && this.FilterRanges.Ranges.Count > 0)
			{
				if (parent != null && parent.CalculateTag(showattributename,false) == queryelementtagwithoutfilter)
				{
					return FilterRanges.Ranges[0].ConvertToString();
				}
				return queryelementtag + " " + FilterRanges.Ranges[0].ConvertToString();
			}
			return "";
		}

		/// <summary>
		/// Calculo el tag para el query element para el caso de que sea expresion
		/// Esto es para poder mostrarlo en la estructura
		/// </summary>
		/// <returns></returns>
		private string CalculateTagForExpression()
		{
			return Expression;
		}

		/// <summary>
		/// Calcula el tag del queryelement para mostrarlo en la estructura
		/// </summary>
		/// <param name="parent">Query Element padre</param>
		/// <param name="showattributename">flag que indica si muestra el nombre del atributo o la descripcion</param>
		/// <param name="showasfilter">flag que indica si el queryelement se debe mostrar como filtro</param>
		/// <returns>El tag</returns>
		public string CalculateTag(QueryElement parent, bool showattributename, bool showasfilter)
		{
			// Expressions show their raw text in every mode.
			if (IsExpression)
			{
				return CalculateTagForExpression();
			}
			string echo = this.CalculateTag(showattributename, true);

			string queryelementtagwithoutfilter = this.CalculateTag(showattributename, true);
			if (showasfilter)
			{
				return (this.CalculateTagQueryElementFilter(echo, queryelementtagwithoutfilter, parent, showattributename));
			}

			if (showattributename)
			{
				return echo;
			}
			return queryelementtagwithoutfilter;
		}

		/// <summary>
		/// Calcula el tag de los atributos From
		/// </summary>
		/// <returns>el tag</returns>
		private string CalculateAgregatedByTag()
		{
			string result = "";
			foreach (Attribute att in this.AggregatedBy)
			{
				result = result + "," + att.Name;
			}
			if (result != "")
			{
				return result.Substring(1, result.Length - 1);
			}
			return "";
		}

		/// <summary>
		/// The filter group's tag is prefixed with " where " whenever the group exists.
		/// </summary>
		private string GetFilter()
		{
			string result = "";
			if (this.FilterGroup != null)
			{
				bool atleastonefilter;
				result = " where " + this.FilterGroup.CalculateTag(this, out atleastonefilter);
			}
			return result;
		}

		/// <summary>
		/// Calcula el tag del queryelement para mostrarlo en la estructura
		/// </summary>
		/// <param name="showattributename">flag que indica si muestra el nombre del atributo o la descripcion</param>
		/// <param name="withfilters">Flag que indica si muestra con filtros o no</param>
		/// <returns>El tag</returns>
		public string CalculateTag(bool showattributename, bool withfilters)
		{
			if (IsExpression)
			{
				return (CalculateTagForExpression());
			}

			string where = "";
			if( withfilters )
				where = this.GetFilter();

			if (this.AggregatedQueryElement == null)
			{
				// No hay agregacion
				if (this.Attribute == null)
				{
					return string.Empty;
				}
				else if (showattributename)
				{
					return this.Attribute.Name + where;
				}
				else
				{
					return (this.Attribute.Description + where);
				}
			}

			string percentage = "";
			if (Percentage && !showattributename)
			{
				percentage = " in %";
			}

			if (AggregationType == QueryElementAggregationType.Count)
			{
				return AggregationType + " (" + AggregatedQueryElement.CalculateTag(showattributename, withfilters) + ")" + where + percentage;
			}
			else
			{
				string byCompleteTag = "";
				string outToken;
				if (AggregatedBy.Count > 0)
				{
					byCompleteTag = CalculateAgregatedByTag();
					outToken = ") By (";
					if (AggregationType == QueryElementAggregationType.Count)
					{
						outToken = ") DefinedBy (";
					}
					return AggregationType + " (" + AggregatedQueryElement.CalculateTag(showattributename, withfilters) + outToken + byCompleteTag + ")" + where + percentage;
				}
				return AggregationType + " (" + AggregatedQueryElement.CalculateTag(showattributename, withfilters) + ")" + where + percentage;
			}
		}

		/// <summary>
		/// Returns dsc when no element in the structure uses it, otherwise tries dsc (2), dsc (3)
		/// and so on. Example: with Total taken and Total (2) free, the result is Total (2). The
		/// search includes this element's own description.
		/// </summary>
		public string ValidateDescription(string dsc)
		{
			string result;
			int num = 2; // start at the 2nd
			bool first = this.ValidateDescription(dsc, num, out result);
			while (!first)
			{
				first = this.ValidateDescription(dsc + " (" + num + ")", ++num, out result);
			}
			return result;
		}

		/// <summary>
		/// Linear scan of the structure's elements by exact description.
		/// </summary>
		private bool ValidateDescription(string dsc, int num, out string result)
		{
			IEnumerator<QueryElement> elementsEnumerator = this.QueryStructurePart.Elements.GetEnumerator();
			bool found = false;
			while (elementsEnumerator.MoveNext() && !found)
			{
				found = (elementsEnumerator.Current.Description == dsc);
			}
			if (found)
			{
				result = dsc + "(" + num + ")";
				return false;
			}
			result = dsc;
			return true;
		}

		#endregion


		#region Pluggin
		/// <summary>
		/// Columns return their tag with attribute names and filters. Filters return their
		/// value-list form, else their range form, else the expression text, else empty text.
		/// </summary>
		public string GetFormula()
		{
			if (IsFilter == false)
			{
				return CalculateTag(true, true);
			}

			if (FilterListValues.Count > 0)
			{
				return ListFilterToString();
			}
			else if (FilterRanges.Ranges.Count > 0)
			{
				return RangeFilterToString();
			}
			else if (IsExpression)
			{
				return Expression;
			}

			return "";
		}

		/// <summary>
		/// Establece la funcion de formula.
		/// Relaiza la logica de Attribute tenga formula o no.
		/// Si el atributo / queryelement es filtro o no
		/// </summary>
		/// <param name="value">Formula a establecer</param>
		/// <param name="parentList">Lista donde se va a insertar el nuevo elemento</param>
		/// <returns>true - Si es nueva formula, false - No pasó nada</returns>
		public bool SetFormula(string value, IList<QueryElement> parentList, out QueryElement newQueryElement)
		{
			bool original = false;
			newQueryElement = null;

			if (this.GetFormula() != value)
			{
				original = true;
				if (IsFilter == false)
				{
					QueryStructurePart part = this.QueryStructurePart;
					int oldPos = parentList.IndexOf(this);
					QueryLanguageParser p = new QueryLanguageParser(part, ParserType.QueryElement, false, false);
					IList<object> lst = p.Parse(value);
					QueryElement temp = lst[0] as QueryElement;

					QueryElement newQueryEle;
					
					if ((this.Attribute == null) && (this.AggregatedQueryElement == null))
					{
						newQueryEle = temp;
					}
					else
					{
						newQueryEle = this.Merge(temp);
					}

					if (oldPos >= 0)
					{
						parentList.RemoveAt(oldPos);
						parentList.Insert(oldPos, newQueryEle);
					}
					else
					{
						parentList.Add(newQueryEle);
					}
					newQueryElement = newQueryEle;
				}
				else
				{
					QueryStructurePart part = this.QueryStructurePart;
					int oldPos = parentList.IndexOf(this);
					QueryLanguageParser p = new QueryLanguageParser(part, ParserType.Filter);
					IList<object> lst = p.Parse(value);
					QueryElement newQueryEle = lst[0] as QueryElement;
					if (oldPos >= 0)
					{
						parentList.RemoveAt(oldPos);
						parentList.Insert(oldPos, newQueryEle);
					}
					else
					{
						parentList.Add(newQueryEle);
					}
					newQueryElement = newQueryEle;
				}
			}

			return original;
		}

		/// <summary>
		/// Example: values A and B give "Country in [A, B]", and with FilterlistvaluesWithIN false
		/// "Country not in [A, B]". A single collection parameter is shown without brackets.
		/// </summary>
		private string ListFilterToString()
		{
			string values = "";
			foreach (object value in FilterListValues)
			{
				string val = ValueToString(value);
				if (values != "")
				{
					values += ", ";
				}
				values += val;
			}
			bool isParameter = false;
			if (FilterListValues.Count == 1 && FilterListValues[0] is QueryValue)
			{
				QueryValue qValue = FilterListValues[0] as QueryValue;
				if (qValue.Type == QueryValueType.Parameter)
				{
					QueryParameter par = this.QueryStructurePart.GetParameter(qValue.Id);
					isParameter = par.IsCollection;
				}
			}
			return ( this.Name +
					(this.FilterlistvaluesWithIN ? " " : " not ") +
					"in " +
					(isParameter ? "" : "[" ) +
					values +
					(isParameter ? "" : "]" )
					);
		}

		/// <summary>
		/// Nested elements show their full tag; values their string form; anything else is empty.
		/// </summary>
		private string ValueToString(object obj)
		{
			if (obj is QueryElement)
			{
				return ( (obj as QueryElement).CalculateTag(true, true));
			}
			else if (obj is QueryValue)
			{
				return ((obj as QueryValue).ConvertToString());
			}
			return "";
		}

		/// <summary>
		/// Only the first range is shown. Single-value operators give "name operator value",
		/// interval operators give "name in [left to right]", null tests give "name operator", and
		/// unknown operators give empty text.
		/// </summary>
		private string RangeFilterToString()
		{
			QueryRange range = this.FilterRanges.Ranges[0];
			string relOp = range.Operator;
			switch (relOp)
			{
				case "id_EQ":
				case "id_LT":
				case "id_GT":
				case "id_LE":
				case "id_GE":
				case "id_NE":
				case "id_Like":
					return (this.Name + " " + range.OperatorDescription + " " + ValueToString(range.LeftValue));
				case "id_INTERVAL1":
				case "id_INTERVAL2":
				case "id_INTERVAL3":
				case "id_INTERVAL4":
					return (this.Name + " in [" + ValueToString(range.LeftValue) + " to " + ValueToString(range.RightValue) + "]");
				case "id_isnull":
					return (this.Name + " " + range.OperatorDescription);
			}
			return "";
		}

		#endregion

		#region Version1-Version2
		/// <summary>
		/// Convierte el QueryElement y todo el arbol de QueryElement de versión 1 a versión 2
		/// </summary>
		internal void ConvertVersion1ToVersion2()
		{
			if (this.AggregatedQueryElement != null)
			{
				this.AggregatedQueryElement.ConvertVersion1ToVersion2();
			}
			if (this.m_filtergroup != null)
			{
				this.m_filtergroup.ConvertVersion1ToVersion2(this);
			}
			if (FilterType == "id_Maximun" ||
				FilterType == "id_Minimun" ||
				FilterType == "id_Ranking" )
			{
				FilterType = "id_Ranges";
				QueryRange range = new QueryRange(m_Structure);

				range.OperatorDescription = ">";
				if (this.IsNumericType())
				{
					range.LeftValue = new QueryValue(m_Structure, "0", "0", QueryValueType.Numeric);
				}
				else
				{
					if (Attribute == null)
					{
						range.LeftValue = new QueryValue(m_Structure, "a", "a", QueryValueType.String);
					}
					else
					{
						if (Attribute.Type == eDBType.DATE)
						{
							range.LeftValue = new QueryValue(m_Structure, DateTimeHelper.ConvertToString(System.DateTime.Today, true), DateTimeHelper.ConvertToString(System.DateTime.Today, true), QueryValueType.DateTime);
						}
						else if (Attribute.Type == eDBType.DATETIME)
						{
							range.LeftValue = new QueryValue(m_Structure, DateTimeHelper.ConvertToString(System.DateTime.Today, false), DateTimeHelper.ConvertToString(System.DateTime.Today, false), QueryValueType.DateTime);
						}
						else
						{
							range.LeftValue = new QueryValue(m_Structure, "a", "a", QueryValueType.String);
						}
					}

				}
				m_filterranges.Ranges.Add(range);
			}

			if (FilterListValues.Count > 0)
			{
				foreach (Object value in FilterListValues)
				{
					if (value is QueryElement)
					{
						(value as QueryElement).ConvertVersion1ToVersion2();
					}
				}
			}
			if (FilterRanges.Ranges.Count > 0)
			{
				foreach (QueryRange range in FilterRanges.Ranges)
				{
					if (range.IsRange())
					{
						if (range.LeftValue is QueryElement)
						{
							(range.LeftValue as QueryElement).ConvertVersion1ToVersion2();
						}
						if (range.RightValue is QueryElement)
						{
							(range.RightValue as QueryElement).ConvertVersion1ToVersion2();
						}
					}
					else
					{
						if (range.LeftValue is QueryElement)
						{
							(range.LeftValue as QueryElement).ConvertVersion1ToVersion2();
						}
					}
				}
			}
			if (FilterType != "id_None")
			{
				IsFilter = true;
			}
		}

		#endregion
		#region Sugerencia 13 Convertir filtros
		/// <summary>
		/// Convierte los filtros en un hijo del quesryelemnt
		/// </summary>
		public void ConvertFilters()
		{
			// Moves list and range filters into a filter-flagged copy without filters, appended to
			// the filter group, which is created when missing. The copy gets the same list and
			// range objects, still held by this element.
			if (FilterListValues.Count > 0 || FilterRanges.Ranges.Count > 0)
			{
				QueryElement newElement = this.CloneWithOutFilters();

				newElement.IsFilter = true;
				newElement.FilterListValues = FilterListValues;
				newElement.FilterRanges = FilterRanges;
				if (FilterGroup == null)
				{
					FilterGroup = new QueryFilterGroup(m_Structure);
				}
				FilterGroup.OtherFiltersChilds.Add(newElement);
			}
		}
		#endregion

		#region Validaciones
		/// <summary>
		/// Nested elements are validated on their own; parameter values and ranges are checked
		/// against the given parent.
		/// </summary>
		public void ValidateWithParameterType(QueryElement parent)
		{
			foreach (Object value in this.m_filterlistvalues)
			{
				if (value is QueryElement)
				{
					(value as QueryElement).ValidateWithParameterType();
				}
				else if (value is QueryValue)
				{
					if ((value as QueryValue).IsParameter())
					{
						(value as QueryValue).ValidateWithParameterType(parent);
					}
				}
			}
			if (m_filterranges != null)
			{
				m_filterranges.ValidateWithParameterType(parent);
			}
		}

		/// <summary>
		/// Expressions are skipped; otherwise the aggregated child, the filter group and then this
		/// element's own filters are validated, with this element as parent.
		/// </summary>
		public void ValidateWithParameterType()
		{
			if (IsExpression == false)
			{
				if (AggregatedQueryElement != null)
					AggregatedQueryElement.ValidateWithParameterType();
				if (FilterGroup != null)
					FilterGroup.ValidateWithParameterType(this);
				ValidateWithParameterType(this);
			}
		}

		#endregion

		#region Attributes
		/// <summary>
		/// Collects the attributes named in the expression's tokens, looked up by word; tokens with
		/// id 0 and failed lookups are skipped. Duplicates are kept.
		/// </summary>
		private List<Attribute> GetReferencedAttributesForExpression()
		{
			QueryLanguageParser qlp = new QueryLanguageParser(this.QueryStructurePart, ParserType.QueryElement);
			IEnumerable<TokenData> themetokens = qlp.GetQueryElementExpressionTokens(this.Expression, this.IsFilter);
			List<Attribute> result = new List<Attribute>();
			Attribute attribute = null;
			foreach (TokenData tok in themetokens)
			{
				if (tok.Token == Token.OTHER_ATTRIBUTE && tok.Id != 0)
				{
					try
					{
						attribute = Attribute.Get(this.QueryStructurePart.Model, tok.Word);
						result.Add(attribute);
					}
					catch (Exception) { }
				}
			}
			return result;
		}

		/// <summary>
		/// Collects the column attribute, the By list, and the attributes of the child, nested list
		/// elements, range operands and filter group, recursively; duplicates are not removed.
		/// </summary>
		private List<Attribute> GetReferencedAttributesForNonExpression()
		{
			List<Attribute> response = new List<Attribute>();
			List<Attribute> aux = null;

			if (m_attribute != null)
			{
				response.Add(m_attribute);
			}
			if (m_aggregatedby != null)
			{
				response.AddRange(m_aggregatedby);
			}
			if (m_aggregatedQueryElement != null)
			{
				aux = m_aggregatedQueryElement.GetReferencedAttributes();
				response.AddRange(aux);
			}
			if (m_filterlistvalues != null)
			{
				foreach (object obj in m_filterlistvalues)
				{
					if (obj is QueryElement)
					{
						aux = (obj as QueryElement).GetReferencedAttributes();
						response.AddRange(aux);
					}
				}
			}
			if (m_filterranges != null)
			{
				foreach (QueryRange range in m_filterranges)
				{
					if (range.LeftValue != null && range.LeftValue is QueryElement)
					{
						aux = (range.LeftValue as QueryElement).GetReferencedAttributes();
						response.AddRange(aux);
					}
					if (range.RightValue != null && range.RightValue is QueryElement)
					{
						aux = (range.RightValue as QueryElement).GetReferencedAttributes();
						response.AddRange(aux);
					}
				}
			}
			if (m_filtergroup != null)
			{
				aux = m_filtergroup.GetReferencedAttributes();
				response.AddRange(aux);
			}
			return response;
		}

		/// <summary>
		/// The branch follows IsExpression, so an element with both an expression and an attribute
		/// reports only the expression's attributes.
		/// </summary>
		public List<Attribute> GetReferencedAttributes()
		{
			if (this.IsExpression)
			{
				return GetReferencedAttributesForExpression();
			}
			else
			{
				return GetReferencedAttributesForNonExpression();
			}
		}

		#endregion
		#region variables
		/// <summary>
		/// Maps dot-method names to the function names processMethodTokens substitutes. Keys are
		/// case sensitive, and methods typed in getMethodTypeAndDefPicture but absent here, such as
		/// ReplaceRegex or AddSeconds, produce no item in the converted output.
		/// </summary>
		private static Dictionary<string, string> MethodsAndFunctionsEquivalence = new Dictionary<string, string>()
				{
					{"AddMonths",               "AddMth"},
					{"AddYears",                "AddYr"},
					{"EndOfMonth",              "EoM"},
					{"IsNull",                  "IsNull"},
					{"IsEmpty",                 "Null"},
					{"ToLower",                 "Lower"},
					{"ToUpper",                 "Upper"},
					{"TrimStart",               "LTrim"},
					{"TrimEnd",                 "RTrim"},
					{"Trim",                    "Trim"},
					{"PadLeft",                 "PadL"},
					{"PadRight",                "PadR"},
					{"Replace",                 "StrReplace"},
					{"Substring",               "SubStr"},
					{"ToString",                "Str"},
					{"Age",                     "Age"},
					{"DayOfWeek",               "DoW"},
					{"Hour",                    "Hour"},
					{"Minute",                  "Minute"},
					{"Second",                  "Second"},
					{"Year",                    "Year"},
					{"Month",                   "Month"},
					{"Day",                     "Day"},
					{"Integer",                 "Int"},
					{"Length",                  "Len"},
					{"IndexOf",                 "StrSearch"},
					{"LastIndexOf",             "StrSearchRev"},
					{"Round",                   "Round"},
					{"RoundToEven",             "RoundToEven"},
					{"Truncate",                "Trunc"},
					{"ToNumeric",               "Val"}
				};
		#endregion
	}

}
