using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// A control on the win form designer's surface: its name and properties, the design control
	/// that holds it, and the steps the designer calls as it adds and loads controls.
	/// </summary>
	public interface IDesignControl
	{
		string Name { get; set; }
		string PropertiesSerialization { get; set; }
		PropertiesObject Properties { get; }
		IDesignControl ParentControl { get; }

		void OnControlAdded();
		bool OnControlAdding();
		void OnControlLoaded();
		bool InitializeControlIfNeeded();

		void AddChild(IDesignControl control);
	}
}
