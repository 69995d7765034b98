using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
	internal partial class EncryptDataResolver
	{
		/// <summary>
		/// True when the target environment's generator is the Ruby generator.
		/// </summary>
		private static bool IsRubyGenerator(IPropertyBag properties)
		{
			GxEnvironment environment = GeneratorResolver.GetTargetEnvironment(properties);
			return environment != null && environment.GeneratorType == GeneratorType.Ruby;
		}
	}
}
