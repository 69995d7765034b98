/*
 * Decides whether a pattern runs in dynamic mode for a model by reading the pattern's dynamic
 * option from the base model. A non-base model is first swapped for its design model, and the
 * instance overload forwards that instance's model and definition.
 */
using System;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Properties;
using Jalnora.Packages.Patterns.Definition;

namespace Jalnora.Packages.Patterns
{
    internal static class PatternMode
    {
		public static bool IsDynamic(KBModel model, PatternDefinition pattern)
		{
			if (model.Type != Udm.Framework.ModelType.Base)
				model = model.GetDesignModel();
			return KBPropertiesManager.GetDynamicPatternValue(model, pattern) == KBPropertiesManager.DynamicPatternOption.Yes;
		}

		public static bool IsDynamic(PatternInstance instance)
		{
			return PatternMode.IsDynamic(instance.Model, instance.Definition);
		}
    }
}
