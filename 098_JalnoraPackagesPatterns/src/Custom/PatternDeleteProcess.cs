using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Base of the delete processes: by default the parent object is left as it is; a pattern
	/// overrides it to undo what its build process set on the parent.
	/// </summary>
	public class PatternDeleteProcess : IPatternDeleteProcess
	{
		public virtual void UpdateParentObject(KBObject parent, PatternInstance instance) { }
	}
}
