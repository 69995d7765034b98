/*
 * Loads property definitions by their loader type names and checks what their resolvers answer for
 * defaults, visibility, applicability and validity against a Bag, a dictionary-backed
 * IPropertyBag. The constructor sets the package manager before any definition loads. Generator
 * and Table build the loader type names. InEachUserMode sets UserMode on the process-wide
 * ContextManager for modes 0 and 1 and restores it afterwards. Bag answers null for any name it
 * does not hold, so each test sets only the properties that matter to its case.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Xunit;

namespace CaldaTro.Resolvers.Tests
{
	public class ResolverSetTests
	{
		// The definitions look their reference settings' object types up in the package manager,
		// which the program has set up before it loads them.
		public ResolverSetTests()
		{
			// It is set only when none is set yet, so a manager installed earlier in the run is
			// kept. xUnit builds a new instance for each test, so this check runs before every
			// test.
			if (Jalnora.Architecture.Common.Packages.PackageManager.Manager == null)
				Jalnora.Architecture.Common.Packages.PackageManager.Manager = Jalnora.Layers.Framework.GeneralPackageManager.Manager;
		}

		// The names the program loads the definitions by: 016/039's attributes for the objects,
		// 039's EnvironmentDefinitionFactory for the generators.
		static PropertiesDefinition Generator(string name)
		{
			// For "CBL" this gives CaldaTro.Resolvers.CBLDefinitionLoader in the assembly
			// CaldaTro.Resolvers.CBL, one assembly per generator. Table uses the shared
			// CaldaTro.Resolvers instead.
			return PropertiesDefinition.GetDefinition(name, string.Format("CaldaTro.Resolvers.{0}DefinitionLoader,CaldaTro.Resolvers.{0}", name));
		}

		[Fact]
		public void WebPanelDefinitionLoadsFromCaldaTroResolvers()
		{
			PropertiesDefinition def = PropertiesDefinition.GetDefinition("WBP", "CaldaTro.Resolvers.WBPDefinitionLoader, CaldaTro.Resolvers");

			Assert.NotNull(def["STD_FUNC_OBJECT"]);
			Assert.NotNull(def["Theme"]);
		}

		[Fact]
		public void WebPanelFactoryAnswersDefaultAndVisibility()
		{
			PropertiesDefinition def = PropertiesDefinition.GetDefinition("WBP", "CaldaTro.Resolvers.WBPDefinitionLoader, CaldaTro.Resolvers");

			object value;
			// With an empty Bag, every property the resolver reads comes back null.
			Assert.True(def["Hint_firstrows"].Resolvers.GetDefaultValue(new Bag(), out value));
			Assert.Equal("UMPV", value);

			// Prompts always show their master page in pop-ups, so the setting is hidden for them.
			CompositeResolver popUp = def["SHOWMASTERPAGE_POPUP"].Resolvers;
			Assert.True(popUp.IsVisible(new Bag { ["IsPrompt"] = false }));
			Assert.False(popUp.IsVisible(new Bag { ["IsPrompt"] = true }));
		}

		[Fact]
		public void CobolDefinitionLoadsFromItsOwnAssembly()
		{
			PropDefinition keyCancel = Generator("CBL")["KEY_CANCEL"];

			object value;
			Assert.True(keyCancel.Resolvers.GetDefaultValue(new Bag(), out value));
			Assert.Equal("12", value);
		}

		[Fact]
		public void ReportLayoutTakesItsSizeFromThePaper()
		{
			PropertiesDefinition layout = PropertiesDefinition.GetDefinition("RPT_LAYOUT", "CaldaTro.Resolvers.RPT_LAYOUTDefinitionLoader, CaldaTro.Resolvers");
			// Only RPT_PAPER_SIZE is set, so both defaults below come from the paper size alone.
			Bag letter = new Bag { ["RPT_PAPER_SIZE"] = 1 };

			object width, height;
			Assert.True(layout["RPT_PAPER_WIDTH"].Resolvers.GetDefaultValue(letter, out width));
			Assert.True(layout["RPT_PAPER_HEIGHT"].Resolvers.GetDefaultValue(letter, out height));
			Assert.Equal(850, width);
			Assert.Equal(1100, height);
		}

		[Fact]
		public void AReportLineIsAsThickAsItsLineWidthAcrossItsDirection()
		{
			PropertiesDefinition line = PropertiesDefinition.GetDefinition("RPT_LINE", "CaldaTro.Resolvers.RPT_LINEDefinitionLoader, CaldaTro.Resolvers");

			object value;
			// Width is checked on a vertical line and height on a horizontal one. The dimension
			// across the line takes RPT_LINEWIDTH, 3 in both cases.
			Assert.True(line["RPT_WIDTH"].Resolvers.GetDefaultValue(new Bag { ["RPT_LINEDIRECTION"] = "Vertical", ["RPT_LINEWIDTH"] = 3 }, out value));
			Assert.Equal(3, value);
			Assert.True(line["RPT_HEIGHT"].Resolvers.GetDefaultValue(new Bag { ["RPT_LINEDIRECTION"] = "Horizontal", ["RPT_LINEWIDTH"] = 3 }, out value));
			Assert.Equal(3, value);
		}

		[Fact]
		public void GeneratorDefinitionsLoadFromTheirOwnAssemblies()
		{
			Assert.NotNull(Generator("JAVA")["PACKAGE"]);
			Assert.NotNull(Generator("CSHARP")["Compiler"]);
		}

		[Fact]
		public void FactoryAnswersDefaultAndVisibility()
		{
			CompositeResolver resolvers = Generator("JAVA")["APP_SERVER_LOG_2CONSOLE"].Resolvers;

			object value;
			Assert.True(resolvers.GetDefaultValue(new Bag(), out value));
			Assert.Equal("0", value);

			// Both bags set GEN_APP_SERVER_LOG to "1", so REMOTE_CALLS is the only difference.
			// ALWAYS shows the setting and NEVER hides it.
			Bag remote = new Bag { ["REMOTE_CALLS"] = "ALWAYS", ["GEN_APP_SERVER_LOG"] = "1" };
			Assert.True(resolvers.IsVisible(remote));
			Bag local = new Bag { ["REMOTE_CALLS"] = "NEVER", ["GEN_APP_SERVER_LOG"] = "1" };
			Assert.False(resolvers.IsVisible(local));
		}

		[Fact]
		public void PropertyWithoutResolverFallsToTheDefinitionDefault()
		{
			PropDefinition confirm = Generator("CSHARPWIN")["CONFIRM"];

			object value;
			// A false return means no resolver supplies a default. The definition's own
			// DefaultValue, "Yes", is what is left.
			Assert.False(confirm.Resolvers.GetDefaultValue(new Bag(), out value));
			Assert.Equal("Yes", confirm.DefaultValue);
		}

		[Fact]
		public void SQLiteUnlimitedPoolIsShownForAnEnabledJdbcPool()
		{
			PropertiesDefinition store = PropertiesDefinition.GetDefinition("DS_SQLITE", "CaldaTro.Resolvers.DS_SQLITEDefinitionLoader, CaldaTro.Resolvers");
			CompositeResolver unlimited = store["UnlimitedRWPool"].Resolvers;

			// ACCESS_TECHNO stays JDBC in both bags, so only PoolRWEnabled changes the answer.
			Assert.True(unlimited.IsVisible(new Bag { ["ACCESS_TECHNO"] = "JDBC", ["PoolRWEnabled"] = true }));
			Assert.False(unlimited.IsVisible(new Bag { ["ACCESS_TECHNO"] = "JDBC", ["PoolRWEnabled"] = false }));
		}

		[Fact]
		public void InformixRubyOnATrustedConnectionTakesAnEmptyUserId()
		{
			PropertiesDefinition store = PropertiesDefinition.GetDefinition("DS_INFORMIX", "CaldaTro.Resolvers.DS_INFORMIXDefinitionLoader, CaldaTro.Resolvers");
			CompositeResolver userId = store["USER_ID"].Resolvers;

			// The user ID is hidden on a trusted connection, so it cannot be asked for there.
			Assert.True(userId.IsValid(new Bag { ["ACCESS_TECHNO"] = "Ruby", ["TRUSTED_CONNECTION"] = "Yes" }, ""));
			// The same empty user ID is invalid once the connection is not trusted.
			Assert.False(userId.IsValid(new Bag { ["ACCESS_TECHNO"] = "Ruby", ["TRUSTED_CONNECTION"] = "No" }, ""));
		}

		[Fact]
		public void ANewFilterRangeDefaultsToAnOperatorOfItsList()
		{
			PropertiesDefinition range = PropertiesDefinition.GetDefinition("QueryFilterRangeObject", "CaldaTro.Resolvers.QueryFilterRangeObjectDefinitionLoader, CaldaTro.Resolvers");
			PropDefinition op = range["QueryFilterRangeOperator"];

			object value;
			Assert.True(op.Resolvers.GetDefaultValue(new Bag(), out value));
			// GetNameFromValue maps the stored value back to its list entry's name. The default is
			// therefore checked as the list's "=" entry, not by its raw value.
			Assert.Equal("=", op.Resolvers.GetNameFromValue(value));
			// The resolver's default and the definition's DefaultValue must agree.
			Assert.Equal(value, op.DefaultValue);
		}

		[Fact]
		public void TableCellsAndColumnsTakeABackgroundWhereTheyTakeABackgroundColor()
		{
			// For cells and for columns, in each user mode and for both abstract and plain layout
			// controls, bgColor and backgroundGX must give the same applicability.
			foreach (PropertiesDefinition def in new[] { Table("HTMLTBLCELL"), Table("HTMLTBLCOL") })
				InEachUserMode(control =>
					Assert.Equal(def["bgColor"].Resolvers.IsApplicable(control), def["backgroundGX"].Resolvers.IsApplicable(control)));
		}

		[Fact]
		public void TableCellsAndColumnsReadTheUserModeAsTheTableDoes()
		{
			PropertiesDefinition table = Table("HTMLTBL");
			foreach (PropertiesDefinition def in new[] { Table("HTMLTBLCELL"), Table("HTMLTBLCOL") })
				InEachUserMode(control =>
				{
					// The table is the reference here. A cell or column must answer as the table
					// does, for bgColor applicability and align visibility, under the same
					// UserMode and control kind.
					Assert.Equal(table["bgColor"].Resolvers.IsApplicable(control), def["bgColor"].Resolvers.IsApplicable(control));
					Assert.Equal(table["align"].Resolvers.IsVisible(control), def["align"].Resolvers.IsVisible(control));
				});
		}

		static PropertiesDefinition Table(string name)
		{
			return PropertiesDefinition.GetDefinition(name, string.Format("CaldaTro.Resolvers.{0}DefinitionLoader, CaldaTro.Resolvers", name));
		}

		/// <summary>
		/// Runs the check for an abstract layout control and a plain one in each user mode. The resolvers
		/// read UserMode from the design context, which the program fills from its settings; the test sets
		/// it there and puts back what was there.
		/// </summary>
		static void InEachUserMode(System.Action<Bag> check)
		{
			// The cast gives access to the concrete ContextManager's indexer. The instance is
			// shared by the whole process, so a value left in it would reach later tests.
			ContextManager context = (ContextManager)ContextManager.Instance;
			object before = context["UserMode"];
			try
			{
				foreach (int mode in new[] { 0, 1 })
				{
					context["UserMode"] = mode;
					check(new Bag { ["IsAbstractLayoutControl"] = false });
					check(new Bag { ["IsAbstractLayoutControl"] = true });
				}
			}
			finally
			{
				// Restoring in finally means a failing check cannot leave UserMode at 0 or 1 for
				// the tests that follow.
				context["UserMode"] = before;
			}
		}

		/// <summary>
		/// An object of the test's own: a plain bag of named values.
		/// </summary>
		sealed class Bag : IPropertyBag
		{
			/// <summary>
			/// An absent name reads as null and counts as default. Setting a name, even to null,
			/// makes it non-default until it is reset.
			/// </summary>
			readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

			public object this[string name]
			{
				get { return ((IPropertyBag)this).GetPropertyValue(name); }
				set { m_values[name] = value; }
			}

			object IPropertyBag.GetPropertyValue(string propName)
			{
				object value;
				return m_values.TryGetValue(propName, out value) ? value : null;
			}

			T IPropertyBag.GetPropertyValue<T>(string propName)
			{
				object value = this[propName];
				// A missing value, or one of another type, gives default(T) (0 for int, null for a
				// reference type) instead of throwing a cast error.
				return value is T ? (T)value : default(T);
			}

			void IPropertyBag.SetPropertyValue(string propName, object value)
			{
				m_values[propName] = value;
			}

			bool IPropertyBag.IsPropertyDefault(string propName)
			{
				// "Default" here means never set since the last Reset or ResetProperty, not equal
				// to some default value.
				return !m_values.ContainsKey(propName);
			}

			void IPropertyBag.ResetProperty(string propName)
			{
				m_values.Remove(propName);
			}

			void IPropertyBag.Reset()
			{
				m_values.Clear();
			}
		}
	}
}
