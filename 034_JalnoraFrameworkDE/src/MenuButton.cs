/*
 * A toolbar button that carries a command key and exposes its caption, enabled state, image and
 * group position to the menu interfaces. OnClick raises the tool's click handling from code. Clone
 * and InitializeFrom keep the key when the tool is copied.
 */
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Common.Framework.Commands;
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Options;
namespace Jalnora.FrameworkDE
{
	public class MenuButton : ButtonTool, IMenuItem, IMenuListItem
	{
		Image m_Icon;
		CommandKey m_CmdKey;

		public MenuButton(string key, CommandKey cmdKey) : base(key)
		{
			m_CmdKey = cmdKey;
		}

		public CommandKey CommandKey
		{
			get
			{
				return m_CmdKey;
			}
		}

		#region IMenuItem Members

		public string Text
		{
			get { return this.SharedProps.Caption; }
		}

		public bool Enabled
		{
			get
			{
				return this.SharedProps.Enabled;
			}
			set
			{
				this.SharedProps.Enabled = value;
			}
		}

		public Image Image
		{
			get
			{
				// The image is cached on the first read that finds one. Later changes to the
				// appearance image are not seen once the cache is set. If the stored image is not
				// an Image, the field stays null and is looked up again on the next read.
				if (m_Icon == null)
				{
					m_Icon = this.SharedProps.AppearancesSmall.Appearance.Image as Image;
				}
				return m_Icon;
			}
		}

		#endregion

		#region IMenuListItem Members

		public bool IsFirstInGroup
		{
			// True only when the resolved flag and this instance's own flag are both set.
			get { return this.IsFirstInGroupResolved && this.InstanceProps.IsFirstInGroup; }
		}

		/// <summary>
		/// Holds whatever target the caller assigns. Nothing in this class reads it.
		/// </summary>
		public Jalnora.Common.Framework.Commands.ICommandTarget CurrentTarget { get; set; }

		#endregion

		#region IMenuItem Members

		public void OnClick()
		{
			// Runs the same click path that a real click would.
			this.OnToolClick();
		}

		#endregion

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			MenuButton tool = new MenuButton(Key, CommandKey);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			MenuButton src = sourceTool as MenuButton;
			if (src != null)
			{
				// Only a MenuButton source passes on its key.
				m_CmdKey = src.CommandKey;
			}
			base.InitializeFrom(sourceTool, cloneNewInstance);
		}
	}

}
