/*
 * Compares two theme styles parts with the default part comparer, writing into the caller's edit
 * script. When visual content comparison is requested and the observer has not cancelled, it also
 * runs the default comparer on both objects' theme fonts parts, into a separate local node list.
 */
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.Parts;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
    class ThemeStylesComparerHelper : ComparerPartHelper<ThemeStylesPart>
    {
        public override void CompareParts(ThemeStylesPart left, ThemeStylesPart right, ComparePartOptions options, IComparerObserver observer, ref DiffNodes editScript)
        {
            IComparerPartHelper defaultHelper = BLServices.Comparer.GetDefaultPartHelper();
            defaultHelper.CompareParts(left, right, options, observer, ref editScript);

            if (!options.CompareVisualContent || observer.Canceled)
                return;

            DiffNodes visualNode = null;
            defaultHelper.CompareParts(left.KBObject.Parts.Get<ThemeFontsPart>(), right.KBObject.Parts.Get<ThemeFontsPart>(), options, observer, ref visualNode);
        }
    }
}
