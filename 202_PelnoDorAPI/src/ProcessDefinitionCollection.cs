/*
 * Typed collection of ProcessDefinition items that adds nothing to its base.
 */
namespace PelnoDor.API
{
	public class ProcessDefinitionCollection : Collection<ProcessDefinition>
	{
		public ProcessDefinitionCollection() : base() 
		{
		}
	}	
}
