/*
 * Returns overload method information for a context string in a code document.
 */
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IInfoTipManager
    {
        IOverloadMethodInfo GetMethodInfo(ICodeDocument document, string context);
    }
}
