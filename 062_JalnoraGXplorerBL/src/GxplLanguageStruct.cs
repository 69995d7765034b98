using System;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Entities.LanguageParts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using System.Xml;
using System.IO;
using System.Xml.XPath;

namespace Jalnora.GXplorer.BL
{
	/// <summary>
	///	Gestiona las traducciones del lenguaje correspondiente al par (KB,Idioma)
	/// </summary>
	internal class GxplLanguageStruct
	{
		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public GxplLanguageStruct()
		{
			// Every group is created before any translation is read, so the per-key assignments
			// can never hit a null group. Each group also has a value to write even when the
			// language defines none of its keys.
			AggregatorsMessages = new Aggregators();
			AlertBoxMessages = new AlertBox();
			// The four cube panels share the Box class. Their element names are chosen in
			// WriteXmlToFile, not here.
			BoxColumnsMessages = new Box();
			BoxFiltersMessages = new Box();
			BoxMeasuresMessages = new Box();
			BoxRowsMessages = new Box();
			ContextMenuMessages = new ContextMenu();
			// The metadata, data and export services share the Service class. The XML element name
			// that tells them apart is supplied only when they are written.
			DataServiceMessages = new Service();
			ExportServiceMessages = new Service();
			GridMessages = new Grid();
			LanguageMessages = new Language();
			MetadataServiceMessages = new Service();
			PopupMessages = new Popup();
			QueryMessages = new Query();
			StylesheetMessages = new Stylesheet();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="gxLanguage">Idioma de la KB con las traducciones</param>
		public GxplLanguageStruct(CaldaTro.Common.Objects.Language gxLanguage)
			:this()
		{
			// Each translation is matched on its message key, and its translated text goes to the
			// one property that key maps to. Keys are compared case-sensitively, as a C# string
			// switch does. A key not listed here is skipped with no error. If a key appears more
			// than once, the last translation in the sequence wins. A property whose key never
			// appears keeps the default its group's constructor gave it.
			foreach (CaldaTro.Common.Parts.Translation k in gxLanguage.LNGStructure.Translations)
			{
				string sMessage = k.Message;
				string sTranslatedMsg = k.TranslatedMsg;
				// A null message key matches no case, so that translation is skipped rather than
				// failing.
				switch (sMessage)
				{
					#region Cuadro de dialogo
					case "GXPL_QViewerAlertBoxErrorTitle":
						{
							AlertBoxMessages.ErrorTitle = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerAlertBoxWarningTitle":
						{
							AlertBoxMessages.WarningTitle = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerAlertBoxInfoTitle":
						{
							AlertBoxMessages.InfoTitle = sTranslatedMsg;
							break;
						}
					#endregion
					#region Servicios
					case "GXPL_QViewerMetadataServiceNotFound":
						{
							MetadataServiceMessages.ServiceNotFound = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerMetadataServiceInvalidFormat":
						{
							MetadataServiceMessages.InvalidResultFormat = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerDataServiceNotFound":
						{
							DataServiceMessages.ServiceNotFound = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerDataServiceInvalidFormat":
						{
							DataServiceMessages.InvalidResultFormat = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerExportServiceNotFound":
						{
							ExportServiceMessages.ServiceNotFound = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerExportServiceInvalidFormat":
						{
							ExportServiceMessages.InvalidResultFormat = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerLanguageNotFound":
						{
							LanguageMessages.FileNotFound = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerLanguageInvalidFormat":
						{
							LanguageMessages.InvalidResultFormat = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerStylesheetNotFound":
						{
							StylesheetMessages.FileNotFound = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerStylesheetInvalidFormat":
						{
							StylesheetMessages.InvalidResultFormat = sTranslatedMsg;
							break;
						}
					#endregion
					#region Query
					case "GXPL_QViewerQueryInvalid":
						{
							QueryMessages.Invalid = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerQueryNoData":
						{
							QueryMessages.NoData = sTranslatedMsg;
							break;
						}
					#endregion
					#region Cuadros de configuracion del cubo
					case "GXPL_QViewerBoxFiltersTitle":
						{
							BoxFiltersMessages.Title = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerBoxFiltersTooltip":
						{
							BoxFiltersMessages.Tooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerBoxMeasuresTitle":
						{
							BoxMeasuresMessages.Title = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerBoxMeasuresTooltip":
						{
							BoxMeasuresMessages.Tooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerBoxColumnsTitle":
						{
							BoxColumnsMessages.Title = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerBoxColumnsTooltip":
						{
							BoxColumnsMessages.Tooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerBoxRowsTitle":
						{
							BoxRowsMessages.Title = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerBoxRowsTooltip":
						{
							BoxRowsMessages.Tooltip = sTranslatedMsg;
							break;
						}
					#endregion
					#region Grilla
					case "GXPL_QViewerGridTotalLabel":
						{
							GridMessages.TotalLabel = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerGridSubtotalLabel":
						{
							GridMessages.SubtotalLabel = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerGridCellTooltip":
						{
							GridMessages.CellTooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerGridMeasureTooltip":
						{
							GridMessages.MeasureTooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerGridHeaderTooltip":
						{
							GridMessages.HeaderTooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerGridDimPopupTooltip":
						{
							GridMessages.DimPopupTooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerGridMesPopupTooltip":
						{
							GridMessages.MesPopupTooltip = sTranslatedMsg;
							break;
						}
					#endregion
					#region Aggregators
					case "GXPL_QViewerAggregatorsSum":
						{
							AggregatorsMessages.Sum = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerAggregatorsAverage":
						{
							AggregatorsMessages.Average = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerAggregatorsCount":
						{
							AggregatorsMessages.Count = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerAggregatorsMinimum":
						{
							AggregatorsMessages.Minimum = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerAggregatorsMaximum":
						{
							AggregatorsMessages.Maximum = sTranslatedMsg;
							break;
						}
					#endregion
					#region Popup
					case "GXPL_QViewerPopupApplyTooltip":
						{
							PopupMessages.ApplyTooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerPopupCancelTooltip":
						{
							PopupMessages.CancelTooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerPopupAllTooltip":
						{
							PopupMessages.AllTooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerPopupNoneTooltip":
						{
							PopupMessages.NoneTooltip = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerPopupInvertTooltip":
						{
							PopupMessages.InvertTooltip = sTranslatedMsg;
							break;
						}
					#endregion
					#region ContextMenu
					case "GXPL_QViewerContextMenuReload":
						{
							ContextMenuMessages.Reload = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerContextMenuRefresh":
						{
							ContextMenuMessages.Refresh = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerContextMenuRestoreDefaultView":
						{
							ContextMenuMessages.RestoreDefaultView = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerContextMenuExportXml":
						{
							ContextMenuMessages.ExportXml = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerContextMenuExportHtml":
						{
							ContextMenuMessages.ExportHtml = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerContextMenuExportXlsx":
						{
							ContextMenuMessages.ExportXlsx = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerContextMenuExportPdf":
						{
							ContextMenuMessages.ExportPdf = sTranslatedMsg;
							break;
						}
					case "GXPL_QViewerContextMenuExportXls2003":
						{
							ContextMenuMessages.ExportXls2003 = sTranslatedMsg;
							break;
						}
					#endregion
				}
			}
		}

		#region Messages
		#region Cuadro de diálogo
		/// <summary>
		/// Gets or sets the AlertBox struct.
		/// </summary>
		/// <value>Struct AlertBox</value>
		public AlertBox AlertBoxMessages { get; set; }
        #endregion
        #region Mensajes de los servicios
        /// <summary>
        /// Gets or sets the MetadataService struct.
        /// </summary>
        /// <value>Struct Service</value>
        public Service MetadataServiceMessages { get; set; }
        /// <summary>
        /// Gets or sets the DataService struct.
        /// </summary>
        /// <value>Struct Service</value>
        public Service DataServiceMessages { get; set; }
        /// <summary>
        /// Gets or sets the ExportService struct.
        /// </summary>
        /// <value>Struct Service</value>
        public Service ExportServiceMessages { get; set; }
        /// <summary>
        /// Gets or sets the Language struct.
        /// </summary>
        /// <value>Struct Language</value>
        public Language LanguageMessages { get; set; }
        /// <summary>
        /// Gets or sets the Stylesheet struct.
        /// </summary>
        /// <value>Struct Stylesheet</value>
        public Stylesheet StylesheetMessages { get; set; }
        #endregion
        #region Mensajes del query
        /// <summary>
        /// Gets or sets the Query struct.
        /// </summary>
        /// <value>Struct Query</value>
        public Query QueryMessages { get; set; }
        #endregion
        #region Leyendas de los cuadros de configuracion del cubo
        /// <summary>
        /// Gets or sets the BoxFilters struct.
        /// </summary>
        /// <value>Struct Box</value>
        public Box BoxFiltersMessages { get; set; }
        /// <summary>
        /// Gets or sets the BoxMeasures struct.
        /// </summary>
        /// <value>Struct Box</value>
        public Box BoxMeasuresMessages { get; set; }
        /// <summary>
        /// Gets or sets the BoxColumns struct.
        /// </summary>
        /// <value>Struct Box</value>
        public Box BoxColumnsMessages { get; set; }
        /// <summary>
        /// Gets or sets the BoxRows struct.
        /// </summary>
        /// <value>Struct Box</value>
        public Box BoxRowsMessages { get; set; }
        #endregion
        #region Mensajes de la grilla
        /// <summary>
        /// Gets or sets the Grid struct.
        /// </summary>
        /// <value>Struct Grid</value>
        public Grid GridMessages { get; set; }
        #endregion
        #region Mensajes de Aggregators
        /// <summary>
        /// Gets or sets the Aggregators struct.
        /// </summary>
        /// <value>Struct Aggregators</value>
        public Aggregators AggregatorsMessages { get; set; }
        #endregion
        #region Mensajes de Popups
        /// <summary>
        /// Gets or sets the Popup struct.
        /// </summary>
        /// <value>Struct Popup</value>
        public Popup PopupMessages { get; set; }
        #endregion
        #region Mensajes de Menu contextual
        /// <summary>
        /// Gets or sets the ContextMenu struct.
        /// </summary>
        /// <value>Struct ContextMenu</value>
        public ContextMenu ContextMenuMessages { get; set; }
        #endregion
        #endregion
		#region XmlParse
		/// <summary>
		/// Writes every group as one child element of a single "language" root, in a fixed order.
		/// Each text becomes an attribute of its group's element. Only this order and these element
		/// and attribute names decide the file's layout.
		/// </summary>
		public void WriteXmlToFile(string fileName)
		{
			// Any earlier file at this path is removed, so the result holds only what this call
			// writes.
			if (File.Exists(fileName))
			{
				File.Delete(fileName);
			}
			// Encoding.UTF8 writes a byte-order mark at the start of the file. No XML declaration
			// is written, because WriteStartDocument is never called.
			using (XmlTextWriter xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8))
			{
				//Write header parameters - Increse Readability
				xmlWriter.Formatting = System.Xml.Formatting.Indented;

				// This is the single root element. Every group written below is nested inside it,
				// and the WriteEndElement at the end closes it.
				xmlWriter.WriteStartElement("language");

				AlertBox.WriteXml(xmlWriter, AlertBoxMessages);
				// The same Service writer serves three groups. Only the element name passed in
				// tells their output apart, so passing the wrong constant would swap two groups in
				// the file.
				GxplLanguageStruct.Service.WriteXml(xmlWriter, MetadataServiceMessages, Service.XmlElementNameMetadataService);
				GxplLanguageStruct.Service.WriteXml(xmlWriter, DataServiceMessages, Service.XmlElementNameDataService);
				GxplLanguageStruct.Service.WriteXml(xmlWriter, ExportServiceMessages, Service.XmlElementNameExportService);
				Language.WriteXml(xmlWriter, LanguageMessages);
				Stylesheet.WriteXml(xmlWriter, StylesheetMessages);
				GxplLanguageStruct.Query.WriteXml(xmlWriter, QueryMessages);
				// The same Box writer serves the four cube panels. As with the services, the
				// element name passed in is all that separates boxFilters, boxMeasures, boxColumns
				// and boxRows.
				GxplLanguageStruct.Box.WriteXml(xmlWriter, BoxFiltersMessages, Box.XmlElementNameFilters);
				GxplLanguageStruct.Box.WriteXml(xmlWriter, BoxMeasuresMessages, Box.XmlElementNameMeasures);
				GxplLanguageStruct.Box.WriteXml(xmlWriter, BoxColumnsMessages, Box.XmlElementNameColumns);
				GxplLanguageStruct.Box.WriteXml(xmlWriter, BoxRowsMessages, Box.XmlElementNameRows);
				GxplLanguageStruct.Grid.WriteXml(xmlWriter, GridMessages);
				Aggregators.WriteXml(xmlWriter, AggregatorsMessages);
				Popup.WriteXml(xmlWriter, PopupMessages);
				ContextMenu.WriteXml(xmlWriter, ContextMenuMessages);

				// This closes the "language" root. Disposing the writer at the end of the using
				// block then flushes and closes the file.
				xmlWriter.WriteEndElement();
			}
		}
		#endregion
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class AlertBox
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementName = "AlertBox";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameErrorTitle = "ErrorTitle";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameWarningTitle = "WarningTitle";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameInfoTitle = "InfoTitle";
			#endregion
			#endregion
			/// <summary>
			/// All three titles start empty, so a title the language lacks is written as an empty
			/// attribute.
			/// </summary>
			public AlertBox()
			{
				ErrorTitle = string.Empty;
				WarningTitle = string.Empty;
				InfoTitle = string.Empty;
			}
			public AlertBox(string errorTitle, string warningTitle, string infoTitle)
			{
				ErrorTitle = errorTitle;
				WarningTitle = warningTitle;
				InfoTitle = infoTitle;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string ErrorTitle { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string WarningTitle { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string InfoTitle { get; set; }
			#endregion

			#region XmlParse
			/// <summary>
			/// The element is always written. When the group is null it comes out empty, with no
			/// attributes, rather than being left out.
			/// </summary>
			internal static void WriteXml(XmlTextWriter xmlWriter, AlertBox alertBox)
			{
				xmlWriter.WriteStartElement(AlertBox.XmlElementName);
				if (alertBox != null)
				{
					xmlWriter.WriteAttributeString(AlertBox.XmlAttrNameErrorTitle, alertBox.ErrorTitle);
					xmlWriter.WriteAttributeString(AlertBox.XmlAttrNameWarningTitle, alertBox.WarningTitle);
					xmlWriter.WriteAttributeString(AlertBox.XmlAttrNameInfoTitle, alertBox.InfoTitle);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class AlertBox
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class Service
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementNameMetadataService = "MetadataService";
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementNameDataService = "DataService";
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementNameExportService = "ExportService";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameNotFound = "ServiceNotFound";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameInvalidResult = "InvalidResultFormat";
			#endregion
			#endregion
			/// <summary>
			/// Both texts start empty for services whose keys are not translated.
			/// </summary>
			public Service()
			{
				ServiceNotFound = string.Empty;
				InvalidResultFormat = string.Empty;
			}
			public Service(string serviceNotFound, string invalidResultFormat)
			{
				ServiceNotFound = serviceNotFound;
				InvalidResultFormat = invalidResultFormat;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string ServiceNotFound { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string InvalidResultFormat { get; set; }
            #endregion

            #region XmlParse
            /// <summary>
            /// The caller supplies the element name so the same attributes can appear under several
            /// service elements. The element is written even when the service is null, and it is
            /// then left without attributes.
            /// </summary>
            internal static void WriteXml(XmlTextWriter xmlWriter, Service service, string elementName)
			{
				xmlWriter.WriteStartElement(elementName);
				if (service != null)
				{
					xmlWriter.WriteAttributeString(Service.XmlAttrNameNotFound, service.ServiceNotFound);
					xmlWriter.WriteAttributeString(Service.XmlAttrNameInvalidResult, service.InvalidResultFormat);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class Service
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class Language
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementName = "Language";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameNotFound = "FileNotFound";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameInvalidResult = "InvalidResultFormat";
			#endregion
			#endregion
			public Language()
			{
				FileNotFound = string.Empty;
				InvalidResultFormat = string.Empty;
			}
			public Language(string fileNotFound, string invalidResultFormat)
			{
				FileNotFound = fileNotFound;
				InvalidResultFormat = invalidResultFormat;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string FileNotFound { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string InvalidResultFormat { get; set; }
            #endregion

            #region XmlParse
            /// <summary>
            /// The element is always written. Its attributes are added only when the group is not
            /// null.
            /// </summary>
            internal static void WriteXml(XmlTextWriter xmlWriter, Language language)
			{
				xmlWriter.WriteStartElement(Language.XmlElementName);
				if (language != null)
				{
					xmlWriter.WriteAttributeString(Language.XmlAttrNameNotFound, language.FileNotFound);
					xmlWriter.WriteAttributeString(Language.XmlAttrNameInvalidResult, language.InvalidResultFormat);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class Language
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class Stylesheet
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementName = "Stylesheet";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameNotFound = "FileNotFound";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameInvalidResult = "InvalidResultFormat";
			#endregion
			#endregion
			public Stylesheet()
			{
				FileNotFound = string.Empty;
				InvalidResultFormat = string.Empty;
			}
			public Stylesheet(string fileNotFound, string invalidResultFormat)
			{
				FileNotFound = fileNotFound;
				InvalidResultFormat = invalidResultFormat;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string FileNotFound { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string InvalidResultFormat { get; set; }
            #endregion

            #region XmlParse
            /// <summary>
            /// The element is always written. Its attributes are added only when the group is not
            /// null.
            /// </summary>
            internal static void WriteXml(XmlTextWriter xmlWriter, Stylesheet stylesheet)
			{
				xmlWriter.WriteStartElement(Stylesheet.XmlElementName);
				if (stylesheet != null)
				{
					xmlWriter.WriteAttributeString(Stylesheet.XmlAttrNameNotFound, stylesheet.FileNotFound);
					xmlWriter.WriteAttributeString(Stylesheet.XmlAttrNameInvalidResult, stylesheet.InvalidResultFormat);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class Stylesheet
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class Query
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementName = "Query";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameInvalid = "Invalid";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameNoData = "NoData";
			#endregion
			#endregion
			public Query()
			{
				Invalid = string.Empty;
				NoData = string.Empty;
			}
			public Query(string invalid, string noData)
			{
				Invalid = invalid;
				NoData = noData;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string Invalid { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string NoData { get; set; }
            #endregion

            #region XmlParse
            /// <summary>
            /// The element is always written. Its attributes are added only when the group is not
            /// null.
            /// </summary>
            internal static void WriteXml(XmlTextWriter xmlWriter, Query query)
			{
				xmlWriter.WriteStartElement(Query.XmlElementName);
				if (query != null)
				{
					xmlWriter.WriteAttributeString(Query.XmlAttrNameInvalid, query.Invalid);
					xmlWriter.WriteAttributeString(Query.XmlAttrNameNoData, query.NoData);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class Query
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class Box
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementNameFilters = "boxFilters";
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementNameMeasures = "boxMeasures";
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementNameColumns = "boxColumns";
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementNameRows = "boxRows";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameTitle = "title";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameTooltip = "tooltip";
			#endregion
			#endregion
			public Box()
			{
				Title = string.Empty;
				Tooltip = string.Empty;
			}
			public Box(string title, string tooltip)
			{
				Title = title;
				Tooltip = tooltip;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string Title { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string Tooltip { get; set; }
            #endregion

            #region XmlParse
            /// <summary>
            /// The element name is chosen by the caller. The element is written even when the box
            /// is null, and it is then left without attributes.
            /// </summary>
            internal static void WriteXml(XmlTextWriter xmlWriter, Box box, string elementName)
			{
				xmlWriter.WriteStartElement(elementName);
				if (box != null)
				{
					xmlWriter.WriteAttributeString(Box.XmlAttrNameTitle, box.Title);
					xmlWriter.WriteAttributeString(Box.XmlAttrNameTooltip, box.Tooltip);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class Box
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class Grid
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementName = "grid";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameTotalLabel = "totalLabel";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameSubtotalLabel = "subtotalLabel";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameCellTooltip = "cellTooltip";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameMeasureTooltip = "measureTooltip";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameHeaderTooltip = "headerTooltip";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameDimPopupTooltip = "dimPopupTooltip";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameMesPopupTooltip = "mesPopuptooltip";
			#endregion
			#endregion
			/// <summary>
			/// All seven texts start empty, so untranslated ones are written as empty attributes.
			/// </summary>
			public Grid()
			{
				TotalLabel = string.Empty;
				SubtotalLabel = string.Empty;
				CellTooltip = string.Empty;
				MeasureTooltip = string.Empty;
				HeaderTooltip = string.Empty;
				DimPopupTooltip = string.Empty;
				MesPopupTooltip = string.Empty;
			}
			public Grid(string totalLael, string subtotalLabel, string cellTooltip, string measureTooltip, string headerTooltip, string dimPopupTooltip, string mesPopupTooltip)
			{
				TotalLabel = totalLael;
				SubtotalLabel = subtotalLabel;
				CellTooltip = cellTooltip;
				MeasureTooltip = measureTooltip;
				HeaderTooltip = headerTooltip;
				DimPopupTooltip = dimPopupTooltip;
				MesPopupTooltip = mesPopupTooltip;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string TotalLabel { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string SubtotalLabel { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string CellTooltip { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string MeasureTooltip { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string HeaderTooltip { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string DimPopupTooltip { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string MesPopupTooltip { get; set; }
            #endregion

            #region XmlParse
            /// <summary>
            /// All seven attributes are written in the order of the property list, and only when
            /// the group is not null. The element itself is always written.
            /// </summary>
            internal static void WriteXml(XmlTextWriter xmlWriter, Grid grid)
			{
				xmlWriter.WriteStartElement(Grid.XmlElementName);
				if (grid != null)
				{
					xmlWriter.WriteAttributeString(Grid.XmlAttrNameTotalLabel, grid.TotalLabel);
					xmlWriter.WriteAttributeString(Grid.XmlAttrNameSubtotalLabel, grid.SubtotalLabel);
					xmlWriter.WriteAttributeString(Grid.XmlAttrNameCellTooltip, grid.CellTooltip);
					xmlWriter.WriteAttributeString(Grid.XmlAttrNameMeasureTooltip, grid.MeasureTooltip);
					xmlWriter.WriteAttributeString(Grid.XmlAttrNameHeaderTooltip, grid.HeaderTooltip);
					xmlWriter.WriteAttributeString(Grid.XmlAttrNameDimPopupTooltip, grid.DimPopupTooltip);
					xmlWriter.WriteAttributeString(Grid.XmlAttrNameMesPopupTooltip, grid.MesPopupTooltip);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class Grid
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class Aggregators
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementName = "aggregators";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameSum = "sum";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameAverage = "average";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameCount = "count";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameMinimum = "minimum";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameMaximum = "maximum";
			#endregion
			#endregion
			public Aggregators()
			{
				Sum = string.Empty;
				Average = string.Empty;
				Count = string.Empty;
				Minimum = string.Empty;
				Maximum = string.Empty;
			}
			public Aggregators(string sum, string average, string count, string minimum, string maximum)
			{
				Sum = sum;
				Average = average;
				Count = count;
				Minimum = minimum;
				Maximum = maximum;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string Sum { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string Average { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string Count { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string Minimum { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string Maximum { get; set; }
            #endregion

            #region XmlParse
            /// <summary>
            /// The element is always written. The five attributes are added only when the group is
            /// not null.
            /// </summary>
            internal static void WriteXml(XmlTextWriter xmlWriter, Aggregators aggregators)
			{
				xmlWriter.WriteStartElement(Aggregators.XmlElementName);
				if (aggregators != null)
				{
					xmlWriter.WriteAttributeString(Aggregators.XmlAttrNameSum, aggregators.Sum);
					xmlWriter.WriteAttributeString(Aggregators.XmlAttrNameAverage, aggregators.Average);
					xmlWriter.WriteAttributeString(Aggregators.XmlAttrNameCount, aggregators.Count);
					xmlWriter.WriteAttributeString(Aggregators.XmlAttrNameMinimum, aggregators.Minimum);
					xmlWriter.WriteAttributeString(Aggregators.XmlAttrNameMaximum, aggregators.Maximum);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class Aggregators
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class Popup
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementName = "popup";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameApplyTooltip = "applyTooltip";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameCancelTooltip = "cancelTooltip";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameAllTooltip = "allTooltip";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameNoneTooltip = "noneTooltip";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameInvertTooltip = "invertTooltip";
			#endregion
			#endregion
			public Popup()
			{
				ApplyTooltip = string.Empty;
				CancelTooltip = string.Empty;
				AllTooltip = string.Empty;
				NoneTooltip = string.Empty;
				InvertTooltip = string.Empty;
			}
			public Popup(string applyTooltip, string cancelTooltip, string allTooltip, string noneTooltip, string invertTooltip)
			{
				ApplyTooltip = applyTooltip;
				CancelTooltip = cancelTooltip;
				AllTooltip = allTooltip;
				NoneTooltip = noneTooltip;
				InvertTooltip = invertTooltip;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string ApplyTooltip { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string CancelTooltip { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string AllTooltip { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string NoneTooltip { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string InvertTooltip { get; set; }
            #endregion

            #region XmlParse
            /// <summary>
            /// The element is always written. The five attributes are added only when the group is
            /// not null.
            /// </summary>
            internal static void WriteXml(XmlTextWriter xmlWriter, Popup popup)
			{
				xmlWriter.WriteStartElement(Popup.XmlElementName);
				if (popup != null)
				{
					xmlWriter.WriteAttributeString(Popup.XmlAttrNameApplyTooltip, popup.ApplyTooltip);
					xmlWriter.WriteAttributeString(Popup.XmlAttrNameCancelTooltip, popup.CancelTooltip);
					xmlWriter.WriteAttributeString(Popup.XmlAttrNameAllTooltip, popup.AllTooltip);
					xmlWriter.WriteAttributeString(Popup.XmlAttrNameNoneTooltip, popup.NoneTooltip);
					xmlWriter.WriteAttributeString(Popup.XmlAttrNameInvertTooltip, popup.InvertTooltip);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class Popup
		/// <summary>
		/// Clase grupal
		/// </summary>
		public class ContextMenu
		{
			#region Members
			#region Public static
			/// <summary>
			/// Nombre utilizado en el xml para identificar este grupo de propiedades
			/// </summary>
			public static readonly string XmlElementName = "contextMenu";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameReload = "reload";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameRefresh = "refresh";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameRestoreDefaultView = "restoreDefaultView";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameExportXml = "exportXML";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameExportHtml = "exportHTML";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameExportXlsx = "exportXLSX";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameExportPdf = "exportPDF";
			/// <summary>
			/// Nombre utilizado en el xml para identificar la propiedad 
			/// </summary>
			public static readonly string XmlAttrNameExportXls2003 = "exportXLS2003";
			#endregion
			#endregion
			/// <summary>
			/// Unlike the other groups, this constructor sets no defaults, so every text stays null
			/// until a translation assigns it.
			/// </summary>
			public ContextMenu()
			{
			}
			/// <summary>
			/// Takes the eight texts in the same order as the properties and as the attributes in
			/// WriteXml.
			/// </summary>
			public ContextMenu(string reload, string refresh, string restoreDefaultView, string exportXml, string exportHtml, string exportXlsx, string exportPdf, string exportXls2003)
			{
				Reload = reload;
				Refresh = refresh;
				RestoreDefaultView = restoreDefaultView;
				ExportXml = exportXml;
				ExportHtml = exportHtml;
				ExportXlsx = exportXlsx;
				ExportPdf = exportPdf;
				ExportXls2003 = exportXls2003;
			}
			#region Properties
			/// <summary>
			/// Propiedad string con el 
			/// </summary>
			public string Reload { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string Refresh { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string RestoreDefaultView { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string ExportXml { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string ExportHtml { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string ExportXlsx { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string ExportPdf { get; set; }
			/// <summary>
			/// Propiedad string 
			/// </summary>
			public string ExportXls2003 { get; set; }
            #endregion

            #region XmlParse
            /// <summary>
            /// The element is always written. The eight attributes are added only when the group is
            /// not null. A text that no translation set is still null at this point.
            /// </summary>
            internal static void WriteXml(XmlTextWriter xmlWriter, ContextMenu contextMenu)
			{
				xmlWriter.WriteStartElement(ContextMenu.XmlElementName);
				if (contextMenu != null)
				{
					xmlWriter.WriteAttributeString(ContextMenu.XmlAttrNameReload, contextMenu.Reload);
					xmlWriter.WriteAttributeString(ContextMenu.XmlAttrNameRefresh, contextMenu.Refresh);
					xmlWriter.WriteAttributeString(ContextMenu.XmlAttrNameRestoreDefaultView, contextMenu.RestoreDefaultView);
					xmlWriter.WriteAttributeString(ContextMenu.XmlAttrNameExportXml, contextMenu.ExportXml);
					xmlWriter.WriteAttributeString(ContextMenu.XmlAttrNameExportHtml, contextMenu.ExportHtml);
					xmlWriter.WriteAttributeString(ContextMenu.XmlAttrNameExportXlsx, contextMenu.ExportXlsx);
					xmlWriter.WriteAttributeString(ContextMenu.XmlAttrNameExportPdf, contextMenu.ExportPdf);
					xmlWriter.WriteAttributeString(ContextMenu.XmlAttrNameExportXls2003, contextMenu.ExportXls2003);
				}
				xmlWriter.WriteEndElement();
			}
			#endregion
		} // class ContextMenu

	}
}
