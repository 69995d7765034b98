/*
 * Registers this package's editors and tooltip content with the UI framework on initialization,
 * and exposes its type GUID, which the context menu calls use to name the package.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common;
using Jalnora.Packages.Editors.Win.Services;
using System;
using System.Runtime.InteropServices;

namespace Jalnora.Packages.Editors.Win
{
	[Guid("10C255BD-354F-4909-AE11-273E76ACD4A6")]
	public class Package: AbstractPackageUI
	{
		public override string Name
		{ 
			get	
			{ 
				return "WinForms Editor"; 
			} 
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);
			// Base initialization runs first; each part type is then mapped to the editor that
			// opens it.
			AddEditor<WinFormEditor>(PartType.WinForm);
			AddEditor<TransactionStructureEditor>(PartType.Structure);
			UIServices.ToolTip.AddContentProvider(new Services.ToolTipContentProvider());
		}

		public static Guid Guid = typeof(Package).GUID;
	}
}
