/*
 * A WinForms control that hosts an event source editor for a pattern instance element and reads
 * and writes that source as a property of the element. Load has to run before most other members:
 * it stores the root element, creates the inner WWDTextEditor, fills it from the Source property
 * and wires handlers so that edits are written back to the element. UpdateControl pushes later
 * property changes into the editor without the write-back handler firing. The site document's
 * before-save event makes the inner editor auto-define undefined variables. The nested
 * WWDTextEditor finds variables, controls and standard event names for the element's panel, and
 * stores changes to the variables part back on the panel.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using ActiproSoftware.SyntaxEditor;

using CommonCustomTypes = Jalnora.Common.CustomTypes;
using CommonServices = Jalnora.Common.Services;
using CommonHelpers = Jalnora.Common.Helpers;
using CommonControls = Jalnora.Common.Controls;
using CommonLanguage = Jalnora.Common.Language;
using CommonProperties = Jalnora.Common.Properties;
using CommonDiagnostics = Jalnora.Common.Diagnostics;
using CommonEvents = Jalnora.Architecture.Common.Events;
using CommonObjects = Jalnora.Architecture.Common.Objects;

using DesignerCommon = Jalnora.Architecture.Common;
using DesignerServices = Jalnora.Architecture.Common.Services;
using DesignerFramework = Jalnora.Common.Framework.Commands;
using DesignerLanguage = Jalnora.Architecture.Language;
using DesignerLanguageParser = Jalnora.Architecture.Language.Parser;
using DesignerEditor = Jalnora.Architecture.UI.Framework.Editors;
using DesignerResources = Jalnora.Architecture.Common.Resources;
using DesignerUI = Jalnora.Architecture.UI.Framework;
using DesignerCommands = Jalnora.Architecture.UI.Framework.Commands;
using DesignerServicesUI = Jalnora.Architecture.UI.Framework.Services;
using DesignerObjects = Jalnora.Architecture.UI.Framework.Objects;
using DesignerDialogs = Jalnora.Architecture.UI.Framework.Dialogs;

using GxCommonParts = CaldaTro.Common.Parts;
using GxPartProviders = CaldaTro.Common.Parts.Providers;
using GxBL = CaldaTro.Common;
using GxCommonServices = CaldaTro.Common.Services;
using GxUIControls = CaldaTro.Common.Controls;
using GxUIEditor = CaldaTro.UI.Common.Editor;

using Editors = Jalnora.Architecture.UI.Framework.Editors;

using Jalnora.FrameworkDE.Text;
using Jalnora.Common.Controls;
using CaldaTro.UI.Common.Editor;
using Jalnora.Common.Events;
using Jalnora.Architecture.UI.Framework.Objects;

using Patterns = Jalnora.Packages.Patterns;
using PatternsObjects = Jalnora.Packages.Patterns.Objects;
using PatternsCustom = Jalnora.Packages.Patterns.Custom;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Subclasses supply the name of the property that holds the source text and the way the code
	/// document is built.
	/// </summary>
	public abstract class SourceEditor : SimpleBaseEditor, IEditorWithState, IPatternFragmentLoader, DesignerEditor.IEditorDelegator, DesignerEditor.IEditorDelegatorChild
	{
		/// <summary>
		/// Hosting editor. Its document's save event is subscribed in the constructor and
		/// unsubscribed in Dispose, and its ReadOnly flag is copied to the inner editor in Load.
		/// </summary>
		private readonly BaseEditor m_Site;
		/// <summary>
		/// Created in Load and null until then, so Document_BeforeSaveDocument and UpdateControl
		/// depend on Load having run, and GetEditor returns null before it.
		/// </summary>
		protected WWDTextEditor m_Editor;
		private bool m_ShowHeader;
		private PatternInstanceElement m_RootElem;
		/// <summary>
		/// Backing delegates for the two custom events, raised from the inner editor's focus and
		/// selection handlers.
		/// </summary>
		private System.EventHandler m_Editor_FocusChanged;
		private System.EventHandler m_Editor_SelectionChanged;

		public event System.EventHandler EditorSelectionChanged
		{
			add { m_Editor_SelectionChanged += value; }
			remove { m_Editor_SelectionChanged -= value; }
		}

		protected void TriggerEditorSelectionChanged()
		{
			if (m_Editor_SelectionChanged != null)
			{
				m_Editor_SelectionChanged(this, EventArgs.Empty);
			}
		}

		public event System.EventHandler EditorFocusChanged
		{
			add { m_Editor_FocusChanged += value; }
			remove { m_Editor_FocusChanged -= value; }
		}

		protected void TriggerEditorFocusChanged()
		{
			if (m_Editor_FocusChanged != null)
			{
				m_Editor_FocusChanged(this, EventArgs.Empty);
			}
		}

		protected abstract string SourcePropertyName { get; }

		public SourceEditor(DesignerEditor.BaseEditor site, bool showHeader)
		{
			m_Site = site;
			// Removing the handler in Dispose with a new delegate works because delegates compare
			// equal by target and method.
			m_Site.Document.BeforeSaveDocument += new EventHandler<DesignerObjects.DocumentCancelEventArgs>(Document_BeforeSaveDocument);

			Dock = DockStyle.Fill;

			m_ShowHeader = showHeader;
		}

		protected override void Dispose(bool disposing)
		{
			m_Site.Document.BeforeSaveDocument -= new EventHandler<DesignerObjects.DocumentCancelEventArgs>(Document_BeforeSaveDocument);
			base.Dispose(disposing);
		}

		void Document_BeforeSaveDocument(object sender, DesignerObjects.DocumentCancelEventArgs e)
		{
			// Before the document is saved, undefined variables used in the source are defined
			// through the inner editor.
			m_Editor.OnBeforeSaveDocument();
		}

		protected PatternInstanceElement SourceElement
		{
			get
			{
				// When the root is the Layout element, the source is kept on its parent; otherwise
				// it is kept on the root itself.
				if (m_RootElem.Type == "Layout")
				{
					return m_RootElem.Parent;
				}
				return m_RootElem;
			}
		}

		private string Source
		{
			get
			{
				// Read from and written to SourceElement's attributes under the subclass's
				// property name; setting it from Editor_SourceChanged is how edits reach the
				// element.
				return SourceElement.Attributes.GetPropertyValueString(this.SourcePropertyName);
			}
			set
			{
				SourceElement.Attributes.SetPropertyValue(this.SourcePropertyName, value);
			}
		}

	#region IPatternFragmentEditor

		public void Load(PatternsObjects.PatternInstanceElement elem, PatternsCustom.IPatternElementFactory factory)
		{
			m_RootElem = elem;

			// Each call creates a new inner editor and adds it to the Controls collection.
			m_Editor = new WWDTextEditor();

			m_Editor.AutoScroll = true;
			m_Editor.LanguageInfo = null;
			m_Editor.Modified = false;
			m_Editor.Name = "EventsTextEditor";
			m_Editor.OutliningButtonVisible = true;
			m_Editor.SmartIndentButtonVisible = true;
			m_Editor.ConfigName = "WWDEventsEditor";

			m_Editor.ReadOnly = m_Site.ReadOnly;

			m_Editor.Dock = DockStyle.Fill;
			Controls.Add(m_Editor);
			// The document is built from SourceElement, while Instance is set to the root element,
			// which the nested editor uses to find variables, controls and the panel.
			m_Editor.InitializeDocument(CreateCodeDocument(SourceElement));
			m_Editor.Instance = elem;
			// Source is assigned before SourceChanged is hooked, so loading the initial text is
			// not written back to the element.
			m_Editor.Source = this.Source;
			m_Editor.SourceChanged += new System.EventHandler(Editor_SourceChanged);
			m_Editor.SelectionChanged += new System.EventHandler(Editor_SelectionChanged);
			m_Editor.EditorGotFocus += new System.EventHandler(Editor_GotFocus);
			// The inner editor takes part in both the global events service and the current KB's
			// events.
			Jalnora.Architecture.Common.Events.EventsService.Events.Participate(m_Editor);
			Jalnora.Architecture.UI.Framework.Services.UIServices.KB.CurrentKB.Events.Participate(m_Editor);

			if (m_ShowHeader)
			{
				ShowHeader();
			}
		}

		protected abstract Jalnora.Architecture.Language.ICodeDocument CreateCodeDocument(Jalnora.Packages.Patterns.Objects.PatternInstanceElement panelElement);

		public void OnStartLoading()
		{
		}

		public void OnEndLoading()
		{
		}

		public void ShowHeader()
		{
			m_Editor.InitializeHeader("Events");
		}

		void Editor_GotFocus(object sender, EventArgs e)
		{
			this.TriggerEditorFocusChanged();
		}

		void Editor_SelectionChanged(object sender, EventArgs e)
		{
			this.TriggerEditorSelectionChanged();
		}

		void Editor_SourceChanged(object sender, EventArgs e)
		{
			// Every edit copies the whole editor text into the element property.
			this.Source = m_Editor.Source;
		}

		public PatternsObjects.PatternInstanceElement SelectedElement
		{
			get
			{
				return m_RootElem;
			}
			// The setter ignores its value; the selection always reports the root element.
			set
			{
				//Don't need to do anything.
			}
		}

		public PatternsObjects.PatternInstanceElement RootElement
		{
			get
			{
				return m_RootElem;
			}
		}

		public bool UpdateControl()
		{
			string source = Source;
			// Runs only when the property differs from the editor text. The handler is detached
			// while the text is set, so the assignment is not written back as an edit, and the
			// caret position is saved and restored around it. The method returns true in every
			// case.
			if (source != m_Editor.Source)
			{
				Jalnora.Common.Location.IPosition pos = m_Editor.CurrentPosition;
				m_Editor.SourceChanged -= new System.EventHandler(Editor_SourceChanged);
				m_Editor.Source = source;
				m_Editor.SourceChanged += new System.EventHandler(Editor_SourceChanged);
				m_Editor.CurrentPosition = pos;
			}
			return true;
		}
	#endregion

		#region IEditorDelegator Members

		public object GetEditor(Type interfaceRequired)
		{
			// The requested interface type is ignored; the inner editor is returned.
			return this.m_Editor;
		}
		#endregion

		/// <summary>
		/// Event editor tied to the pattern element in Instance. Variable lookup, control lookup
		/// and part writes all go through helpers keyed on that element or its panel.
		/// </summary>
		protected class WWDTextEditor : GxEventEditor
		{
			PatternsObjects.PatternInstanceElement m_Instance;

			public PatternsObjects.PatternInstanceElement Instance
			{
				get
				{
					return m_Instance;
				}
				set
				{
					if (m_Instance != value)
					{
						m_Instance = value;
					}
				}
			}

			/// <summary>
			/// The module comes from the element's variables part and is null when there is none.
			/// </summary>
			protected override CommonObjects.Module Module
			{
				get
				{
					GxCommonParts.VariablesPart variablesPart = GetVariablesPart();
					if (variablesPart != null)
					{
						return variablesPart.Module;
					}
					return null;
				}
			}

			public override GxCommonParts.VariablesPart GetVariablesPart()
			{
				return Helpers.WorkWithDevicesSources.GetVariablesPartForElement(m_Instance);
			}

			/// <summary>
			/// Returns false without adding anything when no variables part exists. Otherwise it
			/// adds the variable and stores the part on the panel if it changed.
			/// </summary>
			public override bool AddVariable(GxBL.Variable variable)
			{
				GxCommonParts.VariablesPart variablesPart = GetVariablesPart();
				if (variablesPart != null)
				{
                    variablesPart.Add(variable);
                    Helpers.WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(GetPanelElement(), variablesPart);
					return true;
				}
				return false;
			}

			protected override GxBL.Variable ExecuteAddVariable()
			{
				// The event handler is hooked so when the user explicitly sets the variable's properties we keep the PartBase value.
				GxBL.Variable var = base.ExecuteAddVariable();
				// A null from the base method means no variable was added, so nothing is stored.
				if (var == null)
				{
					return null;
				}

				Helpers.WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(GetPanelElement(), var.Part);
				// With this subscription, later property edits on the new variable also refresh
				// the panel's variables part.
				var.PropertyValueChanged += new CommonProperties.PropertyValueChangedHandler(var_PropertyValueChanged);

				return var;
			}

			public override object CalculateCurrentOverObject(IToken token)
			{
				object val = base.CalculateCurrentOverObject(token);
				// Variables found under the token get the same handler, so editing their
				// properties also updates the panel's part.
				if (val is GxBL.Variable)
				{
					((GxBL.Variable)val).PropertyValueChanged += new CommonProperties.PropertyValueChangedHandler(var_PropertyValueChanged);
				}

				return val;
			}

			void var_PropertyValueChanged(object sender, CommonProperties.PropertyValueChangedArgs e)
			{
				// Reads the variable from e.Sender and ignores events from anything that is not a
				// variable or has no part.
				GxBL.Variable variable = e.Sender as GxBL.Variable;
				if (variable != null && variable.Part != null)
				{
					Helpers.WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(GetPanelElement(), variable.Part);
				}
			}

			protected override DesignerServicesUI.AttributeVariableDialogInfo CreateAttributeVariableDialogInfo()
			{
				DesignerServicesUI.AttributeVariableDialogInfo info = base.CreateAttributeVariableDialogInfo();

				// When the code document provides variables parts, the dialog is preset to the
				// part it selects; after the dialog closes, the chosen part is reported back
				// through AfterPartUsed.
				GxPartProviders.IVariablesPartProvider partProvider = CodeDocument as GxPartProviders.IVariablesPartProvider;
				if (partProvider != null)
				{
					info.VariablesPart = (CommonObjects.KBObjectPart)partProvider.GetPartToSelect();
				}

				return info;
			}

			protected override void OnAfterAttributeVariableDialog(DesignerServicesUI.AttributeVariableDialogInfo info)
			{
				base.OnAfterAttributeVariableDialog(info);
				GxPartProviders.IVariablesPartProvider partProvider = CodeDocument as GxPartProviders.IVariablesPartProvider;
				if (partProvider != null && info.VariablesPart != null)
				{
					partProvider.AfterPartUsed((GxCommonParts.VariablesPart)info.VariablesPart);
				}
			}

			private PatternsObjects.PatternInstanceElement GetPanelElement()
			{
				return Helpers.LayoutReferenceHelper.GetPanelElement(m_Instance);
			}

			protected override Guid PartTypeGuid
			{
				get
				{
					return GxBL.PartType.Events;
				}
			}

			protected override IEnumerable<string> GetStandardEventsNames()
			{
				// The five standard event names are yielded in this fixed order.
				yield return "ClientStart";
				yield return "Back";
				yield return "Start";
				yield return "Load";
				yield return "Refresh";
			}

			protected override IEnumerable<GxUIControls.IGxControl> GetControls()
			{
				return Helpers.WorkWithDevicesSources.GetControlsForElement(m_Instance);
			}

			protected override bool QueryCommandState(DesignerFramework.CommandKey cmdKey, DesignerFramework.CommandData commandData, ref DesignerFramework.CommandStatus status)
			{
				// The select-events command is visible only when the editor is editable, and it is
				// handled here without calling the base method.
				if (cmdKey == DesignerCommands.CommandKeys.GenexusUI.SelectEvents)
				{
					status.Visible(!this.ReadOnly);
					return true;
				}

				return base.QueryCommandState(cmdKey, commandData, ref status);
			}

			public void OnBeforeSaveDocument()
			{
				// Called from the hosting SourceEditor just before the site document is saved.
				this.AutoDefineByName.AutoDefineUndefinedVariables();
			}
		}
	}
}
