/*
 * Hands out numbers from one lazily created, process-wide Random through the static Next. The seed
 * is the current millisecond component, 0 to 999, and the Instance getter has no locking.
 */
using System;

namespace Jalnora.Common.Helpers.Gambling
{
    public class RandomHelper
    {
        private RandomHelper()
        {
            InternalRandom = new Random(DateTime.Now.Millisecond);
        }

        public Random InternalRandom
        {
            get;
            private set;
        }

        private static RandomHelper s_instance;

        private static RandomHelper Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new RandomHelper();
                }

                return s_instance;
            }
        }

        public static int Next()
        {
            return Instance.InternalRandom.Next();
        }
    }
}
