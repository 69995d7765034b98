using Comzept.Genesis.NetRix.ComInterop.Interop;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// Something edited as an HTML document (a help text, a help item of a control).
	/// </summary>
	public interface IHtmlDocumentRepresentation
	{
		IHTMLDocument2 Document { get; set; }
	}
}
