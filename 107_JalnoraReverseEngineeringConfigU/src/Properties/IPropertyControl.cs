namespace Jalnora.ReverseEngineering.Config.Properties
{
	/// <summary>
	/// A control that edits one CustomProperty: it shows the property's label and value, offers
	/// its converter's values, and is shown or hidden with it.
	/// </summary>
	public interface IPropertyControl
	{
		bool Visible { get; set; }
		string Text { get; set; }
		string LabelText { get; set; }
		bool Editable { get; set; }
		char PasswordChar { get; set; }
		void ClearItems();
		void AddItem(object item);
	}
}
