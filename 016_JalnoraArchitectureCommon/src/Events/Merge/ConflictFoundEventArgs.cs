/*
 * Event arguments raised while merging: a conflict between a left and a right value with an
 * optional common base, and the start and end of merging one knowledge-base object.
 * ConflictFoundEventArgs stores every value as object, and each subclass fixes the ConflictContext
 * and re-exposes Base, Left, Right and Result through a typed 'as' cast over the same storage. A
 * handler puts its chosen value in Result for the raiser to read back, and the finished-merge type
 * reports success only by whether Result is non-null.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Events.Merge
{
    /// <summary>
    /// Base EventArgs for Conflict Events
    /// </summary>
    public class ConflictFoundEventArgs : System.ComponentModel.CancelEventArgs
    {
        // Left and Right objects not being the same type
        // to certify the de polymorfism of calling the
        // event.
        public ConflictFoundEventArgs(object left, object right, ConflictContext context)
            : this(null, left, right, context)
        {
        }
        /// <summary>
        /// The two-value constructor forwards here with a null base, so Base may be null for a
        /// two-way merge; a null left or right throws ArgumentNullException before any property is
        /// set.
        /// </summary>
        public ConflictFoundEventArgs(object baseObj, object left, object right, ConflictContext context)
        {
            if (left == null)
                throw new ArgumentNullException("left");
            if (right == null)
                throw new ArgumentNullException("right");
            Base = baseObj;
            Left = left;
            Right = right;
            Context = context;
        }
        /// <summary>
        /// The common ancestor of Left and Right, or null when the two-value constructor was used.
        /// </summary>
        public object Base
        {
            get;
            private set;
        }
        public object Left
        {
            get;
            private set;
        }
        public object Right
        {
            get;
            private set;
        }
        /// <summary>
        /// The only publicly settable value; it stays null until a handler stores the resolved
        /// value.
        /// </summary>
        public object Result
        {
            get;
            set;
        }
        /// <summary>
        /// Records which subclass built these arguments (String, KBObjectPart or Property), so code
        /// holding the base type can choose the matching cast.
        /// </summary>
        public ConflictContext Context
        {
            get;
            private set;
        }
    }
    /// <summary>
    /// EventArgs class for Source conflict event.
    /// </summary>
    public class SourceConflictFoundEventArgs : ConflictFoundEventArgs
    {
        /// <summary>
        /// Context is always ConflictContext.String here.
        /// </summary>
        public SourceConflictFoundEventArgs(IList<string> left, IList<string> right)
            : base((object)left, (object)right, ConflictContext.String)
        {
        }
        public SourceConflictFoundEventArgs(IList<string> baseObj, IList<string> left, IList<string> right)
            : base((object)baseObj,(object)left,(object)right, ConflictContext.String)
        {
        }
        /// <summary>
        /// The 'as' cast yields null rather than throwing when nothing of type IList&lt;string&gt;
        /// is stored, which for Base also covers the two-way case.
        /// </summary>
        public IList<string> Base
        {
            get { return base.Base as IList<string>; }
        }
        public IList<string> Left
        {
            get { return base.Left as IList<string>; }
        }
        public IList<string> Right
        {
            get { return base.Right as IList<string>; }
        }
        /// <summary>
        /// Reads and writes go to the same base slot, so a value set through the base property
        /// shows here only if it is an IList&lt;string&gt;.
        /// </summary>
        public new IList<string> Result
        {
            get { return base.Result as IList<string>; }
            set { base.Result = value; }
        }
    }

    /// <summary>
    /// EventArgs class for Object Part Conflicts.
    /// </summary>
    public class PartConflictFoundEventArgs : ConflictFoundEventArgs
    {
        /// <summary>
        /// The base constructor does the null checks, and Context becomes KBObjectPart.
        /// </summary>
        public PartConflictFoundEventArgs(Jalnora.Architecture.Common.Objects.KBObjectPart left, Jalnora.Architecture.Common.Objects.KBObjectPart right) 
            : base(left, right, ConflictContext.KBObjectPart) 
        {
        }
        public PartConflictFoundEventArgs(Jalnora.Architecture.Common.Objects.KBObjectPart baseObj, Jalnora.Architecture.Common.Objects.KBObjectPart left, Jalnora.Architecture.Common.Objects.KBObjectPart right)
            : base(baseObj, left, right, ConflictContext.KBObjectPart)
        {
        }
        /// <summary>
        /// A typed view that is null for a missing base or for a stored value of another type.
        /// </summary>
        public new Jalnora.Architecture.Common.Objects.KBObjectPart Base
        {
            get { return base.Base as Jalnora.Architecture.Common.Objects.KBObjectPart; }
        }
        public new Jalnora.Architecture.Common.Objects.KBObjectPart Left
        {
            get { return base.Left as Jalnora.Architecture.Common.Objects.KBObjectPart; }
        }
        public new Jalnora.Architecture.Common.Objects.KBObjectPart Right
        {
            get { return base.Right as Jalnora.Architecture.Common.Objects.KBObjectPart; }
        }
        /// <summary>
        /// Shares the base Result slot, so a value set through ConflictFoundEventArgs.Result
        /// appears here only if it is a KBObjectPart.
        /// </summary>
        public new Jalnora.Architecture.Common.Objects.KBObjectPart Result
        {
            get { return base.Result as Jalnora.Architecture.Common.Objects.KBObjectPart; }
            set { base.Result = value; }
        }
    }

    /// <summary>
    /// EventArgs class for property conflicts.
    /// </summary>
    public class PropertyConflictFoundEventArgs : ConflictFoundEventArgs
    {
        /// <summary>
        /// Same pattern for properties: Context becomes Property and a null left or right is
        /// rejected by the base constructor.
        /// </summary>
        public PropertyConflictFoundEventArgs(Jalnora.Common.Properties.Property left, Jalnora.Common.Properties.Property right) 
            : base(left, right, ConflictContext.Property) 
        { 
        }
        public PropertyConflictFoundEventArgs(Jalnora.Common.Properties.Property baseObj, Jalnora.Common.Properties.Property left, Jalnora.Common.Properties.Property right)
            : base(baseObj, left, right, ConflictContext.Property)
        {
        }
        public new Jalnora.Common.Properties.Property Base
        {
            get { return base.Base as Jalnora.Common.Properties.Property; }
        }
        public new Jalnora.Common.Properties.Property Left
        {
            get { return base.Left as Jalnora.Common.Properties.Property; }
        }
        public new Jalnora.Common.Properties.Property Right
        {
            get { return base.Right as Jalnora.Common.Properties.Property; }
        }
        /// <summary>
        /// Null when unset or when the stored value is not a Property.
        /// </summary>
        public new Jalnora.Common.Properties.Property Result
        {
            get { return base.Result as Jalnora.Common.Properties.Property; }
            set { base.Result = value; }
        }
    }

    /// <summary>
    /// EventArgs class for Beginning processing objects.
    /// </summary>
    public class KBObjectMergeStartedEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Only Base may be null; unlike the conflict types this one has no Result or Context.
        /// </summary>
        public KBObjectMergeStartedEventArgs(Jalnora.Architecture.Common.Objects.KBObject baseObj, Jalnora.Architecture.Common.Objects.KBObject left, Jalnora.Architecture.Common.Objects.KBObject right)
        {
            if (left == null)
                throw new ArgumentNullException("left");
            if (right == null)
                throw new ArgumentNullException("right");
            Base = baseObj;
            Left = left;
            Right = right;
        }
        public Jalnora.Architecture.Common.Objects.KBObject Base
        {
            get;
            private set;
        }
        public Jalnora.Architecture.Common.Objects.KBObject Left
        {
            get;
            private set;
        }
        public Jalnora.Architecture.Common.Objects.KBObject Right
        {
            get;
            private set;
        }
    }
    /// <summary>
    /// EvetArgs class for notifying return values of KBObject Merge.
    /// </summary>
    public class KBObjectMergeFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// A null result is accepted and is how a failed merge is reported.
        /// </summary>
        public KBObjectMergeFinishedEventArgs(Jalnora.Architecture.Common.Objects.KBObject baseObj, Jalnora.Architecture.Common.Objects.KBObject left, Jalnora.Architecture.Common.Objects.KBObject right, Jalnora.Architecture.Common.Objects.KBObject result)
        {
            if (left == null)
                throw new ArgumentNullException("left");
            if (right == null)
                throw new ArgumentNullException("right");
            Base = baseObj;
            Left = left;
            Right = right;
            Result = result;
        }
        public Jalnora.Architecture.Common.Objects.KBObject Base
        {
            get;
            private set;
        }
        public Jalnora.Architecture.Common.Objects.KBObject Left
        {
            get;
            private set;
        }
        public Jalnora.Architecture.Common.Objects.KBObject Right
        {
            get;
            private set;
        }
        public Jalnora.Architecture.Common.Objects.KBObject Result
        {
            get;
            private set;
        }
        /// <summary>
        /// For example, a null result gives false.
        /// </summary>
        public bool Succeeded
        {
            get { return Result != null; }
        }
    }
}
