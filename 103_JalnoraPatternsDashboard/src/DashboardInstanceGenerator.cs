/*
 * Marks each default instance it generates as the main one by setting IsMain to true, without
 * consulting baseObject.
 */
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Patterns.Dashboard
{
	internal class DashboardInstanceGenerator : DefaultInstanceGenerator
	{
		public override void Generate(KBObject baseObject, PatternInstance instance)
		{
			instance.SetPropertyValue("IsMain", true);
		}
	}
}
