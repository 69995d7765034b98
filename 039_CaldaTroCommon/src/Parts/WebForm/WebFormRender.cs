/*
 * Renders a web form to an HTML string. It loads a blank page into a hosted WebBrowser, fills its
 * DOM from the expanded form XML, then walks the element tree with one wrapper object per element.
 * CreateWebControl picks each wrapper by checking three things in order: whether the element is a
 * user control, its control type, and its tag name. A wrapper rebuilds a PropertiesObject from its
 * element's current HTML attributes each time it asks. It uses that object either to replace the
 * element with freshly generated markup or to update the element's class and image attributes in
 * place. WebRenderHelper does those attribute updates and turns image references into URLs or
 * temporary file paths. Children render before their parent, and the whole walk runs inside scoped
 * model and value caches that are disposed when RenderForm returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Unicode;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Cache;
using Comzept.Genesis.NetRix.ComInterop.Interop;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Helpers;
using Interop = Comzept.Genesis.NetRix.ComInterop.Interop;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Language.Parser.Sections;
using System.Xml;
using Jalnora.Architecture.Language.Parser.Grammar;
using Jalnora.Architecture.Language.ParserServices;
using Jalnora.Architecture.Language.ReferenceTracker;
using Jalnora.Architecture.Language.Visitor;
using Jalnora.Architecture.Language.Parser.Descriptor;
using Jalnora.Architecture.UI.Framework.Browser;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Helpers;

namespace CaldaTro.Common.Parts.WebForm
{
	public class WebFormRender
	{
		/// <summary>
		/// The WebBrowser and both caches stay alive until the result string is built, so every
		/// lookup during the walk goes through the same scoped caches. options.IncludeBody decides
		/// whether the returned markup keeps the body tag itself (outer HTML) or only its contents.
		/// </summary>
		public static string RenderForm(WebFormPart webForm, GetXmlOptions options)
		{
			using (WebBrowser wb = new WebBrowser())
			{
				using (ScopedModelObjectCache modelCache = new ScopedModelObjectCache())
				{
					using (ScopedValuesCache valuesCache = new ScopedValuesCache())
					{
						// Assigning DocumentText starts loading a blank document, and the DOM is
						// not usable until ReadyState reaches Complete. Application.DoEvents pumps
						// the message queue so the control can get there.
						wb.DocumentText = string.Empty;
						while (wb.ReadyState != WebBrowserReadyState.Complete)
						{
							Application.DoEvents();
						}
						IHTMLDocument2 document = wb.Document.DomDocument as IHTMLDocument2;

						// The XML holds the form with its forms expanded. It is then written into
						// the blank DOM so the walk below works on real HTML elements.
						XmlDocument xml = MultiFormSerializer.ExpandForms(webForm.KBObject, webForm.Document, options);
						HtmlNodeSerializer.DeserializeToWellFormedXml(document, xml);

						IHTMLElement body = document.GetBody();
						// BeforeRender and AfterRender wrap the whole recursive walk from the
						// body, which is itself wrapped like any other element.
						GxControlHelper.BeforeRender(body);
						Render(webForm.KBObject, body);
						GxControlHelper.AfterRender(body);
						return (options.IncludeBody) ? body.GetOuterHTML() : body.GetInnerHTML();
					}
				}
			}
		}

		/// <summary>
		/// Post-order walk: every child the wrapper exposes is rendered before the wrapper's own
		/// Render. A parent that replaces its element therefore runs after its descendants have
		/// already been updated. Wrappers that expose no children, such as grids, stop the descent
		/// at that point.
		/// </summary>
		private static void Render(KBObject kbObj, IHTMLElement element)
		{
			WebElement webElement = CreateWebControl(kbObj, element);
			foreach (IHTMLElement child in webElement.Children)
			{
				Render(kbObj, child);
			}
			webElement.Render();
		}

		/// <summary>
		/// The checks are ordered, so an element that counts as a user control becomes a
		/// WebUserControl even if it is also a native control. Tag names are lower-cased first; for
		/// example "TD" becomes "td" and is given a WebElementWithBackground. Any other plain tag
		/// gets a WebElement, whose Render does nothing, so only its children are visited.
		/// </summary>
		private static WebElement CreateWebControl(KBObject kbObj, IHTMLElement element)
		{
			if (GxControlHelper.IsUserControl(kbObj, element))
			{
				return new WebUserControl(kbObj, element);
			}
			else if (GxControlHelper.IsGxControl(element))
			{
				GxControlType controlType = GxControlHelper.GetControlType(element);
				if (controlType == GxControlType.Grid)
				{
					return new WebGridControl(kbObj, element);
				}
				else if (controlType == GxControlType.WebComponent)
				{
					return new WebComponentControl(kbObj, element);
				}
				else
				{
					return new WebControl(kbObj, element);
				}
			}
			else
			{
				string tagName = element.GetTagName().ToLower();
				if (tagName == "img")
				{
					return new WebImageControl(kbObj, element);
				}
				else if (tagName == "body" || tagName == "table" || tagName == "td")
				{
					return new WebElementWithBackground(kbObj, element);
				}
				else if (tagName == "div")
				{
					return new WebTagControl(kbObj, element);
				}
				else
				{
					return new WebElement(element);
				}
			}
		}

		#region WebElement
		private class WebElement
		{
			protected IHTMLElement m_Element;

			public WebElement(IHTMLElement element)
			{
				m_Element = element;

			}

			public virtual IEnumerable<IHTMLElement> Children
			{
				get
				{
					// Items that are not IHTMLElement are skipped, so only element children are
					// yielded. The collection's length is re-read on every pass of the loop.
					IHTMLElementCollection coll = (IHTMLElementCollection)m_Element.GetChildren();
					for (int i = 0; i < coll.GetLength(); i++)
					{
						IHTMLElement childElem = coll.Item(i, 0) as IHTMLElement;
						if (childElem == null)
							continue;

						yield return childElem;
					}
				}
			}

			public virtual void Render()
			{
			}
		}
		#endregion

		#region WebControl: Control nativo

		private class WebControl : WebElement
		{
			protected KBObject m_KBObject;

			public WebControl(KBObject kbObj, IHTMLElement element)
				: base(element)
			{
				m_KBObject = kbObj;
			}

			/// <summary>
			/// A new PropertiesObject is built on every call from the element's current HTML.
			/// Subclasses choose which property definitions apply (GetPropertiesDefinition) and
			/// which attributes are read (SerializeFromHtml). A Render that calls this twice
			/// therefore parses the element twice.
			/// </summary>
			protected PropertiesObject GetProperties()
			{
				PropertiesObject propertiesObject = new PropertiesObject(GetPropertiesDefinition());
				Hashtable propsTable = new Hashtable();
				this.SerializeFromHtml(propsTable);
				HtmlTagHelper.LoadPropertiesFrom(propsTable, propertiesObject, m_KBObject);
				return propertiesObject;
			}

			protected virtual void SerializeFromHtml(Hashtable propsTable)
			{
				GxControlHelper.SerializeFromHtml(m_Element, propsTable);
			}

			protected virtual string GetPropObj()
			{
				return GxControlHelper.GetPropObj(GxControlHelper.GetControlType(m_Element));
			}

			protected virtual PropDefinitionCollection GetPropertiesDefinition()
			{
				return PropDefinitionFactory.GetControlPropDefinition(GetPropObj());
			}

			/// <summary>
			/// Inner elements are saved before the element is regenerated and put back afterwards.
			/// m_Element is passed by ref, so the helper can swap it for the new node, and
			/// RestoreInnerElements then works on that replacement. The base hooks are empty, so
			/// plain native controls keep nothing from their old content.
			/// </summary>
			public override void Render()
			{
				Dictionary<string, string> innerElements = new Dictionary<string, string>();
				LoadInnerElements(innerElements);

				GxControlHelper.UpdateHTMLControl(ref m_Element, GetHTMLControl(), false, false);
				
				RestoreInnerElements(innerElements);
			}

			protected virtual void LoadInnerElements(Dictionary<string, string> innerElements)
			{
			}

			protected virtual void RestoreInnerElements(Dictionary<string, string> innerElements)
			{
			}

			public virtual string GetHTMLControl()
			{
				GxControlType controlType = GxControlHelper.GetControlType(m_Element);
				// The control type's name, for example Grid, selects what WebControlRender
				// produces from the properties.
				WebControlRender wrender = new WebControlRender(GetProperties());

				return wrender.GetHTMLControl(controlType.ToString());
			}
		}
		#endregion

		#region Tags
		private class WebTagControl : WebControl
		{
			public WebTagControl(KBObject obj, IHTMLElement e)
				: base(obj, e)
			{
			}

			protected override string GetPropObj()
			{
				// Tag wrappers take their property definitions from the element's tag name rather
				// than from a control type.
				return HtmlTagHelper.GetPropObj(m_Element.GetTagName());
			}

			protected override void SerializeFromHtml(Hashtable propsTable)
			{
				HtmlTagHelper.SerializeFromHtml(m_Element, propsTable);
			}

			/// <summary>
			/// Unlike native controls, tags are not regenerated; only the class attribute is
			/// rewritten. An empty class property removes the attribute.
			/// </summary>
			public override void Render()
			{
				WebRenderHelper.UpdateClass(GetProperties(), m_Element);
			}
		}

		private class WebElementWithBackground : WebTagControl
		{
			public WebElementWithBackground(KBObject obj, IHTMLElement e)
				: base(obj, e)
			{
			}

			public override void Render()
			{
				base.Render(); //Clase
				// The backgroundGX property is mapped onto the HTML background attribute, and the
				// attribute is removed when no image resolves.
				WebRenderHelper.UpdateImage(m_KBObject, GetProperties(), m_Element, "backgroundGX", "background");
			}
		}

		private class WebImageControl : WebTagControl
		{
			public WebImageControl(KBObject obj, IHTMLElement e)
				: base(obj, e)
			{
			}

			public override void Render()
			{
				base.Render(); //Clase
				// The imagereference property is mapped onto the img src attribute.
				WebRenderHelper.UpdateImage(m_KBObject, GetProperties(), m_Element, "imagereference", "src");
			}
		}
		#endregion

		#region WebComponentControl
		private class WebComponentControl : WebControl
		{
			public WebComponentControl(KBObject kbObj, IHTMLElement element)
				: base(kbObj, element)
			{
			}

			/// <summary>
			/// The component is shown as a label only. If the Object reference resolves in the
			/// model, the label shows its name in bold. Otherwise it falls back to the ControlName
			/// property, which may be empty.
			/// </summary>
			public override string GetHTMLControl()
			{
				PropertiesObject properties = GetProperties();
				CustomTypes.WebComponentReference webComponent = properties.GetPropertyValue<CustomTypes.WebComponentReference>("Object");
				KBObject webComponentObj = (webComponent == null) ? null : webComponent.GetKBObject(m_KBObject.Model);
				string label;
				if (webComponentObj != null)
				{
					label = string.Format("Web Component: <STRONG>{0}</STRONG>", webComponentObj.Name);
				}
				else
				{
					label = "Web Component: " + GetProperties().GetPropertyValue<string>("ControlName");
				}
				return "<SPAN>" + label + "</SPAN>";
			}
		}
		#endregion

		#region Grilla

		private class WebGridControl : WebControl, IWebGridControl
		{
			public WebGridControl(KBObject kbObj, IHTMLElement element)
				: base(kbObj, element)
			{
			}

			/// <summary>
			/// Yields nothing, so the walk does not descend into a grid. Its cells are produced by
			/// WebGridRender through the IWebGridControl members below.
			/// </summary>
			public override IEnumerable<IHTMLElement> Children
			{
				get
				{
					yield break;
				}
			}

			public override string GetHTMLControl()
			{
				WebGridRender wgridRender = new WebGridRender(this);

				return wgridRender.GetHTMLControl(GxControlType.Grid.ToString());
			}

			public PropertiesObject Properties
			{
				get
				{
					return base.GetProperties();
				}
			}

			/// <summary>
			/// Used per column: if that column is a user control, its generated markup replaces the
			/// userControl string that was passed in; otherwise the input comes back unchanged.
			/// </summary>
			public string GetHtmlUserControl(string userControl, int column)
			{
				if (GxControlHelper.IsUserControl(m_KBObject, m_Element, column))
				{
					return new WebUserColumnControl(m_KBObject, m_Element, column).GetHTMLControl();
				}
				else
				{
					return userControl;
				}
			}

			public int ColumnCount
			{
				get
				{
					return GxControlHelper.GetColumnCount(m_Element);
				}
			}

			public IEnumerable<IWebColumnControl> Columns
			{
				get
				{
					// Columns are numbered from 1 to count inclusive, so a grid with 3 columns
					// yields positions 1, 2 and 3, and a count of 0 yields nothing. Each
					// enumeration creates new wrappers.
					int count = GxControlHelper.GetColumnCount(m_Element);
					for (int column = 1; column <= count; column++)
					{
						if (GxControlHelper.IsUserControl(m_KBObject, m_Element, column))
						{
							yield return new WebUserColumnControl(m_KBObject, m_Element, column);
						}
						else
						{
							yield return new WebColumnControl(m_KBObject, m_Element, column);
						}
					}
				}
			}
		}
		#endregion

		#region WebColumn
		private class WebColumnControl : WebControl, IWebColumnControl
		{
			/// <summary>
			/// The 1-based column index within the grid element; it selects which column's
			/// attributes are serialized.
			/// </summary>
			int m_Position;
			public WebColumnControl(KBObject kbObj, IHTMLElement element, int position)
				: base(kbObj, element)
			{
				m_Position = position;
			}

			protected override string GetPropObj()
			{
				return GxControlHelper.GetPropObj(GxControlType.Column);
			}

			protected override void SerializeFromHtml(Hashtable propsTable)
			{
				GxControlHelper.SerializeFromHtml(m_Element, propsTable, m_Position);
			}

			#region IWebColumnControl Members

			PropertiesObject IWebColumnControl.Properties
			{
				get
				{
					return GetProperties();
				}
			}

			public int Position
			{
				get
				{
					return m_Position;
				}
			}
			#endregion
		}
		#endregion

		#region WebGridUserControl
		private class WebUserColumnControl : WebControl, IWebUserControl, IUserControlInfo, IWebColumnControl
		{
			int m_Position;
			ControlDefinition m_definition;

			public WebUserColumnControl(KBObject kbObj, IHTMLElement element, int position)
				: base(kbObj, element)
			{
				m_Position = position;
			}

			protected override void SerializeFromHtml(Hashtable propsTable)
			{
				// When serialization succeeds and a ColAttId entry exists, it is renamed to AttID
				// and UserControlIsColumn is set. The user control's property definitions then
				// read the column attribute under the same key a standalone control uses.
				if (GxControlHelper.SerializeFromHtml(m_Element, propsTable, m_Position) &&
					propsTable.ContainsKey("ColAttId"))
				{
					propsTable["AttID"] = propsTable["ColAttId"];
					propsTable.Remove("ColAttId");
					propsTable["UserControlIsColumn"] = true;
				}
			}

			public override IEnumerable<IHTMLElement> Children
			{
				get
				{
					// Children here are the control's named inner elements, not its DOM children,
					// so only those placeholders are walked before the control is regenerated.
					Dictionary<string, IHTMLElement> innerElements = new Dictionary<string, IHTMLElement>();
					GxControlHelper.LoadInnerElements(m_Element, innerElements);
					return innerElements.Values;
				}
			}

			protected override void LoadInnerElements(Dictionary<string, string> innerElements)
			{
				GxControlHelper.LoadInnerElements(m_Element, innerElements);
			}

			protected override void RestoreInnerElements(Dictionary<string, string> innerElements)
			{
				GxControlHelper.RestoreInnerElements(m_Element, innerElements);
			}

			public override string GetHTMLControl()
			{
				WebUserRender wgridRender = new WebUserRender(this);
				return wgridRender.GetHTMLControl(Definition.Name, Definition.GetTransform());
			}

			protected override PropDefinitionCollection GetPropertiesDefinition()
			{
				return Definition.GetPropertiesDefinition();
			}

			/// <summary>
			/// The definition is looked up by the column's user-control type on first use and
			/// cached in m_definition. A null result is not cached and is looked up again on the
			/// next access.
			/// </summary>
			public ControlDefinition Definition
			{
				get
				{
					if (m_definition == null)
					{
						string classId = GxControlHelper.GetUserControlType(m_KBObject, m_Element, m_Position);
						m_definition = CalroRaServices.UserControlsManager.GetDefinition(classId);
					}
					return m_definition;
				}
			}

			/// <summary>
			/// Rendering has no click context, so no element id is reported.
			/// </summary>
			public string GetClickedElementId()
			{
				return null;
			}

			public PropertiesObject Properties
			{
				get
				{
					return GetProperties();
				}
			}

			public int Position
			{
				get
				{
					return m_Position;
				}
			}
		}
		#endregion

		#region WebUserControl
		private class WebUserControl : WebControl, IWebUserControl, IUserControlInfo
		{
			ControlDefinition m_definition;

			public WebUserControl(KBObject kbObj, IHTMLElement element)
				: base(kbObj, element)
			{
			}

			public override IEnumerable<IHTMLElement> Children
			{
				get
				{
					Dictionary<string, IHTMLElement> innerElements = new Dictionary<string, IHTMLElement>();
					GxControlHelper.LoadInnerElements(m_Element, innerElements);
					return innerElements.Values;
				}
			}

			protected override void LoadInnerElements(Dictionary<string, string> innerElements)
			{
				GxControlHelper.LoadInnerElements(m_Element, innerElements);
			}

			protected override void RestoreInnerElements(Dictionary<string, string> innerElements)
			{
				GxControlHelper.RestoreInnerElements(m_Element, innerElements);
			}

			public override string GetHTMLControl()
			{
				WebUserRender wuserRender = new WebUserRender(this);

				return wuserRender.GetHTMLControl(Definition.Name, Definition.GetTransform());
			}

			protected override PropDefinitionCollection GetPropertiesDefinition()
			{
				return Definition.GetPropertiesDefinition();
			}

			public ControlDefinition Definition
			{
				get
				{
					if (m_definition == null)
					{
						// Same lazy lookup as the column variant, but the type is read from the
						// whole element instead of from one column position.
						string classId = GxControlHelper.GetUserControlType(m_KBObject, m_Element);
						m_definition = CalroRaServices.UserControlsManager.GetDefinition(classId);
					}
					return m_definition;
				}
			}

			public string GetClickedElementId()
			{
				return null;
			}

			public PropertiesObject Properties
			{
				get
				{
					return GetProperties();
				}
			}
		}
		#endregion
	}

	public class WebRenderHelper
	{
		public static void UpdateClass(PropertiesObject propObj, IHTMLElement elem)
		{
			// An empty or missing class property removes className entirely rather than leaving an
			// empty attribute.
			string cssClass = propObj.GetPropertyValueString(HtmlTagHelper.CLASS_PROP);
			if (string.IsNullOrEmpty(cssClass))
			{
				elem.RemoveAttribute("className", 0);
			}
			else
			{
				elem.SetClassName(cssClass);
			}
		}

		/// <summary>
		/// An empty URL clears the target attribute, so a stale value from the source HTML does not
		/// survive.
		/// </summary>
		public static void UpdateImage(KBObject kbObj, PropertiesObject propObj, IHTMLElement elem, string propertyName, string htmlAttribute)
		{
			string url = GetImageUrl(kbObj, propObj, propertyName);
			if (string.IsNullOrEmpty(url))
			{
				elem.RemoveAttribute(htmlAttribute, 0);
				return;
			}
			else
			{
				elem.SetAttribute(htmlAttribute, url, 0);
			}
		}

		public static void UpdateImageStyle(KBObject kbObj, PropertiesObject propObj, IHTMLElement elem, string propertyName, string htmlStyleAttribute)
		{
			string url = GetImageUrl(kbObj, propObj, propertyName);
			if (string.IsNullOrEmpty(url))
			{
				elem.GetStyle().RemoveAttribute(htmlStyleAttribute, 0);
				return;
			}
			else
			{
				// The URL is wrapped for CSS, so "a.png" is written as "url(a.png)".
				elem.GetStyle().SetAttribute(htmlStyleAttribute, string.Format("url({0})", url), 0);
			}
		}

		/// <summary>
		/// Returns an empty string when the property holds no KBObjectReference, when its key is
		/// empty, or when the translation cache has no image item for this object. External images
		/// return their computed source. Other images are saved into the temporary path as "{image
		/// name}.{single image name}", for example "Logo.x", and that local path is returned.
		/// </summary>
		public static string GetImageUrl(KBObject kbObj, PropertiesObject propObj, string propertyName)
		{
			KBObjectReference image = propObj.GetPropertyValue(propertyName) as KBObjectReference;
			if (image != null && image.EntityKey != Jalnora.Udm.Framework.EntityKey.Empty)
			{
				Image image2 = (Image)KBObject.Get(kbObj.Model, image.EntityKey);
				ImageItem imagei = CaldaTro.Common.Objects.Translations.TranslationCache.GetImageFor(image2, kbObj);
				if (imagei != null)
				{
					SingleImage sImage = imagei.Image;
					if (sImage.IsExternal)
					{
						return sImage.GetCalculatedSource();
					}
					else
					{
						string tmpDir = Jalnora.Common.Helpers.IO.PathHelper.TemporaryPath;
						string path = System.IO.Path.Combine(tmpDir, String.Format("{0}.{1}", image2.Name, sImage.Name));
						sImage.SaveToFile(path);
						return path;
					}
				}
			}
			return string.Empty;
		}
	}
}
