// Stand-in for the GOLD parser engine's Grammar (the engine is not served by any registry). It reads
// a grammar in a plain text form (not the engine's compiled tables):
//   T <index> <name> <regex>     a terminal and the .NET pattern of its text (keywords match whole words, ignoring case)
//   W <regex>                    text skipped between tokens (white space, comments)
//   N <index> <name>             a nonterminal
//   S <name>                     the start symbol
//   R <lhs> ::= <symbol> ...     a rule; rules are numbered in the order given
// and builds SLR(1) parse tables from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace GoldParser
{
	/// <summary>
	/// Unlike GOLD's own Grammar, which reads the compiled tables that its builder makes, this one
	/// builds its tables when it loads. Those tables are SLR(1), where GOLD's are LALR(1), so a
	/// grammar that needs LALR lookahead gets conflicts here. The conflicts are never reported:
	/// BuildTables settles each one by itself.
	/// </summary>
	public class Grammar
	{
		internal readonly List<Symbol> Symbols = new List<Symbol>();
		internal readonly List<Rule> Rules = new List<Rule>();
		internal readonly List<KeyValuePair<Symbol, Regex>> Terminals = new List<KeyValuePair<Symbol, Regex>>();
		internal readonly List<Regex> Skips = new List<Regex>();
		internal Symbol Start;
		internal Symbol Eof;
		internal Symbol Error;
		// action[state][symbol index]: shift s = s + 1, reduce r = -(r + 1), accept = int.MinValue, error = 0.
		internal List<Dictionary<int, int>> Actions = new List<Dictionary<int, int>>();
		internal List<Dictionary<int, int>> Gotos = new List<Dictionary<int, int>>();
		internal const int ACCEPT = int.MinValue;

		public Grammar(BinaryReader reader)
		{
			string text = Encoding.UTF8.GetString(reader.ReadBytes((int)reader.BaseStream.Length));
			Dictionary<string, Symbol> byName = new Dictionary<string, Symbol>();
			foreach (string raw in text.Split('\n'))
			{
				string line = raw.TrimEnd('\r');
				if (line.Trim().Length == 0 || line.StartsWith("#"))
					continue;
				string[] parts = line.Split(new[] { ' ' }, 4);
				switch (parts[0])
				{
					case "T":
					case "N":
						Symbol symbol = new Symbol(int.Parse(parts[1]), parts[2], parts[0] == "T");
						Symbols.Add(symbol);
						byName[symbol.Name] = symbol;
						if (parts[0] == "T" && parts.Length > 3)
							Terminals.Add(new KeyValuePair<Symbol, Regex>(symbol, new Regex(@"\G(?:" + parts[3] + ")", RegexOptions.IgnoreCase)));
						break;
					case "W":
						Skips.Add(new Regex(@"\G(?:" + line.Substring(2) + ")"));
						break;
					case "S":
						Start = byName[parts[1]];
						break;
					case "R":
						string[] sides = line.Substring(2).Split(new[] { "::=" }, StringSplitOptions.None);
						Rule rule = new Rule(Rules.Count, byName[sides[0].Trim()],
							sides[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(name => byName[name]).ToArray());
						Rules.Add(rule);
						break;
				}
			}
			Eof = Symbols.First(s => s.Index == 0);
			Error = Symbols.First(s => s.Index == 1);
			BuildTables();
		}

		private struct Item : IEquatable<Item>
		{
			public readonly int Rule;
			public readonly int Dot;

			public Item(int rule, int dot)
			{
				Rule = rule;
				Dot = dot;
			}

			public bool Equals(Item other)
			{
				return Rule == other.Rule && Dot == other.Dot;
			}

			public override int GetHashCode()
			{
				return Rule * 397 ^ Dot;
			}
		}

		private void BuildTables()
		{
			// Rule -1 is the augmented start rule S' ::= Start.
			Func<int, Symbol[]> rhs = r => r < 0 ? new[] { Start } : Rules[r].Symbols;
			Func<HashSet<Item>, HashSet<Item>> closure = items =>
			{
				HashSet<Item> result = new HashSet<Item>(items);
				Queue<Item> queue = new Queue<Item>(items);
				while (queue.Count > 0)
				{
					Item item = queue.Dequeue();
					Symbol[] symbols = rhs(item.Rule);
					if (item.Dot < symbols.Length && !symbols[item.Dot].IsTerminal)
						foreach (Rule rule in Rules.Where(r => r.Head == symbols[item.Dot]))
							if (result.Add(new Item(rule.Index, 0)))
								queue.Enqueue(new Item(rule.Index, 0));
				}
				return result;
			};

			HashSet<Symbol> nullable = new HashSet<Symbol>();
			Dictionary<Symbol, HashSet<Symbol>> first = Symbols.ToDictionary(s => s, s => s.IsTerminal ? new HashSet<Symbol> { s } : new HashSet<Symbol>());
			Dictionary<Symbol, HashSet<Symbol>> follow = Symbols.ToDictionary(s => s, s => new HashSet<Symbol>());
			follow[Start].Add(Eof);
			for (bool changed = true; changed; )
			{
				changed = false;
				foreach (Rule rule in Rules)
				{
					bool allNullable = true;
					foreach (Symbol symbol in rule.Symbols)
					{
						foreach (Symbol f in first[symbol])
							changed |= first[rule.Head].Add(f);
						if (!nullable.Contains(symbol)) { allNullable = false; break; }
					}
					if (allNullable)
						changed |= nullable.Add(rule.Head);
					for (int i = 0; i < rule.Symbols.Length; i++)
					{
						if (rule.Symbols[i].IsTerminal)
							continue;
						bool restNullable = true;
						for (int j = i + 1; j < rule.Symbols.Length && restNullable; j++)
						{
							foreach (Symbol f in first[rule.Symbols[j]])
								changed |= follow[rule.Symbols[i]].Add(f);
							restNullable = nullable.Contains(rule.Symbols[j]);
						}
						if (restNullable)
							foreach (Symbol f in follow[rule.Head].ToList())
								changed |= follow[rule.Symbols[i]].Add(f);
					}
				}
			}

			List<HashSet<Item>> states = new List<HashSet<Item>> { closure(new HashSet<Item> { new Item(-1, 0) }) };
			for (int s = 0; s < states.Count; s++)
			{
				Dictionary<int, int> actions = new Dictionary<int, int>();
				Dictionary<int, int> gotos = new Dictionary<int, int>();
				foreach (Symbol symbol in Symbols)
				{
					HashSet<Item> kernel = new HashSet<Item>(states[s].Where(i => i.Dot < rhs(i.Rule).Length && rhs(i.Rule)[i.Dot] == symbol).Select(i => new Item(i.Rule, i.Dot + 1)));
					if (kernel.Count == 0)
						continue;
					HashSet<Item> next = closure(kernel);
					int target = states.FindIndex(existing => existing.SetEquals(next));
					if (target < 0)
					{
						states.Add(next);
						target = states.Count - 1;
					}
					if (symbol.IsTerminal)
						actions[symbol.Index] = target + 1;
					else
						gotos[symbol.Index] = target;
				}
				// Shift entries are written before any reduce, and a reduce never overwrites an
				// existing entry. So in a conflict the shift wins, and between two reduces the
				// rule given first wins, with no message of either kind, unlike GOLD, whose
				// builder reports conflicts.
				foreach (Item item in states[s].Where(i => i.Dot == rhs(i.Rule).Length))
				{
					if (item.Rule < 0)
						actions[Eof.Index] = ACCEPT;
					else
						foreach (Symbol f in follow[Rules[item.Rule].Head])
							if (!actions.ContainsKey(f.Index))
								actions[f.Index] = -(item.Rule + 1);
				}
				Actions.Add(actions);
				Gotos.Add(gotos);
			}
		}
	}
}
