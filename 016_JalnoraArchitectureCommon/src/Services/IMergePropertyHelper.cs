/*
 * Tries a three-way merge of one property from baseProp, leftProp and rightProp into resultProp,
 * and the bool reports whether it did. Helpers are registered through
 * IMergeService.RegisterPropertyHelper.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Events.Merge;

namespace Jalnora.Architecture.Common.Services
{
	public interface IMergePropertyHelper
	{
		bool TryMergeProperty(PropDefinition def, PropertiesObject baseProp, PropertiesObject leftProp, PropertiesObject rightProp, PropertiesObject resultProp);
	}
}
