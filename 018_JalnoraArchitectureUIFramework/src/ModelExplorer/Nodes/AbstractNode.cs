/*
 * Base for model-explorer tree nodes: supplies default answers for the tree-node interface and
 * builds the child list on demand. Nodes fills a fresh list through the ReloadNodes hook whenever
 * no list exists or ShouldReload is true, and a flag stops that rebuild from starting again while
 * it runs. The icon properties chain fallbacks, so a node that sets only SelectedIcon still has an
 * icon in every slot. Commands are refused by default, CanRemove is derived from the state of the
 * Delete command, and CompareTo orders siblings by Text.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Framework.Commands;
using System.Windows.Forms;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.UI.Framework.CommandManager;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes
{
	public abstract class AbstractNode : IModelTreeNode2
	{
		public abstract object Data { get; }

		/// <summary>
		/// Starts true and this class never clears it, so each read of Nodes rebuilds the list
		/// unless a subclass or caller sets it to false.
		/// </summary>
		private bool m_ShouldReload = true;
		private string m_Text;
		private Icon m_SelectedIcon;
		private Icon m_UnselectedIcon;
		/// <summary>
		/// One comparer, static and shared by all nodes, using invariant-culture case-insensitive
		/// comparison; CompareTo uses it to order by Text.
		/// </summary>
		private static IComparer<string> m_Comparer = new AlphanumComparator(StringComparison.InvariantCultureIgnoreCase);

		protected AbstractNode()
		{			
		}

		public event EventHandler DataChanged;

		#region IModelTreeNode Members

		public string Id
		{
			get; set;
		}

		public virtual string Text
		{
			get
			{
				return m_Text;
			}

			protected set
			{
				m_Text = value;
			}
		}

		public virtual string TooltipAppendedText
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Set while ReloadNodes runs. A read of Nodes from inside the hook, such as CategoryNode's
		/// visitor calling Nodes.Add, gets the list being filled instead of starting another
		/// rebuild.
		/// </summary>
		private bool m_IsReloading = false;
		private List<IModelTreeNode> m_Nodes;

		public IList<IModelTreeNode> Nodes
		{
			get
			{
				// m_Nodes is assigned before the hook runs, so a re-entrant read gets that same
				// list; finally clears the flag even if ReloadNodes throws, which leaves whatever
				// was added up to that point.
				if((m_Nodes == null || ShouldReload) && !m_IsReloading)
				{
					try
					{
						m_IsReloading = true;
						m_Nodes = new List<IModelTreeNode>();
						ReloadNodes(m_Nodes);
					}
					finally
					{
						m_IsReloading = false;
					}
				}

				return m_Nodes;
			}
		}

		protected virtual void ReloadNodes(List<IModelTreeNode> nodes)
		{
		}

		public virtual bool IsRoot
		{
			get { return false; }
		}

		/// <summary>
		/// Reads Nodes, so asking this can start a full rebuild of the children.
		/// </summary>
		public virtual bool HasChildren
		{
			get { return Nodes.Count > 0; }
		}

		public virtual bool Visible
		{
			get { return true; }
		}

		public abstract bool GetContextMenu(out Guid package, out string key);

		public virtual ISaveableNodeData DataToSave
		{
			get
			{
				return null;
			}
		}

		private bool m_HasCheck = false;
		public virtual bool HasCheck
		{
			get { return m_HasCheck; }
			set { m_HasCheck = value; }
		}

		/// <summary>
		/// Starts from Enabled and asks this node's QueryState about Delete; it returns true only
		/// if the node handles Delete and leaves the state Enabled. The base QueryState returns
		/// false, so this is false unless a subclass overrides it.
		/// </summary>
		public virtual bool CanRemove()
		{
			CommandStatus state = new CommandStatus(CommandState.Enabled);
			return QueryState(CommandKeys.Core.Delete, CommandData.Empty, ref state) && state.State == CommandState.Enabled;

		}

		private bool m_Check;
		public virtual bool Checked
		{
			get
			{
				return m_Check;
			}

			set
			{
				m_Check = value;
			}
		}

		public virtual bool OnCheckChanging(bool checkStatus)
		{
			return true;
		}

		public virtual void OnCheckChanged(bool checkStatus)
		{
		}

		public virtual bool CanRename()
		{
			return false;
		}

		/// <summary>
		/// Raises DataChanged with null event arguments; the null check covers the case of no
		/// subscribers.
		/// </summary>
		protected void OnDataChanged()
		{
			if(DataChanged != null)
				DataChanged(this, null);
		}

		/// <summary>
		/// Returns SelectedIcon unless overridden; the setter writes SelectedIcon too.
		/// </summary>
		public virtual Icon LowCostSelectedIcon
		{
			get
			{
				return SelectedIcon;
			}
			protected set
			{
				SelectedIcon = value;
			}
		}

		public virtual Icon SelectedIcon
		{
			get
			{
				return m_SelectedIcon;
			}
			protected set
			{
				m_SelectedIcon = value;
			}
		}

		/// <summary>
		/// With no unselected icon stored, this uses the low-cost selected icon; otherwise it uses
		/// UnselectedIcon.
		/// </summary>
		public virtual Icon LowCostUnselectedIcon
		{
			get
			{
				if(m_UnselectedIcon == null)
					return LowCostSelectedIcon;

				return UnselectedIcon;
			}
		}
		
		/// <summary>
		/// Falls back to SelectedIcon when no unselected icon was stored.
		/// </summary>
		public virtual Icon UnselectedIcon
		{
			get
			{
				if(m_UnselectedIcon == null)
					return SelectedIcon;

				return m_UnselectedIcon;
			}
			protected set
			{
				m_UnselectedIcon = value;
			}
		}

		public virtual object DragDataObject
		{
			get { return Data; }
		}

		public virtual void OnSelected()
		{
		}

		public virtual void DoDefaultAction()
		{
		}

		public virtual CommandKey DefaultActionCommand
		{
			get
			{
				return CommandKey.Empty;
			}
		}

		public virtual bool ShouldReload
		{
			get
			{
				return m_ShouldReload;
			}
			set
			{
				m_ShouldReload = value;
			}
		}

		public virtual bool SupportDrop(IDataObject dataObject)
		{
			return false;
		}

		public virtual bool OnParentChanged(IModelTreeNode node)
		{
			return false;
		}

		public virtual void OnContextMenu(Point pt)
		{
		}

		public virtual bool ShowContextMenuOnFrozenVersions()
		{
			return false;
		}

		public virtual bool CanCopy()
		{
			return true;
		}

		public virtual short GetAlphaLevel()
		{
			return 0;
		}

		#endregion

		#region ICommandTarget Members

		public virtual bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			return false;
		}

		public virtual bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus state)
		{
			return false;
		}

		#endregion

		#region IComparable<INode> Members

		/// <summary>
		/// A null node sorts before this one; otherwise the shared comparer orders the two Text
		/// values, which is what List.Sort uses for the children.
		/// </summary>
		public virtual int CompareTo(IModelTreeNode other)
		{
			if(other == null)
				return 1;

			return m_Comparer.Compare(Text, other.Text);
		}

		#endregion
	}
}
