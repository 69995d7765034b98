namespace Jalnora.ReverseEngineering.Config.Properties
{
	/// <summary>
	/// A control that edits one CustomProperty and is shown or hidden with it.
	/// </summary>
	public interface IPropertyControl
	{
		bool Visible { get; set; }
	}
}
