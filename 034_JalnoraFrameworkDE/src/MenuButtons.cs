/*
 * Defines two popup menu tools that forward their constructors to BasePopupMenuTool and override
 * Clone to build a new instance from the current Key and CommandKey.
 */
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE
{
public class ListTool : Jalnora.FrameworkDE.BasePopupMenuTool
{
	public ListTool(string key) : base(key)
	{}

	public ListTool(string key, CommandKey cmdKey) : base(key, cmdKey)
	{}

	public ListTool(string key, CommandKey cmdKey, IAppearance appearance) : base(key, cmdKey, appearance)
	{}

	protected override BaseMenuListAppearancePopup Clone()
	{
		// The clone also receives m_App.ItemsAppearance through the three-argument constructor.
		return new ListTool(Key, CommandKey, m_App.ItemsAppearance);
	}
}

public class ContextPopupMenu : BasePopupMenuTool
{
	public ContextPopupMenu(string key, CommandKey cmdKey) : base(key, cmdKey)
	{}

	protected override BaseMenuListAppearancePopup Clone()
	{
		// Only the key and command key carry over to the clone.
		return new ContextPopupMenu(Key, CommandKey);
	}
}
}
