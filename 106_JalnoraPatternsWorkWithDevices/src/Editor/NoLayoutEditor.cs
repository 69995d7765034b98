/*
 * Shows a prompt for a layout container that lacks a layout for some platform configuration, and
 * lets the user create one. Five drop-down buttons on the configuration strip form a cascade. Each
 * button lists the child ILayouts of the button before it, starting from the PlatformLayouts built
 * in Load, and only entries that still have undefined layouts appear. Chosen texts are remembered
 * per button and, across editor instances, in the static comma-joined LastSelectedLayoutName. Load
 * must run before UpdateControl, which fills the template list and the selectors. The Create
 * button dispatches a custom command that Exec turns into CreateLayout, which adds or copies a
 * layout element and sets its attributes.
 */
using Jalnora.Specifier.Helper;
using Messages = Jalnora.Patterns.WorkWithDevices.Resources.Messages;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Common.Controls.ToolStrip;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.WinForms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Providers;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI.Editor;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.Resources;
using CaldaTro.Common;
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class NoLayoutEditor : UserControl, ICommandTarget, IEditorDelegatorChild
	{
		private BaseEditor m_Site;
		private string m_FixedMode;
		private PatternInstanceElement m_LayoutContainerElem;
		private IPatternElementFactory m_Factory;
		private PlatformLayouts m_PlatformLayouts;
		/// <summary>
		/// Maps each configuration drop-down button to the text to reselect when its items are
		/// rebuilt.
		/// </summary>
		private IDictionary<ToolStripItem, string> m_LastSelectedText = new Dictionary<ToolStripItem, string>();

		private IContainer components;
		private ToolStripLabel toolStripLabelIntro;
		private ToolStripLabel toolStripLabelConfiguration;
		private ToolStripLabel toolStripLabelTemplate;
		private ToolStripLabel toolStripLabelAnd;
		private ToolStripLabel toolStripLabelElse;
		private ToolStripLabel toolStripLabelCancel;
		private ToolStripButton toolStripButtonCreate;
		private TreeToolStripDropDownButton<LayoutConfiguration> toolStripDropDownButtonTemplate;
		private ToolStripDropDownButton toolStripDropDownButtonPlatformOS;
		private ToolStripDropDownButton toolStripDropDownButtonPlatformVersion;
		private ToolStripDropDownButton toolStripDropDownButtonPlatformSize;
		private ToolStripDropDownButton toolStripDropDownButtonMode;
		private ToolStripDropDownButton toolStripDropDownButtonOrientation;
		private ToolStrip toolStripIntro;
		private ToolStrip toolStripConfiguration;
		private ToolStrip toolStripTemplate;
		private ToolStrip toolStripClick;
		private ToolStrip toolStripElse;
		private ToolStrip toolStripCancel;

		public NoLayoutEditor(BaseEditor site, string fixedMode)
		{
			m_Site = site;
			m_FixedMode = fixedMode;
			InitializeComponent();
			// The order in which the buttons are added defines the cascade that GetPrevious and
			// GetNext walk. Index 0 stays the configuration label, so the OS button has no
			// previous drop-down.
			toolStripConfiguration.Items.Add(toolStripDropDownButtonPlatformOS);
			toolStripConfiguration.Items.Add(toolStripDropDownButtonPlatformSize);
			toolStripConfiguration.Items.Add(toolStripDropDownButtonPlatformVersion);
			toolStripConfiguration.Items.Add(toolStripDropDownButtonMode);
			toolStripConfiguration.Items.Add(toolStripDropDownButtonOrientation);
			// With a fixed mode the Mode button is hidden. It is still refreshed in the cascade,
			// because the Orientation items come from its Tag.
			toolStripDropDownButtonMode.Visible = fixedMode == null;
		}

		/// <summary>
		/// Head of the cascade; rebuilding starts here.
		/// </summary>
		ToolStripDropDownButton GetFirst()
		{
			return toolStripDropDownButtonPlatformOS;
		}

		/// <summary>
		/// The platform comes from the Version button's Tag and the mode from the Mode button's
		/// text. The orientation is the Selector of the Orientation button's ILayouts, or null when
		/// nothing is selected.
		/// </summary>
		void GetNewLayoutConfig(out IPlatformInfo newPlatform, out string newMode, out string newOrientation)
		{
            newPlatform = toolStripDropDownButtonPlatformVersion.Tag as IPlatformInfo;
			newMode = toolStripDropDownButtonMode.Text;
			ILayouts orientationLayouts = toolStripDropDownButtonOrientation.Tag as ILayouts;
			newOrientation = orientationLayouts != null ? orientationLayouts.Selector : null;
		}

		/// <summary>
		/// Must be called before UpdateControl or any selector update, since those read
		/// m_PlatformLayouts and m_LayoutContainerElem.
		/// </summary>
		public void Load(PatternInstanceElement layoutParent, IPatternElementFactory factory)
		{
			m_LayoutContainerElem = layoutParent;
			m_Factory = factory;
			var settingsPart = PatternSettings.Get((layoutParent.Instance).Model, WorkWithDevicesPattern.Definition).PatternPart;
			m_PlatformLayouts = new PlatformLayouts(settingsPart, m_FixedMode);
			(layoutParent.Instance).KB.Events.Participate((object) this);
		}

		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public void OnAfterSaveKBObject(object sender, KBObjectEventArgs args)
		{
			// Save events may arrive off the UI thread, so the handler re-invokes itself on the UI
			// thread before touching controls.
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(new Action(() => { OnAfterSaveKBObject(sender, args); }));
			}
			else
			{
				var patternSettings = args.KBObject as PatternSettings;
				if (patternSettings != null)
				{
					// Definitions are compared by reference. Only settings saved for this pattern
					// rebuild the layouts and the selector cascade.
					if ((object)((PatternBase)patternSettings).Definition == (object)WorkWithDevicesPattern.Definition)
					{
						m_PlatformLayouts = new PlatformLayouts(patternSettings.PatternPart, m_FixedMode);
						UpdateConfigurations();
					}
				}
			}
		}

		private void UpdateSelector(ToolStripDropDownButton dropDownButton)
		{
			// The items are copied into an ArrayList first, so disposing them does not disturb the
			// enumeration of the live collection.
			foreach (ToolStripItem item in new ArrayList(dropDownButton.DropDownItems))
			{
				item.Dispose();
			}
			// The remembered text is read before the items are cleared, so the same choice can be
			// reselected after the rebuild.
			string lastSelectedText = GetLastSelectedText(dropDownButton);
			dropDownButton.DropDownItems.Clear();
			bool found = false;
			foreach (ILayouts item in GetLayouts(dropDownButton))
			{
				if (item.HasUndefinedLayouts())
				{
					ToolStripMenuItem toolstrip = ToolStripHelper.AddToolStripMenu(dropDownButton, item.Text, item.Icon, -1);
					toolstrip.Click += new EventHandler(toolStripMenuItem_Click);
					toolstrip.Tag = item;
					if (toolstrip.Text == lastSelectedText)
					{
						SetSelector(dropDownButton, toolstrip, false);
						found = true;
					}
				}
			}
			// If the remembered text is gone, the first item is selected. With no items the button
			// is set to null and shows "...".
			if (!found)
			{
				SetSelector(dropDownButton, dropDownButton.DropDownItems.Count > 0 ? dropDownButton.DropDownItems[0] : null, false);
			}
			// Runs even when the selection did not change, so the downstream buttons always
			// reflect the current item lists.
			UpdateNextSelector(dropDownButton);
		}

		private ToolStripDropDownButton GetPrevious(ToolStripItem dropDownButton)
		{
			int index = toolStripConfiguration.Items.IndexOf(dropDownButton);
			if (index <= 0)
				return null;
			// The cast yields null for an item that is not a drop-down, such as the leading label.
			return toolStripConfiguration.Items[index - 1] as ToolStripDropDownButton;
		}

		private ToolStripDropDownButton GetNext(ToolStripItem dropDownButton)
		{
			int index = toolStripConfiguration.Items.IndexOf(dropDownButton);
			if (index >= toolStripConfiguration.Items.Count - 1)
				return null;
			return toolStripConfiguration.Items[index + 1] as ToolStripDropDownButton;
		}

		private ToolStripDropDownButton GetNextVisible(ToolStripItem dropDownButton)
		{
			ToolStripDropDownButton next = GetNext(dropDownButton);
			while (next != null && !next.Visible)
				next = GetNext(next);
			return next;
		}

		/// <summary>
		/// The first button draws from the top-level PlatformLayouts. Any later button draws from
		/// the Layouts of the previous button's selected ILayouts, or from an empty list when that
		/// button has no selection.
		/// </summary>
		private IEnumerable GetLayouts(ToolStripDropDownButton dropDownButton)
		{
			ToolStripDropDownButton previous = GetPrevious(dropDownButton);
			if (previous == null)
			{
				return m_PlatformLayouts.Layouts;
			}
			else
			{
				ILayouts previousLayouts = previous.Tag as ILayouts;
				return previousLayouts != null ? previousLayouts.Layouts : new ArrayList();
			}
		}

		private void UpdateNextSelector(ToolStripItem dropDownButton)
		{
			ToolStripDropDownButton nextVisible = GetNext(dropDownButton);
			if (nextVisible != null)
			{
				UpdateSelector(nextVisible);
			}
		}

		private void UpdateConfigurations()
		{
			UpdateSelector(GetFirst());
		}

		private void SetLastSelectedText(ToolStripItem dropDownButon, string text)
		{
			m_LastSelectedText[dropDownButon] = text;
		}

		private void SetLastSelectedText(ToolStripItem dropDownButon)
		{
			m_LastSelectedText[dropDownButon] = dropDownButon.Text;
		}

		private string GetLastSelectedText(ToolStripItem dropDownButton)
		{
			string lastSelectedText;
			m_LastSelectedText.TryGetValue(dropDownButton, out lastSelectedText);
			return lastSelectedText;
		}

		private void ClearLastSelectedText()
		{
			m_LastSelectedText.Clear();
		}

		private void toolStripMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripItem item = sender as ToolStripItem;
			if (item != null)
			{
				// OwnerItem is the drop-down button that owns the clicked menu item. Only user
				// clicks refresh the inheritance message.
				SetSelector(item.OwnerItem, item, true);
				SetLastSelectedText(item.OwnerItem);
			}
		}

		void SetSelector(ToolStripItem dropDownButton, ToolStripItem item, bool updateMessage)
		{
			// The button counts as changed when the item is null, when its Tag is a different
			// reference from the button's Tag, or, for an untagged item, when its text differs.
			// Only a change copies Tag, Text and Image and cascades to the next button.
			if (item == null || (item.Tag != null ? !(item.Tag == dropDownButton.Tag) : item.Text != dropDownButton.Text))
			{
				dropDownButton.Tag = item != null ? item.Tag : null;
				dropDownButton.Text = item != null ? item.Text : "...";
				dropDownButton.Image = item != null ? item.Image : null;
				UpdateNextSelector(dropDownButton);
				if (updateMessage)
				{
					UpdateInheritanceMessage();
				}
			}
		}

		private void UpdateInheritanceMessage()
		{
			IPlatformInfo platform;
			string mode;
			string orientation;

			GetNewLayoutConfig(out platform, out mode, out orientation);

		    // Looks for an existing configuration that best fits the chosen platform, mode and
		    // orientation. The two false arguments are passed through to GetBestMatch.
		    var parentLayout = platform != null ? LayoutConfiguration.GetBestMatch(m_PlatformLayouts.Configurations,
                platform.PlatformOS, platform.PlatformVersion, platform.PlatformBounds,
				mode, orientation, false, false) : null;

			if (parentLayout != null)
			{
				string name = m_PlatformLayouts.GetLayoutName(parentLayout);
				toolStripLabelElse.Text = Messages.FormatPlatformWithoutLayoutInherited(name);
				// A match becomes the preselected template, so a new layout starts as a copy of
				// the layout it would otherwise inherit.
				toolStripDropDownButtonTemplate.SelectItem(parentLayout);
			}
			else
			{
				// For container types other than List, Detail or Section, the label keeps its
				// previous text.
				if(m_LayoutContainerElem.Type == "List" || m_LayoutContainerElem.Type == "Detail")
				{
					toolStripLabelElse.Text = Messages.PlatformWithoutLayoutList;
				}
				else if (m_LayoutContainerElem.Type == "Section")
				{
					toolStripLabelElse.Text = Messages.PlatformWithoutLayoutSection;
				}
				toolStripDropDownButtonTemplate.SelectItem((LayoutConfiguration)null);
			}
		}

		/// <summary>
		/// Joins the texts of the visible buttons with commas, for example "A", "B" and "C" give
		/// "A,B,C". The hidden Mode button is skipped, matching how UpdateControl splits the name
		/// back.
		/// </summary>
		private string GetNewLayoutName()
		{
			ToolStripDropDownButton next = GetFirst();
			StringBuilder name = new StringBuilder(next.Text);
			next = GetNextVisible(next);
			while(next != null)
			{				
				name.Append(",");
				name.Append(next.Text);
				next = GetNextVisible(next);
			}
			return name.ToString();
		}

		public void UpdateControl(PatternSettingsPart settings)
		{		    
			m_PlatformLayouts.Update(settings, m_LayoutContainerElem);
            toolStripDropDownButtonTemplate.DropDownItems.Clear();
            // The default entry is always first, so a count above one means at least one real
            // configuration exists to copy.
            toolStripDropDownButtonTemplate.AddItem(Messages.DefaultLayoutTemplate, Images.MobilePlatforms);
            m_PlatformLayouts.AddConfigurations(toolStripDropDownButtonTemplate, null);
			ClearLastSelectedText();
			if (LastSelectedLayoutName != null)
			{
				// Names are assigned to the visible buttons in order. Extra names or extra buttons
				// are ignored.
				string[] names = LastSelectedLayoutName.Split(',');
				ToolStripDropDownButton next = GetFirst();
				int i = 0;
				while (i < names.Length && next != null)
				{
					SetLastSelectedText(next, names[i]);
					next = GetNextVisible(next);
					i++;
				}
			}
			UpdateConfigurations();
			UpdateInheritanceMessage();
            toolStripCancel.Visible = toolStripDropDownButtonTemplate.DropDownItems.Count > 1;
			// The first button has a Tag only when some top-level entry still has undefined
			// layouts. Otherwise the configuration strips are hidden and the intro says that all
			// layouts exist.
			bool enabled = GetFirst().Tag != null;
			toolStripConfiguration.Visible = toolStripTemplate.Visible = toolStripClick.Visible = toolStripElse.Visible = enabled;
			toolStripLabelIntro.Text = enabled ? Messages.PlatformCreateLayout : Messages.PlatformAllLayoutsAreCreated;
		}

		/// <summary>
		/// Scores one field. An equal value adds the weight. A defined value of null or anyValue
		/// acts as a wildcard and passes without weight, and any other difference rejects the
		/// candidate.
		/// </summary>
		static public bool AddMatch(string definedValue, string newValue, string anyValue, int weight, ref int match)
		{
			if (definedValue == newValue)
			{
				match += weight;
			}
			else if (definedValue != anyValue && definedValue != null)
			{
				return false;
			}
			return true;
		}

		static public bool AddBoundsMatch(Rectangle definedValue, Rectangle newValue, int weight, bool exactMatch, ref int match)
		{
			if (definedValue == newValue)
			{
				match += weight;
			}
			else if (exactMatch)
			{
				return false;
			}
			else
			{
				// Rectangle is a struct, so Intersect changes only this local copy. The check
				// passes when newValue lies wholly inside definedValue, for example (0,0,800,600)
				// against (0,0,480,320).
				definedValue.Intersect(newValue);
				if (definedValue != newValue)
				{
					return false;
				}
			}
			return true;
		}

		static public bool AddVersionMatch(string definedValue, string newValue, int weight, bool exactMatch, ref int match)
		{
			if (definedValue == newValue)
			{
				match += weight;
			}
			else if (!string.IsNullOrEmpty(definedValue))
			{
				if (exactMatch || VersionHelper.Compare(definedValue, newValue) > 0)
				{
					return false;
				}
			}
			return true;
		}

		private void CreateLayout()
		{
			IPlatformInfo platform;
			string mode;
			string orientation;

			GetNewLayoutConfig(out platform, out mode, out orientation);

			// Without a selected version, which carries the platform info, nothing is created.
			if (platform == null)
			{
				return;
			}

			try
			{
                PatternInstanceElement layout;
                // A template with no LayoutConfiguration in the template button's Tag means a new
                // empty "layout" element. A selected template is copied under the container
                // instead.
                LayoutConfiguration configuration = toolStripDropDownButtonTemplate.Tag as LayoutConfiguration;
                if (configuration == null)
				{
					layout = m_Factory.AddNewElement(m_LayoutContainerElem, "layout");
				}
				else
				{
					layout = InstanceEditorClipboard.CopyElement(m_LayoutContainerElem, configuration.Element);
				}

				layout.Attributes.SetPropertyValue("Platform", platform.PlatformName);
				// "Any Orientation" is stored by resetting the property rather than writing that
				// text.
				if (orientation != "Any Orientation")
				{
					layout.Attributes.SetPropertyValue("Orientation", orientation);
				}
				else
				{
					layout.Attributes.ResetProperty("Orientation");
				}

				layout.Attributes.SetPropertyValue("Type", mode);
				layout.Attributes.SetPropertyValue("id", LayoutReferenceHelper.GetLayoutGuid(layout));

				LastCreatedLayout = layout;
				// Static, so the next editor instance restores the same selector choices in
				// UpdateControl.
				LastSelectedLayoutName = GetNewLayoutName();
			}
			catch(Exception exception)
			{
				var messagesWithError = exception as IExceptionWithOutput;
				if(messagesWithError != null)
				{
					IOutputMessages messages = messagesWithError.Output;
					var with = m_Site.Part as VirtualKBObjectPart;
					if (with != null)
					{
						PatternElementPosition.SetPart(with, messages);
					}
					CommonServices.Output.AddAll(messages, false);
				}
				else
				{
					CommonServices.Output.AddErrorLine(exception);
				}
			}
		}

		public PatternInstanceElement LastCreatedLayout { get; set; }

		public static string LastSelectedLayoutName { get; set; }

		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			// Handles only the custom command whose single parameter is CreateLayout.
			if ((cmdKey == Jalnora.Architecture.UI.Framework.Commands.CommandKeys.Patterns.CustomCommand) && (cmdData.Parameters.Length == 1) && (PatternCustomCommand.CreateLayout.Equals(cmdData.Parameters[0])))
			{
				this.CreateLayout();
				return true;
			}
			return false;
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			// Reports every custom command as enabled, whatever its parameters.
			if (cmdKey == Jalnora.Architecture.UI.Framework.Commands.CommandKeys.Patterns.CustomCommand)
			{
				status.State = CommandState.Enabled;
				return true;
			}
			return false;
		}

		private void toolStripButtonCreate_Click(object sender, EventArgs e)
		{
			// Focus change is signalled before dispatch. The command goes to m_Site through the
			// dispatcher rather than calling CreateLayout directly.
			this.TriggerEditorFocusChanged();
            UIServices.CommandDispatcher.Dispatch(m_Site, Jalnora.Architecture.UI.Framework.Commands.CommandKeys.Patterns.CustomCommand, new CommandData(new object[] { PatternCustomCommand.CreateLayout }));
		}

		public event EventHandler EditorFocusChanged;

		protected void TriggerEditorFocusChanged()
		{
			if (this.EditorFocusChanged != null)
			{
				this.EditorFocusChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Frees the designer container's components before the base control is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds six stacked tool strips. The configuration strip gets only its label here; the
		/// constructor appends the drop-down buttons.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NoLayoutEditor));
			this.toolStripLabelIntro = new ToolStripLabel();
			this.toolStripLabelConfiguration = new ToolStripLabel();
			this.toolStripLabelTemplate = new ToolStripLabel();
			this.toolStripLabelAnd = new ToolStripLabel();
			this.toolStripLabelElse = new ToolStripLabel();
			this.toolStripLabelCancel = new ToolStripLabel();
			this.toolStripButtonCreate = new ToolStripButton();
			this.toolStripDropDownButtonPlatformOS = new ToolStripDropDownButton();
			this.toolStripDropDownButtonPlatformVersion = new ToolStripDropDownButton();
			this.toolStripDropDownButtonPlatformSize = new ToolStripDropDownButton();
			this.toolStripDropDownButtonMode = new ToolStripDropDownButton();
			this.toolStripDropDownButtonOrientation = new ToolStripDropDownButton();
			this.toolStripDropDownButtonTemplate = new TreeToolStripDropDownButton<LayoutConfiguration>();
			this.toolStripIntro = new ToolStrip();
			this.toolStripConfiguration = new ToolStrip();
			this.toolStripTemplate = new ToolStrip();
			this.toolStripClick = new ToolStrip();
			this.toolStripElse = new ToolStrip();
			this.toolStripCancel = new ToolStrip();
			this.toolStripIntro.SuspendLayout();
			this.toolStripConfiguration.SuspendLayout();
			this.toolStripTemplate.SuspendLayout();
			this.toolStripClick.SuspendLayout();
			this.toolStripElse.SuspendLayout();
			this.toolStripCancel.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripLabelIntro
			// 
			resources.ApplyResources(this.toolStripLabelIntro, "toolStripLabelIntro");
			this.toolStripLabelIntro.Name = "toolStripLabelIntro";
			// 
			// toolStripLabelConfiguration
			// 
			resources.ApplyResources(this.toolStripLabelConfiguration, "toolStripLabelConfiguration");
			this.toolStripLabelConfiguration.Name = "toolStripLabelConfiguration";
			// 
			// toolStripLabelTemplate
			// 
			resources.ApplyResources(this.toolStripLabelTemplate, "toolStripLabelTemplate");
			this.toolStripLabelTemplate.Name = "toolStripLabelTemplate";
			// 
			// toolStripLabelAnd
			// 
			resources.ApplyResources(this.toolStripLabelAnd, "toolStripLabelAnd");
			this.toolStripLabelAnd.Name = "toolStripLabelAnd";
			// 
			// toolStripLabelElse
			// 
			resources.ApplyResources(this.toolStripLabelElse, "toolStripLabelElse");
			this.toolStripLabelElse.Name = "toolStripLabelElse";
			// 
			// toolStripLabelCancel
			// 
			resources.ApplyResources(this.toolStripLabelCancel, "toolStripLabelCancel");
			this.toolStripLabelCancel.Name = "toolStripLabelCancel";
			// 
			// toolStripButtonCreate
			// 
			resources.ApplyResources(this.toolStripButtonCreate, "toolStripButtonCreate");
			this.toolStripButtonCreate.ForeColor = Color.Blue;
			this.toolStripButtonCreate.Name = "toolStripButtonCreate";
			this.toolStripButtonCreate.Click += new EventHandler(this.toolStripButtonCreate_Click);
			// 
			// toolStripDropDownButtonPlatformOS
			// 
			resources.ApplyResources(this.toolStripDropDownButtonPlatformOS, "toolStripDropDownButtonPlatformOS");
			this.toolStripDropDownButtonPlatformOS.Name = "toolStripDropDownButtonPlatformOS";
			// 
			// toolStripDropDownButtonPlatformVersion
			// 
			resources.ApplyResources(this.toolStripDropDownButtonPlatformVersion, "toolStripDropDownButtonPlatformVersion");
			this.toolStripDropDownButtonPlatformVersion.Name = "toolStripDropDownButtonPlatformVersion";
			// 
			// toolStripDropDownButtonPlatformSize
			// 
			resources.ApplyResources(this.toolStripDropDownButtonPlatformSize, "toolStripDropDownButtonPlatformSize");
			this.toolStripDropDownButtonPlatformSize.Name = "toolStripDropDownButtonPlatformSize";
			// 
			// toolStripDropDownButtonMode
			// 
			resources.ApplyResources(this.toolStripDropDownButtonMode, "toolStripDropDownButtonMode");
			this.toolStripDropDownButtonMode.Name = "toolStripDropDownButtonMode";
			// 
			// toolStripDropDownButtonOrientation
			// 
			resources.ApplyResources(this.toolStripDropDownButtonOrientation, "toolStripDropDownButtonOrientation");
			this.toolStripDropDownButtonOrientation.Name = "toolStripDropDownButtonOrientation";
			// 
			// toolStripDropDownButtonTemplate
			// 
			this.toolStripDropDownButtonTemplate.Name = "toolStripDropDownButtonTemplate";
			this.toolStripDropDownButtonTemplate.Size = new Size(13, 22);
			// 
			// toolStripIntro
			// 
			resources.ApplyResources(this.toolStripIntro, "toolStripIntro");
			this.toolStripIntro.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripIntro.Items.AddRange(new ToolStripItem[] { this.toolStripLabelIntro });
			this.toolStripIntro.Name = "toolStripIntro";
			// 
			// toolStripConfiguration
			// 
			resources.ApplyResources(this.toolStripConfiguration, "toolStripConfiguration");
			this.toolStripConfiguration.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripConfiguration.Items.AddRange(new ToolStripItem[] { this.toolStripLabelConfiguration });
			this.toolStripConfiguration.Name = "toolStripConfiguration";
			// 
			// toolStripTemplate
			// 
			resources.ApplyResources(this.toolStripTemplate, "toolStripTemplate");
			this.toolStripTemplate.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripTemplate.Items.AddRange(new ToolStripItem[] { this.toolStripLabelTemplate, this.toolStripDropDownButtonTemplate });
			this.toolStripTemplate.Name = "toolStripTemplate";
			// 
			// toolStripClick
			// 
			resources.ApplyResources(this.toolStripClick, "toolStripClick");
			this.toolStripClick.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripClick.Items.AddRange(new ToolStripItem[] { this.toolStripLabelAnd, this.toolStripButtonCreate });
			this.toolStripClick.Name = "toolStripClick";
			// 
			// toolStripElse
			// 
			resources.ApplyResources(this.toolStripElse, "toolStripElse");
			this.toolStripElse.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripElse.Items.AddRange(new ToolStripItem[] { this.toolStripLabelElse });
			this.toolStripElse.Name = "toolStripElse";
			// 
			// toolStripCancel
			// 
			resources.ApplyResources(this.toolStripCancel, "toolStripCancel");
			this.toolStripCancel.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripCancel.Items.AddRange(new ToolStripItem[] { this.toolStripLabelCancel });
			this.toolStripCancel.Name = "toolStripCancel";
			// 
			// NoLayoutEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.Controls.Add(this.toolStripCancel);
			this.Controls.Add(this.toolStripElse);
			this.Controls.Add(this.toolStripClick);
			this.Controls.Add(this.toolStripTemplate);
			this.Controls.Add(this.toolStripConfiguration);
			this.Controls.Add(this.toolStripIntro);
			this.Name = "NoLayoutEditor";
			this.toolStripIntro.ResumeLayout(false);
			this.toolStripIntro.PerformLayout();
			this.toolStripConfiguration.ResumeLayout(false);
			this.toolStripConfiguration.PerformLayout();
			this.toolStripTemplate.ResumeLayout(false);
			this.toolStripTemplate.PerformLayout();
			this.toolStripClick.ResumeLayout(false);
			this.toolStripClick.PerformLayout();
			this.toolStripElse.ResumeLayout(false);
			this.toolStripElse.PerformLayout();
			this.toolStripCancel.ResumeLayout(false);
			this.toolStripCancel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
