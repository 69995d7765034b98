using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Common;
using Jalnora.Common.Helpers.Logging;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using System.Reflection;
using System.Security;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Helpers
{
	/// <summary>
	/// Static helpers that return markup strings one tag at a time. The callers join them and must
	/// pair every Begin with the matching End, because nothing here checks the nesting.
	/// </summary>
	public static class WebLayout
	{
		#region Constants
		/// <summary>
		/// The tableType value written by BeginResponsiveTable.
		/// </summary>
		public const string TABLETYPE_RESPONSIVE = "Responsive";
		/// <summary>
		/// The key under which the escaped Properties block of the remaining custom properties is
		/// stored.
		/// </summary>
		public const string CUSTOM_PROPERTIES_ATTRIBUTE = "PATTERN_ELEMENT_CUSTOM_PROPERTIES";
		#endregion

        #region Layout and Tables Constructors
		/// <summary>
        /// Generates the layout bl begin tag.
        /// </summary>
        /// <returns>The bl begin tag.</returns>
        public static string BeginLayout()
        {
			return General.BeginTag("layout");
        }

        /// <summary>
        /// Generates the layout bl end tag.
        /// </summary>
        /// <returns>The bl end tag.</returns>
        public static string EndLayout()
        {
			return General.EndTag("layout");
        }

        /// <summary>
        /// Generates the BL tag for HTML table.
        /// </summary>
        /// <returns>The BL begin tag.</returns>
        public static string BeginTable()
        {
            return BeginTable(null, null, null, null);
        }

		/// <summary>
		/// Generates the BL tag for HTML table.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTable(Guid identifier)
		{
			return BeginTable(null, null, identifier, null);
		}

        /// <summary>
        /// Generates the BL tag for HTML table.
        /// </summary>
        /// <param name="name">The Control Name.</param>
        /// <param name="themeClass">The Theme Class.</param>
        /// <returns>The BL begin tag.</returns>
        public static string BeginTable(string name, string themeClass)
        {
            return BeginTable(name, themeClass, null, null);
        }

		/// <summary>
		/// Generates the BL tag for HTML table.
		/// </summary>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="identifier">The identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTable(string name, string themeClass, Guid identifier)
		{
			return BeginTable(name, themeClass, identifier, null);
		}

        /// <summary>
        /// Generates the BL tag for HTML table.
        /// </summary>
        /// <param name="name">The Control Name.</param>
        /// <param name="themeClass">The Theme Class.</param>
		/// <returns>The BL begin tag.</returns>
        public static string BeginTable(string name, string themeClass, Dictionary<string, object> customProperties)
        {
            return BeginTable(name, themeClass, null, customProperties);
        }

        /// <summary>
        /// Generates the BL tag for HTML table.
        /// </summary>
        /// <param name="name">The Control Name.</param>
        /// <param name="themeClass">The Theme Class.</param>
        /// <param name="identifier">The Identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTable(string name, string themeClass, Guid? identifier, Dictionary<string, object> customProperties)
        {
            Dictionary<string, object> iProperties = new Dictionary<string, object>();

            General.SetProperty(ref iProperties, "controlName", name);
            General.SetProperty(ref iProperties, "class", themeClass);
            General.SetProperty(ref iProperties, "id", identifier);

            // Each tag kind passes its own instance-attributes type, and that type decides which
            // custom keys become regular properties.
            AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutTable));
			return General.BeginTag("table", iProperties);
        }

        /// <summary>
        /// Generates the BL tag for HTML table end.
        /// </summary>
        /// <returns>The BL end tag.</returns>
        public static string EndTable()
        {
			return General.EndTag("table");
		}

		/// <summary>
		/// Generates the BL tag for the responsive HTML table.
		/// </summary>
		/// <param name="sizes">The Responsive sizes.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginResponsiveTable(ResponsiveSizes sizes)
		{
			return BeginResponsiveTable(sizes, null, null);
		}

		/// <summary>
		/// Generates the BL tag for the responsive HTML table.
		/// </summary>
		/// <param name="sizes">The Responsive sizes.</param>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginResponsiveTable(ResponsiveSizes sizes, string name, string themeClass)
		{
			return BeginResponsiveTable(sizes, name, themeClass, null);
		}

		/// <summary>
		/// Generates the BL tag for the responsive HTML table with custom properties.
		/// </summary>
		/// <param name="sizes">The Responsive sizes.</param>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginResponsiveTable(ResponsiveSizes sizes, string name, string themeClass, Dictionary<string, object> customProperties)
		{
			return BeginResponsiveTable(sizes, name, themeClass, null, customProperties);
		}

		/// <summary>
		/// Generates the BL tag for the responsive HTML table with custom properties and indetifier.
		/// </summary>
		/// <param name="sizes">The Responsive sizes.</param>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="identifier">The Identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginResponsiveTable(ResponsiveSizes sizes, string name, string themeClass, Guid? identifier, Dictionary<string, object> customProperties)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();

			General.SetProperty(ref iProperties, "responsiveSizes", sizes);
			General.SetProperty(ref iProperties, "controlName", name);
			General.SetProperty(ref iProperties, "class", themeClass);
			// Unlike BeginTable, the id is set only when an identifier is given. Whether
			// SetProperty skips null on its own cannot be seen here.
			if (identifier != null)
			{
				General.SetProperty(ref iProperties, "id", identifier);
			}
			// This is always set, so the tableType marks this table as responsive and separates it
			// from a plain BeginTable. It is closed by the same "table" end tag.
			General.SetProperty(ref iProperties, "tableType", TABLETYPE_RESPONSIVE);

			AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutTable));
			return General.BeginTag("table", iProperties);
		}

		/// <summary>
		/// Generates the BL tag for the responsive HTML table end.
		/// </summary>
		/// <returns>The BL end tag.</returns>
		public static string EndResponsiveTable()
		{
			return General.EndTag("table");
		}

		/// <summary>
		/// Generates the BL tag for HTML table row.
		/// </summary>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableRow()
        {
			return General.BeginTag("row");
        }

		/// <summary>
		/// Generates the BL tag for HTML table row.
		/// </summary>
		/// <param name="identifier">The control identifier</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableRow(Guid identifier)
        {
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
            General.SetProperty(ref iProperties, "id",  identifier);
			return General.BeginTag("row", iProperties);
        }

        /// <summary>
        /// Generates the BL tag for HTML table row end.
        /// </summary>
        /// <returns>The BL end tag.</returns>
        public static string EndTableRow()
        {
			return General.EndTag("row");
		}

        /// <summary>
        /// Generates the BL tag for an HTML cell.
        /// </summary>
        /// <returns>The BL begin tag.</returns>
        public static string BeginTableCell()
		{
			// Every optional value is null, so the cell has only the properties that SetProperty
			// writes for null values.
			return BeginTableCell(null, null, null, null, null, null, null, null);
		}

		/// <summary>
		/// Generates the BL tag for an HTML cell.
		/// </summary>
		/// <param name="identifier">The control identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableCell(Guid identifier)
		{
			return BeginTableCell(null, null, identifier, null, null, null, null, null);
		}

		/// <summary>
		/// Generates the BL tag for an HTML cell.
		/// </summary>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableCell(string name, string themeClass)
        {
			return BeginTableCell(name, themeClass, null, null, null, null, null, null);
        }

		/// <summary>
		/// Generates the BL tag for an HTML cell.
		/// </summary>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableCell(string name, string themeClass, Guid identifier)
		{
			return BeginTableCell(name, themeClass, identifier, null, null, null, null, null);
		}

		/// <summary>
		/// Generates the BL tag for an HTML cell.
		/// </summary>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="rowSpan">The Row Span.</param>
		/// <param name="colSpan">The Column Span.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableCell(string name, string themeClass, int? rowSpan, int? colSpan)
		{
			return BeginTableCell(name, themeClass, null, rowSpan, colSpan, null, null, null);
		}

		/// <summary>
		/// Generates the BL tag for an HTML cell.
		/// </summary>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <param name="rowSpan">The Row Span.</param>
		/// <param name="colSpan">The Column Span.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableCell(string name, string themeClass, Guid identifier, int? rowSpan, int? colSpan)
		{
			return BeginTableCell(name, themeClass, identifier, rowSpan, colSpan, null, null, null);
		}

		/// <summary>
		/// Generates the BL tag for an HTML cell.
		/// </summary>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="rowSpan">The Row Span.</param>
		/// <param name="colSpan">The Column Span.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableCell(string name, string themeClass, int? rowSpan, int? colSpan, string hAlign, string vAlign)
		{
			return BeginTableCell(name, themeClass, null, rowSpan, colSpan, hAlign, vAlign, null);
		}

		/// <summary>
		/// Generates the BL tag for an HTML cell.
		/// </summary>
		/// <param name="name">The Control Name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <param name="rowSpan">The Row Span.</param>
		/// <param name="colSpan">The Column Span.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableCell(string name, string themeClass, Guid identifier, int? rowSpan, int? colSpan, string hAlign, string vAlign)
		{
			return BeginTableCell(name, themeClass, identifier, rowSpan, colSpan, hAlign, vAlign, null);
		}

		/// <summary>
		/// Generates the BL tag for an HTML cell.
		/// </summary>
		/// <param name="name">The Control Name.</param>
		/// <param name="rowSpan">The Row Span.</param>
		/// <param name="colSpan">The Column Span.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <param name="hAlign">The Horizontal alignment.</param>
		/// <param name="vAlign">The Vertical alignment</param>
		/// <param name="customProperties">The Custom properties.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginTableCell(string name, string themeClass, Guid? identifier, int? rowSpan, int? colSpan, string hAlign, string vAlign, Dictionary<string, object> customProperties)
        {
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "cellControlName", name);
			General.SetProperty(ref iProperties, "cellClass", themeClass);
			General.SetProperty(ref iProperties, "id", identifier);
			General.SetProperty(ref iProperties, "rowSpan", rowSpan);
			General.SetProperty(ref iProperties, "colSpan", colSpan);
			General.SetProperty(ref iProperties, "hAlign", hAlign);
			General.SetProperty(ref iProperties, "vAlign", vAlign);
            AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutTableCell));
			return General.BeginTag("cell", iProperties);
        }

        /// <summary>
        /// Generates the BL tag for an HTML cell end.
        /// </summary>
        /// <returns>The BL end tag.</returns>
        public static string EndTableCell()
        {
			return General.EndTag("cell");
		}
        #endregion

        #region Attribute and variable
		/// <summary>
		/// Generates the Attribute tag.
		/// </summary>
		/// <param name="att">The attribute.</param>
		/// <returns>The attribute tag.</returns>
		public static string Attribute(CaldaTro.Common.Objects.Attribute att)
		{
			if (att == null)
			{
				throw new ArgumentNullException("att");
			}
			return Attribute(att.Name);
		}

        /// <summary>
        /// Generates the Attribute tag.
        /// </summary>
        /// <param name="name">The attribute name.</param>
        /// <returns>The attribute tag.</returns>
        public static string Attribute(string name)
        {
            return Attribute(name, null);
        }

		/// <summary>
		/// Generates the Attribute tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <returns>The attribute tag.</returns>
		public static string Attribute(string name, string themeClass)
		{
			return Attribute(name, themeClass, null);
		}

		/// <summary>
		/// Generates the Attribute tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="labelCaption">The Label Caption.</param>
		/// <returns>The attribute tag.</returns>
		public static string Attribute(string name, string themeClass, string labelCaption)
		{
			return Attribute(name, themeClass, labelCaption, null);
		}

		/// <summary>
		/// Generates the Attribute tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="labelCaption">The Label Caption.</param>
		/// <param name="controlInfo">The control info entry for the corresponding attribute.</param>
		/// <returns>The attribute tag.</returns>
		public static string Attribute(string name, string themeClass, string labelCaption, ControlInfo controlInfo)
		{
            return Attribute(name, themeClass, labelCaption, controlInfo, null);
		}

        /// <summary>
        /// Generates the Attribute tag.
        /// </summary>
        /// <param name="name">The attribute name.</param>
        /// <param name="themeClass">The Theme Class.</param>
        /// <param name="labelCaption">The Label Caption.</param>
        /// <param name="controlInfo">The control info entry for the corresponding attribute.</param>
        /// <returns>The attribute tag.</returns>
        public static string Attribute(string name, string themeClass, string labelCaption, ControlInfo controlInfo, Dictionary<string, object> customProperties)
        {
            return AttributeOrVariable(name, themeClass, labelCaption, controlInfo, customProperties);
        }

        /// <summary>
        /// Generates the Variable tag.
        /// </summary>
        /// <param name="name">The attribute name.</param>
        /// <returns>The variable tag.</returns>
        public static string Variable(string name)
        {
            return Variable(name, null);
        }

		/// <summary>
		/// Generates the Variable tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <returns>The variable tag.</returns>
		public static string Variable(string name, string themeClass)
		{
            return Variable(name, themeClass, null, null);
		}

		/// <summary>
		/// Generates the Variable tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="labelCaption">The Label Caption.</param>
		/// <param name="controlInfo">The control info entry for the corresponding variable.</param>
		/// <returns>The variable tag.</returns>
		public static string Variable(string name, string themeClass, string labelCaption, ControlInfo controlInfo)
		{
			return Variable(name, themeClass, labelCaption, controlInfo, null);
		}

		/// <summary>
		/// Generates the Variable tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="labelCaption">The Label Caption.</param>
		/// <param name="controlInfo">The control info entry for the corresponding variable.</param>
		/// <returns>The variable tag.</returns>
		public static string Variable(string name, string themeClass, string labelCaption, ControlInfo controlInfo, Dictionary<string, object> customProperties)
		{
			// Variables go through Variables.VariableName before being written as the "attribute"
			// value, so attributes and variables share one "data" tag and differ only in this
			// name.
			return AttributeOrVariable(Variables.VariableName(name), themeClass, labelCaption, controlInfo, customProperties);
		}

		/// <summary>
		/// controlInfo is accepted but is not used when the tag is built.
		/// </summary>
		private static string AttributeOrVariable(string identifier, string themeClass, string labelCaption, ControlInfo controlInfo, Dictionary<string, object> customProperties)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "labelCaption", labelCaption);
			General.SetProperty(ref iProperties, "class", themeClass);
			return AttributeOrVariable(identifier, iProperties, customProperties);
		}

		private static string AttributeOrVariable(string identifier, Dictionary<string, object> iProperties, Dictionary<string, object> customProperties)
		{
			// The identifier is set last, after the caption and class, into the same dictionary
			// that the caller built.
			General.SetProperty(ref iProperties, "attribute", identifier);

			AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutDataItem));

            return General.Tag("data", iProperties);
		}
        #endregion

		#region Grid
		/// <summary>
		/// Generates the BL tag for HTML grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGrid(string name, string themeClass)
        {
			return BeginGrid(name, themeClass, null, null, null, null, null);
        }

		/// <summary>
		/// Generates the BL tag for HTML grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGrid(string name, string themeClass, Guid identifier)
		{
			return BeginGrid(name, themeClass, identifier, null, null, null, null);
		}

		/// <summary>
		/// Generates the BL tag for HTML grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="rows">The grid rows.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGrid(string name, string themeClass, int? rows)
        {
			return BeginGrid(name, themeClass, null, rows, null, null, null);
        }

		/// <summary>
		/// Generates the BL tag for HTML grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <param name="rows">The grid rows.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGrid(string name, string themeClass, Guid identifier, int? rows)
		{
			return BeginGrid(name, themeClass, identifier, rows, null, null, null);
		}

		/// <summary>
		/// Generates the BL tag for HTML grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="rows">The grid rows.</param>
		/// <param name="conditions">The grid initial conditions.</param>
		/// <param name="order">The grid initial order.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGrid(string name, string themeClass, int? rows, string conditions, string order)
		{
			return BeginGrid(name, themeClass, rows, conditions, order, null);
		}

		/// <summary>
		/// Generates the BL tag for HTML grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <param name="rows">The grid rows.</param>
		/// <param name="conditions">The grid initial conditions.</param>
		/// <param name="order">The grid initial order.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGrid(string name, string themeClass, Guid identifier, int? rows, string conditions, string order)
		{
			return BeginGrid(name, themeClass, identifier, rows, conditions, order, null);
		}

		/// <summary>
		/// Generates the BL tag for HTML grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="rows">The grid rows.</param>
		/// <param name="conditions">The grid initial conditions.</param>
		/// <param name="order">The grid initial order.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGrid(string name, string themeClass, int? rows, string conditions, string order, Dictionary<string, object> customProperties)
		{
			return BeginGrid(name, themeClass, null, rows, conditions, order, customProperties);
		}

		/// <summary>
		/// Generates the BL tag for HTML grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <param name="rows">The grid rows.</param>
		/// <param name="conditions">The grid initial conditions.</param>
		/// <param name="order">The grid initial order.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGrid(string name, string themeClass, Guid? identifier, int? rows, string conditions, string order, Dictionary<string, object> customProperties)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();

			General.SetProperty(ref iProperties, "controlName", name);
			General.SetProperty(ref iProperties, "class", themeClass);
			General.SetProperty(ref iProperties, "id", identifier);
			General.SetProperty(ref iProperties, "rows", rows);

			// The conditions and order go into the custom properties, not the regular ones, so
			// they are either moved or written into the Properties block by AddCustomProperties,
			// depending on LayoutGrid's constants. Because customProperties is passed by ref, the
			// caller's dictionary gets these keys.
			General.SetProperty(ref customProperties, "ControlWhere", conditions);
			General.SetProperty(ref customProperties, "ControlOrder", order);

			AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutGrid));

			return General.BeginTag("grid", iProperties);
		}

		/// <summary>
		/// Generates the end of the Grid tag.
		/// </summary>
		/// <returns>The End of the Grid tag.</returns>
		public static string EndGrid()
		{
			return General.EndTag("grid");
		}
		#endregion

        #region Simple Grids
		/// <summary>
		/// Generates the BL tag for HTML simple grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginSimpleGrid(string name, string themeClass)
        {
			return BeginSimpleGrid(name, themeClass, null, null, null, null);
        }

		/// <summary>
		/// Generates the BL tag for HTML simple grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginSimpleGrid(string name, string themeClass, Guid identifier)
		{
			return BeginSimpleGrid(name, themeClass, identifier, null, null, null);
		}

		/// <summary>
		/// Generates the BL tag for HTML simple grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="conditions">The grid initial conditions.</param>
		/// <param name="order">The grid initial order.</param>
		/// <returns>The BL begin tag.</returns>	
		public static string BeginSimpleGrid(string name, string themeClass, string conditions, string order)
		{
			return BeginSimpleGrid(name, themeClass, conditions, order, null);
		}

		/// <summary>
		/// Generates the BL tag for HTML simple grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <param name="conditions">The grid initial conditions.</param>
		/// <param name="order">The grid initial order.</param>
		/// <returns>The BL begin tag.</returns>	
		public static string BeginSimpleGrid(string name, string themeClass, Guid identifier, string conditions, string order)
		{
			return BeginSimpleGrid(name, themeClass, identifier, conditions, order, null);
		}

		/// <summary>
		/// Generates the BL tag for HTML simple grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="conditions">The grid initial conditions.</param>
		/// <param name="order">The grid initial order.</param>
		/// <returns>The BL begin tag.</returns>	
		public static string BeginSimpleGrid(string name, string themeClass, string conditions, string order, Dictionary<string, object> customProperties)
		{
			return BeginSimpleGrid(name, themeClass, null, conditions, order, customProperties);
        }

		/// <summary>
		/// Generates the BL tag for HTML simple grid.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <param name="conditions">The grid initial conditions.</param>
		/// <param name="order">The grid initial order.</param>
		/// <returns>The BL begin tag.</returns>	
		public static string BeginSimpleGrid(string name, string themeClass, Guid? identifier, string conditions, string order, Dictionary<string, object> customProperties)
        {
            Dictionary<string, object> iProperties = new Dictionary<string, object>();

            General.SetProperty(ref iProperties, "controlName", name);
            General.SetProperty(ref iProperties, "class", themeClass);
			General.SetProperty(ref iProperties, "id", identifier);

			// The same as BeginGrid: the conditions and order go into the custom properties and
			// are therefore also added to the caller's dictionary.
			General.SetProperty(ref customProperties, "ControlWhere", conditions);
			General.SetProperty(ref customProperties, "ControlOrder", order);

            AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutSimpleGrid));

            return General.BeginTag("simplegrid", iProperties);
        }

        /// <summary>
        /// Generates the End of the Simple Grid tag.
        /// </summary>
        /// <returns>The End of the Simple Grid tag.</returns>
        public static string EndSimpleGrid()
        {
			return General.EndTag("simplegrid");
        }
        #endregion

		#region Simple Grids Item
        /// <summary>
        /// Generates the Simple Grid Attribute tag.
        /// </summary>
		/// <param name="att">The Attribute.</param>
		/// <returns>The Simple Grid attribute tag.</returns>
		public static string SimpleGridAttribute(CaldaTro.Common.Objects.Attribute att)
		{
			if (att == null)
			{
				throw new ArgumentNullException("att");
			}
			return SimpleGridAttribute(att.Name);
		}

        /// <summary>
        /// Generates the Simple Grid Attribute tag.
        /// </summary>
        /// <param name="name">The attribute name.</param>
		/// <returns>The Simple Grid attribute tag.</returns>
		public static string SimpleGridAttribute(string name)
        {
            return SimpleGridAttribute(name, null, null);
        }

        /// <summary>
        /// Generates the Simple Grid Attribute tag.
        /// </summary>
        /// <param name="name">The attribute name.</param>
        /// <param name="themeClass">The Theme Class.</param>
		/// <param name="title">The Title.</param>
		/// <returns>The Simple Grid attribute tag.</returns>
		public static string SimpleGridAttribute(string name, string themeClass, string title)
        {
            return SimpleGridAttribute(name, themeClass, title, null);
        }

        /// <summary>
        /// Generates the Simple Grid Attribute tag.
        /// </summary>
        /// <param name="name">The attribute name.</param>
        /// <param name="themeClass">The Theme Class.</param>
		/// <param name="title">The Title.</param>
		/// <param name="controlInfo">The control info entry for the corresponding attribute.</param>
		/// <returns>The Simple Grid attribute tag.</returns>
		public static string SimpleGridAttribute(string name, string themeClass, string title, ControlInfo controlInfo)
		{
			return SimpleGridAttribute(name, themeClass, title, controlInfo, null);
        }

		/// <summary>
		/// Generates the Simple Grid Attribute tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="title">The Title.</param>
		/// <param name="controlInfo">The control info entry for the corresponding attribute.</param>
		/// <returns>The Simple Grid attribute tag.</returns>
		public static string SimpleGridAttribute(string name, string themeClass, string title, ControlInfo controlInfo, Dictionary<string, object> customProperties)
        {
            return SimpleGridAttributeOrVariable(name, themeClass, title, controlInfo, customProperties);
        }

        /// <summary>
        /// Generates the Simple Grid Variable tag.
        /// </summary>
        /// <param name="name">The attribute name.</param>
		/// <returns>The Simple Grid variable tag.</returns>
		public static string SimpleGridVariable(string name)
        {
            return SimpleGridVariable(name, null, null);
        }

		/// <summary>
		/// Generates the Simple Grid Variable tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="title">The Title.</param>
		/// <returns>The Simple Grid variable tag.</returns>
		public static string SimpleGridVariable(string name, string themeClass, string title)
		{
			return SimpleGridVariable(name, themeClass, title, null);
		}

		/// <summary>
		/// Generates the Simple Grid Variable tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="title">The Title.</param>
		/// <param name="controlInfo">The control info entry for the corresponding variable.</param>
		/// <returns>The Simple Grid variable tag.</returns>
		public static string SimpleGridVariable(string name, string themeClass, string title, ControlInfo controlInfo)
		{
			return SimpleGridVariable(name, themeClass, title, controlInfo, null);
		}

		/// <summary>
		/// Generates the Simple Grid Variable tag.
		/// </summary>
		/// <param name="name">The attribute name.</param>
		/// <param name="themeClass">The Theme Class.</param>
		/// <param name="title">The Title.</param>
		/// <param name="controlInfo">The control info entry for the corresponding variable.</param>
		/// <returns>The Simple Grid variable tag.</returns>
		public static string SimpleGridVariable(string name, string themeClass, string title, ControlInfo controlInfo, Dictionary<string, object> customProperties)
		{
			// The variable name is changed with VariableName, in the same way as in Variable.
			return SimpleGridAttributeOrVariable(Variables.VariableName(name), themeClass, title, controlInfo, customProperties);
        }
        
		/// <summary>
		/// controlInfo is not used here either; the title goes in as titleExp.
		/// </summary>
		private static string SimpleGridAttributeOrVariable(string identifier, string themeClass, string title, ControlInfo controlInfo, Dictionary<string, object> customProperties)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "titleExp", title);
			General.SetProperty(ref iProperties, "class", themeClass);
			return SimpleGridAttributeOrVariable(identifier, iProperties, customProperties);
		}

		private static string SimpleGridAttributeOrVariable(string identifier, Dictionary<string, object> iProperties, Dictionary<string, object> customProperties)
		{
			General.SetProperty(ref iProperties, "attribute", identifier);

            AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutSimpleGridItem));

			// The simple grid items and the tab pages both use the "item" tag name, and only the
			// nesting and the properties tell them apart.
			return General.Tag("item", iProperties);
		}
        #endregion

        #region Plain Text
			/// <summary>
			/// Generates the TextBlock tag.
			/// </summary>
			/// <param name="name">The control name.</param>
			/// <param name="themeClass">The theme class.</param>
			/// <param name="text">The text.</param>
			/// <returns>The Text block tag.</returns>
			public static string TextBlock(string name, string themeClass, string text)
			{
				return TextBlock(name, themeClass, text, null);
			}

			/// <summary>
			/// Generates the TextBlock tag.
			/// </summary>
			/// <param name="name">The control name.</param>
			/// <param name="themeClass">The theme class.</param>
			/// <param name="text">The text.</param>
			/// <returns>The Text block tag.</returns>
			public static string TextBlock(string name, string themeClass, string text, Dictionary<string, object> customProperties)
			{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
				General.SetProperty(ref iProperties, "controlName", name);
				General.SetProperty(ref iProperties, "class", themeClass);
				General.SetProperty(ref iProperties, "caption", text);

            AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutTextblock));
	
            return General.Tag("textblock", iProperties);
		}
        #endregion
        
        #region Images

        /// <summary>
        /// Generates the Image tag.
        /// </summary>
		/// <param name="name">The control name.</param>
        /// <param name="themeClass">The theme class.</param>
        /// <param name="imageSource">The image name.</param>
        /// <returns>The Image tag.</returns>
        public static string Image(string name, string themeClass, string imageSource)
        {
			return Image(name, themeClass, imageSource, null);
        }

        /// <summary>
        /// Generates the Image tag.
        /// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="imageName">The image name.</param>
		/// <returns>The Image tag.</returns>
		public static string Image(string name, string themeClass, string imageName, Dictionary<string, object> customProperties)
        {
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "controlName", name);
			General.SetProperty(ref iProperties, "class", themeClass);
			General.SetProperty(ref iProperties, "image", imageName);

            AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutImage));

            return General.Tag("image", iProperties);
        }
        #endregion

        #region Buttons and Action Items
        /// <summary>
		/// Generates the Button tag.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="caption">The caption.</param>
		/// <param name="clickEvent">The event to associate.</param>
		/// <returns>The Button tag.</returns>
		public static string Button(string name, string themeClass, string caption, string clickEvent)
        {
			return Button(name, themeClass, caption, clickEvent, null);
        }

        /// <summary>
		/// Generates the Button tag.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="caption">The caption.</param>
		/// <param name="clickEvent">The event to associate.</param>
		/// <returns>The Button tag.</returns>
		public static string Button(string name, string themeClass, string caption, string clickEvent, Dictionary<string, object> customProperties)
        {
				Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "controlName", name);
			General.SetProperty(ref iProperties, "class", themeClass);
			General.SetProperty(ref iProperties, "onClickEvent", clickEvent);
			General.SetProperty(ref iProperties, "caption", caption);

            AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutActionItem));

				return General.Tag("action", iProperties);
			}
        #endregion

        #region Group
        /// <summary>
		/// Generates the BL tag for HTML group.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="caption">The caption.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGroup(string name, string themeClass, string caption)
        {
			return BeginGroup(name, themeClass, caption, null, null);
        }

		/// <summary>
		/// Generates the BL tag for HTML group.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="caption">The caption.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGroup(string name, string themeClass, string caption, Guid identifier)
		{
			return BeginGroup(name, themeClass, caption, identifier, null);
		}

		/// <summary>
		/// Generates the BL tag for for HTML group.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="caption">The caption.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGroup(string name, string themeClass, string caption, Dictionary<string, object> customProperties)
        {
			return BeginGroup(name, themeClass, caption, null, customProperties);
        }

        /// <summary>
		/// Generates the BL tag for for HTML group.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The theme class.</param>
		/// <param name="caption">The caption.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <returns>The BL begin tag.</returns>
		public static string BeginGroup(string name, string themeClass, string caption, Guid? identifier, Dictionary<string, object> customProperties)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "controlName", name);
			General.SetProperty(ref iProperties, "class", themeClass);
			General.SetProperty(ref iProperties, "caption", caption);
			General.SetProperty(ref iProperties, "id", identifier);

			AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutGroup));
			return General.BeginTag("group", iProperties);
		}

		/// <summary>
        /// Generates the BL tag for for HTML group end.
        /// </summary>
        /// <returns>The BL end tag.</returns>
        public static string EndGroup()
        {
			return General.EndTag("group");
		}
        #endregion

        #region HTML Control
		/// <summary>
		/// Generates the Html tag.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="formId">The HTML object id.</param>
		/// <returns>The Html tag.</returns>
		public static string Html(string name, int formId)
		{
			return Html(name, formId, null);
		}

		/// <summary>
		/// Generates the Html tag.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="formId">The HTML object id.</param>
		/// <returns>The Html tag.</returns>
		public static string Html(string name, int formId, Dictionary<string, object> customProperties)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "controlName", name);
			// formId is an int and is always set, even when it is zero.
			General.SetProperty(ref iProperties, "formId", formId);

			AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutHtml));
			return General.Tag("html", iProperties);
		}

		public static string ErrorViewer(string name)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "controlName", name);
			return General.Tag("errorviewer", iProperties);
		}
        #endregion

        #region WebComponent
       
        /// <summary>
        /// Generates the WebComponent tag.
        /// </summary>
        /// <param name="name">The control name.</param>
        /// <param name="wcName">The webComponent name.</param>
        /// <returns>The WebComponent tag.</returns>
        public static string WebComponent(string name, string wcName)
        {
			return WebComponent(name, wcName, null, null);
        }

		/// <summary>
		/// Generates the WebComponent tag with parameters.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="wcName">The webComponent name.</param>
		/// <param name="parameters">The webComponent parameters.</param>
		/// <returns>The WebComponent tag.</returns>
		public static string WebComponent(string name, string wcName, string parameters, Dictionary<string, object> customProperties)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "controlName", name);
			General.SetProperty(ref iProperties, "object", wcName);
			General.SetProperty(ref iProperties, "parameters", parameters);
			AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutComponent));
			return General.Tag("component", iProperties);
        }
        #endregion

         #region Embedded page control
            /// <summary>
            /// Generates the EmbeddedPage tag.
            /// </summary>
            /// <param name="name">The control name.</param>
            /// <param name="source">The embedded page source.</param>
            /// <returns>The EmbeddedPage tag.</returns>
            public static string EmbeddedPage(string name, string source)
            {
		return EmbeddedPage(name, source, null);
            }
            /// <summary>
            /// Generates the EmbeddedPage tag.
            /// </summary>
            /// <param name="name">The control name.</param>
            /// <param name="source">The embedded page source.</param>
            /// <returns>The EmbeddedPage tag.</returns>
            public static string EmbeddedPage(string name, string source, Dictionary<string, object> customProperties)
												{
				Dictionary<string, object> iProperties = new Dictionary<string, object>();
				General.SetProperty(ref iProperties, "controlName", name);
                // The source is passed as a custom property; EmbeddedPage has no regular src
                // property.
                General.SetProperty(ref customProperties, "PROP_EMBPAGE_src", source);

				AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutEmbeddedPage));
				return General.Tag("embeddedpage", iProperties);
            }
            #endregion
        
        #region Tabs
		/// <summary>
		/// Generates the Tab tag.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The Tab class.</param>
		/// <returns>The Tab tag.</returns>
		public static string BeginTab(string name,  string themeClass)
        {
			return BeginTab(name, themeClass, null, null);
		}

		/// <summary>
		/// Generates the Tab tag.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The Tab class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <returns>The Tab tag.</returns>
		public static string BeginTab(string name, string themeClass, Guid identifier)
		{
			return BeginTab(name, themeClass, identifier, null);
		}

		/// <summary>
		/// Generates the Tab tag.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The Tab class.</param>
		/// <returns>The Tab tag.</returns>
		public static string BeginTab(string name, string themeClass, Dictionary<string, object> customProperties)
        {
			return BeginTab(name, themeClass, null, customProperties);
        }

        /// <summary>
		/// Generates the Tab tag.
		/// </summary>
		/// <param name="name">The control name.</param>
		/// <param name="themeClass">The Tab class.</param>
		/// <param name="identifier">The control identifier.</param>
		/// <returns>The Tab tag.</returns>
		public static string BeginTab(string name, string themeClass, Guid? identifier, Dictionary<string, object> customProperties)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "controlName", name);
			General.SetProperty(ref iProperties, "class", themeClass);
			General.SetProperty(ref iProperties, "id", identifier);

			AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutTab));
			return General.BeginTag("tab", iProperties);
        }
        /// <summary>
        /// Generates the End Tab tag.
        /// </summary>
        /// <returns>The End Tab tag.</returns>
        public static string EndTab()
        {
			return General.EndTag("tab");
		}
        #endregion
        
        #region Tab item
		/// <summary>
		/// Generates the Begin TabItem tag.
		/// </summary>
		/// <returns>The Tab item tag.</returns>
		/// <param name="controlName">The Tabpage name.</param>
		/// <param name="caption">The Tabpage caption.</param>
		public static string BeginTabPage(string controlName, string caption)
        {
			return BeginTabPage(controlName, caption, null, null);
		}

        /// <summary>
        /// Generates the Begin TabItem tag.
        /// </summary>
        /// <returns>The Tabpage item tag.</returns>
        /// <param name="controlName">The Tabpage name.</param>
        /// <param name="caption">The Tabpage caption.</param>
		/// <param name="identifier">The control identifier.</param>
		public static string BeginTabPage(string controlName, string caption, Guid identifier)
		{
			return BeginTabPage(controlName, caption, identifier, null);
		}

		/// <summary>
        /// Generates the Begin TabItem tag.
        /// </summary>
        /// <returns>The Tabpage item tag.</returns>
        /// <param name="controlName">The Tabpage name.</param>
        /// <param name="caption">The Tabpage caption.</param>
		public static string BeginTabPage(string controlName, string caption, Dictionary<string, object> customProperties)
        {
			return BeginTabPage(controlName, caption, null, customProperties);
        }

        /// <summary>
		/// Generates the Begin TabItem tag.
		/// </summary>
		/// <returns>The Tabpage item tag.</returns>
		/// <param name="controlName">The Tabpage name.</param>
		/// <param name="caption">The Tabpage caption.</param>
		/// <param name="identifier">The control identifier.</param>
		public static string BeginTabPage(string controlName, string caption, Guid? identifier, Dictionary<string, object> customProperties)
		{
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "itemControlName", controlName);
			General.SetProperty(ref iProperties, "caption", caption);
			General.SetProperty(ref iProperties, "id", identifier);

			AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutTabItem));
			// This uses the same "item" tag name as simple grid items and action group items, so
			// EndTabPage and EndActionGroupItem emit the same end tag.
			return General.BeginTag("item", iProperties);
        }
        /// <summary>
		/// Generates the End TabItem tag.
		/// </summary>
		/// <returns>The Tabpage item tag.</returns>
		public static string EndTabPage()
        {
			return General.EndTag("item");
		}
        #endregion
        
        #region ActionGroups, ActionGroup
        /// <summary>
		/// Generates the Begin ActionGroups tag.
		/// </summary>
		/// <returns>the action groups tag.</returns>
		public static string BeginActionGroups()
        {
			return General.BeginTag("actionGroups");
		}
		/// <summary>
		/// Generates the Begin ActionGroup tag.
		/// </summary>
		/// <returns>the action group tag.</returns>
		public static string BeginActionGroup(string name)
        {
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "controlName", name);
			return General.BeginTag("actionGroup", iProperties);
		}

		/// <summary>
		/// Generates the End ActionGroup tag.
		/// </summary>
		/// <returns>the action group tag.</returns>
		public static string EndActionGroup()
        {
			return General.EndTag("actionGroup");
		}

        /// <summary>
		/// Generates the End ActionGroups tag.
		/// </summary>
		/// <returns>the action groups tag.</returns>
		public static string EndActionGroups()
        {
			return General.EndTag("actionGroups");
		}

        /// <summary>
		/// Generates the Begin Action Group Item tag.
		/// </summary>
		/// <returns>The Action Group Item tag.</returns>
		public static string BeginActionGroupItem()
        {
			return General.BeginTag("item");
		}

		/// <summary>
		/// Generates the Begin Action Group Item tag.
		/// </summary>
		/// <returns>The Action Group Item tag.</returns>
		public static string BeginActionGroupItem(Dictionary<string, object> iProperties)
		{
			// The caller's dictionary is passed through as it is, with no custom property
			// handling.
			return General.BeginTag("item", iProperties);
		}

		/// <summary>
		/// Generates the End Action Group Item tag.
		/// </summary>
		/// <returns>The Action Group Item tag.</returns>
		public static string EndActionGroupItem()
        {
			return General.EndTag("item");
		}

        /// <summary>
		/// Generates the Begin ActionGroupBlock tag.
		/// </summary>
		/// <returns>The actiongroup block tag.</returns>
		/// <param name="name">The actiongroup name.</param>
		public static string BeginActionGroupBlock(string name)
        {
			Dictionary<string, object> iProperties = new Dictionary<string, object>();
			General.SetProperty(ref iProperties, "controlName", name);
			// Lowercase "actiongroup" is a different tag name from the "actionGroup" used by
			// BeginActionGroup, so each begin must be paired with its own end.
			return General.BeginTag("actiongroup", iProperties);
		}

        /// <summary>
		/// Generates the End ActionGroupBlock tag.
		/// </summary>
		/// <returns>the actiongroup block tag.</returns>
		public static string EndActionGroupBlock()
        {
			return General.EndTag("actiongroup");
		}
        #endregion

        #region UserControl
		/// <summary>
        /// Generates the UserControl tag.
        /// </summary>
        /// <param name="name">The control name.</param>
        /// <param name="userControlName">The user control name.</param>
        /// <returns>The UserControl tag.</returns>
        public static string UserControl(string name, string userControlName)
        {
            return UserControl(name, userControlName, null);
        }
	
        /// <summary>
        /// Generates the UserControl tag.
        /// </summary>
        /// <param name="name">The control name.</param>
        /// <param name="userControlName">The user control name.</param>
        /// <returns>The UserControl tag.</returns>
        public static string UserControl(string name, string userControlName, Dictionary<string, object> customProperties)
        {
			ControlDefinition definition = CalroRaServices.UserControlsManager.GetDefinition(userControlName);
			// When the user control type is not registered, the method returns a plain message
			// string in place of a tag. Callers that join the result into the layout will insert
			// that text as it is.
			if (definition == null)
			{
				return String.Format("User Control Type {0} not found", userControlName);
			}

			Dictionary<string, object> iProperties = new Dictionary<string, object>();

			//This has to be here, since the custom properties are not moved to the properties dictionary. They are used to be persisted in the
			//attribute as a CDATA.
			General.SetProperty(ref customProperties, "ControlName", name);
			// The type id comes from the definition found above, so this line is reached only when
			// a definition exists.
			General.SetProperty(ref iProperties, "gxControlType", definition.ControlInfoId);

			AddCustomProperties(iProperties, customProperties, typeof(Jalnora.Patterns.WorkWithDevices.Copy.InstanceAttributes.LayoutUCItem));
			return General.Tag("ucw", iProperties);
		}

        #endregion

        #region Common
		/// <summary>
		/// Adds the custom properties.
		/// </summary>
		/// <param name="iProperties">The i properties.</param>
		/// <param name="customProperties">The custom properties.</param>
		private static void AddCustomProperties(Dictionary<string, object> iProperties, Dictionary<string, object> customProperties, Type iType)
        {
            // A null or empty customProperties adds nothing, so the tag carries only the
            // properties the caller built.
            if (customProperties != null && customProperties.Count > 0)
            {
                // Before serializing, any key that matches the value of a public constant field on
                // iType is moved from customProperties into iProperties and removed from
                // customProperties, so it is written as a regular tag property and not inside the
                // Properties block. Only literal (const) fields count; other fields on iType are
                // ignored. Because customProperties is changed here, a dictionary the caller
                // passes in is changed too, and the caller sees it after the call.
                MoveNormalProperties(iProperties, customProperties, iType);

                // Check the count again: MoveNormalProperties may have moved every entry, and then
                // no empty Properties block is written.
                if (customProperties.Count > 0)
                {
                    StringBuilder sb = new StringBuilder("<Properties>");
                    foreach (var prop in customProperties)
                    {
                        // Only the value is escaped with SecurityElement.Escape; the key is
                        // written as it is, so a key holding markup characters ends up in the
                        // output without escaping. A null value throws a NullReferenceException at
                        // ToString, and so do the ControlWhere, ControlOrder and PROP_EMBPAGE_src
                        // values when they are null and end up in this dictionary.
                        sb.AppendFormat("<Property><Name>{0}</Name><Value>{1}</Value></Property>", prop.Key, SecurityElement.Escape(prop.Value.ToString()));
                    }
                    sb.Append("</Properties>");
                    // Dictionary.Add throws if iProperties already holds
                    // CUSTOM_PROPERTIES_ATTRIBUTE. This can only happen if that key was moved from
                    // the custom properties or set earlier by the caller.
                    iProperties.Add(CUSTOM_PROPERTIES_ATTRIBUTE, sb.ToString());
                }
            }
		}

        /// <summary>
        /// Moves the properties that are directly mapped to object properties to the list of regular properties
        /// If not, when deserilaizing the object it won't work since the custom properties are expected as a CDATA.
        /// </summary>
        /// <param name="iProperties">The list of regular properties.</param>
        /// <param name="customProperties">The list of custom properties</param>
        /// <param name="iType">The interface type</param>
        private static void MoveNormalProperties(Dictionary<string, object> iProperties, Dictionary<string, object> customProperties, Type iType)
        {
            // AddCustomProperties already checks for null; this guard covers direct calls.
            if (customProperties == null) return;

            FieldInfo[] fields = iType.GetFields();
            foreach (FieldInfo field in fields)
            {
                // Only const fields have a raw constant value. Calling GetRawConstantValue on a
                // non-literal field throws, so this filter is required.
                if (field.IsLiteral)
                {
                    // The value of the constant, not the field's name, is the property key that is
                    // looked up in customProperties. For example, a constant Foo = "caption" moves
                    // the custom entry "caption".
                    string propValue = field.GetRawConstantValue().ToString(); // This gets the value of our property.
                    if (customProperties.ContainsKey(propValue))
                    {
                        // Add throws ArgumentException if iProperties already has the key. For
                        // example, passing a custom "class" entry while also giving themeClass
                        // would throw, if "class" is one of iType's constants.
                        iProperties.Add(propValue, customProperties[propValue]);
                        customProperties.Remove(propValue);
                    }
                }
            }

        }
		#endregion
    }
}
