/*
 * Options and a typed base class for comparing two parts of a knowledge-base object. Callers
 * holding IComparerPartHelper reach the explicit implementation, which checks both parts are
 * TObjectPart and forwards to the abstract typed CompareParts that subclasses write, passing the
 * edit script by reference so a subclass may replace it.
 */
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
    public class ComparePartOptions
    {
        public bool CompareVisualContent;
        public bool BuildEditScript;

        /// <summary>
        /// By default both visual content comparison and edit-script building are on.
        /// </summary>
        public ComparePartOptions()
            : this(true, true)
        {
        }

        public ComparePartOptions(bool compareVisualContent, bool buildEditScript)
        {
            CompareVisualContent = compareVisualContent;
            BuildEditScript = buildEditScript;
        }
    }

    /// <summary>
    /// Helper to compare KBObject parts.
    /// </summary>
    /// <typeparam name="TObjectPart"></typeparam>
    public abstract class ComparerPartHelper<TObjectPart>:
        IComparerPartHelper
        where TObjectPart : KBObjectPart
    {
        public abstract void CompareParts(TObjectPart left, TObjectPart right, ComparePartOptions options, IComparerObserver observer, ref DiffNodes editScript);

        void IComparerPartHelper.CompareParts(KBObjectPart left, KBObjectPart right, ComparePartOptions options, IComparerObserver observer, ref DiffNodes editScript)
        {
            // A null part and a part of another type both fail this check and throw
            // ArgumentNullException, so the casts below cannot fail.
            if (left as TObjectPart == null)
                throw new System.ArgumentNullException("left");
            if (right as TObjectPart == null)
                throw new System.ArgumentNullException("right");
            CompareParts((TObjectPart)left, (TObjectPart)right, options, observer, ref editScript);
        }
    }
}
