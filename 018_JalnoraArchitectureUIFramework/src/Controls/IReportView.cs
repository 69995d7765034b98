using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// A list of ReportItem entries with its own context menu, an optional top pane and XSL
	/// extension objects. Icon, ObjectForScripting, DragDropController, CanRemove, StateImages and
	/// the two state strings can only be set, so the caller must keep its own copies. AddCommand
	/// has a second overload that also takes a QueryHandler.
	/// </summary>
	public interface IReportView
	{
		//Closes the report view.
		void Close();

		//Clears the report view.
		void Clear();

		//adds an item in the report view.
		void AddItem(ReportItem item);

		//adds items in the report view.
		void AddItems(IEnumerable<ReportItem> items);

		//removes and item from the list items.
		void RemoveItem(ReportItem item);

		//removes a collection of items from the items list.
		void RemoveItems(IEnumerable<ReportItem> items);

		//Sets an specific item as selected.
		void SelectItem(ReportItem item);
        
		//Returns the selected item.
		ReportItem SelectedItem { get; }

		//Gets the items collection.
		IEnumerable<ReportItem> Items { get; }

		//Sets the icon to be used in the tab page.
		Icon Icon { set; }

		//Sets the control to be added on top of the report pane.
		void SetTopPane(ReportViewPane control);

		//Sets the object to be used by the report view.
		object ObjectForScripting { set; }

		//Sets the DragDropController.
		IDragDropController DragDropController { set; }

		//Indicates if the user can remove the items from the view.
		bool CanRemove { set; }

		//Adds a menu item to the report view context menu.
		void AddCommand(CommandKey commandKey, ExecHandler onExec);

        //Adds a menu item to the report view context menu.
        void AddCommand(CommandKey commandKey, ExecHandler onExec, QueryHandler onQuery);

		//Invoked when the user right click an area with no report items.
		event System.EventHandler NoItemContextMenu;

		//Adds XslExtensionObject
		void AddXslExtensionObject(string namespaceUri, object extension);

		//State Images to be used in Report View. Current values expected
		ImageList StateImages { set; }

		//State string to be used for the image in the report view when warnings are used
		string WarningState { set; }

		//State string to be used for the image in the report view when errors are used
		string ErrorState { set; }
	}
}
