/*
 * Writes a report layout to an XML file and rebuilds a layout from one. Saving walks the layout's
 * bands and each band's controls, and SaveVisitor writes each property as an element. Each band
 * becomes a PrintBlock holding a Controls list and a Properties block, and the report's own
 * properties follow the bands. Loading clears the layout, reads the report properties first, then
 * recreates each PrintBlock and its controls and passes their elements to LoadProperties. In text
 * mode, positions and sizes are held in grid units in memory, written multiplied by
 * ReportLayout.TextGridSize, and divided back on load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;

using Jalnora.Common.Framework.Services;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;
using System.ComponentModel;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts.Layout
{
	public class LayoutDynamicXml
	{
		/// <summary>
		/// Suffix of the extra element that holds a default width or height; on load, such elements
		/// are stored by name when no descriptor matches them.
		/// </summary>
		private const string DEFAULT_SUFIX = "_Default";

		/// <summary>
		/// Property visitor that writes each visited property as an element named after the
		/// property, holding its text value; textMode selects grid scaling.
		/// </summary>
		private class SaveVisitor : IPropertiesVisitor
		{
			private XmlWriter m_Xml;
			private bool m_TextMode;
			public SaveVisitor(XmlWriter xml, bool textMode)
			{
				m_Xml = xml;
				m_TextMode = textMode;
			}

			public void Visit(TypeDescriptorContext context, PropertyDescriptor pd, IPropertyBag bag, Type typeProperty)
			{
                PropertyManager.PropertySpecDescriptor propDescriptor = pd as PropertyManager.PropertySpecDescriptor;

                string defValue;                
                // A property whose FlagExport value is false, in any case, is skipped entirely,
                // including any default element.
                if (propDescriptor != null && propDescriptor.HasFlag("FlagExport", out defValue))
                {
                    if (String.Compare(defValue,"false", true, CultureInfo.InvariantCulture) == 0)
                        return;
                }

				string name = pd.Name;
				context.PropertyDescriptor = pd;
				// obtengo el valor de la prop
				object _objvalue = pd.GetValue(bag);
				// A null string means the property has no text form, so no element is written for
				// it.
				string _value = GetStringValue(context, pd, typeProperty, _objvalue, m_TextMode);

				if (_value != null)
				{
					// Es para cualquiera de las propiedades que vamos a escribir
					m_Xml.WriteStartElement(name);
					m_Xml.WriteValue(_value);
					m_Xml.WriteEndElement();
				}

				// Report attribute items also get RPT_WIDTH_Default or RPT_HEIGHT_Default, written
				// after the property's own element, so the default size is kept in the file.
				if (propDescriptor != null && context != null && context.Instance is ReportAttribute)
				{
					if (pd.Name == "RPT_WIDTH" ||
						pd.Name == "RPT_HEIGHT")
					{
						string value = null;
						// With the knowledge manager, the default comes from the property
						// definition and is scaled like the value in text mode. Without it, the
						// default is read back from the bag under the suffixed name, where
						// LoadProperty stored it.
						if (BLServices.IsKnowledgeManagerAvailable)
						{
							// Si estamos trabajando con un único documento en modo texto, no tenemos seteada la
							// propiedad, pero tenemos que saberla, desde texto, que el atributo estaba seteado!
							// Así que lo que hacemos en ese caso, es explícitamente ir por el valor por defecto.
							int intval = (int)propDescriptor.Definition.GetDefaultValue(propDescriptor.Manager);
							if (m_TextMode)
							{
								if (pd.Name == "RPT_WIDTH")
								{
									intval *= ReportLayout.TextGridSize.Width;
								}
								else if (pd.Name == "RPT_HEIGHT")
								{
									intval *= ReportLayout.TextGridSize.Height;
								}
							}
							value = intval.ToString();
						}
						else
						{
							object objvalue = bag.GetPropertyValue(name + DEFAULT_SUFIX);
							if (objvalue != null)
								value = objvalue.ToString();
						}

						if (value != null)
						{
							m_Xml.WriteStartElement(name + DEFAULT_SUFIX);
							m_Xml.WriteValue(value);
							m_Xml.WriteEndElement();
						}
					}
				}
			}

			/// <summary>
			/// Colors become a name plus ARGB components, which LoadProperty parses back. In text
			/// mode grid positions are 1-based, so X and Y subtract one before scaling while width
			/// and height scale directly: with a grid width w, column 3 is written as 2*w and width
			/// 3 as 3*w. Other types go through the generic converter.
			/// </summary>
			private static string GetStringValue(ITypeDescriptorContext context, PropertyDescriptor pd, Type typeProperty, object objvalue, bool textMode)
			{
				if (pd.PropertyType == typeof(Color))
				{
					Color c = (Color)objvalue;
					return String.Format("{0}, ARGB({1},{2},{3},{4})", c.Name, c.A, c.R, c.G, c.B);
				}

				if (textMode && pd.PropertyType == typeof(int))
				{
					int intvalue = (int)objvalue;

					if (pd.Name == "RPT_X")
						return ((intvalue - 1) * ReportLayout.TextGridSize.Width).ToString();
					if (pd.Name == "RPT_Y")
						return ((intvalue - 1) * ReportLayout.TextGridSize.Height).ToString();

					if (pd.Name == "RPT_WIDTH")
						return ((intvalue) * ReportLayout.TextGridSize.Width).ToString();
					if (pd.Name == "RPT_HEIGHT")
						return ((intvalue) * ReportLayout.TextGridSize.Height).ToString();
				}

                return PropertiesObject.ConvertPropertyValueToString(pd.PropertyType, typeProperty, pd.Converter, context, objvalue);
			}

			public IEnumerable<StringProperty> Properties
			{
				get
				{
					// The visitor only writes, so asking it for its properties is not supported.
					throw new NotSupportedException();
				}
			}
		}

		/// <summary>
		/// The root carries ver 2, which LoadFromXml reads to decide whether band and control sizes
		/// are scaled. Each control is written under an element named after its runtime type, and
		/// loading passes that name to ReportComponentFactory.
		/// </summary>
		public static void SaveToXml(ReportLayout layout, string fileName)
		{
			using (XmlTextWriter xml = new XmlTextWriter(fileName, System.Text.Encoding.UTF8))
			{
				bool textMode = layout.IsTextMode;

				xml.Formatting = Formatting.Indented;
				xml.WriteStartDocument();
				xml.WriteStartElement("Report");
				xml.WriteAttributeString("ver", "2");
				xml.WriteAttributeString("type", "prc");

				xml.WriteStartElement("Bands");
				foreach (IReportBand rptBand in layout.ReportBands)
				{
					// Every band is written as a PrintBlock, and loading creates a PrintBlock for
					// each one.
					xml.WriteStartElement("PrintBlock");

					xml.WriteStartElement("Controls");
					foreach (IReportComponent c in rptBand.Controls)
					{
						xml.WriteStartElement(c.GetType().Name);
						SaveProperties(xml, c as PropertiesObject, false, textMode);
						xml.WriteEndElement();
					}
					xml.WriteEndElement();

					// Propiedades de la banda
					SaveProperties(xml, rptBand as PropertiesObject, true, textMode);

					xml.WriteEndElement();
				}
				xml.WriteEndElement();

				// Propiedades del report
				SaveProperties(xml, layout, true, textMode);

				xml.WriteEndElement();
				xml.WriteEndDocument();
			}
		}

		/// <summary>
		/// Controls write their properties directly under their own element, while bands and the
		/// report wrap them in Properties, which matches the paths LoadFromXml selects. KMString is
		/// the type passed to the string conversion here, and loading passes the same type.
		/// </summary>
		private static void SaveProperties(XmlWriter xml, PropertiesObject propObj, bool writeWrapper, bool textMode)
		{
			SaveVisitor visitor = new SaveVisitor(xml, textMode);
			if (writeWrapper)
				xml.WriteStartElement("Properties");
			propObj.Accept(visitor, typeof(KMString));
			if (writeWrapper)
				xml.WriteEndElement();
		}

		private static void LoadProperties(PropertiesObject propObj, XmlNodeList nodes, bool scaleTextMode)
		{
			if (nodes != null)
			{
				// Bug 72352, si las propiedades son de una ReportLine, me fijo primero si la 
				// que tiene que cargar es la propiedad RPT_LINEDIRECTION y me fijo cual es
				// su valor.
				if (propObj is ReportLine)
				{
					// For a line, the direction is applied before any other property so the ones
					// that follow see it; the main loop then sets it again.
					foreach (XmlNode n in nodes)
					{
						if (n.Name == "RPT_LINEDIRECTION")
						{
							LoadProperty(propObj, n, scaleTextMode);
							break;
						}
					}
				}

				foreach (XmlNode n in nodes)
				{
					LoadProperty(propObj, n, scaleTextMode);
				}
			}
		}

		private static void LoadProperty(PropertiesObject propObj, XmlNode node, bool scaleTextMode)
		{
			// Elements with no matching property are ignored, except suffixed default sizes. When
			// no knowledge manager is available, those are kept as plain strings so SaveVisitor
			// can write them again.
			PropertyDescriptor pd = propObj.GetPropertyDescriptor(node.Name);
			if (pd == null)
			{
                if (!BLServices.IsKnowledgeManagerAvailable)
                {
                    if (node.Name.EndsWith(LayoutDynamicXml.DEFAULT_SUFIX))
                    {
                        propObj.SetPropertyValue(node.Name, node.InnerText);
                    }
                }                               
				return;
			}

			object prop = null;

			if (pd.PropertyType == typeof(Color))
			{
				// A color without a comma leaves prop null and falls through to the generic
				// converter. A known color name is used as is; otherwise the ARGB components are
				// parsed, and any component above 255 makes Byte.Parse throw.
				int index = node.InnerText.IndexOf(',');
				if (index != -1)
				{
					// Es de la forma "Aqua, Argb(255,0,0,0)                 
					string name = node.InnerText.Substring(0, index);
					Color c = Color.FromName(name);
					if (!c.IsKnownColor)
					{
						Regex re = new Regex(@"ARGB\((\d+),(\d+),(\d+),(\d+)\)");
						Match m = re.Match(node.InnerText);
						if (m.Success && m.Groups.Count == 5)
						{
							byte a = Byte.Parse(m.Groups[1].Value);
							byte r = Byte.Parse(m.Groups[2].Value);
							byte g = Byte.Parse(m.Groups[3].Value);
							byte b = Byte.Parse(m.Groups[4].Value);
							c = Color.FromArgb(a, r, g, b);
						}
					}
					prop = c;
				}
			}
			else
			{
				// Soporte de texto
				int intValue;
				// Integer division undoes the save scaling: with grid width w, a stored X of 2*w
				// gives 2*w/w+1 = 3. Values that are not a multiple of the grid are rounded down,
				// and other int properties fall through to the converter.
				if (scaleTextMode && pd.PropertyType == typeof(int) && int.TryParse(node.InnerText, out intValue))
				{
					if (pd.Name == "RPT_X")
						prop = intValue / ReportLayout.TextGridSize.Width + 1;
					else if (pd.Name == "RPT_Y")
						prop = intValue / ReportLayout.TextGridSize.Height + 1;

					else if (pd.Name == "RPT_WIDTH")
						prop = intValue / ReportLayout.TextGridSize.Width;
					else if (pd.Name == "RPT_HEIGHT")
						prop = intValue / ReportLayout.TextGridSize.Height;
				}
			}

            if (prop == null)
            {
                prop = propObj.ConvertPropertyValueFromString<KMString>(node.Name, node.InnerText);
            }

			// A null conversion result leaves the property unchanged.
			if (prop == null)
				return;

			propObj.SetPropertyValue(node.Name, prop);
		}

        /// <summary>
        /// The file is loaded without an XML resolver, and the layout is emptied before the root is
        /// checked, so a file without a Report root leaves an empty layout.
        /// </summary>
        public static void LoadFromXml(Jalnora.Architecture.Common.Objects.KBObject kbObj, ReportLayout layout, string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);

            layout.Reset();
            layout.ClearBands();

            XmlElement rootNode = doc.SelectSingleNode("Report") as XmlElement;
            if (rootNode == null)
                return;

            // A missing or non-numeric ver attribute counts as version 1.
            int Version = 1;
            string value = rootNode.GetAttribute("ver");
            if (value != null && !Int32.TryParse(value, out Version))
                Version = 1; // Por defecto, version 1 (no incluia la version)

            // Propiedades del report
            LoadProperties(layout, rootNode.SelectNodes("Properties/*"), false);

            // Version 2 => modo texto
            bool textMode = (Version >= 2) && layout.IsTextMode;

            // Bandas
            XmlNodeList bands = rootNode.SelectNodes("Bands/PrintBlock");
            // The report properties were loaded unscaled and before textMode was computed, so
            // IsTextMode is read after the file's report settings are applied; version 1 files are
            // never scaled.
            if (bands != null)
            {
                foreach (XmlNode bandNode in bands)
                {
                    // Each band is attached to the object and added to the layout before its
                    // properties are loaded.
                    PrintBlock pb = new PrintBlock();
                    pb.KBObject = kbObj;
                    layout.AddBand(pb);
                    LoadProperties(pb, bandNode.SelectNodes("Properties/*"), textMode);
                    XmlNode controlsNode = bandNode.SelectSingleNode("Controls");
                    if (controlsNode != null)
                    {
                        foreach (XmlNode componentNode in controlsNode.ChildNodes)
                        {
                            // Only element children are components. The factory builds each one
                            // from the element name, and anything that is not a ReportElement is
                            // dropped.
                            if (componentNode.NodeType == XmlNodeType.Element)
                            {
                                IReportComponent component = ReportComponentFactory.CreateComponent(componentNode.Name);
                                if (component is ReportElement)
                                {
                                    ReportElement element = (ReportElement)component;
                                    element.KBObject = kbObj;
                                    pb.AddChild(element);
                                    LoadProperties(element, componentNode.ChildNodes, textMode);
                                }
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Makes every control of every band visible; the bands themselves are left unchanged.
		/// </summary>
		public static void SetVisible(ReportLayout MyLayout)
		{
			foreach (IReportBand band in MyLayout.ReportBands)
			{
					foreach (IReportComponent el in band.Controls)
					{
						el.Visible = true;
					}
			}
		}
	}

}
