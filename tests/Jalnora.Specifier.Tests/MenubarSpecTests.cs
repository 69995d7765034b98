using System;
using System.Collections.Generic;
using System.IO;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Specifier.Helper;
using Jalnora.Udm.Layers.Common;
using Xunit;
using MBROPTION = CaldaTro.Common.Properties.MBROPTION;

// The menu bar object type, declared as the package that holds it declares it, with its parts.
[assembly: KBObjectsDeclaration(typeof(Menubar))]
[assembly: KBObjectPartsDeclaration(typeof(MenubarPart), typeof(VariablesPart), typeof(EventsPart), typeof(DocumentationPart))]

namespace Jalnora.Specifier.Tests
{
	/// <summary>
	/// Starts the business layer once for the tests as the build tasks do (Jalnora.Core.Connector:
	/// services, package manager, the core package) with an empty packages folder, and adds a
	/// package holding the menu bar object type.
	/// </summary>
	public sealed class BusinessLayer
	{
		public BusinessLayer()
		{
			string packages = Path.Combine(Path.GetTempPath(), "specifier_packages");
			Directory.CreateDirectory(packages);
			Jalnora.Core.Connector.CustomStartBL(AppDomain.CurrentDomain.BaseDirectory, packages, false);
			ObjectTypes types = new ObjectTypes();
			GeneralPackageManager.Manager.AddPackage(types);
			GeneralPackageManager.Manager.InitializePackage(types, GxServiceManager.Services);
		}

		[System.Runtime.InteropServices.Guid("5A0E2D71-3B9C-4F18-8E6A-1C7D2B4F9A63")]
		sealed class ObjectTypes : AbstractPackage
		{
			public ObjectTypes()
			{
				AddObjectType<Menubar>();
				AddPart<MenubarPart>();
				AddPart<VariablesPart>();
				AddPart<EventsPart>();
				AddPart<DocumentationPart>();
			}

			public override string Name
			{
				get { return "Specifier.Tests.ObjectTypes"; }
			}
		}
	}

	[CollectionDefinition("BusinessLayer")]
	public sealed class BusinessLayerCollection : ICollectionFixture<BusinessLayer>
	{
	}

	/// <summary>
	/// A menu bar of a KB specified as the specifier asks for it (SpecifierFacade.AssertMenubar,
	/// which the specifier's host calls for a menu bar object): a menu_i fact per option.
	/// </summary>
	[Collection("BusinessLayer")]
	public class MenubarSpecTests : IClassFixture<StandInServer>
	{
		readonly StandInServer m_Server;

		public MenubarSpecTests(StandInServer server)
		{
			m_Server = server;
		}

		[Fact]
		public void EachOptionOfAMenubarIsAssertedUnderItsParentAndToolbarButtonsAfterTheMainbar()
		{
			KBConnectionInfo info = m_Server.NewKB("menubar");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			Facts facts = new Facts();
			IPrologFunctions prolog = Global.Prolog;
			Global.Prolog = facts;
			try
			{
				Menubar menubar = new Menubar(kb.DesignModel) { Name = "Main" };
				MenuBarOption file = Option(menubar, "File", "&File");
				MenuBarOption open = Option(menubar, "Open", "&Open");
				open.SetPropertyValue(MBROPTION.ShortCutKey, new ShortcutKeys(ShortcutKeys.Keys.O) { Control = true });
				file.Commands.Add(open);
				file.Commands.Add(Option(menubar, "Exit", "E&xit"));
				menubar.MenubarStructure.Mainbar.Add(file);
				menubar.MenubarStructure.Toolbar.Add(Option(menubar, "Refresh", "Refresh"));

				Global.SpecifierFacade.AssertMenubar(menubar);
			}
			finally
			{
				Global.Prolog = prolog;
				kb.Close();
				m_Server.DropDatabase(info);
			}

			Assert.Equal(new[]
			{
				"menu_i(1,0,m,file,'&File',[popup])",
				"menu_i(2,1,m,open,'&Open',['O (Control)'])",
				"menu_i(3,1,m,exit,'E&xit',[])",
				"menu_i(4,0,t,refresh,'',[tooltip('Refresh')])",
			}, facts.Asserted);
		}

		static MenuBarOption Option(Menubar menubar, string id, string caption)
		{
			return new MenuBarOption(menubar) { Id = id, Caption = caption, Enable = true };
		}

		/// <summary>
		/// The specifier's logic engine as its host hands it in: keeps the facts asserted.
		/// </summary>
		sealed class Facts : IPrologFunctions
		{
			public readonly List<string> Asserted = new List<string>();

			public void Assert(string s) { Asserted.Add(s); }
			public void SetError(string s) { }
			public void SetWarning(string s) { }
			public string Call(string fact) { return null; }
			public string CallBacktrack() { return null; }
			public void CallCut() { }
		}
	}
}
