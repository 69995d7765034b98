using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// A control on a form's design surface: its name, properties (also as their serialized
	/// text) and parent control, and the steps of being added to and loaded in the form.
	/// </summary>
	public interface IDesignControl
	{
		string Name { get; set; }
		PropertiesObject Properties { get; }
		IDesignControl ParentControl { get; }
		string PropertiesSerialization { get; }
		bool OnControlAdding();
		void OnControlAdded();
		void OnControlLoaded();
		void DoDefaultAction();
	}
}
