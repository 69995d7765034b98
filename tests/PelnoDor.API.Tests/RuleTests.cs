/*
 * Evaluates workflow rules written as XML against a process instance whose numeric relevant datum
 * Amount is 250 or 50. Rule expressions are prefix token lists, an operator followed by its
 * operands, such as bop:> var:Amount nbr:100. The first two tests call RuleEvaluator directly. The
 * third stores rules in the database, ties them to a task's completion and to a transition, and
 * checks which route completing the task takes. Each test resets the database to the Purchase seed
 * and closes its connections in finally.
 */
using System;
using System.Linq;
using GeneXus.Application;
using PelnoDor.Programs.Rules;
using Xunit;

namespace PelnoDor.API.Tests
{
	/// <summary>The workflow engine's rules (140) evaluated on a process instance of the API (202).</summary>
	[Collection("s4202_wf_test")]
	public class RuleTests
	{
		/// <summary>
		/// Declares Amount as a numeric relevant datum; every rule carries it so that var:Amount
		/// resolves to the instance's value.
		/// </summary>
		const string RelevantData = "<RelevantDataCollection><RelevantData><Name>Amount</Name><Type>N</Type></RelevantData></RelevantDataCollection>";

		[Fact]
		public void ConditionsAndTheSubjectRuleAreEvaluatedOnTheInstancesDataAndTheDatabase()
		{
			WorkflowDatabase.Reset(WorkflowDatabase.Purchase);
			var context = new GxContext();
			try
			{
				var server = new Server(context);
				server.Connect("ann", "secret");
				ProcessInstance instance = server.GetProcessDefinitionByName("Purchase").CreateInstance();
				instance.GetApplicationDataByName("Amount").NumericValue = 250;
				var rules = new RuleEvaluator(context);

				// &Amount > 100, and &Amount > 300 or not (Approvers > 0): the approvers counted by the rule's SQL.
				Assert.True(rules.EvalCondition(1, instance.Id, 0, "<Rule><Type>Condition</Type>" + RelevantData + "<Expression>bop:&gt; var:Amount nbr:100</Expression></Rule>"));
				// 250 > 300 is false, so the or is false only when not(Approvers > 0) is false
				// too, meaning the SQL counts at least one user in role 1 in the seed.
				Assert.False(rules.EvalCondition(1, instance.Id, 0, "<Rule><Type>Condition</Type>" +
					"<Attributes><Attribute><Name>Approvers</Name><Type>N</Type><Sql>SELECT COUNT(*) FROM wfuserrole WHERE roleid = 1</Sql><DataStore>Default</DataStore></Attribute></Attributes>" +
					RelevantData + "<Expression>bop:or bop:&gt; var:Amount nbr:300 uop:not bop:&gt; attr:Approvers nbr:0</Expression></Rule>"));
				// bop:* doubles 250 to 500, which comes back as a long.
				Assert.Equal(500L, rules.EvalNumericalExpression(1, instance.Id, 0, "<Rule><Type>MathExpr</Type>" + RelevantData + "<Expression>bop:* var:Amount nbr:2</Expression></Rule>"));

				// str:0 is the first entry of Strings, so the rule produces 'Order of ' joined
				// with 250 and stores it as the subject.
				rules.EvalAfterCompleteRule(1, instance.Id, 0, "<Rule><Type>String</Type>" + RelevantData + "<Strings><String>Order of </String></Strings><Expression>bop:+ str:0 var:Amount</Expression></Rule>");
				// Refresh reads the instance again, because the rule wrote the subject and this
				// object did not.
				instance.Refresh();
				Assert.Equal("Order of 250", instance.Subject);
			}
			finally
			{
				context.CloseConnections();
			}
		}

		[Fact]
		public void AnUpperCaseAndIsTrueOnlyWhenBothSidesAre()
		{
			WorkflowDatabase.Reset(WorkflowDatabase.Purchase);
			var context = new GxContext();
			try
			{
				var server = new Server(context);
				server.Connect("ann", "secret");
				ProcessInstance instance = server.GetProcessDefinitionByName("Purchase").CreateInstance();
				// With 250 the left side (> 100) holds and the right side (> 300) does not, so the
				// upper-case AND below must be false.
				instance.GetApplicationDataByName("Amount").NumericValue = 250;

				// &Amount > 100 AND &Amount > 300.
				Assert.False(new RuleEvaluator(context).EvalCondition(1, instance.Id, 0, "<Rule><Type>Condition</Type>" + RelevantData + "<Expression>bop:AND bop:&gt; var:Amount nbr:100 bop:&gt; var:Amount nbr:300</Expression></Rule>"));
			}
			finally
			{
				context.CloseConnections();
			}
		}

		[Fact]
		public void AConditionalRouteIsTakenWhenItsRuleIsTrueOnTheInstancesDataAndTheDefaultRouteOtherwise()
		{
			// Request routes to Approve when &Amount > 100 and else to Order (the default route); its subject rule
			// names the instance after the amount.
			WorkflowDatabase.Reset(WorkflowDatabase.Purchase +
				"INSERT INTO wftask (prcdefid, taskid, taskname, initial, final) VALUES (1, 3, 'Order', 0, 1);" +
				"UPDATE wftask SET completeapp = 'r-subject' WHERE taskid = 1;" +
				"UPDATE wftransition SET routetype = 'C', conditionapp = 'r-amount' WHERE totaskid = 2;" +
				"INSERT INTO wftransition (prcdefid, fromtaskid, totaskid, routetype, isdefault) VALUES (1, 1, 3, 'C', 1);" +
				"INSERT INTO wfapplicationrule (appguid, prcdefguid, rulecode) VALUES " +
				"('r-amount', 'p-guid', '<Rule><Type>Condition</Type>" + RelevantData + "<Expression>bop:&gt; var:Amount nbr:100</Expression></Rule>'), " +
				"('r-subject', 'p-guid', '<Rule><Type>String</Type>" + RelevantData + "<Strings><String>Order of </String></Strings><Expression>bop:+ str:0 var:Amount</Expression></Rule>');");
			var context = new GxContext();
			try
			{
				var server = new Server(context);
				server.Connect("ann", "secret");
				// Each pass creates a new instance: 250 passes the r-amount condition and goes to
				// Approve, while 50 fails it and takes the default route to Order.
				foreach (var amount in new[] { new { Value = 250, Next = "Approve" }, new { Value = 50, Next = "Order" } })
				{
					ProcessInstance instance = server.GetProcessDefinitionByName("Purchase").CreateInstance();
					instance.GetApplicationDataByName("Amount").NumericValue = amount.Value;
					instance.Start();
					// Completing the single initial workitem runs the completion rule that sets
					// the subject and chooses the outgoing route.
					instance.Workitems.Single().Complete();
					instance.Refresh();
					Assert.Equal("Order of " + amount.Value, instance.Subject);
					// Exactly one active workitem must remain, on the chosen task.
					Assert.Equal(amount.Next, instance.ActiveWorkitems.Single().Activity.Name);
				}
			}
			finally
			{
				context.CloseConnections();
			}
		}
	}
}
