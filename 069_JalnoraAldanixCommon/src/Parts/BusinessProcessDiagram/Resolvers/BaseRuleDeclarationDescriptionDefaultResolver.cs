/*
 * Builds the default text of a rule declaration property. It finds the descriptor of the property
 * the subclass names and follows that descriptor's FlagRefProp flag to the property holding a
 * RuleDeclaration. It then shows that rule's Source. The method returns true in every case, using
 * Messages.None when the bag is not a PropertyManager, the descriptor or flag is absent, no rule
 * is set, or the source is null or empty.
 */
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// The text shown for a rule declaration property: the source of the rule its FlagRefProp
	/// property holds, else "(none)".
	/// </summary>
	public abstract class BaseRuleDeclarationDescriptionDefaultResolver : IDefaultResolver
	{
		private readonly string[] m_Dependencies = new string[] { };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = new TextProperty(Messages.None);

			PropertyManager pm = properties as PropertyManager;
			if (pm != null)
			{
				PropertyManager.PropertySpecDescriptor descriptor = pm.GetPropertyDescriptor(GetPropertyName());
				string refProp;
				if (descriptor != null && descriptor.HasFlag("FlagRefProp", out refProp))
				{
					RuleDeclaration rule = pm.GetPropertyValue<RuleDeclaration>(refProp);
					if (rule != null && !string.IsNullOrEmpty(rule.Source))
						value = new TextProperty(rule.Source);
				}
			}

			return true;
		}

		protected abstract string GetPropertyName();

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
