using System;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Jalnora.Packages.CalroRa.Tests
{
	public partial class CoreObjectsPackageTests
	{
		/// <summary>
		/// A procedure whose source holds statements (msg, a For each with its where clause over Customer) saves; one
		/// that names no attribute of the KB fails its validation with the language's message.
		/// </summary>
		[Fact]
		public void AProcedureWithStatementsSavesAndOneNamingAnUnknownAttributeReportsIt()
		{
			KBConnectionInfo info = m_Server.NewKB("p48proc_source");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				NewTransaction(model, "Customer", "CustomerId", "CustomerName");
				Procedure greet = new Procedure(model) { Name = "Greet", Description = "Greet" };
				greet.ProcedurePart.Source = "msg('Hello')\nFor each\n  where CustomerId = 1\n  msg(CustomerName)\nendfor";
				greet.Save();

				Procedure wrong = new Procedure(model) { Name = "Wrong", Description = "Wrong" };
				wrong.ProcedurePart.Source = "For each\n  where CustomerId = 1\n  msg(NoSuchAtt)\nendfor";
				OutputMessages output = new OutputMessages();
				Assert.False(wrong.ProcedurePart.ValidateData(output));
				Assert.Contains(output, message => message.Text.Contains("SRC0265") && message.Text.Contains("NoSuchAtt"));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A procedure with a parm rule that calls another (the call command, its Call method, its name) and deletes in a
		/// For each saves; a call to an object the KB lacks is refused with the language's message.
		/// </summary>
		[Fact]
		public void AProcedureCallingAnotherAndDeletingInAForEachSavesAndACallToNoObjectIsRefused()
		{
			KBConnectionInfo info = m_Server.NewKB("p54_calls");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				NewTransaction(model, "Client", "ClientId", "ClientName");
				WithCount(model, "LogCount", "msg('Counted')").Save();
				WithCount(model, "Tally", "call(LogCount, &Count)\nLogCount.Call(&Count)\nLogCount(&Count)\nFor each\n  where ClientId = &Count\n  delete\nendfor").Save();

				OutputMessages output = new OutputMessages();
				Assert.False(WithCount(model, "Stray", "call(NoSuchProc, &Count)").ProcedurePart.ValidateData(output));
				Assert.Contains(output, message => message.Text.Contains("SRC0287") && message.Text.Contains("NoSuchProc"));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		static Procedure WithCount(KBModel model, string name, string source)
		{
			Procedure procedure = new Procedure(model) { Name = name, Description = name };
			Variable count = new Variable(procedure.Variables) { Name = "Count" };
			CaldaTro.Common.Types.DataType.ParseInto(model, "Numeric(4.0)", count);
			procedure.Variables.Variables.Add(count);
			procedure.Rules.Source = "parm(in:&Count);";
			procedure.ProcedurePart.Source = source;
			return procedure;
		}
	}
}
