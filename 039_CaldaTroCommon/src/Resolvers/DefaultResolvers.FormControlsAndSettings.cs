/*
 * Computes default property values for form controls, grid columns, buttons, images, menus and
 * settings, for use when a property has no explicit value. Each resolver's GetDefaultValue either
 * returns true with a value, or returns false with null so the caller can fall back elsewhere.
 * Many resolvers read style values from ControlThemeParentResolver's parent through
 * PropertyAccessor and convert CSS-like strings (colors, lengths, font attributes) into GDI+
 * types; the three font resolvers share FontDefaultResolver.GetFontDefaultValue. Both column width
 * resolvers measure the translated column title with grid fonts and take the control's own width
 * from FormAttWidthDefaultResolver.GetControlDefaultWidth. GetDependencies returns null or an
 * empty array in every resolver here.
 */
using System;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Packaging;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.BL.Framework.Helpers;
using System.Drawing;
using Jalnora.Architecture.Common.Collections;
using Translations = CaldaTro.Common.Objects.Translations;

using Form = CaldaTro.Common.Parts.Form;
namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Gives a grid column its default width. For Text form types the width is counted in
	/// characters; for other types it is in pixels, measured with the parent grid's TitleFont and
	/// LinesFont.
	/// </summary>
	public class ColumnWidthDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Padding added on each side of the measured title, so the title needs its pixel width
		/// plus 8 to fit.
		/// </summary>
		private const int TITLE_SIDE_MARGIN = 4;

		/// <summary>
		/// Only a PropertyManager whose owner is a control with a parent can get a default. The
		/// fonts come from that parent, so a column outside a grid resolves to false with null.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PropertyManager propManager = properties as PropertyManager;
			if (propManager == null || !(propManager.Owner is Jalnora.Common.Framework.Objects.IControl))
			{
				value = null;
				return false;
			}

			Jalnora.Common.Framework.Objects.IControl control = propManager.Owner as Jalnora.Common.Framework.Objects.IControl;
			Jalnora.Common.Framework.Objects.IControl parent = control.Parent;

			if (parent == null)
			{
				value = null;
				return false;
			}

			PropertiesObject parentProps = parent.PropertyObject as PropertiesObject;
			Font titleFont = parentProps.GetPropertyValue<Font>("TitleFont");
			Font linesFont = parentProps.GetPropertyValue<Font>("LinesFont");

			KBModel model = ResolverHelper.GetModel(properties);

			// All three inputs are needed. Without either font or the model no width can be
			// measured, and the method falls through to false.
			if (linesFont != null && titleFont != null && model != null)
			{

				// A null title counts as empty, so the width then comes from ColCount alone.
				// Otherwise the title is replaced by its translation from the model's KB when one
				// exists.
				string title = properties.GetPropertyValue<string>("ColTitle");
				if (title == null)
					title = string.Empty;
				else
				{
					string translation = Translations.TranslationCache.GetTranslationFor(model.KB, title);

					if (translation != null)
						title = translation;
				}

				int linesCount = properties.GetPropertyValue<int>("ColCount");

				string type = properties.GetPropertyValue<string>("FormType");

				// Text forms work in characters. Example: ColCount 10 and a 13-character title
				// give 13. Every column except the parent's last child gets one more character, so
				// the result here is 14.
				if (Parts.Form.FormType.Text.ToString().
					Equals(type))
				{
					if (title.Length > linesCount)
						linesCount = title.Length;

					if (GetLastChild(parent) != control)
						linesCount++;

					value = linesCount;


					return true;
				}
				else
				{
					int ControlType = properties.GetPropertyValue<int>("ControlType");

					// Pixel width: start from the control's default width for LinesFont and
					// ColCount. If that call fails, no default is produced. Example: control width
					// 60 and a 70px title give 70 + 8 = 78, which wins over 60; the final +1 then
					// gives 79.
					if (FormAttWidthDefaultResolver.GetControlDefaultWidth(ControlType, properties, linesFont, linesCount, out value))
					{
						int titleWidth = TextMetrics.GetTextWidth(titleFont, title) + TITLE_SIDE_MARGIN * 2;

						if (titleWidth > (int)value)
							value = titleWidth;

						//Por las dudas que vaya ajustado hay un pequeño margen de acomodación.
						value = (int)value + 1;

						return true;
					}

				}
			}

			value = null;
			return false;

		}

		/// <summary>
		/// Walks every child and keeps the final one. Returns null for a grid with no children. The
		/// caller compares the result by reference to find the rightmost column.
		/// </summary>
		private Jalnora.Common.Framework.Objects.IControl GetLastChild(Jalnora.Common.Framework.Objects.IControl grid)
		{
			Jalnora.Common.Framework.Objects.IControl lastChild = null;

			foreach (Jalnora.Common.Framework.Objects.IControl child in grid.Children)
			{
				lastChild = child;
			}

			return lastChild;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Takes the theme parent's background_color string and parses it with ColorConverter. An empty
	/// string, or a parse failure that the catch swallows, gives false with null.
	/// </summary>
	public class BackColorDefaultResolver : IDefaultResolver
	{
		private string[] m_dependencies = new string[] { };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			object prop = ControlThemeParentResolver.Instance.GetParent(properties, "BackColor");
			if (prop != null)
			{
				string backgroundColor = PropertyAccessor.GetValueString(prop, "background_color");
				if (!string.IsNullOrEmpty(backgroundColor))
				{
					try
					{
						value = new ColorConverter().ConvertFromString(backgroundColor);
						return true;
					}
					catch
					{
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Reads the theme parent's border_width as a CSS length and returns it as a string.
	/// </summary>
	public class ControlBorderWidthDefaultResolver : IDefaultResolver
	{
		private string[] m_dependencies = new string[] { };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			object prop = ControlThemeParentResolver.Instance.GetParent(properties, "Border");
			if (prop != null)
			{
				decimal width;
				string unit;

				string borderWidth = PropertyAccessor.GetValueString(prop, "border_width");
				if (LengthPropertyValidator.IsCssValid(borderWidth, out width, out unit))
				{
					// Pixel widths are truncated to an int string ("2.7px" gives "2"). Any other
					// valid unit gives "0" and still returns true. An invalid length returns
					// false.
					if (unit == "px")
						value = ((int)width).ToString();
					else
						value = "0";

					return true;
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Resolves the default border color from the theme parent's four border side colors.
	/// </summary>
	public class BorderColorDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			object prop = ControlThemeParentResolver.Instance.GetParent(properties, "BorderColor");
			if (prop != null)
			{
				string borderTopColor = PropertyAccessor.GetValueString(prop, "border_top_color");
				string borderBottomColor = PropertyAccessor.GetValueString(prop, "border_bottom_color");
				string borderLeftColor = PropertyAccessor.GetValueString(prop, "border_left_color");
				string borderRightColor = PropertyAccessor.GetValueString(prop, "border_right_color");

				// A single color is used only when all four sides hold the same non-empty string.
				// If the sides differ or parsing fails, the code moves on to the top-color
				// fallback below.
				if (!string.IsNullOrEmpty(borderTopColor)
					&& borderTopColor == borderBottomColor
					&& borderTopColor == borderLeftColor
					&& borderTopColor == borderRightColor)
				{
					try
					{
						value = new ColorConverter().ConvertFromString(borderTopColor);
						return true;
					}
					catch
					{
					}
				}

				//load the property in the same way than the ThemeColorCondition
				object propValue = PropertyAccessor.GetValue(prop, "border_top_color");
				// Fallback: the raw border_top_color value is converted only when its runtime type
				// has a TypeConverter that can convert to Color. Otherwise the result is false
				// with null.
				if (propValue != null)
				{
					try
					{
						System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(propValue.GetType());
						if (tc.CanConvertTo(typeof(Color)))
						{
							value = tc.ConvertTo(propValue, typeof(Color));
							return true;
						}
					}
					catch
					{
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Copies NotifyContextChange from the attribute or control parent through ResolverHelper. Both
	/// the result and the value come from that helper.
	/// </summary>
	public class NotifyContextChangeDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			return ResolverHelper.GetAttControlParentValue(properties, "NotifyContextChange", out value);
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Returns the Formula of the supertype found for the "Formula" property. The decision rests on
	/// whether attSupertype is null, not on the return value of TryGetSupertype.
	/// </summary>
	public class idATTFORMULADefaultResolver : IDefaultResolver
	{
		private readonly string[] m_dependencies = new string[] { };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			CaldaTro.Common.Objects.Attribute attSupertype;
			AttParentResolver.TryGetSupertype(properties, "Formula", out attSupertype);

			if (attSupertype != null)
			{
				value = attSupertype.Formula;
				return true;
			}
			else
			{
				value = string.Empty;
				return true;
			}
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	public class DefaultEnvironmentDefaultResolver : IDefaultResolver
	{

		#region IDefaultResolver Members

		/// <summary>
		/// Picks the first category flagged IsDefault, in the order GetCategories yields them, and
		/// wraps its Id in a reference. With no model or no default category the result is false
		/// with null.
		/// </summary>
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			value = null;

			KBModel model = ResolverHelper.GetModel(properties);

			if (model == null)
				return false;

			foreach (GeneratorCategory category in GeneratorCategory.GetCategories(model))
			{
				if (category.IsDefault)
				{
					value = new GxEnvironmentReference(category.Id);

					return true;
				}
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion IDefaultResolver Members

	}

	/// <summary>
	/// Same font resolution as the plain Font, but reads the lines_-prefixed style names from the
	/// LinesFont theme parent.
	/// </summary>
	public class LinesFontDefaultResolver : IDefaultResolver
	{
		private string[] m_dependencies = new string[] { };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			return FontDefaultResolver.GetFontDefaultValue(properties, "LinesFont"
				, "lines_font_size", "lines_font_family", "lines_font_style", "lines_font_weight", "lines_text_decoration"
				, out value);
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Same font resolution as the plain Font, but reads the title_-prefixed style names from the
	/// TitleFont theme parent.
	/// </summary>
	public class TitleFontDefaultResolver : IDefaultResolver
	{
		private string[] m_dependencies = new string[] { };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			return FontDefaultResolver.GetFontDefaultValue(properties, "TitleFont"
				, "title_font_size", "title_font_family", "title_font_style", "title_font_weight", "title_text_decoration"
				, out value);
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Parses the theme parent's color string with ColorConverter. An empty string or a parse
	/// failure gives false with null.
	/// </summary>
	public class ForeColorDefaultResolver : IDefaultResolver
	{
		private string[] m_dependencies = new string[] { };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			object prop = ControlThemeParentResolver.Instance.GetParent(properties, "ForeColor");
			if (prop != null)
			{
				string color = PropertyAccessor.GetValueString(prop, "color");
				if (!string.IsNullOrEmpty(color))
				{
					try
					{
						value = new ColorConverter().ConvertFromString(color);
						return true;
					}
					catch
					{
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	public class FontDefaultResolver : IDefaultResolver
	{
		private string[] m_dependencies = new string[] { };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			// The plain Font reads size, family, style, weight and decoration from the
			// unprefixed names.
			return GetFontDefaultValue(properties, "Font"
				, "font_size", "font_family", "font_style", "font_weight", "text_decoration"
				, out value);
		}

		/// <summary>
		/// Builds a Font from a theme parent's CSS-like values. A valid CSS length in the size
		/// property is required; without one the result is false even when a family is set.
		/// Example: size "12pt", family "\"Sans Serif\"", weight "700" gives Sans Serif, 12, Bold,
		/// GraphicsUnit.Point.
		/// </summary>
		internal static bool GetFontDefaultValue(IPropertyBag properties, string parentPropName
			, string sizePropName, string familyPropName, string stylePropName, string weightPropName, string decorationPropName
			, out object value)
		{
			object prop = ControlThemeParentResolver.Instance.GetParent(properties, parentPropName);
			if (prop != null)
			{
				string fontSize = PropertyAccessor.GetValueString(prop, sizePropName);
				decimal size;
				string unit;
				if (LengthPropertyValidator.IsCssValid(fontSize, out size, out unit))
				{
					string fontFamily = PropertyAccessor.GetValueString(prop, familyPropName);
					// Surrounding double quotes, as in CSS family lists, are removed so the bare
					// family name reaches FontHelper.
					fontFamily = fontFamily.Replace("\"", "");

					FontStyle style = GetFontStyle(prop, stylePropName, weightPropName, decorationPropName);
					GraphicsUnit graphicsUnit = GetGraphicsUnit(unit);

					value = FontHelper.Get(fontFamily, (float)size, style, graphicsUnit);
					return true;
				}
			}

			value = null;
			return false;
		}

		/// <summary>
		/// Maps CSS length units to GDI+ units. Any unit not listed here becomes Point, so its
		/// number is read as points.
		/// </summary>
		private static GraphicsUnit GetGraphicsUnit(string sizeUnit)
		{
			switch (sizeUnit)
			{
				case "px":
					return GraphicsUnit.Pixel;
				case "pt":
					return GraphicsUnit.Point;
				case "in":
					return GraphicsUnit.Inch;
				case "mm":
					return GraphicsUnit.Millimeter;
			}

			return GraphicsUnit.Point;
		}

		/// <summary>
		/// Combines style flags from three CSS values, starting from Regular. Italic or oblique
		/// adds Italic. Bold, bolder or weights 600–900 add Bold; other weights such as normal or
		/// 400 leave it off. Decorations are matched exactly, so a combined value like "underline
		/// line-through" adds neither flag.
		/// </summary>
		private static FontStyle GetFontStyle(object parent, string stylePropName, string weightPropName, string decorationPropName)
		{
			string fontStyle = PropertyAccessor.GetValueString(parent, stylePropName);
			string fontWeight = PropertyAccessor.GetValueString(parent, weightPropName);
			string fontTextDecoration = PropertyAccessor.GetValueString(parent, decorationPropName);

			FontStyle style = FontStyle.Regular; //init to regular style

			if (fontStyle == "italic" || fontStyle == "oblique") style = style | FontStyle.Italic;
			if
			(
				   fontWeight == "bold"
				|| fontWeight == "bolder"
				|| fontWeight == "600"
				|| fontWeight == "700"
				|| fontWeight == "800"
				|| fontWeight == "900"
			)
			{
				style = style | FontStyle.Bold;
			}

			if (fontTextDecoration == "underline") style = style | FontStyle.Underline;
			if (fontTextDecoration == "line-through") style = style | FontStyle.Strikeout;

			return style;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	public class MenubarDefaultResolver : IDefaultResolver
	{

		#region IDefaultResolver Members

		/// <summary>
		/// Always returns the menubar default option key, whatever the bag holds.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = MenubarReference.DefaultOptionKey;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

    public class ReportOutputDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            // The bag's Model is cast directly. The value is then read from that model's design
            // model, and the method returns true only when DefaultReportOutput is non-null.
            KBModel model = (KBModel)properties.GetPropertyValue("Model");

            if (model == null) return false;
            
            KBModel desModel = model.GetDesignModel();

            value = desModel.GetPropertyValue("DefaultReportOutput");

            return value != null;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion IDefaultResolver Members
    }

	public class WebColWidthDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Resolves a web grid column width from three sources in order: auto-resize, a pixel width
		/// from the attribute or control parent, then measurement.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			bool autoResize = properties.GetPropertyValue<bool>("ColAutoResize");
			// Auto-resizing columns get width 0 and skip measurement entirely.
			if (autoResize)
			{
				value = 0;
				return true;
			}

			// A parent GxWidth is used only when it ends in "px", and it is returned as a string:
			// "120px" gives "120". Other forms fall through to measurement with value overwritten.
			if (ResolverHelper.GetAttControlParentValue(properties, "GxWidth", out value))
			{
				if (value != null)
				{
					string width = value.ToString();
					if (width.EndsWith("px"))
					{
						value = width.Substring(0, width.Length - 2);
						return true;
					}
				}
			}

			IPropertyBag parent = ContextWebProp.GetParent(properties);

			if (parent != null)
			{
				// The column's own fonts take priority; the parent's TitleFont and LinesFont fill
				// in when they are null.
				Font titleFont = properties.GetPropertyValue<Font>("ColTitleFont");
				if (titleFont == null)
					titleFont = parent.GetPropertyValue<Font>("TitleFont");

				Font linesFont = properties.GetPropertyValue<Font>("ColLinesFont");
				if (linesFont == null)
					linesFont = parent.GetPropertyValue<Font>("LinesFont");

				KBModel model = ResolverHelper.GetModel(properties);
				if (linesFont != null && titleFont != null && model != null)
				{
					int colCount = properties.GetPropertyValue<int>("ColCount");

					string colTitle = properties.GetPropertyValue<string>("ColTitle");
					if (colTitle == null)
						colTitle = string.Empty;
					else
					{
						string translation = Translations.TranslationCache.GetTranslationFor(model.KB, colTitle);
						if (translation != null)
							colTitle = translation;
					}

					int controlType = properties.GetPropertyValue<int>("ControlType");
					if (FormAttWidthDefaultResolver.GetControlDefaultWidth(controlType, properties, linesFont, colCount, out value))
					{
						// Unlike ColumnWidthDefaultResolver, the title width has no side margin
						// and no +1. Example: control width 60 and a 70px title give 70.
						int titleWidth = TextMetrics.GetTextWidth(titleFont, colTitle);

						if (titleWidth > (int)value)
							value = titleWidth;

						return true;
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{ return null; }
	}

	public class FormColumnAutoResizeDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Copies the parent grid's AutoResize flag. It returns true whenever the owning control
		/// has a parent, and false with null otherwise.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PropertyManager propManager = properties as PropertyManager;
			if (propManager != null && propManager.Owner is Jalnora.Common.Framework.Objects.IControl)
			{
				Jalnora.Common.Framework.Objects.IControl control = propManager.Owner as Jalnora.Common.Framework.Objects.IControl;
				Jalnora.Common.Framework.Objects.IControl grid = control.Parent;

				if (grid != null)
				{
					PropertiesObject gridProps = grid.PropertyObject as PropertiesObject;

					value = gridProps.GetPropertyValue<bool>("AutoResize");

					return true;
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public class FormImageHeightDefaultResolver : IDefaultResolver
	{
		private const int HEIGHT_IMAGE_MARGIN = 0;

		/// <summary>
		/// Returns the pixel height of the image item that the referenced Image object provides for
		/// the current KB object. The image wrapper is disposed through using after Height is read.
		/// Any missing link in the chain gives false with null.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBObject kbObject = ResolverHelper.GetObject(properties);
			if (kbObject != null)
			{
				KBObjectReference imageRef = properties.GetPropertyValue<KBObjectReference>("Image");
				if (imageRef != null && imageRef.EntityKey != null)
				{
					CaldaTro.Common.Objects.Image image = (CaldaTro.Common.Objects.Image)KBObject.Get(kbObject.Model, imageRef.EntityKey);
					if (image != null)
					{
						ImageItem imageItem = image.GetImageFor(kbObject);

						if (imageItem != null)
						{
							using (Jalnora.Common.ImageWrapper wrapperImage = imageItem.Image.GetImage())
							{
								value = wrapperImage.Image.Height;
								return true;
							}
						}
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public class FormImageWidthDefaultResolver : IDefaultResolver
	{
		private const int WIDTH_IMAGE_MARGIN = 0;

		/// <summary>
		/// Same lookup chain as the image height resolver, returning the loaded image's pixel
		/// Width.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBObject kbObject = ResolverHelper.GetObject(properties);
			if (kbObject != null)
			{
				KBObjectReference imageRef = properties.GetPropertyValue<KBObjectReference>("Image");
				if (imageRef != null && imageRef.EntityKey != null)
				{
					CaldaTro.Common.Objects.Image image = (CaldaTro.Common.Objects.Image)KBObject.Get(kbObject.Model, imageRef.EntityKey);
					if (image != null)
					{
						ImageItem imageItem = image.GetImageFor(kbObject);
						if (imageItem != null)
						{
							using (Jalnora.Common.ImageWrapper wrapperImage = imageItem.Image.GetImage())
							{
								value = wrapperImage.Image.Width;
								return true;
							}
						}
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Default button height: image buttons use the image height, text buttons the measured caption
	/// height.
	/// </summary>
	public class FormButtonHeightDefaultResolver : IDefaultResolver
	{
		private const int HEIGHT_TEXT_MARGIN = 5;

		private const int HEIGHT_IMAGE_MARGIN = 3;

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			if (model != null)
			{
				eButtonTypes type = properties.GetPropertyValue<eButtonTypes>("Type");

				if (type == eButtonTypes.Image)
				{
					KBObject kbObject = ResolverHelper.GetObject(properties);

					if (kbObject != null)
					{
						KBObjectReference imageRef = properties.GetPropertyValue<KBObjectReference>("Image");

						if (imageRef != null)
						{
							CaldaTro.Common.Objects.Image image = KBObject.Get(model, imageRef.EntityKey) as CaldaTro.Common.Objects.Image;
							if (image != null)
							{
								ImageItem imageItem = image.GetImageFor(kbObject);
								if (imageItem != null)
								{
									using (Jalnora.Common.ImageWrapper wrapperImage = imageItem.Image.GetImage())
									{
										// Image buttons add HEIGHT_IMAGE_MARGIN above and below.
										// Example: a 20px image gives 26.
										value = wrapperImage.Image.Height + HEIGHT_IMAGE_MARGIN * 2;
										return true;
									}
								}
							}
						}
					}
				}
				else
				{
					// Text buttons need both Caption and Font. The translated caption is measured
					// on a screen Graphics from a zero handle, truncated, then 10 is added.
					// Example: a measured 15.6 gives 25.
					string caption = properties.GetPropertyValue<string>("Caption");
					Font font = properties.GetPropertyValue<Font>("Font");
					if (caption != null && font != null && model != null)
					{
						string translation = Translations.TranslationCache.GetTranslationFor(model.KB, caption);

						if (translation != null)
							caption = translation;

						using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
						{
							value = (int)graphics.MeasureString(caption, font).Height + 10;
						}

						return true;
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Default button width, mirroring the height resolver but using widths.
	/// </summary>
	public class FormButtonWidthDefaultResolver : IDefaultResolver
	{
		private const int WIDTH_TEXT_MARGIN = 6;

		private const int WIDTH_IMAGE_MARGIN = 3;

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			if (model != null)
			{
				eButtonTypes type = properties.GetPropertyValue<eButtonTypes>("Type");

				if (type == eButtonTypes.Image)
				{
					KBObject kbObject = ResolverHelper.GetObject(properties);

					if (kbObject != null)
					{
						KBObjectReference imageRef = properties.GetPropertyValue<KBObjectReference>("Image");

						if (imageRef != null)
						{
							CaldaTro.Common.Objects.Image image = KBObject.Get(model, imageRef.EntityKey) as CaldaTro.Common.Objects.Image;
							if (image != null)
							{
								ImageItem imageItem = image.GetImageFor(kbObject);
								if (imageItem != null)
								{
									using (Jalnora.Common.ImageWrapper wrapperImage = imageItem.Image.GetImage())
									{
										// Image buttons add WIDTH_TEXT_MARGIN once, so a 40px
										// image gives 46.
										value = wrapperImage.Image.Width + WIDTH_TEXT_MARGIN;
										return true;
									}
								}
							}
						}
					}
				}
				else
				{
					string caption = properties.GetPropertyValue<string>("Caption");
					Font font = properties.GetPropertyValue<Font>("Font");

					if (caption != null && font != null)
					{
						string translation = Translations.TranslationCache.GetTranslationFor(model.KB, caption);

						if (translation != null)
							caption = translation;

						using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
						{
							// Caption width is truncated, then WIDTH_TEXT_MARGIN is added on each
							// side. Example: a measured 83.4 gives 83 + 12 = 95.
							value = (int)graphics.MeasureString(caption, font).Width + WIDTH_TEXT_MARGIN * 2;
						}

						return true;
					}

				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public class MenuOptionDescriptionDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Uses the Description of the object referenced by idElderenObject, resolved in the model
		/// of the owning MenuOption's menu. It needs a PropertyManager owned by a MenuOption;
		/// otherwise the result is false with null.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			KBObjectReference reference = properties.GetPropertyValue<KBObjectReference>("idElderenObject");

			if (reference != null)
			{
				PropertyManager propManager = properties as PropertyManager;
				if (propManager != null)
				{
					MenuOption part = propManager.Owner as MenuOption;
					if (part != null)
					{
						KBObject referenced = reference.GetKBObject(part.Menu.Model);
						if (referenced != null)
						{
							value = referenced.Description;
							return true;
						}
					}
				}
			}

			return false;
		}

		public string[] GetDependencies() { return null; }
	}

	public class ControlWhereDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Copies ControlWhere from the attribute or control parent through ResolverHelper, which
		/// supplies both the result and the value.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			return ResolverHelper.GetAttControlParentValue(properties, "ControlWhere", out value);
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

}
