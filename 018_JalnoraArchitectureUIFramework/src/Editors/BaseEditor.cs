using System;
using System.Collections;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	/// <summary>
	/// Base of the editors that show a document (an object or one of its parts) in the editor
	/// canvas. The viewed data is loaded through LoadDocument; by default the editor selects the
	/// document's object and handles no commands.
	/// </summary>
	public class BaseEditor : UserControl, IGxView, ICommandTarget
	{
		private IViewed m_Viewed;
		private IGxDocumentPart m_DocumentPart;
		private IGxDocument m_Document;
		private bool m_ReadOnly;

		public event DataChangedEventHandler DocumentDataChanged;
		public event EventHandler SelectionChanged;

		#region Document

		public IViewed Viewed
		{
			get { return m_Viewed; }
			set
			{
				m_Viewed = value;
				m_DocumentPart = value as IGxDocumentPart;
				m_Document = m_DocumentPart != null ? m_DocumentPart.GetDocument() : value as IGxDocument;
				LoadDocument(value != null ? value.GetData() : null);
				OnViewedChanged();
			}
		}

		/// <summary>
		/// The document the editor shows; null before a viewed object is set.
		/// </summary>
		public IGxDocument Document
		{
			get { return m_Document; }
			protected set { m_Document = value; }
		}

		/// <summary>
		/// The part of the document the editor shows; null for an editor of the whole object.
		/// </summary>
		public IGxDocumentPart DocumentPart
		{
			get { return m_DocumentPart; }
			set { m_DocumentPart = value; }
		}

		/// <summary>
		/// The viewed document's object; an editor given no document (the web IDE draws a form of
		/// an object as a picture) holds the object set here.
		/// </summary>
		public KBObject Object
		{
			get { return m_Document != null ? m_Document.Object : m_Object; }
			set { m_Object = value; }
		}
		private KBObject m_Object;

		/// <summary>
		/// The part the editor shows; null for an editor of the whole object.
		/// </summary>
		public KBObjectPart Part
		{
			get { return m_DocumentPart != null ? m_DocumentPart.Part : null; }
		}

		public virtual bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; }
		}

		/// <summary>
		/// Loads the viewed data into the editor's controls.
		/// </summary>
		protected virtual void LoadDocument(object data)
		{
		}

		public virtual void OnViewedChanged()
		{
		}

		/// <summary>
		/// Tells the document (through the part shown, when there is one) that the editor changed its data.
		/// </summary>
		public void DocumentChanged(object data)
		{
			if (m_DocumentPart != null)
				m_DocumentPart.Dirty = true;
			else if (m_Document != null)
				m_Document.Dirty = true;

			if (DocumentDataChanged != null)
				DocumentDataChanged(this, data);
		}

		#endregion

		#region IGxView Members

		public virtual void UpdateView()
		{
		}

		public virtual void UpdateData()
		{
		}

		public virtual void Activate()
		{
			SetFocus();
		}

		public virtual void BeforeSaveDocument()
		{
			UpdateData();
		}

		public virtual void Initialize(OpenInformation info)
		{
			Initialize();
		}

		public virtual void Initialize()
		{
		}

		public virtual void Release()
		{
			m_Viewed = null;
			m_DocumentPart = null;
			m_Document = null;
		}

		#endregion

		public virtual bool SetFocus()
		{
			return Focus();
		}

		/// <summary>
		/// The name shown for the given name; editors of translated content override it.
		/// </summary>
		public virtual string GetTranslatedName(string name)
		{
			return name;
		}

		#region ICommandTarget Members

		private Jalnora.Architecture.UI.Framework.Helper.CommandDelegator m_Commands;

		/// <summary>
		/// Registers the handlers of a command this editor handles (through Exec and QueryState).
		/// </summary>
		protected void AddCommand(CommandKey commandKey, ExecHandler executionHandler, QueryHandler queryHandler = null)
		{
			if (m_Commands == null)
				m_Commands = new Jalnora.Architecture.UI.Framework.Helper.CommandDelegator();
			m_Commands.AddCommand(commandKey, executionHandler, queryHandler);
		}

		private Jalnora.Architecture.UI.Framework.Helper.CommandTargetChain m_CommandTargets;

		/// <summary>
		/// Adds a target that the editor asks after its own commands (the newest first).
		/// </summary>
		protected void AddCommandTarget(ICommandTarget commandTarget)
		{
			if (m_CommandTargets == null)
				m_CommandTargets = new Jalnora.Architecture.UI.Framework.Helper.CommandTargetChain();
			m_CommandTargets.AddCommandTarget(commandTarget);
		}

		public virtual bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			return m_Commands != null && m_Commands.Exec(cmdKey, commandData)
				|| m_CommandTargets != null && m_CommandTargets.Exec(cmdKey, commandData);
		}

		public virtual bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			return m_Commands != null && m_Commands.QueryState(cmdKey, commandData, ref status)
				|| m_CommandTargets != null && m_CommandTargets.QueryState(cmdKey, commandData, ref status);
		}

		#endregion

		#region ISelectionContainer Members

		private ICollection m_SelectedObjects;
		private ICollection m_ObjectsToSave;

		/// <summary>
		/// Shows the one given item as the editor's selection (074's rule dialogs).
		/// </summary>
		public void SetSelection(object item, ICollection objectsToSave)
		{
			SetSelection(item == null ? null : new object[] { item }, objectsToSave);
		}

		/// <summary>
		/// Shows the given items as the editor's selection (null: the object again) and tells the listeners.
		/// </summary>
		public void SetSelection(ICollection items, ICollection objectsToSave)
		{
			m_SelectedObjects = items;
			m_ObjectsToSave = objectsToSave;
			TriggerSelectionChanged();
		}

		public virtual int Count
		{
			get { return m_SelectedObjects != null ? m_SelectedObjects.Count : (Object != null ? 1 : 0); }
		}

		public virtual object SelectedObject
		{
			get
			{
				if (m_SelectedObjects == null)
					return Object;
				foreach (object item in m_SelectedObjects)
					return item;
				return null;
			}
		}

		public virtual ICollection SelectedObjects
		{
			get { return m_SelectedObjects ?? (Object != null ? new object[] { Object } : new object[0]); }
		}

		public virtual ICollection ObjectsToSave
		{
			get { return m_ObjectsToSave ?? SelectedObjects; }
		}

		public virtual bool KeepSelection
		{
			get { return false; }
		}

		public virtual object Context
		{
			get { return Document; }
		}

		protected void TriggerSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		#endregion
	}
}
