/*
 * Decides whether a property is written out. Descriptors that are not PropertySpecDescriptor defer
 * to their own ShouldSerializeValue. Spec descriptors are dropped when flagged not for export,
 * except the three folder properties, kept when flagged RedundantValue, and otherwise kept unless
 * they hold their default.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Globalization;
using static Jalnora.Common.Properties.PropertyManager;
using System.ComponentModel;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
	internal class PropertySerializerFilter : ISerializerFilter
	{
		public bool ShouldSerialize(PropertyDescriptor pd, IPropertyBag bag)
		{
			PropertySpecDescriptor desc = pd as PropertySpecDescriptor;

			if (desc == null)
				return pd.ShouldSerializeValue(bag);

			return ShouldSerialize(desc, true);
		}

		public bool ShouldSerialize(PropertySpecDescriptor desc, bool filterIfDefault)
		{
			string exportFlag;
			if (desc.HasFlag("FlagExport", out exportFlag) &&
				(string.Compare(exportFlag, "false", true, CultureInfo.InvariantCulture) == 0) &&
                	desc.Name != "FolderId" && desc.Name != "FolderType" && desc.Name != "FolderGuid")
				return false;

			if (desc.HasFlag("RedundantValue"))
				return true;

			// With filterIfDefault false, every spec property that gets past the two flag checks
			// is kept, default or not.
			return !filterIfDefault || !desc.IsDefaultValue;
		}
	}
}
