/*
 * Opens a modal dialog to edit the dynamic form declaration of a process diagram activity.
 * EditValue goes on only when the edited instance is an Activity, a referenced property descriptor
 * is found, and the activity's part belongs to a business process diagram object. If any of these
 * fails, the incoming value comes back unchanged. When the dialog closes with OK, the new
 * declaration is written to the referenced property and the returned value is read again from the
 * property being edited.
 */
namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.DynamicFormDeclarationEditor
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing.Design;
	using Jalnora.Architecture.Common.Converters;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Aldanix.Common.Helpers;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
	using Jalnora.Aldanix.Common.Objects;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

	public class DynamicFormDeclarationUITypeEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			Activity activity = context.Instance as Activity;

			if(activity == null)			
				return value;

			PropertyDescriptor referencedPropertyDescriptor = PropertiesHelper.GetReferencedPropertyDescriptor(context);

			if(referencedPropertyDescriptor == null)
				return value;

			BusinessProcessDiagramObject businessProcessDiagramObject = activity.Part.KBObject as BusinessProcessDiagramObject;

			if(businessProcessDiagramObject == null)
				return value;

			DynamicFormDeclaration formDeclaration = referencedPropertyDescriptor.GetValue(context.Instance) as DynamicFormDeclaration;
			
			using(DynamicFormDeclarationDialog dialog = new DynamicFormDeclarationDialog(businessProcessDiagramObject, formDeclaration))
			{
				if(dialog.ShowDialog() == DialogResult.OK)
				{
					formDeclaration = dialog.FormDeclaration;
					activity.SetPropertyValue(referencedPropertyDescriptor.Name, formDeclaration);					
					// The declaration was stored on the referenced property, so the edited
					// property is read back here to return whatever it now holds, not the
					// declaration object itself.
					value = context.PropertyDescriptor.GetValue(context.Instance);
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

		protected virtual string GetDialogTitle()
		{
			return null;
		}

		protected virtual string GetApplicationDescription()
		{
			return null;
		}		

		private static bool IsObjectCallableFromWF(IKBObject ikbObj)
		{
			KBObject obj = ikbObj.Object;
			// Counts as callable only when the object is non-null and its PWFCallable property is
			// true.
			if (obj != null && obj.GetPropertyValue<bool>("PWFCallable"))
				return true;
			return false;
		}		
	}		
}
