/*
 * Builds the completion lists for the rules editor from the model behind an IParserDataResolver.
 * The short GetChoices overload passes a fixed set of kinds to the typed overload. That overload
 * picks one of two branches from the context: a leading "&" yields only variable names, and
 * anything else yields attributes, domains and transactions. GetChoiceTypeFromGuid maps a model
 * object class GUID back to a choice kind through a static table that is shared by all instances.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Aldanix.Parser;
using Jalnora.Architecture.Language;
using CaldaTro.Common.Objects;
using Jalnora.TextEditor.RulesLanguage;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Aldanix.UI.BPMNEditor.Rules
{
	internal class ChoiceManager : IChoiceManager
	{
		private readonly IParserDataResolver m_Resolver;
		/// <summary>
		/// Static, so it is filled once on first access and reused by every ChoiceManager.
		/// </summary>
		private static Dictionary<Guid, ChoiceInfo.ChoiceType> m_MapGuidToChoiceInfo;

		public ChoiceManager(IParserDataResolver resolver)
		{
			m_Resolver = resolver;
		}

		public IList<ChoiceInfo> GetChoices(ICodeDocument document, string context)
		{
			return GetChoices(document, context,
				new[] {
					ChoiceInfo.ChoiceType.Variable,
					ChoiceInfo.ChoiceType.Attribute,
					ChoiceInfo.ChoiceType.Domain,
					ChoiceInfo.ChoiceType.Transaction,
					ChoiceInfo.ChoiceType.HostFunction
				});
		}

		/// <summary>
		/// Results follow the order of types, and a kind listed twice in the non-"&amp;" branch
		/// adds its entries twice. A null context throws on StartsWith.
		/// </summary>
		public IList<ChoiceInfo> GetChoices(ICodeDocument document, string context, ChoiceInfo.ChoiceType[] types)
		{
			var result = new List<ChoiceInfo>();
			if (context.StartsWith("&"))
			{
				foreach (var type in types)
				{
					if (type == ChoiceInfo.ChoiceType.Variable)
					{
						// Variables are the only kind offered after "&". The break stops the loop
						// at the first Variable entry, so repeats of it in types add nothing.
						var variables = m_Resolver.GetRelevantDataByName();
						foreach (var data in variables)
							result.Add(new ChoiceInfo(data.Name, type));
						break;
					}
				}
			}
			else
			{
				foreach (var type in types)
				{
					if (type == ChoiceInfo.ChoiceType.Attribute)
					{
						var attributes = m_Resolver.GetAttributes();

						foreach (var attribute in attributes)
							result.Add(new ChoiceInfo(attribute.Name, type, attribute.Description));
					}
					else if (type == ChoiceInfo.ChoiceType.Domain)
					{
						// Domains come from the shared object cache for the resolver's model, not
						// from the resolver itself.
						var domains = UIServices.Objects.Cache.GetAll(m_Resolver.Model, ObjClass.Domain);

						foreach (var domain in domains)
							result.Add(new ChoiceInfo(domain.Name, type, domain.Description));
					}
					else if (type == ChoiceInfo.ChoiceType.Transaction)
					{
						var transactions = m_Resolver.GetTransactions();

						foreach (var transaction in transactions)
							result.Add(new ChoiceInfo(transaction.Name, type, transaction.Description));
					}
				}
			}
			return result;
		}

		public IChoiceImageProvider ChoiceImageProvider
		{
			get { return Jalnora.TextEditor.RulesLanguage.ChoiceImageProvider.Instance; }
		}

		private static Dictionary<Guid, ChoiceInfo.ChoiceType> MapGuidToChoiceInfo
		{
			get
			{
				// Built lazily. Only Attribute, Domain and Transaction have entries.
				if (m_MapGuidToChoiceInfo == null)
				{
					m_MapGuidToChoiceInfo = new Dictionary<Guid, ChoiceInfo.ChoiceType>();

					m_MapGuidToChoiceInfo.Add(ObjClass.Attribute, ChoiceInfo.ChoiceType.Attribute);
					m_MapGuidToChoiceInfo.Add(ObjClass.Domain, ChoiceInfo.ChoiceType.Domain);
					m_MapGuidToChoiceInfo.Add(ObjClass.Transaction, ChoiceInfo.ChoiceType.Transaction);
				}

				return m_MapGuidToChoiceInfo;
			}
		}

		public ChoiceInfo.ChoiceType GetChoiceTypeFromGuid(Guid guid)
		{
			if (MapGuidToChoiceInfo.ContainsKey(guid))
				return MapGuidToChoiceInfo[guid];

			// Any class GUID not in the table, such as one for a variable, gives None.
			return ChoiceInfo.ChoiceType.None;
		}
	}
}
