/*
 * Input contract with a bool-returning advance plus token and value accessors.
 */
namespace Jalnora.TemplateEngine.yyParser
{
	public interface yyInput {
    
		bool advance ();
		int token ();
		object value ();
		
	}
}
