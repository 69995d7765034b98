using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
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

		/// <summary>
		/// The IDE started from its exe ends once its window is closed (WM_DELETE_WINDOW, as a window manager's close
		/// button sends it): its packages close, the debugger's with its socket server's thread.
		/// </summary>
		[Fact]
		public void TheIDEStartedFromItsExeEndsWhenItsWindowIsClosed()
		{
			IntPtr display = X11.XOpenDisplay(null);
			IntPtr[] before = X11.TopWindows(display, "Jalnora");
			string settings = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ide-close-" + Guid.NewGuid().ToString("N"))).FullName;
			System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "Jalnora.FrameworkDE.exe") { WorkingDirectory = KBServiceTests.IdeDirectory(), UseShellExecute = false };
			// A settings folder of its own: the workspace it writes on close is not the user's.
			start.EnvironmentVariables["XDG_CONFIG_HOME"] = settings;
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (System.Diagnostics.Process ide = System.Diagnostics.Process.Start(start))
			try
			{
				IntPtr window = IntPtr.Zero;
				for (DateTime until = DateTime.UtcNow.AddSeconds(120); window == IntPtr.Zero && !ide.HasExited && DateTime.UtcNow < until; System.Threading.Thread.Sleep(500))
					window = X11.TopWindows(display, "Jalnora").Except(before).FirstOrDefault();
				Assert.NotEqual(IntPtr.Zero, window);

				X11.Close(display, window);
				Assert.True(ide.WaitForExit(60000), "the IDE's process ends once its window is closed");
			}
			finally
			{
				if (!ide.HasExited)
					ide.Kill();
				X11.XCloseDisplay(display);
				Directory.Delete(settings, true);
			}
		}

		/// <summary>
		/// The X calls a window manager makes to find a top-level window by its name and ask it to close; X errors (a
		/// window gone meanwhile) are ignored while they run.
		/// </summary>
		static class X11
		{
			const string Lib = "libX11.so.6";
			delegate int ErrorHandler(IntPtr display, IntPtr error);
			static readonly ErrorHandler Ignore = (display, error) => 0;
			[DllImport(Lib)] public static extern IntPtr XOpenDisplay(string name);
			[DllImport(Lib)] public static extern int XCloseDisplay(IntPtr display);
			[DllImport(Lib)] static extern IntPtr XSetErrorHandler(IntPtr handler);
			[DllImport(Lib)] static extern IntPtr XDefaultRootWindow(IntPtr display);
			[DllImport(Lib)] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
			[DllImport(Lib)] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
			[DllImport(Lib)] static extern int XFree(IntPtr data);
			[DllImport(Lib)] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
			[DllImport(Lib)] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref ClientMessage message);
			[DllImport(Lib)] static extern int XSync(IntPtr display, bool discard);

			/// <summary>An XClientMessageEvent in the XEvent's size.</summary>
			[StructLayout(LayoutKind.Sequential, Size = 192)]
			struct ClientMessage { public int Type; public IntPtr Serial; public int SendEvent; public IntPtr Display; public IntPtr Window; public IntPtr MessageType; public int Format; public IntPtr Protocol, Time; }

			static T Guarded<T>(IntPtr display, Func<T> call)
			{
				IntPtr previous = XSetErrorHandler(Marshal.GetFunctionPointerForDelegate(Ignore));
				try { T result = call(); XSync(display, false); return result; }
				finally { XSetErrorHandler(previous); }
			}

			public static IntPtr[] TopWindows(IntPtr display, string name)
			{
				return Guarded(display, () =>
				{
					IntPtr root, parent, children;
					int count;
					if (XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count) == 0)
						return new IntPtr[0];
					IntPtr[] windows = new IntPtr[count];
					if (count > 0)
					{
						Marshal.Copy(children, windows, 0, count);
						XFree(children);
					}
					return windows.Where(window =>
					{
						IntPtr text;
						if (XFetchName(display, window, out text) == 0 || text == IntPtr.Zero)
							return false;
						string fetched = Marshal.PtrToStringAnsi(text);
						XFree(text);
						return fetched == name;
					}).ToArray();
				});
			}

			public static void Close(IntPtr display, IntPtr window)
			{
				ClientMessage message = new ClientMessage { Type = 33, Window = window, Format = 32, MessageType = XInternAtom(display, "WM_PROTOCOLS", false), Protocol = XInternAtom(display, "WM_DELETE_WINDOW", false) };
				Guarded(display, () => XSendEvent(display, window, false, IntPtr.Zero, ref message));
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
