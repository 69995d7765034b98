using System;
using System.Collections.Generic;
using Jalnora.Common.Controls.Commands;
using Jalnora.Common.Events;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Undo and redo of a pattern instance's changes in one of its editors: every change the instance
	/// reports (an element added, inserted, removed or moved) is recorded as it happens, several grouped
	/// between BeginMacroCommand and EndMacroCommand; AfterCommand tells the editor the common root of
	/// the elements a recorded, undone or redone command changed.
	/// </summary>
	public class InstanceEditorCommandManager<TEditor> : EditorCommandManager<TEditor, PatternInstanceElement, InstanceEditorCommand<TEditor>, InstanceEditorMacroCommand<TEditor>>
	{
		private PatternBase m_Instance;

		public InstanceEditorCommandManager(TEditor editor)
			: base(editor)
		{
		}

		public event EventHandler<EventArgs<PatternInstanceElement>> AfterCommand;

		/// <summary>
		/// Starts recording the changes of the instance given (the history of a former one is dropped).
		/// </summary>
		public void Initialize(PatternBase instance)
		{
			Release();
			ClearData();
			m_Instance = instance;
			if (m_Instance != null && m_Instance.PatternPart != null)
				m_Instance.PatternPart.InstanceChanged += PatternPart_InstanceChanged;
		}

		public void Release()
		{
			if (m_Instance != null && m_Instance.PatternPart != null)
				m_Instance.PatternPart.InstanceChanged -= PatternPart_InstanceChanged;
			m_Instance = null;
		}

		private void PatternPart_InstanceChanged(object sender, InstanceChangedEventArgs e)
		{
			if (e.ChangeOperation != null)
				PostExecutedCommand(new InstanceEditorCommand<TEditor>(e.ChangeOperation));
		}

		/// <summary>
		/// The nearest element holding all the elements given; null when there are none.
		/// </summary>
		public PatternInstanceElement CommonRootOf(IList<PatternInstanceElement> elements)
		{
			if (elements == null)
				return null;

			List<PatternInstanceElement> present = new List<PatternInstanceElement>();
			foreach (PatternInstanceElement element in elements)
			{
				if (element != null)
					present.Add(element);
			}
			return new PatternInstanceElementCollection(present).GetCommonRootNode();
		}

		protected override void OnAfterCommand(IList<PatternInstanceElement> itemsAffected)
		{
			base.OnAfterCommand(itemsAffected);
			if (AfterCommand != null)
				AfterCommand(this, new EventArgs<PatternInstanceElement>(CommonRootOf(itemsAffected)));
		}
	}

	/// <summary>
	/// One change of the instance (an operation it reported): undone by unexecuting the operation.
	/// </summary>
	public class InstanceEditorCommand<TEditor> : EditorCommand<TEditor, PatternInstanceElement>
	{
		private readonly IOperation m_Operation;

		public InstanceEditorCommand(IOperation operation)
		{
			m_Operation = operation;
		}

		public override bool Do(TEditor editor)
		{
			m_Operation.Execute();
			return true;
		}

		public override bool Undo(TEditor editor)
		{
			m_Operation.Unexecute();
			return true;
		}

		public override IList<PatternInstanceElement> ItemsAffected()
		{
			return new PatternInstanceElement[] { m_Operation.GetChangeRoot() };
		}
	}

	/// <summary>
	/// Several changes of the instance undone and redone as one.
	/// </summary>
	public class InstanceEditorMacroCommand<TEditor> : EditorMacroCommand<TEditor, PatternInstanceElement>
	{
	}
}
