/*
 * Registers the report editor package with the host UI framework. Initialize runs the base setup
 * and then loads object types, part types and editors, which maps ReportEditor to LayoutPart by
 * that part type's GUID. PostInitialize then adds the report settings category under "Editors" in
 * Tools/Options.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Helper;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Packages.ReportEditor
{
	[Guid("27a96957-db13-4857-b7ac-e1b558b15655")]
	public class Package : Jalnora.Architecture.UI.Framework.Packages.AbstractPackageUI
	{
		/// <summary>
		/// Read by reflection from the class's Guid attribute, so it always equals the value
		/// declared on the type.
		/// </summary>
		public static Guid Guid = typeof(Package).GUID;

		public override string Name
		{
			get
			{
				return "Report Editor";
			}
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);

			LoadObjectTypes();
			LoadPartTypes();
			LoadEditors();
		}

		public override void PostInitialize()
		{
			base.PostInitialize();

			LoadCategories();
		}

		private void LoadCategories()
		{
			UIServices.ToolsOptions.RegisterCategory(Editors.Common.Report.Settings.Category, "Editors");
		}

		private void LoadObjectTypes()
		{

		}

		private void LoadPartTypes()
		{

		}

		private void LoadEditors()
		{

			AddEditor<ReportEditor>(typeof(LayoutPart).GUID);
		}
	}
}
