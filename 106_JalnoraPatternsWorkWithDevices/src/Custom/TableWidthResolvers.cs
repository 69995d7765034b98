/*
 * Gives a table's width a default of 100 percent in every case. It reads nothing from the property
 * bag and declares no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class TableWidthResolvers : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = new ElementStyle() { Unit = ElementStyleUnit.Percent, Value = 100};
			return true;
		}

		#endregion

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
