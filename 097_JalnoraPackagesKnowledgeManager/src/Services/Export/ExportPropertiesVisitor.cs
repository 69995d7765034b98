/*
 * Skips any property-spec descriptor whose FlagExport flag equals "false", compared
 * case-insensitively, and passes every other property, including other descriptor types, to the
 * base visit.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	public class ExportPropertiesVisitor : SerializerVisitor
	{
		public ExportPropertiesVisitor()
			: base(null)
		{
		}

		public override void Visit(TypeDescriptorContext context, PropertyDescriptor pd, IPropertyBag bag, Type typeProperty)
		{
			PropertyManager.PropertySpecDescriptor propSpec = pd as PropertyManager.PropertySpecDescriptor;

			if (propSpec != null)
			{
				string value;
				if (propSpec.HasFlag("FlagExport", out value))
				{
					if (string.Compare(value, "false", true, System.Globalization.CultureInfo.InvariantCulture) == 0)
						return;
				}
			}

			base.Visit(context, pd, bag, typeProperty);
		}
	}
}
