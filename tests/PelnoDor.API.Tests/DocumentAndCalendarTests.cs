/*
 * Runs the workflow API against a freshly reset test database. One test takes a document through
 * check-out, a refused second check-out and check-in; one computes work time on a calendar that
 * has a holiday; one loads an instance and reads its calendar. Each test resets the database with
 * its own seed rows, opens a context and closes its connections in finally, and the shared
 * collection keeps the tests from running in parallel.
 */
using System;
using System.IO;
using System.Linq;
using GeneXus.Application;
using Xunit;

namespace PelnoDor.API.Tests
{
	/// <summary>A process instance's documents and a calendar's work time, through the workflow API (202).</summary>
	[Collection("s4202_wf_test")]
	public class DocumentAndCalendarTests
	{
		[Fact]
		public void ADocumentIsCheckedOutAndInAsItsNextVersionWhileOthersAreRefused()
		{
			// Document type 7 has the extension txt. For process 1, task 1 it has action 1 as
			// required and action 2 as optional, which the two IsDocumentActionRequired checks
			// read back.
			WorkflowDatabase.Reset(WorkflowDatabase.Purchase + "INSERT INTO wfdocumenttype (doctypeid, doctypename, extension) VALUES (7, 'Invoice', 'txt');" +
				"INSERT INTO wftaskdocumentaction (prcdefid, taskid, doctypeid, docaction, required) VALUES (1, 1, 7, 1, 1), (1, 1, 7, 2, 0);");
			string folder = Path.Combine(Path.GetTempPath(), "s4202-documents");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "in.txt"), "first");
			var context = new GxContext();
			try
			{
				var server = new Server(context);
				server.Connect("ann", "secret");
				ProcessInstance instance = server.GetProcessDefinitionByName("Purchase").CreateInstance();
				instance.Start();
				// Starting the instance creates exactly one workitem, for the initial task, and
				// Single enforces that.
				Workitem request = instance.Workitems.Single();
				DocumentRepository documents = server.GetDocumentRepository();
				DocumentDefinition invoiceType = documents.GetDocumentDefinitionById(7);
				Assert.True(request.IsDocumentActionRequired(invoiceType, 1));
				Assert.False(request.IsDocumentActionRequired(invoiceType, 2));
				DocumentInstance invoice = invoiceType.CreateInstanceFromFile(request, "invoice", Path.Combine(folder, "in.txt"));
				User ann = server.ConnectedUser;
				User bob = server.GetOrganizationalModel().GetUserById("bob");

				// Checking out copies the document into the folder, named after the document
				// instance, with the type's extension.
				string file = invoice.CheckOut(ann, request, folder);
				Assert.Equal(0, invoice.Error.Code);
				Assert.Equal(Path.Combine(folder, "invoice.txt"), file);
				Assert.Equal("first", File.ReadAllText(file));
				// While the first user holds the document, a second check-out by another user
				// fails, and the error code changes from 0 to 5.
				invoice.CheckOut(bob, request, folder);
				Assert.Equal(5, invoice.Error.Code);

				File.WriteAllText(file, "second");
				// Checking in the edited file stores it as version 2 and sets the state to A; the
				// instance still lists a single document, now at the latest version.
				invoice.CheckIn(ann, request, file);
				Assert.Equal(0, invoice.Error.Code);
				Assert.Equal("A", invoice.State);
				DocumentInstance latest = instance.DocumentInstances.Single();
				Assert.Equal(2, latest.Version);
				// Read gives the other user a file in the temp folder holding version 2's content.
				Assert.Equal("second", File.ReadAllText(latest.Read(bob, request, Path.GetTempPath())));
			}
			finally
			{
				context.CloseConnections();
			}
		}

		[Fact]
		public void WorkTimeSkipsTheEveningWeekendsAndHolidays()
		{
			// Seeds only a calendar named Office and one holiday row.
			WorkflowDatabase.Reset("INSERT INTO wfcalendar (calendarid, calendarname) VALUES (1, 'Office'); INSERT INTO wfholiday (calendarid, holidaydate) VALUES (1, '2026-12-25');");
			var context = new GxContext();
			try
			{
				Calendar office = new Server(context).GetCalendarByName("Office");
				Assert.Equal(1, office.Id);
				// Thursday 24 December 17:00 plus two hours of work: one hour that day, then Friday 25 (a holiday)
				// and the weekend are skipped, so the work ends on Monday 28 at 10:00 (work hours 09:00-18:00).
				Assert.Equal(new DateTime(2026, 12, 28, 10, 0, 0), office.Worktime(new DateTime(2026, 12, 24, 17, 0, 0), 7200));
				// The holiday row makes that day a non-workday.
				Assert.False(office.isWorkday(new DateTime(2026, 12, 25)));
				// Starting from the day before the holiday, the next workday skips the holiday and
				// the weekend.
				Assert.Equal(new DateTime(2026, 12, 28), office.NextWorkday(new DateTime(2026, 12, 24)));
				// From one Monday to the next, the Friday holiday leaves four workdays, with one
				// of the two end dates not counted.
				Assert.Equal(4, office.WorkdaysBetweenDates(new DateTime(2026, 12, 21), new DateTime(2026, 12, 28)));
			}
			finally
			{
				context.CloseConnections();
			}
		}

		[Fact]
		public void AnInstancesCalendarHasItsNameOnTheFirstRead()
		{
			WorkflowDatabase.Reset(WorkflowDatabase.Purchase + "INSERT INTO wfcalendar (calendarid, calendarname) VALUES (1, 'Office');" +
				"INSERT INTO wfprocessinstance (prcinstid, prcdefid, created, calendarid) VALUES (1, 1, NOW(), 1);");
			var context = new GxContext();
			try
			{
				var instance = new ProcessInstance(context);
				instance.Load(1);
				// The name is already there right after Load, without a separate read of the
				// calendar.
				Assert.Equal("Office", instance.Calendar.Name);
			}
			finally
			{
				context.CloseConnections();
			}
		}
	}
}
