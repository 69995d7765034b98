using System;
using System.Collections.Generic;

namespace Jalnora.Generators
{
	/// <summary>
	/// Runs generator instances and, around each instance, the generators registered to run before
	/// and after it on each main object. Cancelling stops every instance at its next step.
	/// </summary>
	public class GeneratorEngine
	{
		readonly Dictionary<string, List<Func<object, IDictionary<string, object>, bool>>> m_Before = new Dictionary<string, List<Func<object, IDictionary<string, object>, bool>>>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, List<Func<object, IDictionary<string, object>, bool>>> m_After = new Dictionary<string, List<Func<object, IDictionary<string, object>, bool>>>(StringComparer.OrdinalIgnoreCase);

		public bool Cancelling { get; set; }

		/// <summary>
		/// Generators run before the named instance, by instance name.
		/// </summary>
		public IDictionary<string, List<Func<object, IDictionary<string, object>, bool>>> BeforeInstanceGenerators
		{
			get { return m_Before; }
		}

		/// <summary>
		/// Generators run after the named instance, by instance name.
		/// </summary>
		public IDictionary<string, List<Func<object, IDictionary<string, object>, bool>>> AfterInstanceGenerators
		{
			get { return m_After; }
		}

		public bool RunBeforeInstanceGenerators(string instanceName, object item, IDictionary<string, object> context)
		{
			return Run(m_Before, instanceName, item, context);
		}

		public bool RunAfterInstanceGenerators(string instanceName, object item, IDictionary<string, object> context)
		{
			return Run(m_After, instanceName, item, context);
		}

		/// <summary>
		/// Every registered generator runs, even after one fails, unless the engine is cancelling;
		/// the result is true only when all succeeded.
		/// </summary>
		bool Run(Dictionary<string, List<Func<object, IDictionary<string, object>, bool>>> generators, string instanceName, object item, IDictionary<string, object> context)
		{
			List<Func<object, IDictionary<string, object>, bool>> list;
			if (!generators.TryGetValue(instanceName, out list))
				return true;
			bool result = true;
			foreach (Func<object, IDictionary<string, object>, bool> generator in list)
			{
				if (Cancelling)
					return false;
				result &= generator(item, context);
			}
			return result;
		}
	}
}
