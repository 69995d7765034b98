using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// The delete process of a pattern whose implementation gives none: the parent object is left
	/// as it is.
	/// </summary>
	internal sealed class PatternDefaultDeleteProcess : IPatternDeleteProcess
	{
		public void UpdateParentObject(KBObject parent, PatternInstance instance)
		{
		}
	}
}
