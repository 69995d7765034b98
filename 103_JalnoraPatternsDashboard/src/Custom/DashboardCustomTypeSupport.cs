/*
 * Supplies no custom type editors: GetTypeEditor throws ArgumentOutOfRangeException for any type
 * id.
 */
using Jalnora.Packages.Patterns.Custom;
using System;

namespace Jalnora.Patterns.Dashboard.Custom
{
	class DashboardCustomTypeSupport : PatternCustomTypeSupport
	{
		public override IPatternCustomTypeEditor GetTypeEditor(string typeId)
		{
			throw new ArgumentOutOfRangeException(nameof(typeId));
		}
	}
}
