/*
 * Deletion process for a pattern instance; the parent update only defers to the base behavior and
 * adds nothing.
 */
namespace Jalnora.Patterns.WorkWithDevices
{
	using Jalnora.Architecture.Common.Objects;
	using CaldaTro.Common.Objects;
	using Jalnora.Packages.Patterns.Custom;
	using Jalnora.Packages.Patterns.Objects;

	internal class WorkWithDeleteProcess : PatternDeleteProcess
	{
		public override void UpdateParentObject(KBObject parent, PatternInstance instance)
		{
			base.UpdateParentObject(parent, instance);
		}
	}
}
