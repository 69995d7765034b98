using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Helpers
{
	/// <summary>
	/// The checks of GeneratorHelper and KBObjectHelper in the form the specifier calls them, on
	/// the value itself (gen.IsSmartDeviceGenerator(), key.IsSDObject(), obj.QualifiedNameForProlog()).
	/// </summary>
	public static class SpecifierExtensions
	{
		public static bool IsSmartDeviceGenerator(this int genId)
		{
			return GeneratorHelper.IsSmartDeviceGenerator(genId);
		}

		public static bool IsSDGeneratorEnabled(this GxEnvironment gen)
		{
			return GeneratorHelper.IsSDGeneratorEnabled(gen);
		}

		public static bool IsSDObject(this EntityKey key)
		{
			return KBObjectHelper.IsSDObject(key);
		}

		public static string QualifiedNameForProlog(this KBObject kbObject)
		{
			return KBObjectHelper.QualifiedNameForProlog(kbObject);
		}
	}
}
