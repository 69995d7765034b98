/*
 * Renders grids by extending the base renderer with callbacks for row parity, column sizes,
 * user-control columns and a per-column property listing, all read from the wrapped grid control.
 * `GetHtmlColumnsProperties` returns an XML node set that the stylesheet can iterate, with one
 * `Column` element per column. `GetPropValue` is overridden so the stylesheet sees an adjusted
 * MaxRows.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Common.Exceptions;

namespace CaldaTro.Common.Parts.WebForm
{
	public class WebGridRender : WebControlRender
	{
		private IWebGridControl m_Control;

		public WebGridRender(IWebGridControl control) : base(control.Properties)
		{
			this.m_Control = control;
		}

		/// <summary>
		/// A non-numeric input counts as even.
		/// </summary>
		public bool IsEven(string number)
		{
			bool result = true;
			int i;
			if (int.TryParse(number, out i))
			{
				result = (i % 2 == 0);
			}
			return result;
		}

		/// <summary>
		/// Only a MaxRows value that parses as an integer is changed. 0 becomes "4", and any other
		/// n becomes n-1, so "10" yields "9".
		/// </summary>
		public override string GetPropValue(string PropertyName)
		{
			string propValue = base.GetPropValue(PropertyName);
			int maxRows;
			if (PropertyName == "MaxRows" && int.TryParse(propValue, out maxRows))
			{
				if (maxRows == 0)
				{
					propValue = "4";
				}
				else
				{
					maxRows--;
					propValue = maxRows.ToString(CultureInfo.InvariantCulture);
				}
			}
			return propValue;
		}

		/// <summary>
		/// Converts a column width into a character count using the font's average character width.
		/// The alphabet string has 53 characters, so a measured width of 318 gives 6 per character,
		/// and a width of 200 gives 33. Returns "" on an unparsable width or font.
		/// </summary>
		public string GetColAttSize(string ColWidth, string ColFont)
		{
			string text = "";
			decimal width;
			if (decimal.TryParse(ColWidth, out width))
			{
				System.Drawing.FontConverter fontConverter = new System.Drawing.FontConverter();
				System.Drawing.Font font;
				try
				{
					font = (System.Drawing.Font)fontConverter.ConvertFromInvariantString(ColFont);
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(e);
					font = null;
				}
				if (font != null)
				{
					System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText("abcdefghijklmnopqrstuvwxyz ABCDEFGHIJKLMNOPQRSTUVWXYZ", font);
					decimal averageCharWidth = (decimal)size.Width / (decimal)"abcdefghijklmnopqrstuvwxyz ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length;
					int charCount = (int)Math.Round(width / averageCharWidth);
					text = charCount.ToString();
					font.Dispose();
				}
			}
			return text;
		}

		/// <summary>
		/// Delegates only when the column parses and is not beyond ColumnCount. Otherwise the user
		/// control text is returned unchanged.
		/// </summary>
		public string GetHtmlUserControl(string userControl, string sColumn)
		{
			int column;
			if (int.TryParse(sColumn, out column) && column <= this.m_Control.ColumnCount)
			{
				return this.m_Control.GetHtmlUserControl(userControl, column);
			}
			return userControl;
		}

		/// <summary>
		/// `properties` is a colon-separated list of property names, e.g. "ColWidth:ColVisible".
		/// Each name becomes an attribute on every `Column` element alongside its position, and the
		/// count attribute is the control's ColumnCount.
		/// </summary>
		public XPathNodeIterator GetHtmlColumnsProperties(string properties)
		{
			int columnCount = this.m_Control.ColumnCount;
			string[] propertyNames = WebControlRender.SplitExceptEscaped(properties, ':');
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendFormat("<Columns count=\"{0}\">", columnCount);
			string value;
			string propertyName;
			foreach (IWebColumnControl current in this.m_Control.Columns)
			{
				stringBuilder.AppendFormat("<Column ncol=\"{0}\" ", current.Position);
				for (int i = 0; i < propertyNames.Length; i++)
				{
					string listedName = propertyNames[i];
					// Color properties still at their default are emitted empty, so the stylesheet
					// can fall back to its own colors.
					if (listedName.Contains("Color") && current.Properties.IsPropertyDefault(listedName))
					{
						value = string.Empty;
					}
					else
					{
						propertyName = listedName;
						// User-control columns store this value under "AttID", but the attribute
						// keeps the requested name ColAttId.
						if (current is IWebUserControl && listedName == "ColAttId")
						{
							propertyName = "AttID";
						}
						value = HtmlHelpers.ConvertToSpecialXMLCharacters(WebControlRender.GetPropValue(current.Properties, propertyName));
						// User-control columns with no ColVisible value are treated as visible.
						if (current is IWebUserControl && listedName == "ColVisible" && string.IsNullOrEmpty(value))
						{
							value = "True";
						}
					}
					stringBuilder.AppendFormat("{0}=\"{1}\" ", listedName, value);
				}
				stringBuilder.Append("/>");
			}
			stringBuilder.Append("</Columns>");
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(stringBuilder.ToString());
				return xmlDocument.CreateNavigator().Select("Columns");
			}
		}
	}
}
