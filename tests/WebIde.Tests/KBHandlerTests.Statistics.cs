using System;
using System.Linq;
using CaldaTro.WebIdeProxy;
using CaldaTro.WebIdeProxy.Services;
using Jalnora.Architecture.Common.Objects;
using NormeTra.Common;
using Xunit;

namespace WebIde.Tests
{
	public partial class KBHandlerTests
	{
		/// <summary>
		/// What the team server logs for the KB (a user's commit and update) read back by the KB facade's
		/// statistics: the day's one commit, the user's counts.
		/// </summary>
		[Fact]
		public void TheStatisticsCountTheCommitAndUpdateLoggedForTheKB()
		{
			HostedKB.OnOwnThread(() =>
			{
				KnowledgeBase sales = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(kb.Location));
				try
				{
					StatisticsManager.RegisterCommit(HostedKB.Name, sales.DesignModel, "alice", Guid.NewGuid(), "<1>-first");
					StatisticsManager.RegisterUpdate(HostedKB.Name, sales.DesignModel, "alice", Guid.NewGuid());
					GxKBModel model = new GxKBModel(sales.DesignModel);

					SerieItem day = ArchitectureServices.Statistics.GetCommits(model, 10).Single();
					Assert.Equal(DateTime.Today, day.Date);
					Assert.Equal(1, day.Value);
					ActiveUserOperations alice = ArchitectureServices.Statistics.GetUsersActivity(model).Single();
					Assert.Equal(new[] { 1, 1, 0 }, new[] { alice.Commits, alice.Updates, alice.Checkouts });
				}
				finally
				{
					sales.Close();
				}
			});
		}
	}
}
