namespace Jalnora.Architecture.Common.Helpers.Check
{
using Jalnora.Architecture.Common.Objects;

using Jalnora.Common.Util;

public interface IKnowledgeBaseCheck
{
    /// <summary>
    /// Gets the name of the check to be shown in UI. It should be suitable for localization.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Issues are signalled through output, which has only FoundIssue and FixedIssue calls and no
    /// message text.
    /// </summary>
    void Run(KnowledgeBase kb, KBCheckOptions options, IOutput output);
}
}
