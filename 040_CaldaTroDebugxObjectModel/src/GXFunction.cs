/*
 * Converts between a parsed function_i fact and an in-memory function record tied to an owner
 * object. FromFactInternal reads positional arguments: the level, an assignment target, the
 * number, the object name and a token list. It wraps the token list as a concat call so the
 * expression parser returns the parameters as that call's arguments. ToFact rebuilds the same
 * positional layout, writes fixed values into slots that parsing never reads, and strips the
 * wrapper tokens again. Attribute and variable lookups go through the owner, so the owner must be
 * set and already hold them before parsing.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel
{
	public class GXFunction
	{
		/// <summary>
		/// Supplies the attribute and variable tables used during parsing; it is set by the
		/// constructor.
		/// </summary>
		private GXObject m_owner;

		private int m_levelNumber;
		private string m_name;
		private int m_number;

		private GXAttribute m_attribute;
		private FactListArgument m_complextAssign;
		private GXVariable m_variable;

		private List<GXExpression> m_parameters = new List<GXExpression>();

		private string m_objectName;
		FactArgument m_objectNameInnerFact;

		public GXFunction(GXObject owner)
		{
			m_owner = owner;
		}

		~GXFunction()
		{
			m_owner = null;
		}

		/// <summary>
		/// Parses into this existing instance, using its current owner for lookups.
		/// </summary>
		public void FromFact(Fact function_i)
		{
			FromFactInternal(this, function_i);
		}

		public static GXFunction FromFact(Fact function_i, GXObject owner)
		{
			GXFunction function = new GXFunction(owner);
			FromFactInternal(function, function_i);
			return function;
		}

		/// <summary>
		/// Expects at least nine arguments: 0 level, 1 target, 4 object name, 6 number, and 8 a
		/// list whose first element lists the expression token facts; slots 2, 3, 5 and 7 are not
		/// read.
		/// </summary>
		private static void FromFactInternal(GXFunction function, Fact function_i)
		{
			int levelNumber = Util.ToNumber(((FactSimpleArgument)function_i.Arguments[0]).Value);
			function.m_levelNumber = levelNumber;

			// Argument 1 chooses the target: a list is kept raw as a complex assignment, a numeric
			// string is an attribute number, and any other string is a variable name.
			if (function_i.Arguments[1] is FactListArgument)
			{
				function.m_complextAssign = (FactListArgument)function_i.Arguments[1];
			}
			else if (Util.IsNumeric(((FactSimpleArgument)function_i.Arguments[1]).Value))
			{
				int attributeNumber = Util.ToNumber(((FactSimpleArgument)function_i.Arguments[1]).Value);
				function.m_attribute = function.m_owner.Attributes[attributeNumber];
			}
			else
			{
				string variableName = ((FactSimpleArgument)function_i.Arguments[1]).Value;
				function.m_variable = function.m_owner.Variables[variableName];
			}

			int number = Util.ToNumber(((FactSimpleArgument)function_i.Arguments[6]).Value);
			function.m_number = number;

			List<Fact> expressionTokens = new List<Fact>();
			foreach (FactArgument expression_i in ((FactListArgument)((FactListArgument)function_i.Arguments[8]).Arguments[0]).Arguments)
			{
				expressionTokens.Add((Fact)expression_i);
			}
			if (expressionTokens.Count > 0)
			{
				// Wrapping the tokens as concat( ... ) makes the parser treat them as one function
				// call, so tokens for A and B become concat( A B ) and its Arguments are the two
				// parameters.
				expressionTokens.Insert(0, new Fact("t", new FactSimpleArgument("'concat('"), new FactSimpleArgument("1")));
				expressionTokens.Add(new Fact("t", new FactSimpleArgument("')'"), new FactSimpleArgument("4")));
				GXFunctionExpression expression = GXExpression.ParseExpression(expressionTokens, function.m_owner) as GXFunctionExpression;
				// If the result is not a function expression or has no arguments, Parameters keeps
				// its previous list, which is empty for a new instance.
				if (expression != null && expression.Arguments.Count > 0)
				{
					function.m_parameters = expression.Arguments;
				}
			}
			function.m_objectNameInnerFact = function_i.Arguments[4];
			// The object name slot is either a plain value or a fact whose second argument holds
			// the value. Single or double quotes at the ends are trimmed, and the raw slot is kept
			// so ToFact can write it back unchanged.
			FactSimpleArgument name_l = function.m_objectNameInnerFact as FactSimpleArgument;
			if (name_l == null)
			{
				name_l = ((Fact)function.m_objectNameInnerFact).Arguments[1] as FactSimpleArgument;
			}
			function.m_objectName = name_l.Value.Trim(new char[] { '\'', '"' });
		}


		public Fact ToFact()
		{
			Fact function_i = new Fact("function_i");
			FactSimpleArgument levelNumber_l = new FactSimpleArgument(m_levelNumber.ToString());
			function_i.Arguments.Add(levelNumber_l);
			// Writes the target in fixed priority: attribute number first, then variable name,
			// else the raw complex assignment list.
			if (m_attribute != null)
			{
				FactSimpleArgument attributeNumber_l = new FactSimpleArgument(m_attribute.Number.ToString());
				function_i.Arguments.Add(attributeNumber_l);
			}
			else if (m_variable != null)
			{
				FactSimpleArgument variableName_l = new FactSimpleArgument(m_variable.Name);
				function_i.Arguments.Add(variableName_l);
			}
			else
				function_i.Arguments.Add(m_complextAssign);
			function_i.Arguments.Add(new FactSimpleArgument("yes"));
			function_i.Arguments.Add(new FactSimpleArgument("udp"));
			function_i.Arguments.Add(m_objectNameInnerFact);
			function_i.Arguments.Add(new FactListArgument());
			function_i.Arguments.Add(new FactSimpleArgument(m_number.ToString()));
			// Slot 7 repeats the target argument, the same object that sits in slot 1.
			function_i.Arguments.Add(function_i.Arguments[1]);
			FactListArgument expr_l = new FactListArgument();
			function_i.Arguments.Add(expr_l);
			expr_l.Arguments.Add(new FactListArgument());
			expr_l = (FactListArgument)expr_l.Arguments[0];
			if (m_parameters.Count > 0)
			{
				GXFunctionExpression exp = new GXFunctionExpression("concat", m_parameters);
				Fact[] facts_l = exp.ToFacts();
				// Drops the first and last facts produced for the concat call, mirroring the
				// wrapper tokens added while parsing; for example, five facts become the three
				// between them.
				Fact[] facts = new Fact[facts_l.Length - 2];
				Array.Copy(facts_l, 1, facts, 0, facts.Length);
				expr_l.Arguments.AddRange(facts);
			}
			return function_i;
		}

		public GXObject Owner
		{
			get { return m_owner; }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public int Number
		{
			get { return m_number; }
			set { m_number = value; }
		}

		public int LevelNumber
		{
			get { return m_levelNumber; }
			set { m_levelNumber = value; }
		}

		public GXVariable Variable
		{
			get { return m_variable; }
			set { m_variable = value; }
		}

		public GXAttribute Attribute
		{
			get { return m_attribute; }
			set { m_attribute = value; }
		}

		public FactListArgument ComplexAssign
		{
			get { return m_complextAssign; }
			set { m_complextAssign = value; }
		}

        public List<GXExpression> Parameters
        {
            get { return m_parameters; }
            set { m_parameters = value; }
        }
        public string ObjectName
        {
            get { return m_objectName; }
            set { m_objectName = value; }
        }
	}
}
