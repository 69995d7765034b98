/*
 * Opens a modal tree editor for a control's "ordersProperty" or "searchProperty". The editor is
 * built over the grid data found from the control's element. EditValue returns null on every path,
 * whether or not the dialog was shown, including for any other property name.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Patterns.WorkWithDevices.Editor;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class PatternTreeUITypeEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			ControlProperties cp = context.Instance as ControlProperties;
			if (cp != null && cp.Element != null && context.PropertyDescriptor != null)
			{
				// Both tree descriptors work on the grid data element rather than on the control,
				// so a control without grid data opens no dialog.
				PatternInstanceElement gridData = LayoutReferenceHelper.GetGridData(cp.Element);
				if (gridData != null)
				{
					ITreeDescriptor treeDescriptor;
					if (context.PropertyDescriptor.Name == "ordersProperty")
					{
						treeDescriptor = new OrdersTreeDescriptor(gridData);
					}
					else if (context.PropertyDescriptor.Name == "searchProperty")
					{
						treeDescriptor = new SearchTreeDescriptor(gridData);
					}
					else
					{
						return null;
					}

					System.Windows.Forms.Form dlg = new PatternTreeModalEditor(context.PropertyDescriptor.DisplayName, cp.Factory, treeDescriptor);
					UIServices.Environment.ShowModalDialog(dlg);
				}
			}

			return null;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
	}
}
