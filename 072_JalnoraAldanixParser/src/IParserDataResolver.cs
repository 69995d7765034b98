using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;

namespace Jalnora.Aldanix.Parser
{
	/// <summary>
	/// What a rule's names refer to while it is parsed: the model, its transactions and attributes,
	/// and the process's relevant data.
	/// </summary>
	public interface IParserDataResolver
	{
		KBModel Model { get; }

		CaldaTro.Common.Objects.Attribute GetAttributeByName(string name);

		CaldaTro.Common.Objects.Attribute GetAttributeByName(Transaction baseTrn, string attrName);

		IEnumerable<Transaction> GetAttributeBaseTrns(CaldaTro.Common.Objects.Attribute attr);

		RelevantData GetRelevantDataByName(string name);

		Transaction GetTransactionByName(string name);

		// The lists the rule editor's completion offers (074's ChoiceManager, InfoIntellitipsManager).
		IEnumerable<Transaction> GetTransactions();

		IEnumerable<CaldaTro.Common.Objects.Attribute> GetTransactionExtendedAttributes(Transaction trn);

		IEnumerable<CaldaTro.Common.Objects.Attribute> GetAttributes();

		IEnumerable<RelevantData> GetRelevantDataByName();
	}
}
