namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// Implemented only by toolbox items that supply tooltip text.
	/// </summary>
	public interface ITooltipToolboxItem : IToolboxItem
	{
		//Returns the tooltip for this item
		string Tooltip { get; }
	}
}
