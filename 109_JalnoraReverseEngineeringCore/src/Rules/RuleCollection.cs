using System;
using System.Collections;
using Jalnora.ReverseEngineering.Core.DB;

namespace Jalnora.ReverseEngineering.Core.Rules
{
	/// <summary>
	/// Esta clase define una colección de reglas.
	/// </summary>
	public class RuleCollection : CollectionBase
	{
		public RuleCollection()
		{
		}
		public void Add(Rule rule)
		{
			this.List.Add(rule);
		}
		/// <summary>
		/// Copies references, so the same Rule instance ends up shared by both collections.
		/// </summary>
		public void AddRange(RuleCollection rules)
		{
			foreach (Rule rule in rules)
			{
				this.List.Add(rule);
			}
		}
		public void Remove(Rule rule)
		{
			this.List.Remove(rule);
		}

		/// <summary>
		/// Verifica la existencia de <paramref name="rule"/> en la colección
		/// </summary>
		public bool Contains(Rule rule)
		{
			// Compares with Equals, which is reference equality unless Rule overrides it.
			return this.List.Contains(rule);
		}
		public Rule this[int index]
		{
			get {return (Rule)this.List[index];}
			set {this.List[index] = value;}
		}
	}
}
