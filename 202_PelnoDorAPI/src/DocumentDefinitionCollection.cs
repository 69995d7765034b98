/*
 * Typed collection of DocumentDefinition items with no members of its own.
 */
namespace PelnoDor.API
{
	public class DocumentDefinitionCollection : Collection<DocumentDefinition>
	{
		public DocumentDefinitionCollection() : base() 
		{
		}
	}	
}
