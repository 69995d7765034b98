/*
 * Renders user controls by extending the base renderer with callbacks for the control's definition
 * directory, property reads and writes, clicked element and color values. When the user controls
 * manager supplies a designer helper for this control's definition, it is added to the stylesheet
 * under `urn:UserRenderHelper`. Otherwise the stylesheet sees only the base extension object.
 */
using System.Xml.Xsl;
using CaldaTro.Common.Services;
using Jalnora.Common.Properties;
using System;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;

namespace CaldaTro.Common.Parts.WebForm
{
	public class WebUserRender : WebControlRender
	{
		private IWebUserControl m_Control;

		public WebUserRender(IWebUserControl control) : base(control.Properties)
		{
			this.m_Control = control;
		}

		protected override XsltArgumentList GetXsltArgumentList()
		{
			XsltArgumentList xsltArgumentList = base.GetXsltArgumentList();
			object designerHelper = CalroRaServices.UserControlsManager.GetDesignerHelper(this.m_Control.Definition, this.m_Control);
			if (designerHelper != null)
			{
				xsltArgumentList.AddExtensionObject("urn:UserRenderHelper", designerHelper);
			}
			return xsltArgumentList;
		}

		public string GetMyPath()
		{
			return this.m_Control.Definition.GetDefinitionDirectory();
		}

		/// <summary>
		/// Gives the stylesheet a literal ampersand.
		/// </summary>
		public string GetAmp()
		{
			return "&";
		}

		public string GetStringPropertyValue(string propName)
		{
			return this.GetPropValue(propName);
		}

		/// <summary>
		/// Converts the string with the invariant culture and assigns it only if the property's
		/// converter accepts strings. The input is returned either way, so the stylesheet can use
		/// the call inline.
		/// </summary>
		public string SetPropValue(string propName, string propValue)
		{
			var typeDescriptorContext = new TypeDescriptorContext(null, this);
			PropertyDescriptor propertyDescriptor = this.m_Properties.GetPropertyDescriptor(propName);
			typeDescriptorContext.PropertyDescriptor = propertyDescriptor;
			if (propertyDescriptor.Converter.CanConvertFrom(typeDescriptorContext, typeof(string)))
			{
				object value = propertyDescriptor.Converter.ConvertFrom(typeDescriptorContext, CultureInfo.InvariantCulture, propValue);
				propertyDescriptor.SetValue(this, value);
			}
			return propValue;
		}

		/// <summary>
		/// Keeps only numeric characters and '%', so "100px" gives "100" and "50%" gives "50%".
		/// </summary>
		public string GetPropertyValueInt(string propName)
		{
			string propValue = base.GetPropValue(propName);
			string text = "";
			char[] charArray = propValue.ToCharArray();
			for (int i = 0; i < charArray.Length; i++)
			{
				char c = charArray[i];
				if (char.IsNumber(c) || c == '%')
				{
					text += c.ToString();
				}
			}
			return text;
		}

		/// <summary>
		/// Falls back to `defaultId` when the control reports no clicked element (null or empty).
		/// </summary>
		public string GetClickedElementId(string defaultId)
		{
			string clickedElementId = this.m_Control.GetClickedElementId();
			if (string.IsNullOrEmpty(clickedElementId))
			{
				return defaultId;
			}
			return clickedElementId;
		}

		/// <summary>
		/// Returns "R,G,B", e.g. "255,0,0" for red. Returns "" when the value is missing or not a
		/// `Color`.
		/// </summary>
		public string GetPropertyValueColorRGB(string propName)
		{
			object propValueObject = base.GetPropValueObject(propName);
			if (propValueObject == null || !(propValueObject is Color))
			{
				return "";
			}
			Color color = (Color)propValueObject;
			return string.Format("{0},{1},{2}", color.R, color.G, color.B);
		}
	}
}
