/*
 * Enums for choosing a local or remote build and the IDE variant.
 */
namespace CaldaTro.WebIdeProxy.IDE_Configuration
{
	public  enum BuildType
		{
			Local,
			Remote
		};
	
	public enum IdeType
		{
			Default,
			Mobile,
			
		};
	
}
