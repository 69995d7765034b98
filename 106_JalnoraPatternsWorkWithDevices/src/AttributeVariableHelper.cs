/*
 * Finds the variable and structure parts for a pattern instance element and runs the attribute and
 * variable selection dialog for it. The dialog method and GetVariablesPart both find the element's
 * panel through LayoutReferenceHelper. Both use the owner object's own VariablesPart first, and
 * otherwise the variables part supplied for the panel. When the dialog uses the panel's part, that
 * part is saved back to the panel after the dialog closes.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Objects;
using System;
using System.Collections.Generic;
using Jalnora.Patterns.WorkWithDevices.Helpers;


namespace Jalnora.Patterns.WorkWithDevices
{
	public class AttributeVariableHelper
	{
        /// <summary>
        /// Returns true, with the selected items in typedObjects, only when a panel element is
        /// found and at least one item is picked. Otherwise the result is false and typedObjects
        /// stays null. Variables take part only when filter includes the Variable flag.
        /// </summary>
        public static bool SelectAttVarDomDialog(PatternInstanceElement element, string title, string action,
                                                 TypedObjectKind filter, out System.Collections.IEnumerable typedObjects)
        {
            typedObjects = null;
            PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement( element );
            if( panelElement != null )
            {
                VariablesPart varpart = null;
                AttributeVariableDialogInfo dialogInfo = new AttributeVariableDialogInfo();
                // More than one attribute or variable can be picked in a single dialog.
                dialogInfo.MultiSelection = true;
                if( ( filter & TypedObjectKind.Variable ) != 0 )
                {
                     // For backwards compatibility we keep the code "as if" it may not exist, 
                     // but an error has been added for this case.
                     KBObject obj = panelElement.Instance.OwnerObject;
                     if( obj.Parts.Get<VariablesPart>() != null )
                     {
                        dialogInfo.Object = obj;
                     }
                     else
                     {
                        // Keeps the panel's part in varpart so that any changes the dialog makes
                        // to it can be saved to the panel once the dialog returns.
                        dialogInfo.VariablesPart = varpart = WorkWithDevicesSources.GetVariablesPartForPanel( panelElement );
                     }
                }
                dialogInfo.DialogTitle = title;
                dialogInfo.DialogAction = action;
                dialogInfo.Filter = filter;

                IList<object> selection = ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable( dialogInfo );
                // Only the panel's part is saved back; when the owner object's part was used,
                // varpart is still null.
                if( varpart != null )
                {
                    WorkWithDevicesSources.SetVariablesPartIfChangedForPanel( panelElement, varpart );
                }
                if( selection.Count > 0 )
                {
                    typedObjects = selection;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The owner object's VariablesPart comes first and the panel's part is the fallback; null
        /// is returned when neither exists.
        /// </summary>
        internal static VariablesPart GetVariablesPart( PatternInstanceElement element )
        {
            var myObjectVariablesPart = element.Instance.OwnerObject.Parts.Get<VariablesPart>();
            if (myObjectVariablesPart != null)
            {
                return myObjectVariablesPart;
            }

            var panelElement = LayoutReferenceHelper.GetPanelElement( element );
            if( panelElement != null )
            {
                return WorkWithDevicesSources.GetVariablesPartForPanel( panelElement );
            }
            return null;
        }

        internal static StructurePart GetStructurePart( PatternInstanceElement element )
        {
            // Returns null when there is no owner object or the owner has no StructurePart.
            if (element.Instance.OwnerObject == null)
            {
                return null;
            }
            var myObjectVariablesPart = element.Instance.OwnerObject.Parts.Get<StructurePart>();
            if (myObjectVariablesPart != null)
            {
                return myObjectVariablesPart;
            }
            return null;
        }
    }
}
