using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers.IO;
using Jalnora.FrameworkDE;
using Jalnora.FrameworkDE.Commands;
using Jalnora.Layers.Framework;
using Jalnora.Packages.Definition;
using Xunit;
using Menu = Jalnora.Packages.Definition.Menu;
using Command = Jalnora.Packages.Definition.Command;

namespace Jalnora.IDE.Tests
{
	/// <summary>
	/// The main window under Xvfb: its menus built from a package's definitions, its workspace
	/// written on close and read back, and a command run through the command manager.
	/// </summary>
	public class MainWindowTests
	{
		static readonly Guid PackageId = new Guid("5D3B0F7E-1A64-4C55-9E0B-2B1C8F4E7A10");

		static MdiMainWindow NewWindow()
		{
			Jalnora.Architecture.Common.Services.Services.Provider = GxServiceManager.Services;
			IGxServiceProviderExtensions.EnsureProduct();
			MdiMainWindow form = new MdiMainWindow();
			MdiMainWindow.Environment = form;
			return form;
		}

		/// <summary>
		/// Builds the menus of one package with a File menu holding its OpenKB command, as the start
		/// does for each package in the build.
		/// </summary>
		static CommandManager BuildMenus(MdiMainWindow form, ICommandTarget packageTarget)
		{
			CommandManager commands = new CommandManager();
			commands.TargetManager = new SingleTargetManager(packageTarget);
			MenuBuilder builder = new MenuBuilder(form.Menu, commands);
			CommandDefinition open = new CommandDefinition { id = "OpenKB" };
			Menu main = new Menu { id = "Main", type = MenuType.Mainmenu, Items = new object[] { new Popup { id = "File", name = "File", Items = new object[] { new Command { refid = "OpenKB" } } } } };
			builder.AddMenus(new[] { main }, new[] { open }, null, new DefaultMenuResolver(PackageId, null, null));
			builder.BuildMenus();
			return commands;
		}

		static ToolStripMenuItem OpenFileMenu(MdiMainWindow form)
		{
			form.Show();
			Application.DoEvents();
			MenuStrip bar = form.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<MenuStrip>()).Single();
			ToolStripMenuItem file = (ToolStripMenuItem)bar.Items[0];
			file.ShowDropDown();
			// The refresh the menu's opening queues (its commands queried) runs, as in the running IDE.
			Application.DoEvents();
			return file;
		}

		[Fact]
		public void MainWindow_Shown_HasMenusBuiltFromPackageDefinitions()
		{
			using (MdiMainWindow form = NewWindow())
			{
				BuildMenus(form, new RecordingTarget());

				ToolStripMenuItem file = OpenFileMenu(form);

				Assert.Equal("&File", file.Text);
				Assert.Equal("&OpenKB", file.DropDownItems[0].Text);
				// The open menu keeps its item on the menu bar (a rebuilt bar left it without one).
				Assert.True(file.DropDown.Visible);
				Assert.NotNull(file.GetCurrentParent());
				// Closed before the window goes: left open, Mono's next paint of it (its bar disposed) throws and closes
				// the thread's windows, the IDE's of KBServiceTests among them.
				file.HideDropDown();
			}
		}

		[Fact]
		public void Workspace_WrittenOnClose_IsReadBackByTheNextWindow()
		{
			string workspace = Path.Combine(PathHelper.UserAppDataPath, "Workspace.xml");
			File.Delete(workspace);
			using (MdiMainWindow form = NewWindow())
			{
				form.InitializeDockingAreas();
				form.Show();
				form.WindowState = FormWindowState.Normal;
				form.Size = new System.Drawing.Size(900, 640);
				form.Close();
			}
			Assert.True(File.Exists(workspace));

			using (MdiMainWindow next = NewWindow())
			{
				XmlDocument memento = new XmlDocument();
				// Read through a stream: under the test host, loading by path goes through a URL
				// resolver that fails to open the file.
				using (FileStream stream = File.OpenRead(workspace))
					memento.Load(stream);
				next.SetMemento(memento);
				Assert.Equal(new System.Drawing.Size(900, 640), next.Size);
				Assert.Equal(4, next.DockManager.DockAreas.Count);
			}
		}

		[Fact]
		public void Command_ClickedInTheMenu_RunsInThePackagesCommandTarget()
		{
			using (MdiMainWindow form = NewWindow())
			{
				RecordingTarget target = new RecordingTarget();
				BuildMenus(form, target);

				OpenFileMenu(form).DropDownItems[0].PerformClick();

				Assert.Equal(new CommandKey(PackageId, "OpenKB"), target.Executed);
			}
		}

		sealed class SingleTargetManager : ICommandTargetManager
		{
			readonly ICommandTarget m_Target;
			public SingleTargetManager(ICommandTarget target) { m_Target = target; }
			public System.Collections.Generic.IEnumerable<ICommandTarget> BeforePackageChainOfCommand() { return new ICommandTarget[0]; }
			public System.Collections.Generic.IEnumerable<ICommandTarget> AfterPackageChainOfCommand() { return new ICommandTarget[0]; }
			public System.Collections.Generic.IEnumerable<ICommandTarget> CurrentChainOfCommand(CommandKey commandKey) { return new[] { m_Target }; }
			public ICommandTarget GetPackage(Guid guid) { return guid == PackageId ? m_Target : null; }
		}
	}

	static class IGxServiceProviderExtensions
	{
		static bool s_Added;

		/// <summary>Registers the product service once: the menu builder asks it which commands the product has.</summary>
		public static void EnsureProduct()
		{
			if (s_Added)
				return;
			GxServiceManager.Services.AddService(null, new AllFeaturesProduct());
			s_Added = true;
		}
	}
}
