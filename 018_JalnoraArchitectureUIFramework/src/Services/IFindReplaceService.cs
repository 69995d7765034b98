/*
 * Declares find and replace operations that each take a FindReplaceAction target and
 * IFindReplaceOptions. Find, Replace, ReplaceAll and MarkAll return an IFindReplaceResult,
 * ExecuteFind returns nothing, and two factory methods create the find form and the find-replace
 * form.
 */
using Jalnora.Architecture.UI.Framework.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IFindReplaceService
	{
		void ExecuteFind(FindReplaceAction actionTarget, IFindReplaceOptions options);
		FindForm CreateFindForm(FindReplaceAction actionTarget, IFindReplaceOptions options);
		FindReplaceForm CreateFindReplaceForm(FindReplaceAction actionTarget, IFindReplaceOptions options);
		IFindReplaceResult Find(FindReplaceAction actionTarget, IFindReplaceOptions options);
		IFindReplaceResult Replace(FindReplaceAction actionTarget, IFindReplaceOptions options);
		IFindReplaceResult ReplaceAll(FindReplaceAction actionTarget, IFindReplaceOptions options);
		IFindReplaceResult MarkAll(FindReplaceAction actionTarget, IFindReplaceOptions options);
	}
}
