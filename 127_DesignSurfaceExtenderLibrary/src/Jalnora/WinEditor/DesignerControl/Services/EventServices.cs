/*
 * Handles event binding in the designer. Components implementing IDesignControl get the fixed
 * handler name "Event". No existing methods are offered as compatible. A request to show a
 * handler's code runs that component's default action instead of opening an editor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Jalnora.WinEditor.DesignerControl.Services
{
	public class EventServices : System.ComponentModel.Design.EventBindingService
	{
		public EventServices (System.IServiceProvider provider) : base (provider) 
		{
		}

		/// <summary>
		/// Any other component gets an empty string as its method name.
		/// </summary>
		protected override string CreateUniqueMethodName(System.ComponentModel.IComponent component,System.ComponentModel.EventDescriptor e)
		{
			if (component is CaldaTro.Common.Parts.Form.IDesignControl)
				return "Event";
			return "";
		}

		protected override System.Collections.ICollection GetCompatibleMethods(System.ComponentModel.EventDescriptor e)
		{
			return new ArrayList();
		}
		
		/// <summary>
		/// Every ShowCode overload returns true, so the designer treats the request as handled.
		/// </summary>
		protected override bool ShowCode(System.ComponentModel.IComponent component,System.ComponentModel.EventDescriptor e,System.String methodName)
		{
			if (component is CaldaTro.Common.Parts.Form.IDesignControl)
				((CaldaTro.Common.Parts.Form.IDesignControl)component).DoDefaultAction();								
			return true;
		}
		
		protected override bool ShowCode(System.Int32 lineNumber)
		{
			return true;
		}

		protected override bool ShowCode()
		{
			return true;
		}
	}
}
