/*
 * Dialogs for choosing a dynamic form, showing a gateway's condition rules, and editing a link
 * condition whose source comes back as an out value.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.DynamicForms;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;

namespace Jalnora.Aldanix.Common.Services
{
    public interface IAldanixDialogsService
    {
        DynamicFormHeader SelectDynamicForm();
        void DisplayConditionRules(Gateway gateway);
        bool EditLinkCondition(Connector link, out string conditionSource);
    }
}
