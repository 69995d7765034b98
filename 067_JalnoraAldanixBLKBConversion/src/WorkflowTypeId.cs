/*
 * Gives each kind of workflow object a fixed integer id; members are listed out of numeric order,
 * so every value is set explicitly and each is distinct.
 */
namespace Jalnora.Aldanix.BL.KBConversion
{
    internal enum WorkflowTypeId
    {
        ProcessDefinition = 53,
        ProcessInstance = 56,
        Workitem = 55,
        ApplicationData = 58,
        Activity = 54,
        User = 60,
        Role = 61,
        Calendar = 37,
        DocumentDefinition = 82,
        Collection = 57,
        WebApplication = 59,
        Server = 50,
        OrganizationalModel = 62,
        Object = 79
    }
}
