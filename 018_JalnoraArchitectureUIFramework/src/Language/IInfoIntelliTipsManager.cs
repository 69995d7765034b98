/*
 * Returns IntelliTips information for a context string within a code document.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IInfoIntelliTipsManager
    {
        IEnumerable<IntelliTipsInfo> GetIntelliTipsInfo(ICodeDocument document, string context);
    }
}
