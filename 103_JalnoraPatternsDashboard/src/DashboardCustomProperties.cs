/*
 * Supplies the instance-level property definitions by returning a new PATTERNDefinitionLoader on
 * each call.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.Dashboard.Resolvers;

namespace Jalnora.Patterns.Dashboard
{
	class DashboardCustomProperties : PatternCustomProperties
	{

		public override IDefinitionLoader GetInstanceProperties()
		{
			return new PATTERNDefinitionLoader();
		}
	}
}
