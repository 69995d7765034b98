/*
 * Edits the list of roles assigned to a flow node through a modal two-list dialog. Every role in
 * the model is loaded and keyed by name, and roles already referenced by the property are moved
 * out of that pool into the selected side, so each role shows in only one list. When the user
 * confirms, a new reference list is built from the keys of the selected roles and returned. On
 * cancel, or when the instance is not a flow node, the original value comes back unchanged.
 */
namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Collections.Generic;
	using Jalnora.Aldanix.Common.Converters;
	using Jalnora.Architecture.Common;
	using Jalnora.Architecture.Common.Converters;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Aldanix.Common.Controls;
	using Jalnora.Aldanix.Common.CustomTypes;
	using Jalnora.Aldanix.Common.Helpers;
	using Jalnora.Aldanix.Common.Objects;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
	using Jalnora.Aldanix.Common.Resources;
	using System.Linq;
	using System.Windows.Forms;


	using System.ComponentModel.Design;
	using System.Windows.Forms.Design;

	public class RolesListUITypeEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			FlowNode flowNode = context.Instance as FlowNode;
			if (flowNode != null)
			{
				KBModel model = ConverterHelper.GetModelFromContext(context);

				IEnumerable<RoleObject> baseRoles = RoleObject.GetAll(model);

				// ToDictionary throws if two roles in the model share a name.
				Dictionary<string, RoleObject> modelRoles = baseRoles.ToDictionary(role => role.Name);

				List<RoleObject> selectedRoles = new List<RoleObject>();

				KBObjectReferenceList selectedRolesReferences = context.PropertyDescriptor.GetValue(context.Instance) as KBObjectReferenceList;
				if (selectedRolesReferences != null)
				{
					foreach (KBObjectReference reference in selectedRolesReferences)
					{
						// References that no longer resolve to a role are skipped, so they drop
						// out of the list if the user confirms.
						RoleObject role = reference.GetKBObject(model) as RoleObject;
						if (role != null)
						{
							// Removing by name keeps an already selected role from also showing in
							// the source list.
							modelRoles.Remove(role.Name);
							selectedRoles.Add(role);
						}
					}
				}

				using (TwoListSelectorDialog dlg = new TwoListSelectorDialog(Messages.ModelRoles, Messages.SelectedRoles))
				{          
					dlg.Text = Messages.AssignRolesTask;
				   
					foreach (RoleObject item in modelRoles.Values)
						dlg.AddSouceItem(item);

					foreach (RoleObject item in selectedRoles)
						dlg.AddSelectedItem(item);

					dlg.ShowDialog();

					if (dlg.DialogResult == DialogResult.OK)
					{
						selectedRolesReferences = new KBObjectReferenceList();
						// OfType drops any selected item that is not a RoleObject, and each
						// reference is built from the role's key, not its name.
						selectedRolesReferences.AddRange(dlg.SelectedItems.OfType<RoleObject>().Select(role => new KBObjectReference(role.Key)));
						value = selectedRolesReferences;
					}		
				}
			}
			return value;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return false;
		}
	}
}
