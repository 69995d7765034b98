/*
 * Tests the data layer's rewriting of SQL Server-style statements into MariaDB SQL, and generated
 * procedures and business components run against the shared test database. SqlDialect.ToMySql
 * turns bracketed and backticked identifiers into lower-case backticked ones, replaces lock hints,
 * TOP and SCOPE_IDENTITY with their MariaDB forms, renames placeholders in order, and reports
 * through its out list which entry of the parameter list each placeholder binds. The database
 * tests start from GamDatabase.Reset and close their own connections. Sharing the "GAM database"
 * collection makes xUnit run them one at a time with the other classes that reset the same store.
 */
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data;
using Xunit;

namespace GAM.Tests
{
	[Collection("GAM database")]
	public class DataLayerTests
	{
		[Theory]
		[InlineData("SELECT ![RepId], RepUpg FROM ![REPOSITORY] ORDER BY ![RepId]  ,FOR UPDATE OF ![REPOSITORY]", "select `repid`, repupg from `repository` order by `repid` FOR UPDATE")]
		[InlineData("SELECT TOP 1 [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepAnoUserId] = @UserId ", "select `repid` from `repository` where `repanouserid` = @p1 LIMIT 1")]
		[InlineData("SELECT [SysParVal] FROM [SysPar] WITH (UPDLOCK) WHERE [SysParId] = 'LastRepId' OPTION (FAST 1)", "select `sysparval` from `syspar` where `sysparid` = 'LastRepId' FOR UPDATE")]
		[InlineData("INSERT INTO [User]([UserName]) VALUES(@UserName); SELECT SCOPE_IDENTITY()", "insert into `user`(`username`) values(@p1); select LAST_INSERT_ID()")]
		[InlineData("SELECT `RepId`, `RepVer` FROM `Repository` WHERE `RepId` = ? ORDER BY `RepId`  FOR UPDATE ", "select `repid`, `repver` from `repository` where `repid` = @p1 order by `repid` FOR UPDATE")]
		public void SqlServerMarkersAreTurnedForMariaDb(string given, string expected)
		{
			List<int> order;
			Assert.Equal(expected, SqlDialect.ToMySql(given, new[] { "@UserId", "@UserName" }, out order));
		}

		[Fact]
		public void NamedParametersBindInTheOrderOfTheParameterList()
		{
			List<int> order;
			SqlDialect.ToMySql("UPDATE [RepositoryNum] SET [RepNumLast]=@RepNumLast WHERE [RepId] = @RepId AND [RepNumId] = @RepNumId", new[] { "@RepId", "@RepNumId", "@RepNumLast" }, out order);
			// The statement uses @RepNumLast, @RepId and @RepNumId in that order. Their indexes in
			// the list are 2, 0 and 1, so order[i] is the list entry bound to placeholder i+1.
			Assert.Equal(new[] { 2, 0, 1 }, order);
		}

		[Fact]
		public void ANumeratorCountsThroughTheCursorsOfItsProcedure()
		{
			GamDatabase.Reset();
			var context = new GxContext();
			long first, second;
			// Both calls share one context, so the second call sees the counter the first
			// advanced. After the commit, the stored repnumlast must equal the second value.
			new GAM.API.gamreturnidentificator(context).execute(1, "Role", out first);
			new GAM.API.gamreturnidentificator(context).execute(1, "Role", out second);
			context.CommitDataStores("");
			context.CloseConnections();

			Assert.Equal(first + 1, second);
			Assert.Equal(second, System.Convert.ToInt64(GamDatabase.Scalar("SELECT repnumlast FROM repositorynum WHERE repid = 1 AND repnumid = 'Role'")));
		}

		[Fact]
		public void LoadAfterAFailedLoadReportsNoStaleErrorsAndKeepsTheCallersMessages()
		{
			GamDatabase.Reset();
			GamDatabase.Execute("INSERT INTO applicationrole (repid, approleappid, approleroleid) VALUES (1, 5, 6)");
			var context = new GxContext();
			context.GX_msglist.addItem("the caller's own message");

			var role = new GAM.API.SdtApplicationRole(context);
			// No row has the key (1, 7, 8), so this Load fails and leaves its error. The key-less
			// Load that follows takes its key from the fields set just before it, and it must
			// report none of the earlier error.
			role.Load(1, 7, 8);
			Assert.True(role.Fail());
			role.gxTpr_Approleappid = 5;
			role.gxTpr_Approleroleid = 6;
			role.Load();
			Assert.True(role.Success());
			Assert.Equal(0, role.getTransaction().GetMessages().ItemCount);

			var repository = new GAM.API.SdtRepository(context);
			repository.Load(1);
			repository.getTransaction().SetMode("INS");
			repository.Check();
			Assert.True(repository.Fail());
			repository.Load();
			Assert.True(repository.Success());
			Assert.Equal(0, repository.getTransaction().GetMessages().ItemCount);

			// Neither component's failure may reach the context's list, which still holds only the
			// caller's message.
			Assert.Equal(1, context.GX_msglist.ItemCount);
			context.CloseConnections();
		}
	}
}
