/*
 * Keeps the action elements that belong to one work-with instance element and renders them as
 * layout markup for an action group. Every action added is given the collection's Parent, so
 * Parent must be assigned before the first Add. Read-only views split the actions by their InGrid
 * and MultiRowSelection flags. Named lookups fetch the standard Insert, Update, Delete, Display
 * and Export actions. ToActionGroup writes the standalone items first and then Export and Insert,
 * each wrapped in WebLayout begin and end calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using Jalnora.Patterns.WorkWith.Helpers;
using CaldaTro.Common.Layout;
using Jalnora.Patterns.WorkWith.Forms;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Patterns.WorkWith
{
    public class ActionsElement : BaseCollection<ActionElement>
	{
		private const string ACTION_GROUP_NAME = "Actions";
        protected string m_ElementName;
        internal string ElementName
        {
            get { return m_ElementName; }
            set { m_ElementName = value; }
        }

        private IWorkWithInstanceElement m_Parent;
        public IWorkWithInstanceElement Parent
        {
            get { return m_Parent; }
            internal set { m_Parent = value; }
        }

        /// <summary>
        /// Multi-row actions are a subset of StandaloneActions, since that filter accepts any
        /// action with MultiRowSelection set.
        /// </summary>
        public IBaseCollection<ActionElement> MultiRowActions
        {
            get
            {
                return this.FindAll(
                   (ActionElement action) => { return action.MultiRowSelection; });
            }
        }

        /// <summary>
        /// GridActions and StandaloneActions split the collection with no overlap: an action with
        /// InGrid true and MultiRowSelection false lands here, and every other action lands in
        /// StandaloneActions.
        /// </summary>
        public IBaseCollection<ActionElement> GridActions
        {
            get
            {
                return this.FindAll(
                    (ActionElement action) => { return action.InGrid && !action.MultiRowSelection; });
            }
        }

        public IBaseCollection<ActionElement> StandaloneActions
        {
            get 
            {
                return this.FindAll(
                    (ActionElement action) => { return !action.InGrid || action.MultiRowSelection; });
            }
        }

        /// <summary>
        /// Filters only on StandardAction.IsStandard and not on InGrid, so in-grid custom actions
        /// are included too; the result is a new read-only collection built on each access.
        /// </summary>
        public IBaseCollection<ActionElement> StandaloneCustomActions
        {
            get
            {
                BaseCollection<ActionElement> result = new BaseCollection<ActionElement>();
                foreach(ActionElement acc in this)
                {
                    if (!StandardAction.IsStandard(acc))
                        result.Add(acc);
                }
                return result.AsReadOnly();
            }
        }

        /// <summary>
        /// Each of these lookups runs FindAction on every access, so the result reflects the
        /// current contents and is null when no action has that exact name.
        /// </summary>
        public ActionElement Insert
        {
            get { return FindAction("Insert"); }
        }

        public ActionElement Update
        {
            get { return FindAction("Update"); }
        }

        public ActionElement Delete
        {
            get { return FindAction("Delete"); }
        }

        public ActionElement Display
        {
            get { return FindAction("Display"); }
        }

        public ActionElement Export
        {
            get { return FindAction("Export"); }
        }

        /// <summary>
        /// Markup order is fixed: the filtered actions first, then Export, then Insert, all inside
        /// one group named by ACTION_GROUP_NAME.
        /// </summary>
        public string ToActionGroup()
        {
            StringBuilder sb = new StringBuilder();
            // ActionGroup -- Begin
            sb.AppendLine(WebLayout.BeginActionGroup(ACTION_GROUP_NAME));
                
                // Custom actions
                if (this.Count > 0)
                {
                    TabElement tab = Parent as TabElement;
                    // Tabular tabs render all non-grid actions, standard ones included; other
                    // parents render only the custom ones. Export and Insert are skipped here in
                    // both cases, since they are added separately below.
                    IBaseCollection<ActionElement> customActions = tab != null && tab.Type == "Tabular" ? this : StandaloneCustomActions;

                    // Example: on a non-tabular parent holding a custom action "Approve" with
                    // InGrid false plus standard Export and Insert, Approve is written here and
                    // Export and Insert are written by the blocks below.
                    foreach (ActionElement action in customActions)
                    {
                        // Any action with InGrid set is skipped, including one that also has
                        // MultiRowSelection; this.Export and this.Insert are looked up again on
                        // each pass.
                        if (!action.InGrid && action != this.Export && action != this.Insert)
                        {
                            // ActionGroupItem -- Begin
                            sb.AppendLine(WebLayout.BeginActionGroupItem());
                            sb.AppendLine(action.ToAbstractMarkup());
                            // ActionGroupItem -- End
                            sb.AppendLine(WebLayout.EndActionGroupItem());
                        }
                    }
                }

                // Other actions
                if (this.Export != null)
                {
                    // ActionGroupItem -- Begin
                    sb.AppendLine(WebLayout.BeginActionGroupItem());
                    sb.AppendLine(this.Export.ToAbstractMarkup());
                    // ActionGroupItem -- End
                    sb.AppendLine(WebLayout.EndActionGroupItem());
                }

                // Insert is written after Export, so it is the last item in the group.
                if (this.Insert != null)
                {
                    // ActionGroupItem -- Begin
                    sb.AppendLine(WebLayout.BeginActionGroupItem());
                    sb.AppendLine(this.Insert.ToAbstractMarkup());
                    // ActionGroupItem -- End
                    sb.AppendLine(WebLayout.EndActionGroupItem());
                }
            
            // ActionGroup -- End
            sb.AppendLine(WebLayout.EndActionGroup());
            return sb.ToString();
        }

        /// <summary>
        /// Emits only the begin and end of a block with the group name, with no action items
        /// between them.
        /// </summary>
        public string ToActionGroupBlock()
        {


            StringBuilder sb = new StringBuilder();
            
            // ActionGroup -- Begin
            sb.AppendLine(WebLayout.BeginActionGroupBlock(ACTION_GROUP_NAME));

            // ActionGroup -- End
            sb.AppendLine(WebLayout.EndActionGroupBlock());
            return sb.ToString();
        }

        internal ActionsElement()
		{
            Initialize();
		}

		/// <summary>
		/// The ItemAdded subscription is what makes each added action inherit Parent; it is set up
		/// once per instance, from the constructor.
		/// </summary>
		private void Initialize()
		{
            m_ElementName = "<Unknown>";
			this.ItemAdded += new EventHandler<CollectionItemEventArgs<ActionElement>>(Collection_ItemAdded);
		}

		/// <summary>
		/// Adding before Parent is assigned throws, so loaders must set Parent first; the action
		/// receives the owning instance element, not this collection.
		/// </summary>
		private void Collection_ItemAdded(object sender, CollectionItemEventArgs<ActionElement> e)
		{
            if (this.Parent == null)
            {
                throw new PatternInstanceException("Parent of ActionsElement must be set before adding elements.");
            }
            e.Data.Parent = this.Parent;
		}

		/// <summary>
		/// Matches Name with case-sensitive string equality.
		/// </summary>
		public ActionElement FindAction(string name)
		{
			return this.Find(
				delegate(ActionElement actionItem)
				{
					return actionItem.Name == name;
				});
		}

        public override string ToString()
        {
            return ACTION_GROUP_NAME;
        }
	}
}
