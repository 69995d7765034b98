/*
 * Lets a navigator raise events for created objects, model changes and tree node changes, and
 * query, save and expose its current selection.
 */
using System;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common.Framework.Selection;

namespace Jalnora.Architecture.UI.Framework.Packages
{
	public delegate void NewObjectEventHandler(KBObject newObj);
	/// <summary>
	/// Insert is 0, counting up to Properties at 4.
	/// </summary>
	public enum TreeNodeAction { Insert, Update, Delete, Reload, Properties }

	//This interface allow navigators to hook itself in the SystemFocus
	//Navigators(ObjectExplorer, Refactor Browser, Course info) must support the ISelectionContainer
	public interface INavigator
	{
		void Initialize();
		event NewObjectEventHandler ObjectCreated;
		event CurrentModelChangedEventHandler CurrentModelChanged;
		event EventHandler<TreeNodeChangedEventArgs> TreeNodeChanged;
		void OnObjectCreated(KBObject newObj);
		void OnCurrentModelChanged(KBModel currentModel);
		/// <summary>
		/// Takes the node acted on, the action, and a second node as parameter.
		/// </summary>
		void OnTreeNodeChanged(IModelTreeNode target, TreeNodeAction action, IModelTreeNode parameterNode);

		/// <summary>
		/// Takes the command status by reference, so it can be changed as well as a bool returned.
		/// </summary>
		bool QuerySelectionSave(ref CommandStatus status);
		bool SaveSelection();
		ISelectionContainer CurrentSelection { get; }
		
		void SavePending();
		
	}
}
