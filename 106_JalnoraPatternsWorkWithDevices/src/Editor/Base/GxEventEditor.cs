using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using CaldaTro.Common;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE.Text;

namespace CaldaTro.UI.Common.Editor
{
	/// <summary>
	/// The text editor of an object's events source: the source with a header, the code document it is
	/// parsed against, the variables it uses (added through the attribute/variable dialog, found under
	/// the caret, defined on save when used and undefined), its standard events and controls.
	/// Subclasses say where the variables and controls are (the devices pattern's panel elements).
	/// While read-only it runs no commands.
	/// </summary>
	public class GxEventEditor : StandaloneTextEditor, ICommandTarget
	{
		private static readonly Regex s_VariableReference = new Regex(@"&(\w+)", RegexOptions.Compiled);

		private ICodeDocument m_CodeDocument;
		private Label m_Header;
		private bool m_ReadOnly;
		private readonly VariablesAutoDefiner m_AutoDefineByName;

		public GxEventEditor()
		{
			m_AutoDefineByName = new VariablesAutoDefiner(this);
			foreach (Control child in Controls)
			{
				child.Enter += (s, e) => OnEditorGotFocus(EventArgs.Empty);
				child.MouseUp += (s, e) => OnSelectionChanged(EventArgs.Empty);
				child.KeyUp += (s, e) => OnSelectionChanged(EventArgs.Empty);
			}
		}

		public event EventHandler EditorGotFocus;
		public event EventHandler SelectionChanged;

		protected virtual void OnEditorGotFocus(EventArgs e)
		{
			if (EditorGotFocus != null)
				EditorGotFocus(this, e);
		}

		protected virtual void OnSelectionChanged(EventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}

		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; }
		}

		/// <summary>
		/// The document the source is parsed against (its model, object and part type, parser).
		/// </summary>
		public ICodeDocument CodeDocument
		{
			get { return m_CodeDocument; }
		}

		public void InitializeDocument(ICodeDocument codeDocument)
		{
			m_CodeDocument = codeDocument;
			SetConfiguration(codeDocument == null ? Guid.Empty : codeDocument.ObjectType, PartTypeGuid);
			LoadConfiguration();
		}

		/// <summary>
		/// Shows a header with the text given above the source.
		/// </summary>
		public void InitializeHeader(string text)
		{
			if (m_Header == null)
			{
				m_Header = new Label();
				m_Header.Dock = DockStyle.Top;
				m_Header.AutoSize = false;
				m_Header.Height = 20;
				m_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				Controls.Add(m_Header);
			}
			m_Header.Text = text;
		}

		/// <summary>
		/// The module the variables' types are taken from.
		/// </summary>
		protected virtual Module Module
		{
			get { return null; }
		}

		protected virtual Guid PartTypeGuid
		{
			get { return PartType.Events; }
		}

		/// <summary>
		/// The variables the source may use; null when it has none.
		/// </summary>
		public virtual VariablesPart GetVariablesPart()
		{
			return null;
		}

		public virtual bool AddVariable(Variable variable)
		{
			VariablesPart variablesPart = GetVariablesPart();
			if (variablesPart == null)
				return false;

			variablesPart.Add(variable);
			return true;
		}

		protected virtual AttributeVariableDialogInfo CreateAttributeVariableDialogInfo()
		{
			AttributeVariableDialogInfo info = new AttributeVariableDialogInfo();
			info.Filter = TypedObjectKind.Variable;
			info.VariablesPart = GetVariablesPart();
			return info;
		}

		protected virtual void OnAfterAttributeVariableDialog(AttributeVariableDialogInfo info)
		{
		}

		/// <summary>
		/// Asks for a variable through the attribute/variable dialog and returns it (null when none
		/// was chosen).
		/// </summary>
		protected virtual Variable ExecuteAddVariable()
		{
			AttributeVariableDialogInfo info = CreateAttributeVariableDialogInfo();
			IList<object> selected = ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable(info);
			OnAfterAttributeVariableDialog(info);
			if (selected == null)
				return null;

			foreach (object item in selected)
			{
				Variable variable = item as Variable;
				if (variable != null)
					return variable;
			}
			return null;
		}

		/// <summary>
		/// The object the token names: the variable of a &amp;name token; null for any other.
		/// </summary>
		public virtual object CalculateCurrentOverObject(IToken token)
		{
			string source = Source;
			if (token == null || source == null || token.StartOffset < 0 || token.StartOffset + token.Length > source.Length)
				return null;

			string text = source.Substring(token.StartOffset, token.Length);
			VariablesPart variablesPart = GetVariablesPart();
			if (variablesPart == null || !text.StartsWith("&") || text.Length < 2)
				return null;

			return variablesPart.GetVariable(text.Substring(1));
		}

		/// <summary>
		/// The events offered besides the controls' events.
		/// </summary>
		protected virtual IEnumerable<string> GetStandardEventsNames()
		{
			yield break;
		}

		protected virtual IEnumerable<IGxControl> GetControls()
		{
			yield break;
		}

		/// <summary>
		/// The standard events and the controls' names, offered when selecting an event.
		/// </summary>
		public IEnumerable<string> GetEventNames()
		{
			foreach (string name in GetStandardEventsNames())
				yield return name;

			foreach (IGxControl control in GetControls())
			{
				if (control != null)
					yield return control.Name;
			}
		}

		protected virtual bool QueryCommandState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			return base.QueryState(cmdKey, commandData, ref status);
		}

		bool ICommandTarget.QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			return QueryCommandState(cmdKey, commandData, ref status);
		}

		bool ICommandTarget.Exec(CommandKey cmdKey, CommandData commandData)
		{
			return !m_ReadOnly && base.Exec(cmdKey, commandData);
		}

		/// <summary>
		/// Defines the variables the source uses and the variables part does not hold.
		/// </summary>
		public VariablesAutoDefiner AutoDefineByName
		{
			get { return m_AutoDefineByName; }
		}

		public class VariablesAutoDefiner
		{
			private readonly GxEventEditor m_Editor;

			internal VariablesAutoDefiner(GxEventEditor editor)
			{
				m_Editor = editor;
			}

			public void AutoDefineUndefinedVariables()
			{
				VariablesPart variablesPart = m_Editor.GetVariablesPart();
				string source = m_Editor.Source;
				if (variablesPart == null || string.IsNullOrEmpty(source))
					return;

				HashSet<string> defined = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				foreach (Match match in s_VariableReference.Matches(source))
				{
					string name = match.Groups[1].Value;
					if (defined.Contains(name) || variablesPart.GetVariable(name) != null)
						continue;

					defined.Add(name);
					m_Editor.AddVariable(new Variable(name, variablesPart));
				}
			}
		}
	}
}
