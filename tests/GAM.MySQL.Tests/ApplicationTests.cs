/*
 * Exercises the application objects on the shared test database in three cases. datosmenuyappgam
 * builds repository 3's backend application with its menus, permissions and role grants. The same
 * procedure reports an error when the application row cannot be inserted. applicationbc takes an
 * application of repository 1 through insert, clone, display, update and delete. Each case first
 * calls Reset with the SQL it needs in place, and Run reads single values back for the asserts.
 * Each GxContext has its connections closed in finally.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Jalnora.Security.API.MySQL;
using Xunit;
using static GAM.MySQL.Tests.MigrationTests;

namespace GAM.MySQL.Tests
{
	/// <summary>
	/// The MySQL variant's applications on MariaDB (database gam_mysql_test): the GAM backend application with its menus,
	/// permissions and role grants (datosmenuyappgam), and an application inserted, cloned, updated and deleted through applicationbc.
	/// </summary>
	[Collection("gam_mysql_test")]
	public class ApplicationTests
	{
		[Fact]
		public void TheGamApplicationGetsItsMenusPermissionsAndGrants()
		{
			Reset("");
			int repId = 3;
			// repId goes in by ref and errors comes back as a collection. An empty collection
			// means no step reported a failure.
			new Jalnora.Security.API.datosmenuyappgam().execute(ref repId, out var errors);
			Assert.Empty(errors);

			// The new application's id is read from its table, because the procedure does not
			// return it.
			long appId = Convert.ToInt64(Run("SELECT appid FROM application WHERE repid = 3"));
			var context = new GxContext();
			try
			{
			var application = new SdtApplication(context);
			application.Load(3, appId);
			Assert.True(application.Success());
			Assert.Equal("GAM Backend", application.gxTpr_Appname);
			Assert.Equal("8d9934db-05db-4d64-adba-5e0466c3appU", application.gxTpr_Appguid);
			Assert.True(application.gxTpr_Appaccessreqprm);

			// The main menu holds Users, Roles and the Settings submenu; the settings menu the other seven screens.
			long mainMenuId = Convert.ToInt64(Run("SELECT apppropvalue FROM applicationprop WHERE repid = 3 AND apppropid = 'MainMenuId'"));
			var mainMenu = new SdtAppMenu(context);
			mainMenu.Load(3, appId, mainMenuId);
			Assert.Equal("GAMBackendMainMenu", mainMenu.gxTpr_Appmnuname);
			Assert.Equal(3L, Convert.ToInt64(Run("SELECT COUNT(*) FROM appmenuoption WHERE repid = 3 AND appmnuid = " + mainMenuId)));
			// The option of type 'M' points at a submenu through its related menu id, and that id
			// is used to look up the settings menu.
			long settingsMenuId = Convert.ToInt64(Run("SELECT appmnuoptrelmnuid FROM appmenuoption WHERE repid = 3 AND appmnuopttype = 'M'"));
			Assert.Equal("GAMBackendSettingsMenu", Run("SELECT appmnuname FROM appmenu WHERE repid = 3 AND appmnuid = " + settingsMenuId));
			Assert.Equal(7L, Convert.ToInt64(Run("SELECT COUNT(*) FROM appmenuoption WHERE repid = 3 AND appmnuid = " + settingsMenuId)));

			// Each screen's option runs its permission, which role 2 is granted.
			string usersPermission = (string)Run("SELECT appmnuoptrelprmguid FROM appmenuoption WHERE repid = 3 AND appmnuoptname = 'Users'");
			var permission = new SdtAppPermission(context);
			permission.Load(3, appId, usersPermission);
			Assert.Equal("gamexamplewwusers", permission.gxTpr_Appprmpgmname);
			// Only the grant's key fields are filled. In Display mode, roleappprmbc loads the row,
			// and found reports whether it exists.
			var grant = new SdtRoleAppPrm(context);
			grant.gxTpr_Repid = 3;
			grant.gxTpr_Roleid = 2;
			grant.gxTpr_Appid = appId;
			grant.gxTpr_Appprmguid = usersPermission;
			string mode = "Display";
			var messages = new GXBaseCollection<SdtMessages_Message>(context, "Messages.Message", "GeneXus");
			bool found;
			new roleappprmbc(context).execute(ref grant, ref mode, ref messages, out found);
			Assert.True(found);
			Assert.Equal("A", grant.gxTpr_Roleappprmtype);
			// Role 2 holds nine grants in the whole repository, not just the one checked above.
			Assert.Equal(9L, Convert.ToInt64(Run("SELECT COUNT(*) FROM roleappprm WHERE repid = 3 AND roleid = 2")));
			}
			finally
			{
				context.CloseConnections();
			}
		}

		[Fact]
		public void TheGamApplicationThatCannotBeSavedIsReportedToTheCaller()
		{
			// The repository's first application id is taken already, so the application's insert fails.
			Reset("INSERT INTO application (repid, appid, appname) VALUES (3, 1, 'Orders');");
			int repId = 3;
			new Jalnora.Security.API.datosmenuyappgam().execute(ref repId, out var errors);
			// The failed insert comes back as a single error, code 42, and no menus are written
			// after it.
			Assert.Equal(42L, Assert.Single(errors).gxTpr_Code);
			Assert.Equal(0L, Convert.ToInt64(Run("SELECT COUNT(*) FROM appmenu WHERE repid = 3")));
		}

		[Fact]
		public void AnApplicationIsInsertedClonedUpdatedAndDeleted()
		{
			Reset("");
			var context = new GxContext();
			try
			{
				var application = new SdtApplication(context);
				application.gxTpr_Repid = 1;
				application.gxTpr_Appname = "Orders";
				application.gxTpr_Appdsc = "Order entry";
				// Apply returns the business component's success flag. After Insert, the same
				// object holds the new id.
				Assert.True(Apply(context, ref application, "Insert"));
				long id = application.gxTpr_Appid;
				Assert.NotEqual(0L, id);

				// After Clone, application holds the copy, so cloneId is read from the same object
				// and must differ from the original id.
				Assert.True(Apply(context, ref application, "Clone"));
				long cloneId = application.gxTpr_Appid;
				Assert.NotEqual(id, cloneId);
				var clone = Display(context, cloneId, out bool found);
				Assert.True(found);
				Assert.Equal("Order entry", clone.gxTpr_Appdsc);
				// The copy keeps the original's description and has version 1.0.0, though no
				// version was set.
				Assert.Equal("1.0.0", clone.gxTpr_Appver);

				// The update goes through a freshly displayed copy of the original, because
				// application now holds the clone.
				var original = Display(context, id, out found);
				original.gxTpr_Appdsc = "Orders and invoices";
				Assert.True(Apply(context, ref original, "Update"));
				Assert.Equal("Orders and invoices", Display(context, id, out found).gxTpr_Appdsc);
				Assert.True(Apply(context, ref original, "Delete"));
				// After the delete, Display finds no row under the original id.
				Display(context, id, out found);
				Assert.False(found);
			}
			finally
			{
				context.CloseConnections();
			}
		}

		/// <summary>
		/// Any messages from the business component are collected but not returned; only the ok
		/// flag reaches the caller.
		/// </summary>
		static bool Apply(IGxContext context, ref SdtApplication application, string mode)
		{
			var messages = new GXBaseCollection<SdtMessages_Message>(context, "Messages.Message", "GeneXus");
			bool ok;
			new applicationbc(context).execute(ref application, ref mode, ref messages, out ok);
			return ok;
		}

		/// <summary>
		/// Only the repository 1 and the id are set before the call. Display mode fills in the
		/// rest, and found is the success flag of that call.
		/// </summary>
		static SdtApplication Display(IGxContext context, long appId, out bool found)
		{
			var application = new SdtApplication(context);
			application.gxTpr_Repid = 1;
			application.gxTpr_Appid = appId;
			found = Apply(context, ref application, "Display");
			return application;
		}
	}
}
