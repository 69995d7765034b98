/*
 * Supplies PWFTaskCnsHTMLAppTxt as the property whose description text
 * BaseAppDeclarationDescriptionDefaultResolver produces. Nothing else is overridden.
 */
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	public class ActivityQryAppDescriptionDefaultResolver : BaseAppDeclarationDescriptionDefaultResolver
	{
		protected override string GetPropertyName()
		{
			return "PWFTaskCnsHTMLAppTxt";
		}
	}
}
