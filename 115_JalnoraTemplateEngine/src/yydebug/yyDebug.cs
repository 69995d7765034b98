/*
 * Callbacks for tracing a parser: state pushes and pops, read or discarded tokens, shifts,
 * reductions, accept, error and reject. shift has two overloads, one with an error flag.
 */
namespace Jalnora.TemplateEngine.yydebug
{

	public interface yyDebug {

		void push (int state, object value);

		void lex (int state, int token, string name, object value);

		void shift (int from, int to, int errorFlag);

		void pop (int state);

		void discard (int state, int token, string name, object value);

		void reduce (int from, int to, int rule, string text, int len);

		void shift (int from, int to);

		void accept (object value);

		void error (string message);

		void reject ();
		
		}
}
