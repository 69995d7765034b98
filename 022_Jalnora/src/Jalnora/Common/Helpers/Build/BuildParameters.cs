using System;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Build
{
    /// <summary>
    /// A request sent to a build daemon through shared memory: what to do, on which model, and
    /// named values (options, object lists, process ids ...) the request carries.
    /// </summary>
    [Serializable]
    public class BuildParameters
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        public BuildParameters()
            : this(BuildOption.Nothing, 0)
        {
        }

        public BuildParameters(BuildOption option, int model)
        {
            Option = option;
            Model = model;
        }

        /// <summary>
        /// A request of one generation batch, which carries the batch's id as "BatchId".
        /// </summary>
        public BuildParameters(BuildOption option, int model, int batch)
            : this(option, model)
        {
            Add("BatchId", batch);
        }

        public BuildOption Option { get; set; }

        public int Model { get; set; }

        public void Add(string name, object value)
        {
            m_Values[name] = value;
        }

        /// <summary>
        /// The value added under the name; null when there is none.
        /// </summary>
        public object Get(string name)
        {
            object value;
            return m_Values.TryGetValue(name, out value) ? value : null;
        }
    }
}
