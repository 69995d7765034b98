/*
 * Export settings whose property definitions come from the knowledge manager service. Each
 * definition the service publishes is appended, and without a registered service only the base
 * definitions remain.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Services
{
	public class ExportSettings : PropertiesObject
	{
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);

			IKnowledgeManagerService kmService = Services.GetService<IKnowledgeManagerService>();

			if (kmService != null)
			{
				foreach (PropDefinition stepDef in kmService.ExportSettingsDefinition)
				{
					propDefinition.Add(stepDef);
				}
			}
		}
	}
}
