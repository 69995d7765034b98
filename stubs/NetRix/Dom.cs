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
