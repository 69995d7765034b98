/*
 * Flag set of wiki views, so members combine with bitwise OR into one value.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Editors
{
    [Flags]
    public enum DocumentationWikiItems
    {
        Browser = 0x001,
        Editor = 0x002,
        Talk = 0x004,
        History = 0x008,
        BackLinks = 0x010,

        /// <summary>
        /// AllNoTalk is 0x01B (27), every basic view but Talk (0x004); All is 0x01F (31).
        /// </summary>
        AllNoTalk = Browser|Editor|History|BackLinks,
        All       = Browser|Editor|Talk|History|BackLinks,
		// Names the callers also use (values of their own).
		BackLinksView = 1 << 5,
		BrowserView = 1 << 6,
		EditorView = 1 << 7,
		HistoryView = 1 << 8,
		TalkView = 1 << 9,
	}
}
