using System;
using System.Linq;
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
	}
}
