using System;

namespace Jalnora.Common.Helpers.Build
{
    /// <summary>
    /// An answer a build daemon sends back through shared memory: what happened, and the values
    /// that go with it, in the order the option gives them.
    /// </summary>
    [Serializable]
    public class BuildResponse
    {
        public BuildResponse(BuildResponseOption option, params object[] values)
        {
            Option = option;
            Object = values ?? new object[0];
        }

        public BuildResponseOption Option { get; private set; }

        /// <summary>
        /// The values, as an object[].
        /// </summary>
        public object Object { get; private set; }
    }
}
