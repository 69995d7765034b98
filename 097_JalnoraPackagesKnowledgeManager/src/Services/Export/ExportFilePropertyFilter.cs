/*
 * Writes a property named Settings only when its value is non-null and leaves every other property
 * to the base filter.
 */
using Jalnora.Common.Helpers.Kmw;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	internal class ExportFilePropertyFilter : KmwPropertyFilter
	{
		public override bool ShouldSerialize(object container, string property, object value, SerializationContext context)
		{
			if (property == "Settings")
				return (value != null);

			return base.ShouldSerialize(container, property, value, context);
		}
	}
}
