/*
 * Finds an interface by walking an editor delegation chain, and refreshes the toolbox and outliner
 * services from what it finds.
 */
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Diagnostics;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common.Framework.BatchProcesses;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Categories;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class EditorServicesHelper
	{
		public static T GetInterface<T>(object control) where T : class
		{
			return GetInterface<T>(control, true);
		}

		/// <summary>
		/// Steps through GetEditor results while the current object is an IEditorDelegator and
		/// keeps the last one that implements T, so the deepest match wins. The walk stops when an
		/// editor returns itself or a non-delegator. With canReturnInitialControl false, the
		/// starting object is not taken as an initial result.
		/// </summary>
		public static T GetInterface<T>(object control, bool canReturnInitialControl) where T : class
		{
			if (control == null)
				return null;

			T result = canReturnInitialControl ? control as T : null;
			object next;
			while (control is Jalnora.Architecture.UI.Framework.Editors.IEditorDelegator)
			{
				next = (control as Jalnora.Architecture.UI.Framework.Editors.IEditorDelegator).GetEditor(typeof(T));
				if (control == next)
					break;
				control = next;
				if (control is T)
					result = control as T;
			}
			return result;
		}

		public static void UpdateServices(object control)
		{
			// Each service is refreshed only when it is available, and a null descriptor from the
			// walk is passed on as it is.
			IToolboxService toolboxService = UIServices.Toolbox;
			if (toolboxService != null)
				toolboxService.ReloadCategories(GetInterface<IToolboxItemsDescriptor>(control));

			IOutlinerService outlinerService = UIServices.Outliner;
			if (outlinerService != null)
				outlinerService.Reload(GetInterface<IOutlinerItemsDescriptor>(control));

		}
	}
}
