/*
 * Builds text fragments that describe form controls: data-entry fields for attributes or
 * variables, grids with columns, labels, images, buttons and groups. Most public overloads fill in
 * defaults (location (0,0), null size, null control info, null property dictionary) and pass them
 * down to one method per control kind. That method writes values into a property dictionary and
 * hands it to General, which renders a tag. Grids and groups are written in two calls, Begin and
 * End, so the caller must join the inner elements between them and then call the matching End.
 * TemplateHelper only holds layout state and is not used by these methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Helpers
{
	public static class WinForm
	{
		#region Generic

		/// <summary>
		/// Writes window-level values rather than a tag. The caption is written only when it is
		/// non-null, while Width and Height are always taken from size.
		/// </summary>
		public static string FormProperties(Size size, string caption, Dictionary<string, object> properties)
		{
			if (caption != null)
				General.SetProperty(ref properties, "CaptionExpression", caption);
			General.SetProperty(ref properties, "Width", size.Width);
			General.SetProperty(ref properties, "Height", size.Height);

			return General.Properties(properties);
		}

		#region Attribute

		/// <summary>
		/// Uses only att.Name and goes down the same chain as the name-based overload. A null att
		/// throws before anything is built.
		/// </summary>
		public static string Attribute(CaldaTro.Common.Objects.Attribute att)
		{
			Point location = new Point(0, 0);

			if (att == null)
				throw new ArgumentNullException("att");

			return Attribute(att.Name);
		}

		public static string Attribute(string name)
		{
			return Attribute(name, null);
		}

		/// <summary>
		/// Defaults the position to (0,0), so the field is written with Top=0 and Left=0.
		/// </summary>
		public static string Attribute(string name, string themeClass)
		{
			Point location = new Point(0, 0);

			return Attribute(name, themeClass, location);
		}

		public static string Attribute(string name, string themeClass, Point location)
		{
			return Attribute(name, themeClass, location, null);
		}

		public static string Attribute(string name, string themeClass, Point location, Size? size)
		{
			return Attribute(name, themeClass, location, size, null);
		}

		public static string Attribute(string name, string themeClass, Point location, Size? size, ControlInfo controlInfo)
		{
			return Attribute(name, themeClass, location, size, controlInfo, null);
		}

		/// <summary>
		/// The attribute name is used as the AttID unchanged. Variable differs only in that it
		/// first converts the name through Variables.VariableName.
		/// </summary>
		public static string Attribute(string name, string themeClass, Point location, Size? size, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			return AttributeOrVariable(name, themeClass, location, size, controlInfo, properties);
		}

		#endregion

		#region Variable

		public static string Variable(string name)
		{
			return Variable(name, null);
		}

		public static string Variable(string name, string themeClass)
		{
			Point location = new Point(0, 0);

			return Variable(name, themeClass, location);
		}

		public static string Variable(string name, string themeClass, Point location)
		{
			return Variable(name, themeClass, location, null);
		}

		public static string Variable(string name, string themeClass, Point location, Size? size)
		{
			return Variable(name, themeClass, location, size, null);
		}

		public static string Variable(string name, string themeClass, Point location, Size? size, ControlInfo controlInfo)
		{
			return Variable(name, themeClass, location, size, controlInfo, null);
		}

		public static string Variable(string name, string themeClass, Point location, Size? size, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			// The name goes through Variables.VariableName before it becomes the AttID, so
			// Attribute("X") and Variable("X") give different identifiers.
			return AttributeOrVariable(Variables.VariableName(name), themeClass, location, size, controlInfo, properties);
		}

		#endregion

		/// <summary>
		/// Location and size are written before the identifier, on the same dictionary. The
		/// dictionary is passed by ref, so whatever dictionary SetProperty leaves is the one the
		/// next step sees.
		/// </summary>
		private static string AttributeOrVariable(string identifier, string themeClass, Point location, Size? size, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			SetLocationAndSize(ref properties, location, size);
			return AttributeOrVariable(identifier, properties);
		}

		/// <summary>
		/// Both attribute and variable fields end here as a DataEntry tag; only the AttID value
		/// tells them apart.
		/// </summary>
		private static string AttributeOrVariable(string identifier, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "AttID", identifier);
			return General.TagWithProperties("DataEntry", properties);
		}

		#region Grid

		/// <summary>
		/// Returns only the opening part: the Grid tag, its properties and an opened Elements tag.
		/// The caller appends GridAttribute or GridVariable output and must finish with EndGrid.
		/// </summary>
		public static string BeginGrid(string name, string themeClass, Point location, Size? size)
		{
			return BeginGrid(name, themeClass, location, size, null, null);
		}

		public static string BeginGrid(string name, string themeClass, Point location, Size? size, string conditions, string order)
		{
			return BeginGrid(name, themeClass, location, size, conditions, order, null);
		}

		public static string BeginGrid(string name, string themeClass, Point location, Size? size, string conditions, string order, Dictionary<string, object> properties)
		{
			SetLocationAndSize(ref properties, location, size);
			// A filter condition string becomes ControlWhere and the order string becomes
			// PROP_SFL_GRID_ORDER. Callers may pass null for both through the shorter overload.
			General.SetProperty(ref properties, "ControlWhere", conditions);
			General.SetProperty(ref properties, "PROP_SFL_GRID_ORDER", order);
			return BeginGrid(name, properties);
		}

		private static string BeginGrid(string name, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Name", name);

			StringBuilder stb = new StringBuilder();

			// The properties are written inside Grid but before Elements opens, so the columns
			// appended later sit under Elements and not among the grid's properties.
			stb.AppendLine(General.BeginTag("Grid"));
			General.WriteProperties(stb, properties);
			stb.AppendLine(General.BeginTag("Elements"));

			return stb.ToString();
		}

		public static string GridAttribute(string name)
		{
			return GridAttribute(name, null, null, null);
		}

		/// <summary>
		/// Width, title and visibility are nullable so a caller can supply only some of them. All
		/// of them, together with control info and the dictionary, go to the shared GridColumn
		/// path.
		/// </summary>
		public static string GridAttribute(string name, string themeClass, int? columnWidth, string title)
		{
			return GridAttribute(name, themeClass, columnWidth, title, null);
		}

		public static string GridAttribute(string name, string themeClass, int? columnWidth, string title, bool? visible)
		{
			return GridAttribute(name, themeClass, columnWidth, title, visible, null);
		}

		public static string GridAttribute(string name, string themeClass, int? columnWidth, string title, bool? visible, ControlInfo controlInfo)
		{
			return GridAttribute(name, themeClass, columnWidth, title, visible, controlInfo, null);
		}

		public static string GridAttribute(string name, string themeClass, int? columnWidth, string title, bool? visible, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			return GridColumn(name, themeClass, columnWidth, title, visible, controlInfo, properties);
		}

		public static string GridVariable(string name)
		{
			return GridVariable(name, null, null, null);
		}

		public static string GridVariable(string name, string themeClass, int? columnWidth, string title)
		{
			return GridVariable(name, themeClass, columnWidth, title, null);
		}

		public static string GridVariable(string name, string themeClass, int? columnWidth, string title, bool? visible)
		{
			return GridVariable(name, themeClass, columnWidth, title, visible, null);
		}

		public static string GridVariable(string name, string themeClass, int? columnWidth, string title, bool? visible, ControlInfo controlInfo)
		{
			return GridVariable(name, themeClass, columnWidth, title, visible, controlInfo, null);
		}

		public static string GridVariable(string name, string themeClass, int? columnWidth, string title, bool? visible, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			// Converts the name through Variables.VariableName, as Variable does, before it
			// becomes the column's AttID.
			return GridColumn(Variables.VariableName(name), themeClass, columnWidth, title, visible, controlInfo, properties);
		}

		private static string GridColumn(string identifier, string themeClass, int? columnWidth, string title, bool? visible, ControlInfo controlInfo, Dictionary<string, object> properties)
		{
			// The title goes under ColTitleExpression and the width under Width. Visibility uses
			// the lowercase key "visible".
			General.SetProperty(ref properties, "ColTitleExpression", title);
			General.SetProperty(ref properties, "visible", visible);
			General.SetProperty(ref properties, "Width", columnWidth);
			return GridColumn(identifier, properties);
		}

		private static string GridColumn(string identifier, Dictionary<string, object> properties)
		{
			// Rejects both null and empty identifiers with ArgumentNullException. For example,
			// GridAttribute("") throws here before any tag is built.
			if (string.IsNullOrEmpty(identifier))
				throw new ArgumentNullException("identifier");

			General.SetProperty(ref properties, "AttID", identifier);

			return General.TagWithProperties("GridColumn", properties);
		}

		/// <summary>
		/// Closes Elements and then Grid, the reverse of the order BeginGrid opened them. Each
		/// close tag ends with a newline.
		/// </summary>
		public static string EndGrid()
		{
			StringBuilder stb = new StringBuilder();

			stb.AppendLine(General.EndTag("Elements"));
			stb.AppendLine(General.EndTag("Grid"));

			return stb.ToString();
		}

		#endregion

		public static string Label(string name, string themeClass, Point location, Size? size, string text)
		{
			return Label(name, themeClass, location, size, text, null);
		}

		/// <summary>
		/// The text is always written as CaptionExpression, even when it is null. Button, by
		/// contrast, skips a null caption.
		/// </summary>
		public static string Label(string name, string themeClass, Point location, Size? size, string text, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Name", name);
			General.SetProperty(ref properties, "CaptionExpression", text);
			SetLocationAndSize(ref properties, location, size);

			return General.TagWithProperties("Label", properties);
		}

		public static string Image(string name, string themeClass, Point location, Size? size, string imageSource)
		{
			return Image(name, themeClass, location, size, imageSource, null);
		}

		public static string Image(string name, string themeClass, Point location, Size? size, string imageSource, string clickEvent)
		{
			return Image(name, themeClass, location, size, imageSource, clickEvent, null);
		}

		public static string Image(string name, string themeClass, Point location, Size? size, string imageName, string clickEvent, string tooltipText)
		{
			return Image(name, themeClass, location, size, imageName, clickEvent, tooltipText, null);
		}

		/// <summary>
		/// The image name is written under Image and the click handler under Event. The position
		/// and size rules are the same as for the other controls.
		/// </summary>
		public static string Image(string name, string themeClass, Point location, Size? size, string imageName, string clickEvent, string tooltipText, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Name", name);
			General.SetProperty(ref properties, "Image", imageName);
			General.SetProperty(ref properties, "Event", clickEvent);
			SetLocationAndSize(ref properties, location, size);

			return General.TagWithProperties("Image", properties);
		}

		public static string Button(string name, string themeClass, Point location, Size? size, string caption, string clickEvent)
		{
			return Button(name, themeClass, location, size, caption, clickEvent, null);
		}

		public static string Button(string name, string themeClass, Point location, Size? size, string caption, string clickEvent, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Name", name);
			General.SetProperty(ref properties, "Event", clickEvent);
			// A null caption leaves any CaptionExpression already in the caller's dictionary
			// untouched instead of writing a null over it.
			if (caption != null)
				General.SetProperty(ref properties, "CaptionExpression", caption);
			SetLocationAndSize(ref properties, location, size);
			return General.TagWithProperties("Button", properties);
		}

		public static string BeginGroup(string name, string themeClass, Point location, Size? size, string caption)
		{
			return BeginGroup(name, themeClass, location, size, caption, null);
		}

		/// <summary>
		/// The caption is stored under Tag, not CaptionExpression. Only the opening Group tag and
		/// its properties are returned, so EndGroup must follow the inner controls.
		/// </summary>
		public static string BeginGroup(string name, string themeClass, Point location, Size? size, string caption, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Name", name);
			General.SetProperty(ref properties, "Tag", caption);
			SetLocationAndSize(ref properties, location, size);

			StringBuilder stb = new StringBuilder();
			stb.AppendLine(General.BeginTag("Group"));
			General.WriteProperties(stb, properties);
			return stb.ToString();
		}

		public static string EndGroup()
		{
			// Unlike EndGrid, returns the close tag without a trailing newline.
			return General.EndTag("Group");
		}
		
		private static string Control(string type, string name, string themeClass, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Name", name);
			General.SetProperty(ref properties, "Class", themeClass);

			return General.Tag(type, properties);
		}

		private static string Control(string type, string name, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Name", name);

			return General.Tag(type, properties);
		}

		/// <summary>
		/// Top comes from location.Y and Left from location.X, and both are always written. Size
		/// values are written only when they are positive. For example, Size(0,20) sets only
		/// Height=20; Size(100,0) sets Width=100 and AutoResize=false; a null size writes only the
		/// position.
		/// </summary>
		private static void SetLocationAndSize(ref Dictionary<string, object> properties, Point location, Size? size)
		{
			General.SetProperty(ref properties, "Top", location.Y);
			General.SetProperty(ref properties, "Left", location.X);

			if (size != null)
			{
				if (size.Value.Height > 0)
					General.SetProperty(ref properties, "Height", size.Value.Height);

				if (size.Value.Width > 0)
				{
					General.SetProperty(ref properties, "AutoResize", false);
					General.SetProperty(ref properties, "Width", size.Value.Width);
				}
			}
		}
		#endregion

		/// <summary>
		/// A single static settings object shared by every caller. The attribute points callers to
		/// the per-instance copy on TemplateHelper.
		/// </summary>
		[Obsolete("use TemplateHelper UISettings instead")]
		public static UISettings UISettings = new UISettings();
	}

	/// <summary>
	/// Per-instance layout state: two counters starting at zero, a current point starting at (0,0)
	/// and its own UISettings. Nothing in this class changes them.
	/// </summary>
	public class TemplateHelper
	{
		public int MaxLabels = 0;
		public int MaxX = 0;

		public UISettings UISettings = new UISettings();
		public Point CurrentPoint = new Point();
	}
}
