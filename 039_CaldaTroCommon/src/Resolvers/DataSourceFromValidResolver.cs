/*
 * Accepts a data source name when it is one of Attributes, DataProvider or Values. It also accepts
 * the name when the control registered for the bag's ControlType id is not a valid control, or
 * when that control lists the name among its custom data sources. Non-strings are rejected.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Resolvers
{
	public class DataSourceFromValidResolver : IValidResolver
	{
		/// <summary>
		/// ControlType is declared as a dependency because it decides which custom sources are
		/// allowed.
		/// </summary>
		private static readonly string[] m_dependencies = new string[] { "ControlType" };

		#region IValidResolver Members
		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			if (value as string != null)
			{
				string dataSourceType = value as string;
				if (dataSourceType == "Attributes" || dataSourceType == "DataProvider" || dataSourceType == "Values")
					return true;

				int controlType = propertyBag.GetPropertyValue<int>("ControlType");
				ControlDefinition controlInformation = CalroRaServices.UserControlsManager.GetControlInfoById(controlType);

				if (!controlInformation.ValidControl)
					return true;

				if (controlInformation.CustomDataSources.Contains(dataSourceType))
					return true;
			}
			return false;
		}
		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
