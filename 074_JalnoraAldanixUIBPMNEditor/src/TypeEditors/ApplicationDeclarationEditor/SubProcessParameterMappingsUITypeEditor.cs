/*
 * Opens a modal dialog that edits the parameter mappings of a connector leading into a subprocess.
 * EditValue checks in turn that the edited instance is a Connector, that its part belongs to a
 * business process diagram and that its target is a SubProcess. If any check fails, it returns the
 * value unchanged. Otherwise it builds a temporary ApplicationDeclaration that points at the
 * subprocess's application and seeds it with the current mappings. The dialog then edits that
 * declaration against the diagram's relevant data, and only an OK result replaces the value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Aldanix.Common.Helpers;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ApplicationDeclarationEditor
{
    class SubProcessParameterMappingsUITypeEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Connector connector = context.Instance as Connector;
            if (connector == null)
            {
                return value;
            }

            BusinessProcessDiagramObject bprDiagram = connector.Part.KBObject as BusinessProcessDiagramObject;
            if (bprDiagram == null)
            {
                return value;
            }

            SubProcess subprocess = connector.To as SubProcess;
            if (subprocess == null)
            {
                return value;
            }

            // Without a process and its application there is nothing to map, so the incoming value
            // is returned as is.
            if (subprocess.Process != null && subprocess.Process.ApplicationReference != null)
            {
                ApplicationDeclaration applicationDecl = new ApplicationDeclaration();
                applicationDecl.ApplicationReference = new KBObjectReference(subprocess.Process.ApplicationReference.EntityKey);
                // A value that is not a DataMappingList is ignored, and the declaration keeps the
                // mappings a new declaration starts with.
                DataMappingList list = value as DataMappingList;
                if (list != null)
                {
                    applicationDecl.ParameterMappings = list;
                }

                ApplicationDeclarationDialogSettings settings = new ApplicationDeclarationDialogSettings(PropertiesHelper.GetSelectObjectOptions(context));
                // The application is fixed by the subprocess, so the dialog must not let the user
                // switch it.
                settings.AllowChangeApplication = false;
                using (ApplicationDeclarationDialog applicationDeclarationDialog = new ApplicationDeclarationDialog(bprDiagram.RelevantDataPart, settings))
                {
                    applicationDeclarationDialog.ApplicationDeclaration = applicationDecl;
                    if (applicationDeclarationDialog.ShowDialog() == DialogResult.OK)
                    {
                        applicationDecl = applicationDeclarationDialog.ApplicationDeclaration;

                        // The property receives a new list object built from the dialog's mappings
                        // rather than the instance it passed in.
                        list = new DataMappingList(applicationDecl.ParameterMappings);
                        value = list;
                    }
                }
            }

            return value;
        }
        
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }
}
