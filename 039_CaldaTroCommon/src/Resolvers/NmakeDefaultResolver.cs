/*
 * Supplies the default path of the make tool: the environment's full path joined with GXAMake.exe
 * for Android generators, or GXJMake.exe for any other generator type.
 */
using Jalnora.Common.Properties;
using System.IO;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public class NmakeDefaultResolver : IDefaultResolver
    {
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			GxEnvironment env = properties.GetPropertyValue<GxEnvironment>("GX_ENVIRONMENT_PROP");
			value = Path.Combine(KBModelHelper.GetFullPath(env), env.GeneratorType == GeneratorType.Android ? "GXAMake.exe" : "GXJMake.exe");
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
