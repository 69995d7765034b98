/*
 * Collects everything parsed from one rule: attributes, relevant data, literal strings, domains,
 * the expression text and the loaded process instance. RuleEvaluator fills it while parsing, and
 * LoadData then sets the values. Expression evaluation resolves its tokens through the name and
 * index lookups here. Name lookups return the first match or null, and literal strings are
 * addressed by their position in insertion order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using PelnoDor.API;

namespace PelnoDor.Programs.Rules
{
	public enum RuleType
	{
		Condition,
		MathExpression,
		String,
		Unknown
	}

	public class RuleSource
	{
		private List<Attribute> m_Attributes;
		private List<RelevantData> m_RelevantData;
		private List<string> m_Strings;
		private List<Domain> m_Domains;

		public RuleSource()
		{
			m_Attributes = new List<Attribute>();
			m_RelevantData = new List<RelevantData>();
			m_Strings = new List<string>();
			m_Domains = new List<Domain>();
		}

		#region Properties

		private RuleType Type { get; set; }
		public ProcessInstance ProcessInstance { get; set; }
		public IEnumerable<RelevantData> RelevantData
		{
			get
			{
				return m_RelevantData;
			}
		}
		public IEnumerable<Attribute> Attributes
		{
			get
			{
				return m_Attributes;
			}
		}
		public string Expression { get; set; }

		#endregion

		#region Public methods

		/// <summary>
		/// Only the exact, case-sensitive strings Condition, MathExpr and String are recognised;
		/// anything else gives Unknown.
		/// </summary>
		public void SetType(string type)
		{
			if (type == "Condition")
			{
				Type = RuleType.Condition;
			}
			else if (type == "MathExpr")
			{
				Type = RuleType.MathExpression;
			}
			else if (type == "String")
			{
				Type = RuleType.String;
			}
			else
			{
				Type = RuleType.Unknown;
			}
		}

		public void AddAttribute(Attribute attr)
		{
			m_Attributes.Add(attr);
		}

		/// <summary>
		/// The name match is exact and case-sensitive; among duplicate names the first one added
		/// wins, and null is returned when none matches.
		/// </summary>
		public Attribute GetAttributeByName(string name)
		{
			return m_Attributes.FirstOrDefault(attr => attr.Name == name);
		}

		public void AddRelevantData(RelevantData relData)
		{
			m_RelevantData.Add(relData);
		}

		public RelevantData GetRelevantDataByName(string name)
		{
			return m_RelevantData.FirstOrDefault(relData => relData.Name == name);
		}

		public void AddDomain(Domain domain)
		{
			// Contains uses reference equality because Domain does not override Equals, so two
			// domains with the same name are both kept and GetDomainByName returns the first.
			if (!m_Domains.Contains(domain))
			{
				m_Domains.Add(domain);
			}
		}

		public Domain GetDomainByName(string name)
		{
			// Case-insensitive, unlike the attribute and relevant-data lookups.
			return m_Domains.FirstOrDefault(domain => domain.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
		}

		public object GetDomainEnumeratedValue(string valName)
		{
			// Expects Domain.Value, for example Color.Red; any other number of dot-separated
			// parts, or an unknown domain, gives null.
			string[] domainVals = valName.Split('.');
			if (domainVals.Length == 2)
			{
				Domain domain = GetDomainByName(domainVals[0]);
				if (domain != null)
				{
					return domain.GetEnumeratedValue(domainVals[1]);
				}
			}
			return null;
		}

		public void AddString(string str)
		{
			m_Strings.Add(str);
		}

		public string GetStringAtPosition(int position)
		{
			// Positions are zero-based in the order the strings were added; an out-of-range
			// position throws ArgumentOutOfRangeException.
			return m_Strings[position];
		}

		#endregion
	}
}
