/*
 * A state button tool that carries a command key and exposes its checked state through an untyped
 * Value. Clone and InitializeFrom keep the key when the tool is copied.
 */
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Options;
using Jalnora.Architecture.UI.Framework.Items;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.FrameworkDE
{
	public class StateButton : StateButtonTool, IGxTool, IMenuItem
	{
		CommandKey m_CmdKey;

		public StateButton(string key, CommandKey cmdKey) : base(key)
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

		#region IGxTool Members


		public object Value
		{
			get
			{
				// Returned boxed as a bool.
				return Checked;
			}
			set
			{
				// Anything other than a boxed bool throws. Null throws NullReferenceException when
				// it is unboxed.
				this.Checked = (bool)value;
			}
		}

		#endregion

		#region IGxTool Members


		public string Options
		{
			set { /*Not supported*/ }
		}

		#endregion

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			// The new instance gets the key at construction, and InitializeFrom then copies the
			// base state.
			StateButton tool = new StateButton(Key, CommandKey);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			StateButton src = sourceTool as StateButton;
			if (src != null)
			{
				m_CmdKey = src.CommandKey;
			}
			base.InitializeFrom(sourceTool, cloneNewInstance);
		}
	}

}
