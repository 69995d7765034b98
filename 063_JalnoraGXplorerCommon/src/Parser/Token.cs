namespace Jalnora.GXplorer.Common
{
	/// <summary>
	/// The token ids of the query language (TokenData.Token) that the query parsers and elements compare
	/// with. The numbers are those TokensHelper.Ids writes; the names it does not give take the next
	/// free numbers (README, chosen values).
	/// </summary>
	public static class Token
	{
		public const int OPEN_PAR = Helpers.TokensHelper.Ids.OpenParenthesis;
		public const int FUNCTION = Helpers.TokensHelper.Ids.Function;
		public const int OTHER_ATTRIBUTE = Helpers.TokensHelper.Ids.Attribute;
		public const int KBObjectName = Helpers.TokensHelper.Ids.Attribute;
		public const int Constant = Helpers.TokensHelper.Ids.Constant;
		public const int CLOSE_PAR = Helpers.TokensHelper.Ids.CloseParenthesis;
		public const int PLUS_MINUS = Helpers.TokensHelper.Ids.SumAndSubtract;
		public const int MULT_DIV = Helpers.TokensHelper.Ids.MultiplyAndDivide;
		public const int COMMA = Helpers.TokensHelper.Ids.Comma;
		public const int NOT = Helpers.TokensHelper.Ids.Not;
		public const int AND_OR = Helpers.TokensHelper.Ids.AndOr;
		public const int REL_OP = Helpers.TokensHelper.Ids.RelationalOperator;
		public const int Operator = Helpers.TokensHelper.Ids.RelationalOperator;
		public const int VARIABLE = Helpers.TokensHelper.Ids.Variable;
		public const int DATE_CONST_X = Helpers.TokensHelper.Ids.DateConstant;
		public const int WHEN = Helpers.TokensHelper.Ids.When;
		public const int TOKEN_TRUE = Helpers.TokensHelper.Ids.True;
		public const int TOKEN_FALSE = Helpers.TokensHelper.Ids.False;
		public const int IN = Helpers.TokensHelper.Ids.In;
		public const int WHERE = Helpers.TokensHelper.Ids.Where;
		public const int WEIGHTEDBY = Helpers.TokensHelper.Ids.WeightedBy;
		public const int BY = Helpers.TokensHelper.Ids.By;
		public const int QUOTED_STRING = 11;
		public const int METHOD = 12;
		public const int MINUS = 13;
		public const int DUMMY_TOKEN = -6;
		public const int CLIENT_SIDE_ELEMENT = -7;
		public const int VARIABLE_OR_FUNC_OR_IN = -8;

	}
}
