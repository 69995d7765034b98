/*
 * Wraps the toolbar's popup colour picker so that it carries a command key and exposes the
 * selected colour through an untyped Value. Clone and InitializeFrom carry the key over to copies
 * of the tool.
 */
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Options;
using Jalnora.Architecture.UI.Framework.Items;
using Jalnora.Architecture.UI.Framework;

namespace Jalnora.FrameworkDE
{
	public class ColorPicker : PopupColorPickerTool, IGxTool, IMenuItem
	{
		CommandKey m_CmdKey;

		public ColorPicker(string key, CommandKey cmdKey) : base(key)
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

		public object Value
		{
			get
			{
				return this.SelectedColor;
			}
			set
			{
				// A non-Color value throws InvalidCastException. A null value throws
				// NullReferenceException when it is unboxed.
				this.SelectedColor = (System.Drawing.Color)value;
			}
		}

		public string Options
		{
			set { /*Not Supported*/ }
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			// The key is passed at construction. InitializeFrom then copies it again along with
			// the base tool state.
			ColorPicker tool = new ColorPicker(Key, CommandKey);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			ColorPicker src = sourceTool as ColorPicker;
			// When the source is some other tool type, this instance keeps its own key.
			if (src != null)
			{
				m_CmdKey = src.CommandKey;
			}
			base.InitializeFrom(sourceTool, cloneNewInstance);
		}
	}

}
