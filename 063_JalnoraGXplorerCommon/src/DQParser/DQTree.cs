namespace Jalnora.GXplorer.Parser
{
	/// <summary>
	/// A node of a condition's syntactic tree, as CDQParserEngine builds it.
	/// </summary>
	public abstract class CDQObject
	{
	}

	/// <summary>
	/// An operator or an operand: its text (ConditionObject), its kind, its operands (LeftNode,
	/// RightNode; a not has only a left one) and, for a function call, its arguments (ParameterList).
	/// </summary>
	public class CSimpleNode : CDQObject
	{
		public CSimpleNode(DQTokenType conditionType, string conditionObject)
		{
			ConditionType = conditionType;
			ConditionObject = conditionObject;
		}

		public DQTokenType ConditionType { get; set; }
		public string ConditionObject { get; set; }
		public CSimpleNode LeftNode { get; set; }
		public CSimpleNode RightNode { get; set; }
		public CListNode ParameterList { get; set; }

		public override string ToString()
		{
			return ConditionObject;
		}
	}

	/// <summary>
	/// A list of nodes (a function's arguments): this item and the rest.
	/// </summary>
	public class CListNode : CDQObject
	{
		public CListNode(CDQObject node)
		{
			Node = node;
		}

		public CDQObject Node { get; set; }
		public CListNode NextNode { get; set; }
	}

	/// <summary>
	/// The kinds of node: the structure (DQ_*: a simple condition, and/or, an identifier, number, string,
	/// null) and the tokens (TOKEN_*: operators, variables, dates, attribute names and descriptions).
	/// Values in declaration order (README, chosen values).
	/// </summary>
	public enum DQTokenType
	{
		DQ_SIMPLECONDITION,
		DQ_B_AND,
		DQ_B_OR,
		DQ_ID,
		DQ_NORMAL,
		DQ_STRING,
		DQ_NUMBER,
		DQ_NULL,
		TOKEN_AND,
		TOKEN_OR,
		TOKEN_NOT,
		TOKEN_OP,
		TOKEN_OPEMAIS,
		TOKEN_OPEMENOS,
		TOKEN_OPERACAO,
		TOKEN_OPERDIVISAO,
		TOKEN_PAR_OPEN,
		TOKEN_ATTR_NAME,
		TOKEN_ATTR_DESC,
		TOKEN_VAR,
		TOKEN_STR,
		TOKEN_STR_PARM,
		TOKEN_NUM,
		TOKEN_DATE
	}
}
