/*
 * Sets up the diagram package inside the host UI framework. Initialize runs the base setup,
 * installs the Nevron license, and then runs the load steps. Of those steps only LoadEditors does
 * anything: it maps the diagram part type to DiagramEditor. PostInitialize later registers the
 * diagram options category with Tools Options.
 */
using System;

using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.Common.Services;
using System.Runtime.InteropServices;
using Jalnora.Packages.Diagram.Dialogs;
using CaldaTro.Common.Parts;
using Nevron.Utility;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Packages.Diagram
{
	[Guid("a4973187-f704-42ac-899c-c961d40b40a0")]
	public class DiagramPackage : AbstractPackageUI
	{
		public static readonly Guid guid= typeof(DiagramPackage).GUID;
		/// <summary>
		/// Nevron license key
		/// </summary>
		private static string Nevron2006Q1License = "<nevron-license-key>";

		public override string Name
		{
			get { return "Diagram Editor"; }
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);

			// This runs before the load steps, so the license is in place before any editor is
			// registered.
			InitializeNevronLicense();

			LoadCategories();
			LoadObjectTypes();
			LoadPartTypes();
			LoadEditors();
		}

		public override void PostInitialize()
		{
			base.PostInitialize();

            UIServices.ToolsOptions.RegisterCategory(ConfigurationOptions.Category);
		}

		void LoadCategories()
		{
		}

		public static void InitializeNevronLicense()
		{
			NLicense license = new NLicense(DiagramPackage.Nevron2006Q1License);
			NLicenseManager.Instance.SetLicense(license);
			NLicenseManager.Instance.LockLicense = true;
		}

		void LoadObjectTypes()
		{
		}

		void LoadPartTypes()
		{
		}

		void LoadEditors()
		{
			AddEditor<DiagramEditor>(DiagramPart.TypeGuid);
		}
	}
}
