/*
 * Resets the workflow database with the Purchase process and gives task 2 a GUID. It then checks
 * that the server's name lookup and GUID lookup both return that same Approve activity.
 */
using System;
using GeneXus.Application;
using Xunit;

namespace PelnoDor.API.Tests
{
	/// <summary>Activities found through the server by name or GUID (202).</summary>
	[Collection("s4202_wf_test")]
	public class LookupByNameTests
	{
		[Fact]
		public void AnActivityFoundByNameOrGuidIsThatActivityOfItsProcessDefinition()
		{
			// The UPDATE runs after the Purchase inserts, so task 2 already exists when its GUID
			// is set.
			WorkflowDatabase.Reset(WorkflowDatabase.Purchase + "UPDATE wftask SET taskguid = 'a-guid' WHERE taskid = 2;");
			var context = new GxContext();
			try
			{
				var server = new Server(context);
				server.Connect("ann", "secret");
				foreach (Activity approve in new[] { server.GetActivityByName("Approve"), server.GetActivityByGUID("a-guid") })
				{
					Assert.Equal(1, approve.ProcessDefinitionId);
					Assert.Equal(2, approve.Id);
					Assert.Equal("Approve", approve.Name);
				}
			}
			finally
			{
				context.CloseConnections();
			}
		}
	}
}
