/*
 * Edits a list of procedure references in a modal dialog: the references are resolved to
 * procedures and shown in the dialog, and on OK they are replaced by a new list built from the
 * dialog's result.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor
{
    public class EventHandlersUITypeEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A null or non-list value starts an empty list, so the dialog opens with no handlers.
            KBObjectReferenceList procedures = (value as KBObjectReferenceList) ?? new KBObjectReferenceList();

            // References are resolved against the design model; OfType drops any that don't
            // resolve to a Procedure, so they disappear if the user presses OK.
            List<Procedure> currentProcedures =
                procedures.Select(objref => KBObject.Get(UIServices.KB.WorkingEnvironment.DesignModel, objref.EntityKey))
                    .OfType<Procedure>()
                    .ToList();

            using (var dialog = new EventHandlersDialog())
            {
                dialog.EventHandlers = currentProcedures;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    procedures = new KBObjectReferenceList();
                    procedures.AddRange(from procedure in dialog.EventHandlers select new KBObjectReference(procedure));

                    value = procedures;
                }
            }
            // On cancel the value that came in is returned unchanged, even if it is null.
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
