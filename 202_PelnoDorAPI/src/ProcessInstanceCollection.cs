/*
 * A Collection of ProcessInstance items that adds no members of its own.
 */
namespace PelnoDor.API
{
    public class ProcessInstanceCollection : Collection<ProcessInstance>
    {

    }
}
