/*
 * Always defaults to a new ExecSimulator built from an empty string and "Last used simulator",
 * with no dependencies.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ExecSimulatorDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value) 
        {
            value = new CustomTypes.ExecSimulator(string.Empty, "Last used simulator");

			return true;
		}

		public string[] GetDependencies() 
        {
			return null;
		}
	}
}
