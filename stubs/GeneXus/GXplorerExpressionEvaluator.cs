// Stand-in for the generated programs' runtime: the arithmetic expression evaluator that the query
// viewer's client-side formulas (part 007, gxpl_evaluate) run through. Numbers, named variables,
// + - * /, unary minus and parentheses; a division by zero or a bad expression gives 0.
using System;
using System.Collections.Generic;
using System.Globalization;
using GeneXus.Application;

namespace GeneXus.Utils
{
	/// <summary>
	/// Evaluates Expression by recursive descent (Sum for + and -, Product for * and /, Unary for
	/// signs, parentheses, numbers and variables looked up case-insensitively without a leading
	/// &amp;) and returns 0 for leftover text, unknown names, division by zero or malformed
	/// numbers; the context argument is ignored.
	/// </summary>
	public class ExpressionEvaluator
	{
		public class VariableSet
		{
			readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			public void Clear() { values.Clear(); }
			public void Set(string name, string value) { values[name] = value; }
			internal bool TryGet(string name, out string value) { return values.TryGetValue(name, out value); }
		}

		string text;
		int pos;

		public ExpressionEvaluator(IGxContext context) { }

		public string Expression { get; set; } = "";
		public VariableSet Variables { get; } = new VariableSet();

		public decimal Evaluate()
		{
			text = Expression ?? "";
			pos = 0;
			try
			{
				decimal v = Sum();
				Skip();
				return pos == text.Length ? v : 0;
			}
			catch (Exception e) when (e is DivideByZeroException || e is FormatException || e is OverflowException)
			{
				return 0;
			}
		}

		void Skip() { while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++; }

		bool Take(char c)
		{
			Skip();
			if (pos < text.Length && text[pos] == c) { pos++; return true; }
			return false;
		}

		decimal Sum()
		{
			decimal v = Product();
			while (true)
			{
				if (Take('+')) v += Product();
				else if (Take('-')) v -= Product();
				else return v;
			}
		}

		decimal Product()
		{
			decimal v = Unary();
			while (true)
			{
				if (Take('*')) v *= Unary();
				else if (Take('/')) v /= Unary();
				else return v;
			}
		}

		decimal Unary()
		{
			if (Take('-')) return -Unary();
			if (Take('+')) return Unary();
			if (Take('('))
			{
				decimal v = Sum();
				if (!Take(')')) throw new FormatException("')' expected");
				return v;
			}
			Skip();
			int start = pos;
			if (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
			{
				while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
				return decimal.Parse(text.Substring(start, pos - start), CultureInfo.InvariantCulture);
			}
			while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '&')) pos++;
			string value;
			if (pos == start || !Variables.TryGet(text.Substring(start, pos - start).TrimStart('&'), out value))
				throw new FormatException("unknown name at " + start);
			return decimal.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
		}
	}
}
