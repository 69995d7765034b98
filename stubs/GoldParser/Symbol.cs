// Stand-in for the GOLD parser engine's Symbol and Rule (the engine is not served by any registry).
namespace GoldParser
{
	public class Symbol
	{
		internal Symbol(int index, string name, bool isTerminal)
		{
			Index = index;
			Name = name;
			IsTerminal = isTerminal;
		}

		public int Index { get; private set; }

		public string Name { get; private set; }

		internal bool IsTerminal { get; private set; }

		public override string ToString()
		{
			return Name;
		}
	}

	public class Rule
	{
		internal Rule(int index, Symbol head, Symbol[] symbols)
		{
			Index = index;
			Head = head;
			Symbols = symbols;
		}

		public int Index { get; private set; }

		internal Symbol Head { get; private set; }

		internal Symbol[] Symbols { get; private set; }
	}

	public enum ParseMessage
	{
		Empty,
		TokenRead,
		Reduction,
		Accept,
		NotLoadedError,
		LexicalError,
		SyntaxError,
		CommentError,
		InternalError,
		CommentBlockRead,
		CommentLineRead
	}
}
