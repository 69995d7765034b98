// Stand-in for the NetRix HTML DOM interfaces (Comzept.Genesis.NetRix.ComInterop.Interop): the members the
// web form and help parts call. HtmlDom.cs beside it holds a small in-memory DOM that implements them.
namespace Comzept.Genesis.NetRix.ComInterop.Interop
{
	public interface IHTMLDOMNode
	{
		string nodeName { get; }
		int nodeType { get; }
		object nodeValue { get; set; }
		object childNodes { get; }
		IHTMLDOMNode parentNode { get; }
		IHTMLDOMNode firstChild { get; }
		IHTMLDOMNode previousSibling { get; }
		IHTMLDOMNode nextSibling { get; }
		bool hasChildNodes();
		IHTMLDOMNode removeChild(IHTMLDOMNode oldChild);
		IHTMLDOMNode replaceNode(IHTMLDOMNode replacement);
		IHTMLDOMNode appendChild(IHTMLDOMNode newChild);
	}

	public interface IHTMLElement
	{
		string GetTagName();
		string GetClassName();
		void SetClassName(string className);
		void GetAttribute(string name, int flags, object[] value);
		void SetAttribute(string name, object value, int flags);
		bool RemoveAttribute(string name, int flags);
		string GetInnerHTML();
		void SetInnerHTML(string html);
		string GetOuterHTML();
		void SetOuterHTML(string html);
		object GetChildren();
		IHTMLElement GetParentElement();
		object GetDocument();
		IHTMLStyle GetStyle();
	}

	public interface IHTMLElement2
	{
		void ClearAttributes();
	}

	public interface IHTMLUnknownElement
	{
	}

	public interface IPersistStreamInit
	{
		void InitNew();
	}

	public interface IHTMLDocument2
	{
		IHTMLElement CreateElement(string tagName);
		IHTMLElement GetBody();
	}

	public interface IHTMLDOMChildrenCollection
	{
		int length { get; }
		object item(int index);
	}

	public interface IHTMLElementCollection
	{
		int GetLength();
		object Item(object index, object subIndex);
	}

	public interface IHTMLStyle
	{
		object GetAttribute(string name, int flags);
		void SetAttribute(string name, object value, int flags);
		bool RemoveAttribute(string name, int flags);
		void SetCssText(string cssText);
		string GetWidth();
		string GetHeight();
		string GetBackgroundColor();
		string GetWhiteSpace();
	}
}

namespace Comzept.Genesis.NetRix.ComInterop.Interop
{
	/// <summary>Stand-in: a text range of an HTML document (the members the wiki editor calls).</summary>
	public interface IHTMLTxtRange
	{
		void SetText(string text);
		string GetText();
		int MoveStart(string unit, int count);
		void MoveToPoint(int x, int y);
		void PasteHTML(string html);
		void Collapse(bool start);
		void Select();
	}

	/// <summary>Stand-in: the event object handed to an edit designer's hooks.</summary>
	public interface IHTMLEventObj
	{
		int keyCode { get; }
	}

	/// <summary>Stand-in: an edit designer, told of the editor's events before and after it handles them.</summary>
	public interface IHTMLEditDesigner
	{
		int PreHandleEvent(int dispId, IHTMLEventObj eventObj);
		int PostHandleEvent(int dispId, IHTMLEventObj eventObj);
		int TranslateAccelerator(int dispId, IHTMLEventObj eventObj);
		int PostEditorEventNotify(int dispId, IHTMLEventObj eventObj);
	}
}

namespace Comzept.Genesis.NetRix.ComInterop.Interop
{
	/// <summary>Stand-in: the document's focus.</summary>
	public interface IHTMLDocument4
	{
		void focus();
	}

	/// <summary>Stand-in: a body element, which makes text ranges over its document.</summary>
	public interface IHtmlBodyElement
	{
		IHTMLTxtRange createTextRange();
	}
}
