/*
 * Holds the settings of a find or replace operation: the allowed action and search types, the find
 * and replace texts, and flags such as match case, whole word, search up and bookmarks. Each
 * settable option is paired with an AllowChange_ getter of the same suffix, and Modified is a
 * separate read-write flag.
 */
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.Common.Helpers;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IFindReplaceOptions
	{
		FindReplaceActionType AllowedActionTypes { get; }
		FindReplaceSearchType AllowedSearchTypes { get; }

		bool AllowChange_ChangeSelection { get; }
		bool ChangeSelection { get; set; }

		bool AllowChange_FindText { get; }
		string FindText { get; set; }

		bool AllowChange_MatchCase { get; }
		bool MatchCase { get; set; }

		bool AllowChange_MatchWholeWord { get; }
		bool MatchWholeWord { get; set; }

		bool AllowChange_ReplaceText { get; }
		string ReplaceText { get; set; }

		bool AllowChange_SearchUp { get; }
		bool SearchUp { get; set; }

		bool AllowChange_SearchHiddenText { get; }
		bool SearchHiddenText { get; set; }

		bool AllowChange_SearchInSelection { get; }
		bool SearchInSelection { get; set; }

		bool AllowChange_MarkWithBookmarks { get; }
		bool MarkWithBookmarks { get; set; }

		bool AllowChange_SearchType { get; }
		FindReplaceSearchType SearchType { get; set; }


		bool Modified { get; set; }
	}
}
