/*
 * Handles forms stored as HTML under a BODY element. Child forms owned by another handler are kept
 * as gxLayout placeholder elements carrying a positive formId and a ControlName, and GetChildren,
 * ReplaceChild and RemoveChild find them by those attributes. Children owned by this handler are
 * inlined instead. Conversion, import, export and control listing pass the element to the web form
 * helpers, which enumerate its web tags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Controls;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts.WebForm
{
	public class MultiFormWebHandler : IMultiFormHandler
	{
		private static readonly Version s_Version = new Version(15, 0, 0);

		/// <summary>
		/// Stays null until SetEditorType is called, and until then GetEditor returns null.
		/// </summary>
		private static Type m_EditorType;

		public static void SetEditorType(Type type)
		{
			m_EditorType = type;
		}

		#region IMultiFormHandler Members

		public Version Version
		{
			get { return s_Version; }
		}

		public string XmlTypeName
		{
			get { return "html"; }
		}

		public System.Drawing.Image Image
		{
			get { return Images.WebFormPart.ToBitmap(); }
		}

		public Control GetEditor()
		{
			return m_EditorType == null ? null : Activator.CreateInstance(m_EditorType) as Control;
		}

		public XmlElement CreateForm(MultiForm_GetUniqueControlName getUniqueControlName)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("BODY"));
			return doc.DocumentElement;
		}

		public IEnumerable<KeyValuePair<int, string>> GetChildren(XmlElement formElem)
		{
			foreach (XmlElement elem in formElem.SelectNodes(".//gxLayout"))
			{
				string formIdStr = elem.GetAttribute("formId");
				int formId;
				// A missing attribute reads as an empty string, so it fails to parse and is
				// skipped, as are zero and negative ids.
				if (formIdStr != null && int.TryParse(formIdStr, out formId) && (formId > 0))
				{
					string controlName = elem.GetAttribute("ControlName");
					yield return new KeyValuePair<int, string>(formId, controlName);
				}
			}
		}

		public void AddChild(XmlElement formElem, int formId, string controlName, IMultiFormHandler childHandler, XmlElement childFormElem)
		{
			// A child handled here is inlined: its content is copied into a div whose id is the
			// control name, then the child element is emptied so the content lives in one place
			// only. Other handlers get a placeholder that GetChildren later returns.
			if (childHandler == this)
			{
				XmlElement newElem = formElem.OwnerDocument.CreateElement("div");
				newElem.SetAttribute("id", controlName);
				newElem.InnerXml = childFormElem.InnerXml;
				formElem.AppendChild(newElem);
				childFormElem.RemoveAll();
			}
			else
			{
				XmlElement newElem = formElem.OwnerDocument.CreateElement("gxLayout");
				newElem.SetAttribute("formId", formId.ToString());
				newElem.SetAttribute("ControlName", controlName);
				formElem.AppendChild(newElem);
			}
		}

		public void ReplaceChild(XmlElement formElem, int formId, int newFormId)
		{
			// The XPath compares the attribute numerically, and only the first match in document
			// order is renumbered; no match leaves the form unchanged.
			XmlElement elem = formElem.SelectSingleNode(string.Format(".//gxLayout[@{0}={1}]", "formId", formId)) as XmlElement;
			if (elem != null)
			{
				elem.SetAttribute("formId", newFormId.ToString());
			}
		}

		public void RemoveChild(XmlElement formElem, int formId)
		{
			// Removes only the first matching placeholder; a missing one is ignored.
			XmlNode node = formElem.SelectSingleNode(string.Format(".//gxLayout[@{0}={1}]", "formId", formId));
			if (node != null && node.ParentNode != null)
			{
				node.ParentNode.RemoveChild(node);
			}
		}

		public void ConvertForm(KBObject kbObj, XmlElement formElem, IMultiFormHandler sourceHandler, XmlElement sourceFormElem)
		{
		}

		public bool ExpandForm(XmlElement formElem, int childFormId, XmlElement childFormElem)
		{
			return false;
		}

		public string GetXml(KBObject kbObj, XmlElement formElem, GetXmlOptions options)
		{
			// Without IncludeBody the BODY wrapper is dropped and only its content is returned, as
			// with None; Preview keeps the wrapper.
			if (!options.IncludeBody)
			{
				return formElem.InnerXml;
			}
			return formElem.OuterXml;
		}

		/// <summary>
		/// The version argument is not consulted, so the title conversion runs on every call.
		/// </summary>
		public void Convert(KBObject kbObj, XmlElement formElem, Version version)
		{
			Convert_SetOldTitleDefault(kbObj, formElem);
		}

		/// <summary>
		/// A column qualifies when its title expression is still default and its bound attribute or
		/// variable has a structured type with a non-empty field specifier. For such a column,
		/// stores the old item caption as an explicit title expression when one exists, then saves
		/// the tag's properties.
		/// </summary>
		private void Convert_SetOldTitleDefault(KBObject kbObj, XmlElement formElem)
		{
			foreach (var webTag in WebFormHelper.EnumerateWebTag(kbObj, formElem))
			{
				if (webTag.Type == WebTagType.Column && webTag.Properties.IsPropertyDefault("ColTitleExpression"))
				{
					AttributeVariableReference reference = webTag.Properties.GetPropertyValue<AttributeVariableReference>("ColAttId");
					if (reference != null && reference.TypedObject != null && StructureHelper.IsStructuredType(reference.TypedObject.Type))
					{
						string fieldSpecifier = webTag.Properties.GetPropertyValueString("FieldSpecifier");
						if (!string.IsNullOrEmpty(fieldSpecifier))
						{
							var oldCaption = MemberLevel.OldItemCaption(fieldSpecifier);
							if (oldCaption != null)
							{
								var newTitleExpression = TextExpressionTypeConverter.Create(webTag.Properties, oldCaption);
								webTag.Properties.SetPropertyValue("ColTitleExpression", newTitleExpression);
								webTag.SaveProperties();
							}
						}
					}
				}
			}
		}

		public void Import(KBObject kbObj, XmlElement formElem, Version version, Action<string, MessageLevel, string> addError)
		{
			WebFormEditable.EditableToStored(kbObj, formElem, addError);
		}

		public void Export(KBObject kbObj, XmlElement formElem)
		{
			WebFormEditable.StoredToEditable(kbObj, formElem);
		}

		public bool IsEmpty(XmlElement formElem)
		{
			// Counts every child node, so text or comment nodes alone make the form non-empty.
			return formElem.ChildNodes.Count == 0;
		}

		public IEnumerable<string> GetControlNames(KBObject kbObj, XmlElement formElem)
		{
			foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(kbObj, formElem))
			{
				string controlName = WebFormHelper.GetControlName(webTag);
				if (!string.IsNullOrEmpty(controlName))
				{
					yield return controlName;
				}
			}
		}

		public IEnumerable<IGxControl> GetControls(KBObjectPart webForm, XmlElement formElem, bool includeForm)
		{
			foreach (IWebTag tag in WebFormHelper.EnumerateWebTag(webForm.KBObject, formElem))
			{
				// The Body tag is left out unless includeForm is set, and tags for which no
				// control is created are skipped.
				if (includeForm || tag.Type != WebTagType.Body)
				{
					IGxControl control = WebFormHelper.CreateWebControl(webForm, tag);
					if (control != null)
					{
						yield return control;
					}
				}
			}
		}
		#endregion
	}
}
