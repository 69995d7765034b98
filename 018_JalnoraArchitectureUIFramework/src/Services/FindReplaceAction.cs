using System;

namespace Jalnora.Architecture.UI.Framework.Services
{
    public delegate IFindReplaceResult FindReplaceAction(IFindReplaceOptions options, FindReplaceActionType actionType);

    /// <summary>
    /// These are flags, so actions combine bitwise; for example, Find | MarkAll is 0x009.
    /// </summary>
    [Flags]
    public enum FindReplaceActionType
    {
        Find = 0x001,
        Replace = 0x002,
        ReplaceAll = 0x004,
        MarkAll = 0x008,
		// Names the callers also use (values of their own).
		FindAll = 1 << 4,
		FindReplace = 1 << 5,
	}

    [Flags]
    public enum FindReplaceSearchType
    {
        Normal = 0x001,
        RegularExpression = 0x002,
        Wildcard = 0x004,
		// Names the callers also use (values of their own).
		Extended = 1 << 3,
		Regular = 1 << 4,
		Wildcards = 1 << 5,
	}
}
