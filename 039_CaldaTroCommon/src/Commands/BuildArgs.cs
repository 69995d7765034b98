/*
 * Bundles the inputs of one build: the working set, the option flags and the keys of the objects
 * to build, plus a settable parameter string. The design and target models are not stored; each
 * read goes through the working set.
 */
using System.Collections.Generic;
using System;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Commands
{
	public class BuildArgs
	{
		public BuildArgs(DevelopmentWorkingSet modelSet, BuildOptions options, IEnumerable<EntityKey> buildObjKeys)
		{
			// Only the key list is checked; a null modelSet is accepted, and DesignModel or
			// TargetModel will then throw on access.
			if (buildObjKeys == null)
				throw new ArgumentNullException("buildObjKeys");

			this.ModelSet = modelSet;
			this.Options = options;
			this.BuildObjKeys = buildObjKeys;
		}

		public DevelopmentWorkingSet ModelSet { get; private set; }

		public string ExecuteParams { get; set; }

		public IEnumerable<EntityKey> BuildObjKeys { get; private set; }

		public BuildOptions Options { get; set; }

		public KBModel DesignModel
		{
			get { return ModelSet.DesignModel; }
		}

		public KBModel TargetModel
		{
			get { return ModelSet.WorkingModel; }
		}

		public bool HasOption(BuildOptions options)
		{
			// True when any bit of the argument is set in Options, not all of them; with Options =
			// A, asking for A|B returns true.
			return ((Options & options) != 0);
		}
	}
}
