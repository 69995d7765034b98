/*
 * Collects shared parser constants: sentinel numbers for expression types, compile levels and
 * parameter counts, plus the lowercase prefix and directive words.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;


namespace Jalnora.Common.Language.Parser
{
	internal class Constants
	{
		/// <summary>
		/// Declared as the zero value of ExpressionType.
		/// </summary>
		public const ExpressionType AllTypes = 0x0000000000000000;

		/// <summary>
		/// Compile all the levels;
		/// </summary>
		public const int AllLevels = -1;

		/// <summary>
		/// Compile only the conditions of the level;
		/// </summary>
		public const int ConditionLevel = -2;

		/// <summary>
		/// Shares the value -1 with AllLevels; the two differ only by the context they are read in.
		/// </summary>
		public const int InfiniteParametersCount = -1;

		#region Strings Utilities
		
		public const string PrefixIn = "in";
		public const string PrefixOut = "out";
		public const string PrefixInout = "inout";
		public const string PrefixAtt = "att";
		public const string PrefixDom = "dom";
		public const string PrefixOutput = "output";
		public const string PrefixObj = "obj";
		public const string PrefixType = "type";
		public const string PrefixImage = "image";
		public const string PrefixThemeClass = "themeclass";

		public const string DirectiveBC = "bc";
		public const string DirectiveBusiness = "business";
		public const string DirectiveText = "text";
		public const string DirectiveWeb = "web";
		public const string DirectiveWin = "win";
	
		#endregion
	}
}
