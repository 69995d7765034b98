using System;
using System.Linq;
using GeneXus.Application;
using Xunit;

namespace PelnoDor.API.Tests
{
	/// <summary>The workflow engine's API (202) over its programs on MariaDB.</summary>
	[Collection("s4202_wf_test")]
	public class WorkflowTests
	{
		[Fact]
		public void AnInstanceIsCreatedStartedAndItsWorkitemsCompletedUntilItEnds()
		{
			WorkflowDatabase.Reset(WorkflowDatabase.Purchase);
			var context = new GxContext();
			try
			{
				var server = new Server(context);
				server.Connect("ann", "secret");
				Assert.Equal(0, server.Error.Code);
				ProcessDefinition purchase = server.GetProcessDefinitionByName("Purchase");
				Assert.Equal(0, server.Error.Code);
				Assert.Equal("Purchase", purchase.Name);

				ProcessInstance instance = purchase.CreateInstance();
				Assert.Equal(0, purchase.Error.Code);
				instance.Start();
				Assert.Equal(0, instance.Error.Code);
				Assert.Equal("R", instance.State);

				// The initial activity's work item is open; completing it routes the instance to Approve,
				// which the approvers (ann) find in their worklist.
				Workitem request = instance.Workitems.Single();
				Assert.Equal("Request", request.Activity.Name);
				request.Complete();
				Assert.Equal(0, request.Error.Code);
				Workitem approve = server.ConnectedUser.GetWorklist(null).Single();
				Assert.Equal("Approve", approve.Activity.Name);
				Assert.Equal(instance.Id, approve.ProcessInstance.Id);
				approve.Complete();
				Assert.Equal(0, approve.Error.Code);

				instance.Refresh();
				Assert.Equal("C", instance.State);
				context.CommitDataStores();
				Assert.Equal(2L, Convert.ToInt64(WorkflowDatabase.Run("SELECT COUNT(*) FROM wfworkitem WHERE workitemstate = 'C' AND ended IS NOT NULL")));
				Assert.Equal("C", WorkflowDatabase.Run("SELECT prcinststate FROM wfprocessinstance WHERE prcinstid = " + instance.Id));
			}
			finally
			{
				context.CloseConnections();
			}
		}

		[Fact]
		public void AWrongPasswordAndAStepOutOfTurnAreAnsweredWithTheirErrorCodes()
		{
			WorkflowDatabase.Reset(WorkflowDatabase.Purchase);
			var context = new GxContext();
			try
			{
				var server = new Server(context);
				server.Connect("ann", "wrong");
				Assert.Equal(2, server.Error.Code);
				Assert.Equal("The user or the password is not valid.", server.Error.Message);
				Assert.Equal("", server.Session);

				// bob has no role for Approve: nothing of the instance is in his worklist; a work item that is
				// completed already, or an instance started twice, is refused (5, the object's state).
				server.Connect("bob", "pw");
				ProcessInstance instance = server.GetProcessDefinitionByName("Purchase").CreateInstance();
				instance.Start();
				Workitem request = instance.Workitems.Single();
				// An application run for the work item (the context loaded with it) checks it while it is open.
				var running = new Context(context);
				running.Load(1, instance.Id, request.Id);
				Assert.Equal(0, running.CheckRights().Code);
				request.Complete();
				Assert.Empty(server.ConnectedUser.GetWorklist(null));
				request.Complete();
				Assert.Equal(5, request.Error.Code);
				Assert.Equal(5, running.CheckRights().Code);
				Assert.Equal("The operation is not valid in the object's state.", request.Error.Message);
				instance.Start();
				Assert.Equal(5, instance.Error.Code);

				// A reset password replaces the old one, which is then refused; the new one (read back) lets in.
				User bob = server.GetOrganizationalModel().GetUserById("bob");
				bob.ResetPassword();
				Assert.Equal(0, bob.Error.Code);
				server.Connect("bob", "pw");
				Assert.Equal(2, server.Error.Code);
				server.Connect("bob", bob.Password);
				Assert.Equal(0, server.Error.Code);
			}
			finally
			{
				context.CloseConnections();
			}
		}

		[Fact]
		public void AnInstanceLoadedWithAnotherIdShowsTheWorkitemsOfThatInstance()
		{
			WorkflowDatabase.Reset(WorkflowDatabase.Purchase);
			var context = new GxContext();
			try
			{
				var server = new Server(context);
				server.Connect("ann", "secret");
				ProcessDefinition purchase = server.GetProcessDefinitionByName("Purchase");
				ProcessInstance first = purchase.CreateInstance();
				first.Start();
				ProcessInstance second = purchase.CreateInstance();
				second.Start();

				var reused = new ProcessInstance(context);
				reused.Load(first.Id);
				Assert.Equal(first.Workitems.Single().Id, reused.Workitems.Single().Id);
				reused.Load(second.Id);
				Assert.Equal(second.Workitems.Single().Id, reused.Workitems.Single().Id);
			}
			finally
			{
				context.CloseConnections();
			}
		}
	}
}
