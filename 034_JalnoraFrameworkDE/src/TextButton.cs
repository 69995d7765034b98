/*
 * A text box tool that carries a command key and exposes its text through an untyped Value. It
 * also reports whether it has keyboard focus. Clone and InitializeFrom keep the key when the tool
 * is copied.
 */
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Options;
using Jalnora.Architecture.UI.Framework.Items;

namespace Jalnora.FrameworkDE
{
	public class TextButton : TextBoxTool, IGxTool, IMenuItem
	{
		CommandKey m_CmdKey;

		public TextButton(string key, CommandKey cmdKey) : base(key)
		{
			m_CmdKey = cmdKey;
			// Set in the constructor, so every instance, including clones, shows text only.
			this.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
		}

		public CommandKey CommandKey
		{
			get
			{
				return m_CmdKey;
			}
		}

		#region IGxTool Members


		public object Value
		{
			get
			{
				return this.Text;
			}
			set
			{
				// A non-string value throws InvalidCastException. Null is accepted and is passed
				// on as is.
				this.Text = (string)value;
			}
		}

		#endregion

		#region IGxTool Members


		public string Options
		{
			set { /*Not supported*/ }
		}

		#endregion

		#region IMenuItem Members

		public bool Focused
		{
			get
			{
				// When no editor exists yet, focus is judged by whether this is the active tool.
				// Otherwise the editor's own focus state is used.
				return this.Editor == null ? this.IsActiveTool : this.Editor.Focused;
			}
		}

		#endregion

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			TextButton tool = new TextButton(Key, CommandKey);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			// A source of another type leaves the key as it was set in the constructor.
			TextButton src = sourceTool as TextButton;
			if (src != null)
			{
				m_CmdKey = src.CommandKey;
			}
			base.InitializeFrom(sourceTool, cloneNewInstance);
		}
	}

}
