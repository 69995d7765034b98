/*
 * Lists the names shown as tips for a context word in the rules editor. The word is tried as a
 * domain, then as a transaction, then as a module, and the first match decides the output. The
 * method is an iterator, so nothing is resolved until the result is enumerated.
 */
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Architecture.Language;
using Jalnora.Aldanix.Parser;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;

namespace Jalnora.Aldanix.UI.BPMNEditor.Rules
{
	public class InfoIntellitipsManager : IInfoIntelliTipsManager
	{
		private readonly IParserDataResolver m_Resolver;

		public InfoIntellitipsManager(IParserDataResolver resolver)
		{
			m_Resolver = resolver;
		}

		public IEnumerable<IntelliTipsInfo> GetIntelliTipsInfo(ICodeDocument document, string context)
		{
			var domain = Domain.Get(m_Resolver.Model, context);
			if (domain != null)
			{
				// A domain without the enumerated-values property gives no tips.
				var enumDefinedValues = domain.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
				if (enumDefinedValues != null)
				{
					foreach (var value in enumDefinedValues.Values)
						yield return new IntelliTipsInfo(value.Name, 19);
				}
			}
			else
			{
				// Reached only when no domain has this name, so a domain shadows a transaction
				// with the same name.
				Transaction transaction = m_Resolver.GetTransactionByName(context);
				if (transaction != null)
				{
					var attributes = m_Resolver.GetTransactionExtendedAttributes(transaction);
					foreach (var attribute in attributes)
						yield return new IntelliTipsInfo(attribute.Name, 19);
				}

				else if (m_Resolver.Model.Objects.ResolveName(m_Resolver.Model.RootModule, typeof(Jalnora.Architecture.Common.Objects.Module).GUID,
					context, out Jalnora.Architecture.Common.Objects.ResolveKeyResult module) && 
					Jalnora.Architecture.Common.Objects.KBObject.Get(m_Resolver.Model, module.Match) is Jalnora.Architecture.Common.Objects.Module asModule)
				{
					foreach (Jalnora.Architecture.Common.Objects.Module item in asModule.GetMembers(typeof(Jalnora.Architecture.Common.Objects.Module).GUID))
						yield return new IntelliTipsInfo(item.Name, 19);

					// Transactions get 15 as the second argument, while domain values, attributes
					// and modules get 19.
					foreach (Transaction item in asModule.GetMembers(ObjClass.Transaction))
						yield return new IntelliTipsInfo(item.Name, 15);
				}
			}
		}
	}
}
