/*
 * Toolbox items that drop controls onto the layout designer. Each class captures a name, object,
 * command or factory when it is built. When the item is dropped, CreateComponentsCore asks the
 * designer host to create the matching control, copies that captured value onto it, and returns an
 * array holding just that one control. The group and user control items cast host.RootComponent to
 * RootForm, so they only work when the design surface's root is a RootForm.
 */
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Defines a toolbox item for data (attributes, tables,...)
	/// </summary>
	public class ToolboxDataItem : ToolboxItem
	{
		/// <summary>
		/// The object the dropped AttributeControl will show; it is handed over unchanged in
		/// CreateComponentsCore.
		/// </summary>
		CaldaTro.Common.ITypedObject m_TypedObj;

		public ToolboxDataItem(CaldaTro.Common.ITypedObject typedObj)
		{
			m_TypedObj = typedObj;
		}

		protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
		{
			// Creating the control through the host, rather than with new, adds it to the design
			// container so the designer tracks it.
			AttributeControl ctrl = (AttributeControl)host.CreateComponent(typeof(AttributeControl));
			ctrl.AttributeItem = m_TypedObj;
			return new System.ComponentModel.IComponent[] { ctrl };
		}
	}

	/// <summary>
	/// Defines a toolbox item for actions.
	/// </summary>
	public class ToolboxActionItem : ToolboxItem
	{
		readonly string m_ActionName;

		public ToolboxActionItem(string actionName)
			: base()
		{
			m_ActionName = actionName;
		}

		public string ActionName
		{
			get
			{
				return m_ActionName;
			}
		}

		protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
		{
			ButtonControl ctrl = (ButtonControl)host.CreateComponent(typeof(ButtonControl));
			// The action name travels to the button only through Tag, so whatever reads the button
			// later must expect a string there.
			ctrl.Tag = m_ActionName;
			return new System.ComponentModel.IComponent[] { ctrl };
		}
	}

	/// <summary>
	/// Defines a toolbox item for action groups
	/// </summary>
	public class ToolboxActionGroupItem : ToolboxItem
	{
		readonly string m_ActionGroupName;

		public ToolboxActionGroupItem(string actionGroupName)
			: base()
		{
			m_ActionGroupName = actionGroupName;
		}

		public string ActionGroupName
		{
			get
			{
				return m_ActionGroupName;
			}
		}

		protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
		{
			ActionGroupBlockBox ctrl = (ActionGroupBlockBox)host.CreateComponent(typeof(ActionGroupBlockBox));
			// As with actions, the group name is passed only through Tag.
			ctrl.Tag = m_ActionGroupName;
			return new System.ComponentModel.IComponent[] { ctrl };
		}
	}

	/// <summary>
	/// Defines a toolbox item for 1 content
	/// </summary>
	public class ToolboxContentItem : ToolboxItem
	{
		string m_SectionValue;
		
		public ToolboxContentItem(string sectionValue)
			: base()
		{
			m_SectionValue = sectionValue;
		}

		protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
		{
			OneContentBox ctrl = (OneContentBox)host.CreateComponent(typeof(OneContentBox));
			ctrl.Tag = m_SectionValue;
			return new System.ComponentModel.IComponent[] { ctrl };
		}
	}

	public class ToolboxTabItem : ToolboxItem
	{
		protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
		{
			Tab ctrl = (Tab)host.CreateComponent(typeof(Tab));
			// The host is passed to the tab as its control factory, so the tab can create further
			// designer-tracked pages itself.
			ctrl.ControlFactory = host;
			// A first page is created through the host and added, so a new tab is never dropped
			// with zero pages; only the Tab itself is returned.
			System.Windows.Forms.TabPage tab = (System.Windows.Forms.TabPage)host.CreateComponent(typeof(System.Windows.Forms.TabPage));

			ctrl.TabPages.Add(tab);
			return new System.ComponentModel.IComponent[] { ctrl };
		}

	}

	public class ToolboxNewItem : ToolboxItem
	{
		PatternCustomCommand m_InsertCommand;
		ILayoutItemFactory m_Factory;

		public ToolboxNewItem(PatternCustomCommand insertCommand)
			: base()
		{
			m_InsertCommand = insertCommand;
		}

		public ToolboxNewItem(ILayoutItemFactory factory)
			: base()
		{
			// Items built from a factory always use the factory-insert command, and the factory
			// travels with it into NewItemBox.
			m_InsertCommand = PatternCustomCommand.LayoutInsertFactoryItem;
			m_Factory = factory;
		}

		public PatternCustomCommand InsertCommand
		{
			get { return m_InsertCommand; }
		}

		protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
		{
			NewItemBox ctrl = (NewItemBox)host.CreateComponent(typeof(NewItemBox));
			ctrl.InsertCommand = m_InsertCommand;
			// For items built from a command, m_Factory stays null, and that null is passed on to
			// the box.
			ctrl.Factory = m_Factory;
			return new System.ComponentModel.IComponent[] { ctrl };
		}
	}

	public class ToolboxGroupItem : ToolboxItem
	{
		protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
		{
			Group ctrl = (Group)host.CreateComponent(typeof(Group));
			// Reads the element behind the root form's main table, so a new group starts from the
			// same table as the form.
			Jalnora.Packages.Patterns.Objects.PatternInstanceElement mainTable = ((RootForm)host.RootComponent).MainTable.Element;
			// The table component's type comes from Table.GetDefaultType for that element; the as
			// cast leaves MainTable null if the created component is not an ILayoutTable.
			ctrl.MainTable = host.CreateComponent(Table.GetDefaultType(mainTable)) as ILayoutTable;
			return new System.ComponentModel.IComponent[] { ctrl };
		}
	}

	public class ToolboxUserControlItem : ToolboxItem
	{
		/// <summary>
		/// The control info id passed to InitWithHost when the control is dropped.
		/// </summary>
		int m_type;

		public ToolboxUserControlItem(int controlInfoID)
		{
			m_type = controlInfoID;
		}

		protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
		{
			UserControlBox ctrl;
			Jalnora.Packages.Patterns.Objects.PatternInstanceElement mainTable = ((RootForm)host.RootComponent).MainTable.Element;
			// The main table's element decides between the web and the non-web user control box;
			// both are handled through the shared UserControlBox type.
			if (WebLayoutHandler.IsWebLayout(mainTable))
				ctrl = (WebUserControlBox)host.CreateComponent(typeof(WebUserControlBox));
			else
				ctrl = (SDUserControlBox)host.CreateComponent(typeof(SDUserControlBox));
			ctrl.InitWithHost(host, m_type);
			return new System.ComponentModel.IComponent[] { ctrl };
		}
	}

	public class ToolboxSearchItem : ToolboxItem
	{
		protected override System.ComponentModel.IComponent[] CreateComponentsCore(System.ComponentModel.Design.IDesignerHost host)
		{
			// The search control needs no setup, so the created component is returned without a
			// cast.
			System.ComponentModel.IComponent ctrl = host.CreateComponent(typeof(SearchControl));
			return new System.ComponentModel.IComponent[] { ctrl };
		}
	}
}
