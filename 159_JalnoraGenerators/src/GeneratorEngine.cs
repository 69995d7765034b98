using System.Collections.Generic;

namespace Jalnora.Generators
{
    /// <summary>
    /// Runs for one main object of the named generator; false marks the run as failed.
    /// </summary>
    public delegate bool InstanceGenerator(string genName, object main, IDictionary<string, object> context);

    /// <summary>
    /// What the generator instances of one run share: the cancel flag and the generators that run
    /// before and after each main object.
    /// </summary>
    public class GeneratorEngine
    {
        readonly List<InstanceGenerator> m_BeforeInstanceGenerators = new List<InstanceGenerator>();
        readonly List<InstanceGenerator> m_AfterInstanceGenerators = new List<InstanceGenerator>();

        public bool Cancelling { get; private set; }

        public void Cancel()
        {
            Cancelling = true;
        }

        public IList<InstanceGenerator> BeforeInstanceGenerators
        {
            get { return m_BeforeInstanceGenerators; }
        }

        public IList<InstanceGenerator> AfterInstanceGenerators
        {
            get { return m_AfterInstanceGenerators; }
        }

        public bool RunBeforeInstanceGenerators(string genName, object main, IDictionary<string, object> context)
        {
            return Run(m_BeforeInstanceGenerators, genName, main, context);
        }

        public bool RunAfterInstanceGenerators(string genName, object main, IDictionary<string, object> context)
        {
            return Run(m_AfterInstanceGenerators, genName, main, context);
        }

        /// <summary>
        /// Every generator runs, even after one fails, until the run is cancelled.
        /// </summary>
        bool Run(IEnumerable<InstanceGenerator> generators, string genName, object main, IDictionary<string, object> context)
        {
            bool result = true;
            foreach (InstanceGenerator generator in generators)
            {
                if (Cancelling)
                    return false;
                result &= generator(genName, main, context);
            }
            return result;
        }
    }
}
