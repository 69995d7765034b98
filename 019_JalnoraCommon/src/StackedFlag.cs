/*
 * Counts nested locks on a flag, reporting it locked whenever the count is above zero. A negative
 * maximum leaves the count uncapped, and a non-negative one clamps it. Each Lock and Unlock call
 * is also forwarded to an optional parent flag, so the parent sees every call.
 */
namespace Jalnora.Common
{
    public class StackedFlag
    {
        private readonly StackedFlag m_BasedOn;
        /// <summary>
        /// Current depth; Locked reads true only above zero.
        /// </summary>
        private int m_Level;
        /// <summary>
        /// Negative means no cap.
        /// </summary>
        private readonly int m_MaxLevel;

        /// <summary>
        /// Stacked: each Lock needs its Unlock. Single: the flag is locked once however often
        /// Lock is called, and one Unlock releases it.
        /// </summary>
        public enum Behavior
        {
            Stacked,
            Single
        }

        public StackedFlag() : this(-1)
        {
        }

        /// <summary>
        /// Single maps to a cap of 1, so repeated Lock calls leave the level at 1.
        /// </summary>
        public StackedFlag(Behavior behavior) : this(behavior == Behavior.Single ? 1 : -1)
        {
        }

        public StackedFlag(int maxLevel) : this(maxLevel, null)
        {
        }

        public StackedFlag(int maxLevel, StackedFlag basedOn)
        {
            this.m_MaxLevel = maxLevel;
            this.m_BasedOn = basedOn;
        }

        public void Lock()
        {
            // With a cap of 2, a third Lock leaves the level at 2 but still forwards to the parent
            // below.
            if (this.m_MaxLevel < 0 || this.m_Level < this.m_MaxLevel)
                this.m_Level++;
            if (this.m_BasedOn != null)
            {
                this.m_BasedOn.Lock();
            }
        }

        public override string ToString()
        {
            if (!this.Locked)
            {
                return Jalnora.Common.Resources.Messages.LockStatusNo;
            }
            return Jalnora.Common.Resources.Messages.FormatLockStatusYes(this.m_Level);
        }

        public void Unlock()
        {
            // The parent is released even when this level is already zero.
            if (this.m_BasedOn != null)
            {
                this.m_BasedOn.Unlock();
            }
            // With no cap the level has no floor either, while a capped flag stops at zero.
            if (this.m_MaxLevel < 0 || this.m_Level > 0)
                this.m_Level--;
        }

        public bool Locked =>
            (this.m_Level > 0);
    }
}
