/*
 * Extends the toolbar manager in two ways. First, it lets callers run a shortcut key through the
 * base class's non-public shortcut handling, as if the form were active. Second, it keeps one help
 * keyword in step with whichever tool is currently activated. m_ForceIsFormActive is true only for
 * the duration of the reflective call, and m_LastHelpKeyword remembers the keyword that was added
 * so it can be replaced or removed later.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace Jalnora.FrameworkDE
{
	public class ToolBarManager : UltraToolbarsManager
	{
		protected override bool IsFormActive
		{
			get
			{
				// While a shortcut is being forwarded, the base class is told the form is active,
				// so it does not skip the shortcut.
				if (m_ForceIsFormActive)
					return true;
				return base.IsFormActive;
			}
		}

		private bool m_ForceIsFormActive;

		public ToolBarManager(IContainer cont)
			: base(cont)
		{
		}

		public ToolBarManager()
			: base()
		{
		}

		private void InitializeComponent()
		{
			((ISupportInitialize)(this)).BeginInit();
			((ISupportInitialize)(this)).EndInit();
		}

		/// <summary>
		/// Looks up TryProcessShortcut by reflection on the base type and invokes it with the key
		/// code and modifiers. Returns false if that method cannot be found, and otherwise returns
		/// whatever the method reports.
		/// </summary>
		public bool TryExecuteMenuActionByShortcut(int keyCode, Keys modifierKeys)
		{
			bool done = false;
			MethodInfo mi = this.GetType().BaseType.GetMethod("TryProcessShortcut", BindingFlags.Instance | BindingFlags.NonPublic);
			if (mi != null)
			{
				m_ForceIsFormActive = true;
				done = (bool)mi.Invoke(this, new object[] { keyCode, modifierKeys });
				m_ForceIsFormActive = false;
			}
			return done;
		}

		private string m_LastHelpKeyword;

		protected override void OnAfterToolActivate(ToolEventArgs e)
		{
			base.OnAfterToolActivate(e);

			if (UIServices.IsHelpAvailable)
			{
				try
				{
					IMenuItem menu = e.Tool as IMenuItem;
					string keyword;
					// Tools with a command key get a keyword such as "command.Save:Pkg" for a
					// command named Save in package Pkg. Every other tool falls back to
					// "menuitem." followed by its tool key.
					if (menu != null && menu.CommandKey != CommandKey.Empty)
						keyword = string.Format("command.{0}:{1}", menu.CommandKey.Name, menu.CommandKey.Package);
					else
						//id generico, si el subkey es package#:#nombre
						keyword = string.Format("menuitem." + e.Tool.Key);

					// Replacing the previous keyword, instead of adding another one, keeps at most
					// one keyword from this manager registered at a time.
					if (m_LastHelpKeyword != null)
						UIServices.Help.ReplaceKeyword(m_LastHelpKeyword, keyword);
					else
						UIServices.Help.AddKeyword(keyword);
					m_LastHelpKeyword = keyword;
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
				}
			}
		}

		protected override void OnAfterToolDeactivate(ToolEventArgs e)
		{
			base.OnAfterToolDeactivate(e);
			// The keyword is cleared only after RemoveKeyword succeeds. If that call fails, the
			// keyword is kept and a later activation replaces it.
			if (m_LastHelpKeyword != null && UIServices.IsHelpAvailable)
			{
				try
				{
					UIServices.Help.RemoveKeyword(m_LastHelpKeyword);
					m_LastHelpKeyword = null;
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
				}
			}
		}
	}
}
