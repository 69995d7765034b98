/*
 * Counterpart of IElemSpecWrapper for XmlElement-based web tags, adding a line number, grid and
 * control flags, and a child-type check.
 */
using System.Xml;

using CaldaTro.Common.Parts.WebForm;

namespace Jalnora.Specifier.Helper
{
	interface ITagSpecWrapper
	{
		int Id { set; get; }
		int LineNro { set; get; }

		XmlElement XmlElem { get; }

		string GetLit_i(int id, int parentGridId, int litParentId);

		bool MakeSubHtml { get; }
		bool IsControl { get; }

		bool HasLit_i { get; }

		bool IsGrid { get; }

		bool IsLitParent { get; }

		bool AssertChildren { get; }

		void AddChild(ITagSpecWrapper child);

		/// <summary>
		/// The line counter is passed by ref, so an implementation can advance it and the caller
		/// sees the new value.
		/// </summary>
		void AssertBeforeLines(ref int lineNro, int id, int parentGridId, int controlParentId);

		void AssertAfterLines(ref int lineNro, int id, int parentGridId, int controlParentId);

		bool ValidChildType(WebTagType webTagType);
	}
}
