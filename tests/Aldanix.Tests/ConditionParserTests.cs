/*
 * Parses condition and string rules against a resolver that knows only the relevant data named in
 * each test. It checks the shape of the syntax tree, the error codes for unknown data and broken
 * syntax, string literals, and decimal constants under a comma-decimal culture. Each parse goes
 * through the resolver, which answers only for relevant data and gives nothing for attributes or
 * transactions.
 */
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using Jalnora.Aldanix.Parser;
using Jalnora.Aldanix.Parser.Data;
using Jalnora.Architecture.Common.Objects;
using Xunit;

namespace Aldanix.Tests
{
	/// <summary>
	/// A condition of a connector or event parsed by the condition rule parser.
	/// </summary>
	public class ConditionParserTests
	{
		public ConditionParserTests()
		{
			// The relevant data's properties reach the package manager, which the program's start sets.
			Jalnora.Architecture.Common.Packages.PackageManager.Manager = Jalnora.Layers.Framework.GeneralPackageManager.Manager;
		}

		/// <summary>
		/// The process's relevant data; the condition names no transaction or attribute.
		/// </summary>
		internal class RelevantDataResolver : IParserDataResolver
		{
			/// <summary>
			/// The dictionary is keyed by name with the default ordinal, case-sensitive comparer,
			/// so a repeated name replaces the earlier entry.
			/// </summary>
			private readonly Dictionary<string, RelevantData> m_Data = new Dictionary<string, RelevantData>();

			public RelevantDataResolver(params string[] names)
			{
				foreach (string name in names)
				{
					RelevantData data = new RelevantData(null);
					data.Name = name;
					m_Data[name] = data;
				}
			}

			/// <summary>
			/// The resolver has no model and no attributes or transactions; each such lookup
			/// answers null or an empty array, so only &amp;-prefixed relevant data can resolve.
			/// </summary>
			public KBModel Model { get { return null; } }

			public Attribute GetAttributeByName(string name) { return null; }

			public Attribute GetAttributeByName(Transaction baseTrn, string attrName) { return null; }

			public IEnumerable<Transaction> GetAttributeBaseTrns(Attribute attr) { return new Transaction[0]; }

			public RelevantData GetRelevantDataByName(string name)
			{
				RelevantData data;
				// On an unknown name, TryGetValue leaves data null and the parser gets null back;
				// the undefined relevant data test depends on this.
				m_Data.TryGetValue(name, out data);
				return data;
			}

			public Transaction GetTransactionByName(string name) { return null; }

			public IEnumerable<Transaction> GetTransactions() { return new Transaction[0]; }

			public IEnumerable<Attribute> GetTransactionExtendedAttributes(Transaction trn) { return new Attribute[0]; }

			public IEnumerable<Attribute> GetAttributes() { return new Attribute[0]; }

			public IEnumerable<RelevantData> GetRelevantDataByName() { return m_Data.Values; }
		}

		[Fact]
		public void AConditionIsParsedIntoItsTreeWithAndBindingTighterThanOr()
		{
			// Because and binds tighter than or, the text groups as (&Amount > 100) or ((&Urgent =
			// true) and (not &Approved)). The root is therefore or, with > on its left and and on
			// its right, and the right operand of and is the unary not.
			SyntaxTree tree = new ConditionalRuleParser().Parse("&Amount > 100 or &Urgent = true and not &Approved", new RelevantDataResolver("Amount", "Urgent", "Approved"));

			BinaryExprNode or = Assert.IsType<BinaryExprNode>(tree.RootNode);
			Assert.Equal("or", or.Operator.ToLower());
			BinaryExprNode greater = Assert.IsType<BinaryExprNode>(or.LeftOperand);
			Assert.Equal(">", greater.Operator);
			Assert.Equal("Amount", Assert.IsType<VarNode>(greater.LeftOperand).Name);
			Assert.Equal(100d, Assert.IsType<NumericValueNode>(greater.RightOperand).Value);
			BinaryExprNode and = Assert.IsType<BinaryExprNode>(or.RightOperand);
			Assert.Equal("and", and.Operator.ToLower());
			Assert.IsType<UnaryExprNode>(and.RightOperand);
			// The referenced relevant data are expected in the order they appear in the text.
			Assert.Equal(new[] { "Amount", "Urgent", "Approved" }, tree.GetReferencedRelevantData().Select(v => v.Name).ToArray());
		}

		[Fact]
		public void AnUndefinedRelevantDatumAndAnIncompleteConditionAreRejected()
		{
			ParseException undefined = Assert.Throws<ParseException>(() => new ConditionalRuleParser().Parse("&Missing > 1", new RelevantDataResolver("Amount")));
			Assert.Equal(ConditionalRuleParser.UNDEFINED_RELEVANT_DATA_ERROR, undefined.ErrorCode);

			// "&Amount >" ends before the right operand, so it fails as a syntax error even though
			// Amount is known.
			ParseException syntax = Assert.Throws<ParseException>(() => new ConditionalRuleParser().Parse("&Amount >", new RelevantDataResolver("Amount")));
			Assert.Equal(AbstractParser.SYNTAX_ERROR, syntax.ErrorCode);
		}

		[Fact]
		public void AStringLiteralOfAStringRuleIsKeptAsAStringValue()
		{
			// The quotes are dropped and the leading space is kept, so the literal ' approved'
			// becomes " approved".
			SyntaxTree tree = new StringRuleParser().Parse("&Customer + ' approved'", new RelevantDataResolver("Customer"));

			BinaryExprNode plus = Assert.IsType<BinaryExprNode>(tree.RootNode);
			Assert.Equal("Customer", Assert.IsType<VarNode>(plus.LeftOperand).Name);
			Assert.Equal(" approved", Assert.IsType<StringValueNode>(plus.RightOperand).StringValue);
		}

		[Fact]
		public void ADecimalConstantKeepsItsValueUnderACommaDecimalCulture()
		{
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// Under de-DE the dot is a group separator, so reading "1.5" with the current culture
			// would give 15. The test expects the value 1.5 and the text "1.5" back.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				SyntaxTree tree = new ConditionalRuleParser().Parse("&Amount > 1.5", new RelevantDataResolver("Amount"));
				NumericValueNode constant = Assert.IsType<NumericValueNode>(Assert.IsType<BinaryExprNode>(tree.RootNode).RightOperand);
				Assert.Equal(1.5d, constant.Value);
				Assert.Equal("1.5", constant.ToGxCode());
			}
			finally
			{
				// The thread's culture is restored in finally so that later tests on the same
				// thread don't run under de-DE.
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
