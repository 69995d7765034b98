using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Base of the instance generators: a pattern's generator fills the instance from the object it
	/// is applied to (the instance's parent).
	/// </summary>
	public abstract class DefaultInstanceGenerator : IDefaultInstanceGenerator
	{
		public void Generate(PatternInstance instance)
		{
			Generate(instance.KBObject, instance);
		}

		public abstract void Generate(KBObject baseObject, PatternInstance instance);

		/// <summary>
		/// By default the dependencies can't be told, so the generator runs every time.
		/// </summary>
		public virtual bool GetDependencies(IList<KBObjectDescriptor> dependencies)
		{
			return false;
		}
	}
}
