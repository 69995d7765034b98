/*
 * Edits an activity's application declaration through a modal dialog opened from the property
 * grid. EditValue reads the declaration through a referenced property descriptor and shows the
 * dialog with the process diagram's relevant data and an object filter. On OK it writes the result
 * back to the activity. When the instance is not an activity, no referenced descriptor exists, or
 * the activity's part is not a process diagram, the incoming value is returned unchanged.
 */
using System;
using System.Linq;
using System.Drawing.Design;
using System.ComponentModel;
using Jalnora.Common.Properties;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Aldanix.Common.Helpers;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Controls;
using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Aldanix.Common.Objects;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ApplicationDeclarationEditor
{
    #region Type Editors

	public class ApplicationDeclarationUITypeEditor : UITypeEditor
    {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			Activity activity = context.Instance as Activity;

			if (activity == null) { return value; }
			// The declaration is read and written through this referenced descriptor;
			// context.PropertyDescriptor is only used to reread the value after saving.
			PropertyDescriptor descriptor = Jalnora.Aldanix.Common.Helpers.PropertiesHelper.GetReferencedPropertyDescriptor(context);

			if (descriptor == null)
			{
				return value;
			}

			BusinessProcessDiagramObject businessProcessDiagramObject = activity.Part.KBObject as BusinessProcessDiagramObject;

			if (businessProcessDiagramObject == null) { return value; }

			RelevantDataCollectionPart relevantData = businessProcessDiagramObject.RelevantDataPart;

			SelectObjectOptions filterTypeList = Jalnora.Aldanix.Common.Helpers.PropertiesHelper.GetSelectObjectOptions(context);

			// In standalone mode the selector also keeps only objects that IsObjectCallableFromWF
			// accepts.
			if (AldanixInfoHelper.IsStandaloneRunning)
				filterTypeList.Filters.Add(IsObjectCallableFromWF);

			ApplicationDeclaration applicationDeclaration = descriptor.GetValue(context.Instance) as ApplicationDeclaration;

			ApplicationDeclarationDialogSettings settings = new ApplicationDeclarationDialogSettings(filterTypeList);

			 // If the activity is a SubProcess the dialog shows subprocess texts
			if (filterTypeList.ObjectTypes.Any(objectType => objectType.Type == typeof(BusinessProcessDiagramObject)))
			{
				settings.Title = Messages.SubprocessDeclaration;
				settings.ApplicationDescription = Messages.Process;
			}

			using (ApplicationDeclarationDialog dialog = new ApplicationDeclarationDialog(relevantData, settings))
			{
				dialog.ApplicationDeclaration = applicationDeclaration;

				// On cancel or any other result the activity is left as it was, and the original
				// value is returned.
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					applicationDeclaration = dialog.ApplicationDeclaration;
                    activity.SetPropertyValue(descriptor.Name, applicationDeclaration);

					// Rereading the edited property after the write gives the grid its current
					// value rather than relying on the value passed in.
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
            KBObject o = ikbObj.Object;
            // Only a resolved object whose PWFCallable property is true passes; a null object is
            // rejected before the property is read.
            if ((o != null) && (o.GetPropertyValue<bool>("PWFCallable")))
                return true;
            else
                return false;
        }
    }
    #endregion
}
