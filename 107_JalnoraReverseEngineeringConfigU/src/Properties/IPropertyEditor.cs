namespace Jalnora.ReverseEngineering.Config.Properties
{
	/// <summary>
	/// A form that edits one CustomProperty in place.
	/// </summary>
	public interface IPropertyEditor
	{
		void EditProperty(CustomProperty prop);
	}
}
