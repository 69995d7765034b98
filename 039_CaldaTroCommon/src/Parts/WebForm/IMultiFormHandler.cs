using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Controls;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// Gives a control name not used yet in the form being built, starting from a base name.
	/// </summary>
	public delegate string MultiForm_GetUniqueControlName(string baseName);

	/// <summary>
	/// One kind of form kept in a multi-form part (e.g. the web form): how to create, edit,
	/// nest, convert, import, export and list the controls of a form of that kind, each form
	/// being an XML element.
	/// </summary>
	public interface IMultiFormHandler
	{
		Version Version { get; }
		string XmlTypeName { get; }
		Image Image { get; }
		Control GetEditor();
		XmlElement CreateForm(MultiForm_GetUniqueControlName getUniqueControlName);
		IEnumerable<KeyValuePair<int, string>> GetChildren(XmlElement formElem);
		void AddChild(XmlElement formElem, int formId, string controlName, IMultiFormHandler childHandler, XmlElement childFormElem);
		void ReplaceChild(XmlElement formElem, int formId, int newFormId);
		void RemoveChild(XmlElement formElem, int formId);
		void ConvertForm(KBObject kbObj, XmlElement formElem, IMultiFormHandler sourceHandler, XmlElement sourceFormElem);
		bool ExpandForm(XmlElement formElem, int childFormId, XmlElement childFormElem);
		string GetXml(KBObject kbObj, XmlElement formElem, GetXmlOptions options);
		void Convert(KBObject kbObj, XmlElement formElem, Version version);
		void Import(KBObject kbObj, XmlElement formElem, Version version, Action<string, MessageLevel, string> addError);
		void Export(KBObject kbObj, XmlElement formElem);
		bool IsEmpty(XmlElement formElem);
		IEnumerable<string> GetControlNames(KBObject kbObj, XmlElement formElem);
		IEnumerable<IGxControl> GetControls(KBObjectPart webForm, XmlElement formElem, bool includeForm);
	}
}
