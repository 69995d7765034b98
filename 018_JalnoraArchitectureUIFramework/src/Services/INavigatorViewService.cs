/*
 * Manages the navigator's tool-window bars: add, insert and remove them, and check, select, test
 * as default or open one in a new window by its Guid.
 */
using System;
using Jalnora.Architecture.UI.Framework.Controls;
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface INavigatorViewService
	{
		void AddBar(IToolWindow toolWindow);
		void InsertBar(IToolWindow toolWindow);
		void RemoveBar(IToolWindow gxToolWindow);
		bool ContainsBar(Guid toolWindowId);
		bool SelectBar(Guid toolWindowId);
		IEnumerable<IToolWindow> ToolWindows { get; }
		bool IsNavigatorDefaultBar(Guid toolWindowId);
		bool OpenInNewWindow(Guid toolWindowId);
	}
}
