using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language;

namespace Jalnora.Architecture.UI.Framework.Language
{
    //The IChoiceManager is used to implement language specific intellisense features.
    //If no language manager implemented, no intellisense window will be invoked
    public interface IChoiceManager
    {
        IList<ChoiceInfo> GetChoices(ICodeDocument document, string context);
        /// <summary>
        /// Same as the overload above, but limited to the given choice types.
        /// </summary>
        IList<ChoiceInfo> GetChoices(ICodeDocument document, string context, ChoiceInfo.ChoiceType[] types);

        IChoiceImageProvider ChoiceImageProvider { get; }
        /// <summary>
        /// Converts a Guid into the matching ChoiceType.
        /// </summary>
        ChoiceInfo.ChoiceType GetChoiceTypeFromGuid(Guid guid);
    }
}
