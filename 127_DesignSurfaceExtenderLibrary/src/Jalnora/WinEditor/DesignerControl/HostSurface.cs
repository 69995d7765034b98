using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using Jalnora.WinEditor.DesignerControl.Services;

namespace Jalnora.WinEditor.DesignerControl
{
	/// <summary>
	/// The form editor's design surface with the services its designers ask for: control names,
	/// event binding (through the design controls), menu commands, the designer options (grid,
	/// snap lines) and undo/redo of component changes.
	/// </summary>
	public class HostSurface : DesignSurface
	{
		private readonly HostOptionService m_OptionService = new HostOptionService();
		private HostUndoEngine m_UndoEngine;

		public HostSurface()
		{
			ServiceContainer.AddService(typeof(INameCreationService), new NameCreationService());
			ServiceContainer.AddService(typeof(IEventBindingService), new EventServices(this));
			// Given the container, as the surface's own services are: the container holds the surface too
			// and disposes it midway through its services, after which the surface answers no service.
			ServiceContainer.AddService(typeof(IMenuCommandService), new MenuCommandService(ServiceContainer));
			ServiceContainer.AddService(typeof(DesignerOptionService), m_OptionService);
		}

		/// <summary>
		/// Puts the editor's menu command service (its context menus) in place of the surface's.
		/// </summary>
		public void SetMenuCommandService(IMenuCommandService menuService)
		{
			ServiceContainer.RemoveService(typeof(IMenuCommandService));
			ServiceContainer.AddService(typeof(IMenuCommandService), menuService);
		}

		public DesignerOptions Options
		{
			get { return m_OptionService.Options; }
		}

		public IDesignerHost DesignerHost
		{
			get { return (IDesignerHost)GetService(typeof(IDesignerHost)); }
		}

		/// <summary>
		/// Starts recording undo units once the form is loaded (loading itself is not undone).
		/// </summary>
		public void EnableUndo()
		{
			if (m_UndoEngine == null)
			{
				// The undo engine keeps each component change through the serialization service.
				ServiceContainer.AddService(typeof(ComponentSerializationService), new HostSerializationService(ServiceContainer));
				m_UndoEngine = new HostUndoEngine(this);
				ServiceContainer.AddService(typeof(UndoEngine), m_UndoEngine);
			}
		}

		public HostUndoEngine UndoEngine
		{
			get { return m_UndoEngine; }
		}
	}

	/// <summary>
	/// The designer options of the surface (grid size, grid shown, snap lines, snap to grid), under
	/// "DesignerOptions" as the designers look them up.
	/// </summary>
	public class HostOptionService : DesignerOptionService
	{
		private readonly HostDesignerOptions m_Options = new HostDesignerOptions();

		public DesignerOptions Options
		{
			get { return m_Options; }
		}

		protected override void PopulateOptionCollection(DesignerOptionCollection options)
		{
			if (options.Parent == null)
				CreateOptionCollection(options, "DesignerOptions", m_Options);
		}
	}

	/// <summary>
	/// The options the form editor sets, each kept here (the designers read them through the option
	/// service).
	/// </summary>
	public class HostDesignerOptions : DesignerOptions
	{
		private System.Drawing.Size m_GridSize = new System.Drawing.Size(8, 8);
		private bool m_ShowGrid = true;
		private bool m_SnapToGrid = true;
		private bool m_UseSnapLines;

		public override System.Drawing.Size GridSize
		{
			get { return m_GridSize; }
			set { m_GridSize = value; }
		}

		public override bool ShowGrid
		{
			get { return m_ShowGrid; }
			set { m_ShowGrid = value; }
		}

		public override bool SnapToGrid
		{
			get { return m_SnapToGrid; }
			set { m_SnapToGrid = value; }
		}

		public override bool UseSnapLines
		{
			get { return m_UseSnapLines; }
			set { m_UseSnapLines = value; }
		}
	}

	/// <summary>
	/// Undo and redo of the surface's component changes: each unit undone goes on the redo stack
	/// (undoing a unit again redoes it).
	/// </summary>
	public class HostUndoEngine : UndoEngine
	{
		private readonly Stack<UndoUnit> m_Undo = new Stack<UndoUnit>();
		private readonly Stack<UndoUnit> m_Redo = new Stack<UndoUnit>();

		public HostUndoEngine(IServiceProvider provider)
			: base(provider)
		{
		}

		protected override void AddUndoUnit(UndoUnit unit)
		{
			m_Undo.Push(unit);
			m_Redo.Clear();
		}

		public bool CanUndo
		{
			get { return m_Undo.Count > 0; }
		}

		public bool CanRedo
		{
			get { return m_Redo.Count > 0; }
		}

		public void Undo()
		{
			if (m_Undo.Count > 0)
			{
				UndoUnit unit = m_Undo.Pop();
				unit.Undo();
				m_Redo.Push(unit);
			}
		}

		public void Redo()
		{
			if (m_Redo.Count > 0)
			{
				UndoUnit unit = m_Redo.Pop();
				unit.Undo();
				m_Undo.Push(unit);
			}
		}
	}
}
