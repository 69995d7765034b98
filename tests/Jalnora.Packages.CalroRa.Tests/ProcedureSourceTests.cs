using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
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
		/// An import refuses Wrong and Greet, which call an object neither the KB nor the file has: Wrong, new, leaves no
		/// object; Greet, already in the KB, stays.
		/// </summary>
		[Fact]
		public void AProcedureTheImportRefusesLeavesNoObjectAndOneAlreadyInTheKBStays()
		{
			KBConnectionInfo info = m_Server.NewKB("p54_refused");
			string file = Path.Combine(info.Directory, "refused.xml");
			Func<string, string> procedure = name => "<Object guid=\"" + Guid.NewGuid() + "\" name=\"" + name + "\" type=\"" + ObjClass.Procedure +
				"\" description=\"" + name + "\"><Part type=\"" + PartType.Procedure + "\"><Source><![CDATA[Missing.Call()]]></Source><Properties /></Part><Properties /></Object>";
			File.WriteAllText(file, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects>" + procedure("Wrong") + procedure("Greet") + "</Objects></ExportFile>");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				new Procedure(kb.DesignModel) { Name = "Greet", Description = "Greet" }.Save();
				Assert.False(BLServices.KnowledgeManager.ImportFile(file, kb.DesignModel, new ImportOptions()));
				Assert.Null(Procedure.Get(kb.DesignModel, new QualifiedName("Wrong")));
				Assert.NotNull(Procedure.Get(kb.DesignModel, new QualifiedName("Greet")));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A string constant stays text: msg('...') exported, imported into an empty KB and exported again reads the
		/// same in both files, and neither KB holds an object named after the text.
		/// </summary>
		[Fact]
		public void AStringConstantStaysTextThroughAnExportAndAnImportIntoAnEmptyKB()
		{
			const string source = "msg('The client has purchases')";
			KBConnectionInfo info = m_Server.NewKB("p54_string"), second = m_Server.NewKB("p54_string_again");
			string first = Path.Combine(info.Directory, "first.xml"), again = Path.Combine(info.Directory, "again.xml");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow), imported = null;
			try
			{
				Procedure check = new Procedure(kb.DesignModel) { Name = "Check", Description = "Check" };
				check.ProcedurePart.Source = source;
				check.Save();
				Assert.True(BLServices.KnowledgeManager.Export(kb.DesignModel, new KBObject[] { check }, first, new ExportOptions()));
				imported = KnowledgeBase.Create(second, null, second.Location, false, DateTime.UtcNow);
				Assert.True(BLServices.KnowledgeManager.ImportFile(first, imported.DesignModel, new ImportOptions()));
				Assert.True(BLServices.KnowledgeManager.Export(imported.DesignModel, new KBObject[] { Procedure.Get(imported.DesignModel, new QualifiedName("Check")) }, again, new ExportOptions()));
				Assert.Equal(new[] { source, source }, new[] { first, again }.Select(file => XDocument.Load(file).Descendants("Source").First(text => text.Value.StartsWith("msg")).Value));
				Assert.Empty(MissingKBObject.GetAll(kb.DesignModel).Concat(MissingKBObject.GetAll(imported.DesignModel)));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
				if (imported != null)
				{
					imported.Close();
					m_Server.DropDatabase(second);
				}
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
				WithCount(model, "Tally", "call(LogCount, &Count)\nLogCount.Call(&Count)\nLogCount(&Count)\n&Count = LogCount(&Count)\nFor each\n  where ClientId = &Count\n  delete\nendfor").Save();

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

		/// <summary>
		/// An import of Desk's Checkout calling Stock's Restock as call(Stock.Restock, …) saves its source as written.
		/// </summary>
		[Fact]
		public void ACallToAnotherModulesProcedureKeepsTheModuleItWasWrittenWith()
		{
			Assert.Equal("call(Stock.Restock, 1)", SavedCheckout("I58b_module_call", "call(Stock.Restock, 1)", true));
		}

		/// <summary>
		/// Stock.Restock.Call(…) is read as Restock.Call(…) is: the import saves it as written.
		/// </summary>
		[Fact]
		public void AModuleQualifiedProceduresCallImports()
		{
			Assert.Equal("Stock.Restock.Call(1)", SavedCheckout("I58b_module_dot_call", "Stock.Restock.Call(1)", true));
		}

		/// <summary>
		/// Saved outside an import (as the IDE saves), Desk's Checkout calling Stock's Restock by its module's name in both
		/// forms keeps its source as written.
		/// </summary>
		[Fact]
		public void AProcedureSavedWithCallsToAnotherModulesProcedureKeepsThem()
		{
			const string source = "call(Stock.Restock, &Count)\nStock.Restock.Call(&Count)";
			Assert.Equal(source, SavedCheckout("I58b_module_save", source, false));
		}

		/// <summary>
		/// Imports (or saves) the procedure Checkout of the module Desk with the source given into a KB with Restock
		/// (parm(in:&amp;Count);) in the module Stock, and returns the source Checkout has in the KB (null if the import refused it).
		/// </summary>
		string SavedCheckout(string name, string source, bool imported)
		{
			KBConnectionInfo info = m_Server.NewKB(name);
			string file = Path.Combine(info.Directory, "checkout.xml");
			File.WriteAllText(file, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects><Object guid=\"" + Guid.NewGuid() + "\" name=\"Checkout\" parent=\"Desk\" type=\"" + ObjClass.Procedure +
				"\" description=\"Checkout\"><Part type=\"" + PartType.Procedure + "\"><Source><![CDATA[" + source + "]]></Source><Properties /></Part><Properties /></Object></Objects></ExportFile>");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				Module stock = new Module(model) { Name = "Stock", Parent = Module.GetRoot(model) };
				stock.Save();
				Module desk = new Module(model) { Name = "Desk", Parent = Module.GetRoot(model) };
				desk.Save();
				Procedure restock = WithCount(model, "Restock", "msg('Restocked')");
				restock.Parent = stock;
				restock.Save();
				Procedure checkout = imported ? null : WithCount(model, "Checkout", source);
				if (checkout != null)
				{
					checkout.Parent = desk;
					checkout.Save();
				}
				else if (!BLServices.KnowledgeManager.ImportFile(file, model, new ImportOptions()))
					return null;
				return Procedure.Get(model, new QualifiedName("Desk.Checkout")).ProcedurePart.Source;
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
