/*
 * Registers the work-with-devices pattern with the IDE and answers several of its hooks.
 * Initialize adds the Smart Devices category, the SDPanel object type, the virtual parts and their
 * editors. A platforms node is created under the customization node of the model tree and kept in
 * a field, so that saving PatternSettings can mark that node for reload. A compile build first
 * clears generated metadata JSON files. UpdateDynamicMenu fills three popup menus for the editor
 * (named grid layouts, action groups and control events), choosing the menu by its key.
 */
using Messages = Jalnora.Patterns.WorkWithDevices.Resources.Messages;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Resources;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Resources;
using Jalnora.FrameworkDE;
using CaldaTro.Common.Collections;
using CaldaTro.Common;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Objects.Properties;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI;
using Jalnora.Patterns.WorkWithDevices.Editor.Virtuals;
using Jalnora.Patterns.WorkWithDevices.Editor;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.ModelTree;
using Jalnora.Patterns.WorkWithDevices.Objects;
using Jalnora.Patterns.WorkWithDevices.Packaging;
using Jalnora.Patterns.WorkWithDevices.Parts;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI;
using Jalnora.Architecture.Common.Events;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class WorkWithDevicesPackage : AbstractPackageUI
	{
		public override string Name
		{
			get { return "WorkWithDevices"; }
		}
		/// <summary>
		/// Set only by GetModelTreeNodes; it stays null until the customization node has been
		/// expanded, and OnKBObjectSaved does nothing until then.
		/// </summary>
		SDPlatformsNode m_PlatfformsNode = null;
		public override IEnumerable<IModelTreeNode> GetModelTreeNodes(IModelTreeNode node)
		{
			AbstractNode customizationNode = node as AbstractNode;
			// A node is yielded only under the "GxCustomization" node; every other node gets an
			// empty sequence.
			if (customizationNode != null && customizationNode.Id == "GxCustomization")
			{
				// Each enumeration creates a new node and replaces the stored one, so refreshes
				// target the node yielded last.
				m_PlatfformsNode = new SDPlatformsNode();
				yield return m_PlatfformsNode;
			}
		}
		[EventSubscription("event://Genexus/BeforeBuild")]
		public void OnBeforeBuild(object sender, BuildEventArgs args)
		{
			// Runs only when the build options include Compile.
			if ((args.BuildArgs.Options & BuildOptions.Compile) == BuildOptions.Compile)
			{
				try
				{
					// The path is built as KB location, then the model's target path, then
					// "web\gxmetadata"; for example, KB location "KB" and target path "Model" give
					// "KB\Model\web\gxmetadata".
					string path = Path.Combine(Path.Combine(args.TargetModel.KB.Location, args.TargetModel.TargetPath), @"web\gxmetadata");
					if (Directory.Exists(path))
					{
						// Deletes only the top-level *.json files; subfolders and other files
						// stay.
						Array.ForEach(Directory.GetFiles(path, "*.json"), file => File.Delete(file));
					}
				}
				catch (Exception ex)
				{
					// A failure is reported to the output and logged, but it is not rethrown, so
					// the build continues.
					CommonServices.Output.AddLine(ex.Message);
					Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
				}
			}
		}
		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public void OnKBObjectSaved(object sender, KBObjectEventArgs args)
		{
			// Reacts only to saved PatternSettings, and only when the model tree exists and the
			// platforms node has been created.
			if (UIServices.IsModelTreeAvailable && UIServices.ModelTree.GetModelTree() != null && args.KBObject is PatternSettings && m_PlatfformsNode != null)
			{
				IEnvironmentService service = UIServices.Environment;
				// The reload flag and the tree-change notification are queued through the
				// environment service's BeginInvoke rather than run inside the save event.
				Action a = () =>
				{
					m_PlatfformsNode.ShouldReload = true;
					UIServices.ModelTree.GetModelTree().OnTreeNodeChanged(m_PlatfformsNode, new TreeNodeChangedEventArgs(m_PlatfformsNode, TreeNodeAction.Properties));
				};
				service.BeginInvoke(a);
			}
		}
		public override void Initialize(IGxServiceProvider services)
		{
			// Base initialization runs before the category, the types and the parts are added.
			base.Initialize(services);
			
			base.AddCategory(SDCategory.Id, "Smart Devices", null);
			
			this.AddObjectType<SDPanel>();
			
			this.AddPart<VirtualConditionsPart>();
			this.AddPart<VirtualEventsPart>();
			this.AddPart<VirtualRulesPart>();
			this.AddPart<VirtualVariablesPart>();
			this.AddPart<VirtualLayoutPart>();
			
			this.AddPart<WorkWithDevicesPatternPart>();
			// Each editor is keyed by its part type's GUID, so it pairs with the part registered
			// above.
			this.AddEditor<VirtualLayoutEditor>(typeof(VirtualLayoutPart).GUID);
			this.AddEditor<VirtualEventsEditor>(typeof(VirtualEventsPart).GUID);
			this.AddEditor<VirtualVariablesEditor>(typeof(VirtualVariablesPart).GUID);
			this.AddEditor<VirtualRulesEditor>(typeof(VirtualRulesPart).GUID);
			this.AddEditor<VirtualConditionsEditor>(typeof(VirtualConditionsPart).GUID);
		}
		
		public override void ReadPart(KBObjectPart part, System.Xml.XPath.XPathNavigator partData, ImportOptions options, IReferenceResolver resolver, OutputMessages output)
		{
			
			// Only the pattern part has its own import; any other part is ignored here and not
			// passed to the base class.
			if (part is WorkWithDevicesPatternPart)
			{
				WorkWithDevicesPatternPart.Import((WorkWithDevicesPatternPart)part, partData, options, resolver, output);
				return;
			}
		}
		
		public override bool UpdateDynamicMenu(IDynamicMenuList dynamicMenu, DynamicMenuData data)
		{
			// Menus with other keys go to the base implementation.
			if (dynamicMenu.Key == "WWD_NamedLayoutDynPopup")
				return UpdateNamedLayoutList(dynamicMenu, data);
			else if (dynamicMenu.Key == "WWD_ActionGroupDynPopup")
				return UpdateActionGroupList(dynamicMenu, data);
			else if (dynamicMenu.Key == "WWD_EventsDynPopup")
				return UpdateEventsList(dynamicMenu, data);
			else
				return base.UpdateDynamicMenu(dynamicMenu, data);
		}
		private bool UpdateNamedLayoutList(IDynamicMenuList dynamicMenu, DynamicMenuData data)
		{
			// The menu is cleared before any check, so a false return leaves it empty.
			dynamicMenu.Clear();
			Grid grid = data.Context as Grid;

			if (grid == null)
				return false;

			PatternInstanceElement tableElement = grid.Tag as PatternInstanceElement;
			if (tableElement == null)
				return false;
			IAppearance appearanceHelper = new Appearance(dynamicMenu.ItemsAppearance);

			string defaultTableName = PatternTableHelper.GetDefaultGridNamedTable(tableElement);
			// Tables are listed ordered by name. The one shown by the grid is bold, and the grid's
			// default table gets the default-item format.
			foreach (var item in PatternTableHelper.GetGridNamedTables(tableElement).OrderBy(p => p.Key))
			{				
				appearanceHelper.FontBold = grid.SelectedNamedLayout == item.Key;
				appearanceHelper.Text = item.Key;
				if (defaultTableName.Equals(item.Key))
					appearanceHelper.Text = Messages.FormatDefaultItem(appearanceHelper.Text);
				dynamicMenu.AddItem(appearanceHelper, CommandKeys.Patterns.WWD_SelectNamedLayout, item.Key, item.Value);
			}
			return true;
		}
		private bool UpdateActionGroupList(IDynamicMenuList dynamicMenu, DynamicMenuData data)
		{
			dynamicMenu.Clear();
			ActionBar actionbar = data.Context as ActionBar;
			if (actionbar == null)
				return false;

			PatternInstanceElement layoutElement = actionbar.RootElement;
			// Groups are read only from a root element of type "Layout".
			if (layoutElement == null || layoutElement.Type != "Layout")
				return false;

			IAppearance appearanceHelper = new Appearance(dynamicMenu.ItemsAppearance);
			if (actionbar.HasApplicationBar)
			{
				// The application bar entry comes first and is bold when no group is selected; it
				// carries no element.
				appearanceHelper.FontBold = actionbar.SelectedGroup == null;
				appearanceHelper.Text = Strings.MTApplicationBar;
				dynamicMenu.AddItem(appearanceHelper, CommandKeys.Patterns.WWD_SelectActionGroup);
			}
			foreach (PatternInstanceElement element in layoutElement.SelectElements("actionGroups/actionGroup"))
			{
				string elementName = element.Attributes.GetPropertyValue<string>("controlName");	
				// A group without a control name is shown by its index, for example "(2)".
				if (string.IsNullOrEmpty(elementName))
					elementName = "(" + element.Index + ")";
				appearanceHelper.FontBold = actionbar.SelectedGroup == element;
				appearanceHelper.Text = elementName;
				dynamicMenu.AddItem(appearanceHelper, CommandKeys.Patterns.WWD_SelectActionGroup, element);
			}
			return true;
		}
		
		private bool UpdateEventsList(IDynamicMenuList dynamicMenu, DynamicMenuData data)
		{
			dynamicMenu.Clear();
			PatternInstanceElement element = data.Context as PatternInstanceElement;
			if (element == null)
				return false;
			// No event list is offered when the owning object has an events part.
			if (element.Instance.OwnerObject.Parts.Get<EventsPart>() != null)
				return false;

			// Without a controlName property there is no prefix to match event names against.
			if (!element.Attributes.ContainsPropertyDefinition("controlName"))
				return false;

			IGxControl panel = SDControlFactory.Create(element);

			Dictionary<string, string> events = new Dictionary<string, string>();
			// Maps each lower-cased event name of the control to its declared name; two names
			// equal apart from case would make Add throw.
			foreach (Jalnora.Architecture.Datatypes.IMemberInfo pem in panel.GetPEMsByType(Jalnora.Architecture.Datatypes.PEMType.Event, Jalnora.Architecture.Datatypes.PEMModifier.None))
				events.Add(pem.Name.ToLower(), pem.Name);

			HashSet<string> listEvents = new HashSet<string>();

			string controlName = element.Attributes.GetPropertyValue<string>("controlName");
			foreach (string eventName in EventReferenceHelper.GetEventNames_SD(element))
			{
				// Matching is case-insensitive, and one separator character after the control name
				// is skipped. For example, control "Grid1" and event "grid1.tap" give "tap", which
				// maps to the declared "Tap".
				if (eventName.ToLower().StartsWith(controlName.ToLower()) && eventName.Length > (controlName.Length + 1))
				{
					string s;
					if (events.TryGetValue(eventName.Substring(controlName.Length + 1).ToLower(), out s))
						listEvents.Add(s);
				}
			}
			IAppearance appearanceHelper = new Appearance(dynamicMenu.ItemsAppearance);
			// Events that already have a handler are listed first, with the boolean argument
			// false.
			foreach (string eventName in events.Values)
			{
				if (listEvents.Contains(eventName))
				{
					appearanceHelper.Text = eventName;
					dynamicMenu.AddItem(appearanceHelper, false, CommandKeys.Patterns.WWD_GoToEventTouch, controlName + "." + eventName);
				}
			}
			// The remaining events follow; the boolean argument is true only for the first of
			// them.
			bool first = true;
			foreach (string eventName in events.Values)
			{
				if (!listEvents.Contains(eventName))
				{
					appearanceHelper.Text = eventName;
					dynamicMenu.AddItem(appearanceHelper, first, CommandKeys.Patterns.WWD_GoToEventTouch, controlName + "." + eventName);
					first = false;
				}
			}
			return true;
		}
	}
}
