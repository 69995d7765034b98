using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	//An object that might or might not have children, 
	//i.e. a leaf node or a node.
	public interface IModelTreeNode : ICommandTarget, IComparable<IModelTreeNode>
	{
		//Used when drawing the node.
		string Text { get; }

		//Returns the low cost icon for the node when drawn selected.
		Icon LowCostSelectedIcon { get; }

		//Returns the low cost icon for the node when drawn unselected.
		Icon LowCostUnselectedIcon { get; }

		//Returns the icon for the node when drawn selected.
		Icon SelectedIcon { get; }

		//Returns the icon for the node when drawn unselected.
		Icon UnselectedIcon { get; }

		//Returns the data for the node.  This can be custom data or it
		//might be an object, etc.  If we aren't going to display the data
		//in any capacity, we should return null.
		object Data { get; }

		//Returns a data object that can be saved to the ISaveableNotifier for
		//this node. If it returns null, we aren't going to be saving any info.
		ISaveableNodeData DataToSave { get; }

		//Returns the data for the node for drag/drop operations.  This may
		//or not be the same as Data above.  It will return null if the data
		//isn't valid for drag/drop.
		object DragDataObject { get; }

		//Notification that the data for this node has changed.
		event EventHandler DataChanged;

		//Used when the node is reselected inside the treeview,
		//if it returns true, the node will be reloaded.  The default
		//behavior for nodes is to not override this and return false,
		//leaving the node expanded so the user can do something meaningful.
		//This means that ReloadChildren() must take in consideration if children
		//were ever loaded and perform the operation only if true.
		bool ShouldReload { get; set; }

		//if it's false, the node won't be drawn inside the tree view.
		bool Visible { get; }

		//Called before dragging/dropping if the tree has drag/drop 
		//enabled.  It let's the node determine if it can accept what
		//was dragged/dropped on it.
		bool SupportDrop(IDataObject dataObject);

		//Returns a vector containing all the children for this node.
		IList<IModelTreeNode> Nodes { get; }

		//Tells the tree view if it should show the +/- button
		//if there are no nodes.
		bool HasChildren { get; }

		//Tells the tree view if the node is the root node.
		bool IsRoot { get; }

		//Specifies if the node has a checkbox next to it.
		bool HasCheck { get; }

		//Specifies the check state of the node.
		bool Checked { get; set; }

		//Raised before checking and unchecking to determine if the check
		//change should be allowed or not.
		bool OnCheckChanging(bool checkStatus);

		//Raised after checking and unchecking so other nodes like leaf nodes
		//can be notified of the changes.
		void OnCheckChanged(bool checkStatus);

		//This is called before trying to remove the node.
		//It'll give the node a chance to refuse to be removed.
		bool CanRemove();

		//Called when the context menu for this node should be displayed in the
		//indicated location inside the control.
		void OnContextMenu(Point pt);

		//Called to notify of the selecton/deselection of this node.
		void OnSelected();

		//This method is called to notify that the node should perform it's default
		//action.  This is util for nodes that are representations of other nodes
		//like a shortcut.  If the node doesn't have children, it's invoked everytime
		//the node is double clicked, otherwise, it's invoked the first time.
		void DoDefaultAction();

		//Returns the command for the default action, if defined.
		CommandKey DefaultActionCommand { get; }

		//This is called to let the node know a rename action is going
		//to be tried on the node.  It can return false if the node shouldn't
		//be/can't be modified at this point.
		bool CanRename();

		//Called by the system before setting the parent.  Each modelnode is responsible
		//for setting the new parent.
		bool OnParentChanged(IModelTreeNode parentModelNode);

		//Specifies that even if the command tree is frozen, it should still show
		//the context menu.
		bool ShowContextMenuOnFrozenVersions();

		//Called to let the node specify a custom context menu.  If not specified
		//or false is returned, the default context menu for the tree is used.
		bool GetContextMenu(out Guid package, out string key);
	}

}
