/*
 * Adds two designer pieces for the layout editor. One is a toolbox item that creates a grid
 * already holding a main table. The other is a property wrapper for button controls that also
 * shows the attributes of the action bound to the button. The wrapper adds its type description
 * provider only when the first instance is built.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom; 
using Jalnora.Packages.Patterns.UI.Custom;
using Jalnora.Common.Helpers;
using Jalnora.Common.Language.CSharp;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Collections;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ToolboxGridItem : ToolboxItem
	{
		protected override IComponent[] CreateComponentsCore(IDesignerHost host)
		{
			Grid grid = host.CreateComponent(typeof (Grid)) as Grid;
			grid.MainTable = host.CreateComponent(typeof (Table)) as Table; 			
			// Marks the new grid with the pattern command for inserting a grid item.
			grid.Tag = PatternCustomCommand.LayoutInsertGridItem;
			return new IComponent[] { grid };
		}
	}
	
	public class ButtonProperties : ControlProperties
	{
		static bool s_TypeDescriptionProviderInstalled = false;
		
		public ButtonProperties(IGxButtonControl control)
			: base(WorkWithDevices.Resources.Strings.ButtonType, control as Control)
		{
			// The static flag means the provider is added on the first construction only, not once
			// for each button.
			if (!s_TypeDescriptionProviderInstalled)
			{
				TypeDescriptor.AddProvider(new ExtenderMultipleTypeDescriptionProvider<ButtonProperties>(), typeof(ButtonProperties));
				s_TypeDescriptionProviderInstalled = true;
			}	
		}
		
		PatternInstanceElement ActionItem
		{
			get { return ((IGxButtonControl)m_Control).ActionItem; }
		}
		
		public override IEnumerable<ICustomTypeDescriptor> GetPropertiesExtenders()
		{
			// The action's attributes come before the base extenders. A button with no action
			// yields only the base ones, and the iterator runs lazily as the caller enumerates.
			PatternInstanceElement actItem = ActionItem;
			if (actItem != null)
			{					
				yield return actItem.Attributes;
			}
			foreach (ICustomTypeDescriptor desc in base.GetPropertiesExtenders())
			{
				yield return desc;
			}
		}
	}
}
