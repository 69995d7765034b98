/*
 * Lets a pattern update a parent KB object given the pattern instance it relates to.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternDeleteProcess
	{
		void UpdateParentObject(KBObject parent, PatternInstance instance);
	}
}
