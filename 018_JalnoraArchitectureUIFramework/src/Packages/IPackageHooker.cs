using System;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Packages.Definition;

namespace Jalnora.Architecture.UI.Framework.Packages
{
	//Defines an extension for a given package to support the master package hooking mechanism
	//based upon asking the package if it supports the commands and tool windows that the master package arbitrarily 
	//keeps to a pool and interrogates the plug-ins about its validity before rendering a toolbar, menu, command, et all.
	public interface IPackageHooker
	{
		/// <summary>
		/// Each query answers for one item the master package keeps, and a false answer excludes
		/// that item for this package.
		/// </summary>
		bool IsSupportedToolWindow(Guid guid);
		bool IsSupportedCommand(CommandKey commandKey);
		bool IsSupportedMenu(Menu menu);
		bool SupportCategory(KBObjectCategoryDescriptor category);
		bool SupportObject(KBObjectDescriptor type);
		bool IsPartVisible(Guid part);
        /// <summary>
        /// Unlike the queries above, this adds entries to the given help menu.
        /// </summary>
        void ExtendHelpMenu(IDynamicMenuList dynamicMenu);
    }
}
