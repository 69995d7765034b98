using System;
using Jalnora.Common.Framework.ComponentModel;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// A tool window that inspects either one object or an array of them, and also writes errors,
	/// warnings and messages to a console.
	/// </summary>
	public interface IPropertyInspector : IToolWindow
	{
		//Sets the object to inspect.
		object SelectedObject { get; set; }

		//Sets the objects to inspect.
		object[] SelectedObjects { get; set; }

		event EventHandler SelectedObjectsModified;   //raised as part of returned properties modification

		//Virtually invokes Clear method.
		void Clear();

		//Read-only property that tells if the object has been made visible to the user.
		bool Visible { get; }

		//Writes an error message in the console.
		void WriteError(string message);

		//Writes a warning in the console.
		void WriteWarning(string message);

		//Writes a message in the console.
		void WriteMessage(string message);
	}
}
