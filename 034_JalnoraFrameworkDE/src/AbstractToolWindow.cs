/*
 * Base user control for dockable tool windows: it keeps a Selection object and exposes it through
 * the ISelectionContainer members, passes command execution to an overridable CommandTarget, and
 * receives broker topics for an opened knowledge base and for remote model changes. The
 * constructor registers the instance with the global events service and hooks Load, so that
 * outside design mode a knowledge base that is already open goes through the same OnAfterOpenKB
 * path as one opened later. Derived windows override the virtual hooks (OnAfterOpenKB,
 * OnRemoteModifiedObject, Reset, CommandTarget, extra-info members) rather than this plumbing.
 */
using System;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using System.ComponentModel;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Framework.Commands;
using System.Collections;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Microsoft.Practices.CompositeUI.EventBroker;
using System.Drawing;
using Jalnora.Common.Helpers.GDI;
using System.Xml;

namespace Jalnora.FrameworkDE
{
	public class AbstractToolWindow : System.Windows.Forms.UserControl, IToolWindow, ICommandTarget, ISelectionContainer, IExtraInfoContainer, IToolChange
	{
		private Bitmap m_Bitmap;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Jalnora.Common.Framework.Selection.Selection selection;

		private EventHandler m_SetFocusOnNextViewHandler;

		/// <summary>
		/// The default icon is read from a newly created Form, so each window shows the standard
		/// form icon until Icon is assigned.
		/// </summary>
		private System.Drawing.Icon  m_Icon         = new System.Windows.Forms.Form().Icon;
		/// <summary>
		/// Random per-instance fallback; the Id getter replaces it with the concrete type's GUID
		/// when that GUID is non-empty.
		/// </summary>
		private Guid m_Id = Guid.NewGuid();

		public AbstractToolWindow()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Kept in a field so that the VisibleChanged subscription added by
			// SetFocusOnNextView() can be removed by the handler itself after one attempt.
			m_SetFocusOnNextViewHandler = new EventHandler(this.SetFocusOnNextView);

			selection = new Jalnora.Common.Framework.Selection.Selection();

			Jalnora.Architecture.Common.Events.EventsService.Events.Participate(this);

			Load += new EventHandler(AbstractToolWindow_Load);
		}

		void AbstractToolWindow_Load(object sender, EventArgs e)
		{
			// A null Site means no designer is hosting the control; in the designer,
			// knowledge-base handling is skipped entirely.
			if (Site == null || !Site.DesignMode)
			{
				if (Jalnora.Architecture.UI.Framework.Services.UIServices.KB.CurrentKB != null)
				{
					// A knowledge base opened before this window loaded would not reach it through
					// the broker, so Load replays the open through the same handler.
					OnAfterOpenKB(Jalnora.Architecture.UI.Framework.Services.UIServices.KB.CurrentKB, new KBEventArgs(Jalnora.Architecture.UI.Framework.Services.UIServices.KB.CurrentKB));
				}
			}
		}

		protected void SetSelection(ICollection items, ICollection objToSave)
		{
			selection.SetSelection(items, objToSave);
		}

		protected void SetSelection(object item, object objToSave)
		{
			selection.SetSelection(item, objToSave);
		}

		[EventSubscription("event://UI/AfterOpenKB")]
		public void OnAfterOpenKB(object sender, KBEventArgs args)
		{
			// Joins the knowledge base's own event set before the virtual hook runs, so overrides
			// can already rely on that participation.
			args.KB.Events.Participate(this);
			OnAfterOpenKB(args.KB);
		}

		protected virtual void OnAfterOpenKB(KnowledgeBase kb)
		{
		}

		public virtual void Reset()
		{
			selection.Clear();
		}
		/// <summary>
		/// Reset through IToolWindow clears the selection itself before calling the virtual Reset,
		/// so an override that skips base.Reset still leaves the selection empty.
		/// </summary>
		void IToolWindow.Reset()
		{
			selection.Clear();
			Reset();
		}

		#region IToolWindow Members

		[Browsable(false)]
		public virtual Guid Id
		{
			get
			{
				// When the runtime reports a non-empty GUID for the concrete type, every instance
				// of that type returns the same Id.
				if (GetType().GUID != Guid.Empty)
				{
					m_Id = GetType().GUID;
				}

				return m_Id;
			}
		}

		public virtual bool ShowInViewMenu
		{
			get { return true; }
		}

		public virtual bool RemoveOnClose
		{
			get { return false; }
		}

		[Browsable(false)]
		public Control Control
		{
			get { return this; }
		}

		[Browsable(false)]
		public virtual string ToolName
		{
			get 
			{ 
				return Name; 
			}
			set 
			{ 
				string oldName = Name;
				// Assigning the current name again changes nothing and raises no event; handlers
				// receive the previous name.
				if (oldName != value)
				{
					Name = value; 
					OnToolNameChanged(oldName);
				}
			}
		}

		protected virtual void OnToolNameChanged(string oldName)
		{
			if (ToolNameChanged != null)
				ToolNameChanged(this, oldName);
		}

		public event ToolNameChangeHandler ToolNameChanged;

		[Browsable(false)]
		public virtual Icon Icon
		{
			get 
			{ 
				return m_Icon; 
			}
			set 
			{ 
				Icon oldIcon = m_Icon;
				if (oldIcon != value)
				{
					m_Icon = value; 
					// Drops the cached bitmap so the next Bitmap read converts the new icon.
					m_Bitmap = null;
					OnIconChanged(oldIcon);
				}
			}
		}

		protected virtual void OnIconChanged(Icon oldIcon)
		{
			if (IconChanged != null)
				IconChanged(this, oldIcon);
		}

		public event IconChangeHandler IconChanged;

		[Browsable(false)]
		public virtual Shortcut Shortcut
		{
			get 
			{ 
				// no shortcut by default.
				return Shortcut.None; 
			}
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void SetFocusOnNextView(object sender, EventArgs e)
		{
			// We will only try this one time
			this.VisibleChanged -= m_SetFocusOnNextViewHandler;

			// And finally trying to set the focus
			SetFocus();
		}

		public void SetFocusOnNextView()
		{
			// If Focus fails, for example while the control is still hidden, one more attempt is
			// made on the next visibility change.
			if (!SetFocus())
			{
				// we will try to set the focus when the control will become visible.

				this.VisibleChanged += m_SetFocusOnNextViewHandler;
			}
		}

		public virtual bool SetFocus()
		{
			return this.Focus();
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AbstractToolWindow
			// 
			this.Name = "AbstractToolWindow";
			this.ResumeLayout(false);

		}
		#endregion

		[Browsable(false)]
		protected virtual  ICommandTarget  CommandTarget
		{
			get { return null; }
		}

		public virtual bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			// Without a CommandTarget, every command reports not handled (false).
			return (CommandTarget != null) ? CommandTarget.Exec(cmdKey, commandData) : false;
		}

		public virtual bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			return (CommandTarget != null) ? CommandTarget.QueryState(cmdKey, commandData, ref status) : false;
		}

		[Browsable(false)]
		protected virtual  ISelectionContainer  SelectionContainer
		{
			get { return selection; }
		}

		[Browsable(false)]
		public virtual object Context
		{
			get { return null; }
		}

		public virtual event EventHandler SelectionChanged
		{
			// Handlers attach to whatever SelectionContainer returns at that moment, so an
			// override must return the same container for add and remove.
			add    { SelectionContainer.SelectionChanged += value; }
			remove { SelectionContainer.SelectionChanged -= value; }
		}
	
		[Browsable(false)]
		public virtual int Count
		{
			get { return SelectionContainer.Count; }
		}

		[Browsable(false)]
		public virtual object SelectedObject
		{
			get { return SelectionContainer.SelectedObject; }
		}

		[Browsable(false)]
		public virtual ICollection SelectedObjects
		{
			get { return SelectionContainer.SelectedObjects; }
		}

		[Browsable(false)]
		public virtual  ICollection ObjectsToSave
		{
			get { return SelectionContainer.ObjectsToSave; }
		}

		[Browsable(false)]
		public virtual bool  KeepSelection
		{
			get { return SelectionContainer.KeepSelection; }
		}

		public virtual void  OnClose()
		{
			// do nothing by default
		}

		[EventSubscription("event://KnowledgeBase/RemoteModifiedModel")]
		private void OnRemoteModifiedModel(object sender, EntityHistoryCollectionEventArgs args)
		{
			// Re-enters this method on the UI thread through Invoke, where InvokeRequired is false
			// and the hook runs.
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(new Action(delegate()
				{
					OnRemoteModifiedModel(sender, args);
				}));
				return;
			}

			OnRemoteModifiedObject(sender, args);
		}

		protected virtual void OnRemoteModifiedObject(object sender, EntityHistoryCollectionEventArgs args)
		{
			// no-op by default
		}

		#region Property BitmapProperty
		public Bitmap Bitmap
		{
			get
			{
				if (m_Bitmap == null)
				{
					// Converted lazily and cached until the Icon setter clears it.
					m_Bitmap = GdiHelper.ToBitmap(Icon);
				}
				return m_Bitmap;
			}
		}
		#endregion

		public virtual bool HasExtraInfo
		{
			get { return false; }
		}

		public virtual void WriteExtraInfo(XmlTextWriter writer)
		{
			// Nothing to do by default
		}

		public virtual void ReadExtraInfo(XmlNode extraInfoNode)
		{
			// Nothing to do by default
		}

		public virtual bool ExtraInfoEnabled
		{
			get { return false; }
			// Assigned values are ignored; the base class always reports false.
			set { }
		}
	}
}
