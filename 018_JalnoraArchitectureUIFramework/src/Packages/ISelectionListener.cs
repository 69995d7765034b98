/*
 * Receives a selection container on a selection change and returns a bool.
 */
using Jalnora.Common.Framework.Selection;

namespace Jalnora.Architecture.UI.Framework.Packages
{
    public interface ISelectionListener
    {
        bool OnSelectChange(ISelectionContainer pSC);
    }
}
