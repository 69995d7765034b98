/*
 * Builds the markup strings for web form layouts: each public method returns a text fragment, and
 * callers join the fragments in order, so each Begin call needs its matching End call after the
 * nested content. Overloads cascade toward one full overload that records its arguments in a
 * property dictionary through General.SetProperty and hands it to General.BeginTag, General.Tag or
 * General.EndTag to produce the text. The HTML-style elements (table, tr, td, IMG, fieldset, div)
 * use the "id" and "classref" keys, while the gx controls use "Class" together with "ControlName"
 * or an identifier key. Attributes and variables share one helper, grid columns share another, and
 * buttons, error viewers and web components share a third.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Helpers
{
	/// <summary>
	/// Holds no state; each result depends only on the arguments, so calls can come in any order as
	/// long as the joined fragments nest their begin and end parts correctly.
	/// </summary>
	public static class WebForm
	{
		#region Table
		
		/// <summary>
		/// The shorter overloads forward null for every option they don't take; only the final
		/// overload of each group builds output.
		/// </summary>
		public static string BeginTable ()
		{
			return BeginTable(null, null);
		}

		public static string BeginTable (string name, string themeClass)
		{
			return BeginTable(name, themeClass, null, null);
		}

		public static string BeginTable (string name, string themeClass, int? cellSpacing, int? cellPadding)
		{
			return BeginTable(name, themeClass, cellSpacing, cellPadding, null);
		}

		/// <summary>
		/// The caller's dictionary is passed by reference through General.SetProperty, so a null
		/// dictionary can be replaced there, and any entries the caller supplies travel with the
		/// four keys set here. The result opens two elements, so it must be closed with EndTable
		/// rather than a single table end tag.
		/// </summary>
		public static string BeginTable (string name, string themeClass, int? cellSpacing, int? cellPadding, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "id", name);
			General.SetProperty(ref properties, "classref", themeClass);
			General.SetProperty(ref properties, "cellSpacing", cellSpacing);
			General.SetProperty(ref properties, "cellPadding", cellPadding);
			
			StringBuilder tableStart = new StringBuilder();
			
			// The table opens before tbody, and EndTable closes them in the reverse order so the
			// two tags nest.
			tableStart.Append(General.BeginTag("table", properties));
			tableStart.Append(General.BeginTag("tbody"));
			
			return tableStart.ToString();
		}

		/// <summary>
		/// Closes both elements opened by BeginTable, tbody first.
		/// </summary>
		public static string EndTable ()
		{
			StringBuilder tableEnd = new StringBuilder();
			
			tableEnd.Append(General.EndTag("tbody"));
			tableEnd.Append(General.EndTag("table"));
			
			return tableEnd.ToString();
		}

		
		#endregion Table
		
		#region TableRow
		
		public static string BeginTableRow()
		{
			return BeginTableRow(null, null);
		}

		public static string BeginTableRow (string name, string themeClass)
		{
			return BeginTableRow(name, themeClass, null);
		}

		/// <summary>
		/// Rows and cells (below) differ only in the tag name; both write the name under "id" and
		/// the theme class under "classref", as the table does.
		/// </summary>
		public static string BeginTableRow (string name, string themeClass, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "id", name);
			General.SetProperty(ref properties, "classref", themeClass);
			
			return General.BeginTag("tr", properties);
		}

		public static string EndTableRow()
		{
			return General.EndTag("tr");
		}
		
		#endregion TableRow
		
		#region TableCell
		
		public static string BeginTableCell()
		{
			return BeginTableCell(null, null);
		}

		public static string BeginTableCell (string name, string themeClass)
		{
			return BeginTableCell(name, themeClass, null);
		}

		public static string BeginTableCell (string name, string themeClass, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "id", name);
			General.SetProperty(ref properties, "classref", themeClass);
			
			return General.BeginTag("td", properties);
		}

		public static string EndTableCell()
		{
			return General.EndTag("td");
		}

		#endregion TableCell
		
		#region Attribute
		/// <summary>
		/// Only the attribute's Name is used; the theme class and other settings stay null. A null
		/// attribute is rejected before its name is read.
		/// </summary>
		public static string Attribute(Objects.Attribute att)
		{
			if (att == null)
				throw new ArgumentNullException("att");

			return Attribute(att.Name);
		}

		public static string Attribute(string name)
		{
			return Attribute(name, null);
		}

		public static string Attribute(string name, string themeClass)
		{
			return Attribute(name, themeClass, null);
		}

		public static string Attribute(string name, string themeClass, ControlInfo controlInfo)
		{
			return Attribute(name, themeClass, controlInfo, null);
		}

		/// <summary>
		/// Attributes reach the shared helper with the name unchanged, while variables pass theirs
		/// through Variables.VariableName first; both end up as a gxAttribute tag and differ only
		/// in the identifier.
		/// </summary>
		public static string Attribute(string name, string themeClass, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			return AttributeOrVariable(name, themeClass, controlInfo, properties);
		}
		#endregion Attribute
		
		#region Variable
		public static string Variable(string name)
		{
			return Variable(name, null);
		}

		public static string Variable(string name, string themeClass)
		{
			return Variable(name, themeClass, null);
		}

		/// <summary>
		/// width must not be null, since its Length is read. With a non-empty width such as "200",
		/// props gets AutoResize false and GxWidth "200"; with an empty width props stays null and
		/// no sizing keys are added. The width is stored as given, not parsed.
		/// </summary>
		public static string VariableSD(string name, string width)
		{
			Dictionary<string, object> props = null;
			if (width.Length > 0) 
			{
				General.SetProperty(ref props, "AutoResize", false);
				General.SetProperty(ref props, "GxWidth", width);
			}
			return Variable(name, null, null, props);
		}

		public static string Variable(string name, string themeClass, ControlInfo controlInfo)
		{
			return Variable(name, themeClass, controlInfo, null);
		}

		public static string Variable(string name, string themeClass, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			return AttributeOrVariable(Variables.VariableName(name), themeClass, controlInfo, properties);
		}
		#endregion Variable

		#region Helpers
		/// <summary>
		/// The theme class goes under "Class" before the identifier goes under "AttID"; unlike the
		/// table helpers, gx tags use "Class" rather than "classref".
		/// </summary>
		private static string AttributeOrVariable(string identifier, string themeClass, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Class", themeClass);
			return AttributeOrVariable(identifier, properties);
		}

		private static string AttributeOrVariable(string identifier, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "AttID", identifier);
			// General.Tag yields a single tag, not a begin tag, so attributes and variables need
			// no end call.
			return General.Tag("gxAttribute", properties);
		}
		#endregion Helpers
		
		#region Grid

		public static string BeginGrid(string name, string themeClass)
		{
			return BeginGrid(name, themeClass, null, null, null, null, null, null);
		}

		public static string BeginGrid(string name, string themeClass, string conditions, string order, int? maxRows, Properties.HTMLSFL.BackColorStyle_Enum? backColorStyle, int? cellSpacing, int? cellPadding)
		{
			return BeginGrid(name, themeClass, conditions, order, maxRows, backColorStyle, cellSpacing, cellPadding, null);
		}

		/// <summary>
		/// The grid is opened with BeginTag and must be closed by EndGrid after its gxColumn tags.
		/// Conditions and order are stored as given under ControlWhere and ControlOrder; the back
		/// colour style is passed through Jalnora.Common.Enumeration.GetValue rather than stored as
		/// the enum value.
		/// </summary>
		public static string BeginGrid(string name, string themeClass, string conditions, string order, int? maxRows, Properties.HTMLSFL.BackColorStyle_Enum? backColorStyle, int? cellSpacing, int? cellPadding, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Class", themeClass);
			General.SetProperty(ref properties, "ControlWhere", conditions);
			General.SetProperty(ref properties, "ControlOrder", order);
			General.SetProperty(ref properties, "MaxRows", maxRows);
			General.SetProperty(ref properties, "BackColorStyle", Jalnora.Common.Enumeration.GetValue(backColorStyle));
			General.SetProperty(ref properties, "cellSpacing", cellSpacing);
			General.SetProperty(ref properties, "cellPadding", cellPadding);
			
			return BeginGrid(name, properties);
		}

		/// <summary>
		/// The control name is added in this private overload, so every public BeginGrid path sets
		/// it.
		/// </summary>
		private static string BeginGrid(string name, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "ControlName", name);
			return General.BeginTag("gxGrid", properties);
			
		}
		
		public static string GridAttribute(string name)
		{
			return GridAttribute(name, null, null);
		}

		public static string GridAttribute(string name, string themeClass, string title)
		{
			return GridAttribute(name, themeClass, title, null);
		}

		public static string GridAttribute(string name, string themeClass, string title, bool? visible)
		{
			return GridAttribute(name, themeClass, title, visible, null);
		}
		public static string GridAttribute(string name, string themeClass, string title, bool? visible, ControlInfo controlInfo)
		{
			return GridAttribute(name, themeClass, title, visible, controlInfo, null);
		}
		/// <summary>
		/// Grid attributes and grid variables share GridColumn; the variable overloads convert the
		/// name with Variables.VariableName first, so the empty check in GridColumn applies to the
		/// converted value.
		/// </summary>
		public static string GridAttribute(string name, string themeClass, string title, bool? visible, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			return GridColumn(name, themeClass, title, visible, controlInfo, properties);
		}
		
		public static string GridVariable(string name)
		{
			return GridVariable(name, null, null);
		}

		public static string GridVariable(string name, string themeClass, string title)
		{
			return GridVariable(name, themeClass, title, null);
		}

		public static string GridVariable(string name, string themeClass, string title, bool? visible)
		{
			return GridVariable(name, themeClass, title, visible, null);
		}
		public static string GridVariable(string name, string themeClass, string title, bool? visible, ControlInfo controlInfo)
		{
			return GridVariable(name, themeClass, title, visible, controlInfo, null);
		}
		public static string GridVariable(string name, string themeClass, string title, bool? visible, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			return GridColumn(Variables.VariableName(name), themeClass, title, visible, controlInfo, properties);
		}
		
		private static string GridColumn(string identifier, string themeClass, string title, bool? visible, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "ColTitleExpression", title);
			General.SetProperty(ref properties, "Class", themeClass);
			General.SetProperty(ref properties, "ColVisible", visible);
			return GridColumn(identifier, properties);
		}

		/// <summary>
		/// A null or an empty identifier both throw ArgumentNullException, before any property is
		/// set.
		/// </summary>
		private static string GridColumn(string identifier, Dictionary<string, object> properties)
		{
			if (string.IsNullOrEmpty(identifier))
				throw new ArgumentNullException("identifier");

			General.SetProperty(ref properties, "ColAttId", identifier);
			return General.Tag("gxColumn", properties);
		}

		public static string EndGrid()
		{
			return General.EndTag("gxGrid");
		}

		#endregion Grid
		
		#region FreeStyle
		/// <summary>
		/// Unlike the plain grid, a free style grid takes rows and columns under MaxRows and
		/// MaxCols and has no back colour style; it is otherwise built the same way and closed with
		/// EndFreeStyleGrid.
		/// </summary>
		public static string BeginFreeStyleGrid(string name, string themeClass)
		{
			return BeginFreeStyleGrid(name, themeClass, null, null);
		}

		public static string BeginFreeStyleGrid(string name, string themeClass, int? rows, int? columns)
		{
			return BeginFreeStyleGrid(name, themeClass, rows, columns, null, null);
		}

		public static string BeginFreeStyleGrid(string name, string themeClass, int? rows, int? columns, string conditions, string order)
		{
			return BeginFreeStyleGrid(name, themeClass, rows, columns, conditions, order, null, null);
		}

		public static string BeginFreeStyleGrid(string name, string themeClass, int? rows, int? columns, string conditions, string order, int? cellSpacing, int? cellPadding)
		{
			return BeginFreeStyleGrid(name, themeClass, rows, columns, conditions, order, cellSpacing, cellPadding, null);
		}

		public static string BeginFreeStyleGrid(string name, string themeClass, int? rows, int? columns, string conditions, string order, int? cellSpacing, int? cellPadding, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Class", themeClass);
			General.SetProperty(ref properties, "MaxRows", rows);
			General.SetProperty(ref properties, "MaxCols", columns);
			General.SetProperty(ref properties, "ControlWhere", conditions);
			General.SetProperty(ref properties, "ControlOrder", order);
			General.SetProperty(ref properties, "cellSpacing", cellSpacing);
			General.SetProperty(ref properties, "cellPadding", cellPadding);
			
			return BeginFreeStyleGrid(name, properties);
		}
		
		private static string BeginFreeStyleGrid(string name, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "ControlName", name);
			return General.BeginTag("gxFreeStyle", properties);
		}

		public static string EndFreeStyleGrid()
		{
			return General.EndTag("gxFreeStyle");
		}
		#endregion FreeStyle
		
		#region TextBlock
		public static string TextBlock(string name, string themeClass, string text)
		{
			return TextBlock(name, themeClass, text, null);
		}

		/// <summary>
		/// Produces one gxTextBlock tag; here the name goes under "id", not under "ControlName" as
		/// for the controls built by Control.
		/// </summary>
		public static string TextBlock(string name, string themeClass, string text, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "id", name);
			General.SetProperty(ref properties, "Class", themeClass);
			General.SetProperty(ref properties, "CaptionExpression", text);
			return General.Tag("gxTextBlock", properties);
		}
		#endregion TextBlock
		
		#region Image
		public static string Image(string name, string themeClass, string imageSource)
		{
			return Image(name, themeClass, imageSource, null);
		}

		public static string Image(string name, string themeClass, string imageSource, string clickEvent)
		{
			return Image(name, themeClass, imageSource, clickEvent, null);
		}

		public static string Image(string name, string themeClass, string imageName, string clickEvent, string tooltipText)
		{
			return Image(name, themeClass, imageName, clickEvent, tooltipText, null);
		}
		/// <summary>
		/// The shorter overloads call this parameter imageSource; it is written under
		/// "imagereference", and the click event under "eventGX", where Button uses the "Event" key
		/// instead.
		/// </summary>
		public static string Image(string name, string themeClass, string imageName, string clickEvent, string tooltipText, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "id", name);
			General.SetProperty(ref properties, "classref", themeClass);
			General.SetProperty(ref properties, "imagereference", imageName);
			General.SetProperty(ref properties, "eventGX", clickEvent);
			General.SetProperty(ref properties, "title", tooltipText);
			return General.Tag("IMG", properties);
		}
		#endregion Image
		
		#region Button
		public static string Button(string name, string themeClass, string caption, string clickEvent)
		{
			return Button(name, themeClass, caption, clickEvent, null);
		}

		/// <summary>
		/// The event and caption are set here, then Control adds the name and class, so a
		/// dictionary passed in by the caller receives all four keys.
		/// </summary>
		public static string Button(string name, string themeClass, string caption, string clickEvent, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Event", clickEvent);
			General.SetProperty(ref properties, "CaptionExpression", caption);
			return Control("gxButton", name, themeClass, properties);
		}
		#endregion Button
		
		#region Group
		public static string BeginGroup(string name, string themeClass, string caption)
		{
			return BeginGroup(name, themeClass, caption, null);
		}

		/// <summary>
		/// The caption goes under "CaptionExpression" on a fieldset element, which EndGroup closes.
		/// </summary>
		public static string BeginGroup(string name, string themeClass, string caption, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "id", name);
			General.SetProperty(ref properties, "classref", themeClass);
			General.SetProperty(ref properties, "CaptionExpression", caption);
			return General.BeginTag("fieldset", properties);
		}

		public static string EndGroup()
		{
			return General.EndTag("fieldset");
		}
		#endregion Group
		
		#region Section
		public static string BeginSection()
		{
			return BeginSection(null, null);
		}

		public static string BeginSection(string name, string themeClass)
		{
			return BeginSection(name, themeClass, null);
		}

		/// <summary>
		/// A section is a div with the same "id" and "classref" keys as the table parts; EndSection
		/// closes it.
		/// </summary>
		public static string BeginSection(string name, string themeClass, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "id", name);
			General.SetProperty(ref properties, "classref", themeClass);
			return General.BeginTag("div", properties);
		}

		public static string EndSection()
		{
			return General.EndTag("div");
		}
		#endregion Section
		
		#region WebComponent
		public static string WebComponent(string name, string wcName)
		{
			return WebComponent(name, wcName, null, null);
		}

		/// <summary>
		/// Uses the Control overload without a theme class, so web components get no "Class" key.
		/// wcName is stored under "Object" and the parameters as one string under "Params".
		/// </summary>
		public static string WebComponent(string name, string wcName, string parameters, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Object", wcName);
			General.SetProperty(ref properties, "Params", parameters);
			return Control("gxWebComponent", name, properties);
		}
		#endregion WebComponent
		
		#region ErrorViewer
		public static string ErrorViewer(string name, string themeClass)
		{
			return ErrorViewer(name, themeClass, null);
		}

		public static string ErrorViewer(string name, string themeClass, Dictionary<string, object> properties)
		{
			return Control("gxErrorViewer", name, themeClass, properties);
		}
		#endregion ErrorViewer

		#region Helpers

		/// <summary>
		/// Shared by Button and ErrorViewer; type is the tag name, and the control is written as a
		/// single tag with no end part.
		/// </summary>
		private static string Control(string type, string name, string themeClass, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "ControlName", name);
			General.SetProperty(ref properties, "Class", themeClass);
			return General.Tag(type, properties);
		}

		/// <summary>
		/// Same as the overload above but without the "Class" key; used by WebComponent.
		/// </summary>
		private static string Control(string type, string name, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "ControlName", name);
			return General.Tag(type, properties);
		}

		#endregion
	}

	#region ControlInfo
	public class ControlInfo
	{
		private ControlInfo()
		{
		}
	}
	#endregion
}
