/*
 * Rebuilds an expression tree from a flat list of SPC facts, and is the base type whose subclasses
 * turn such a tree back into facts through ToFacts. Each fact holds its token text in Arguments[0]
 * and a numeric token type in Arguments[1]. ParseExpression tries four readings in order: a
 * top-level operator split, an ordinary function call, a udp call, and finally a single operand,
 * recursing on every sub-list it produces. Each of the three parse helpers first runs
 * TrimBrackets, which strips one enclosing bracket pair and records a nesting level per fact;
 * SearchTokenTypeIndex then uses those levels to find operators or commas at the wanted depth.
 * Variables, attributes and udp functions are resolved through the owner object or
 * GXKnowledgeBase.Instance.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Debugx.SpcParser; 
using CaldaTro.Debugx;

namespace CaldaTro.Debugx.ObjectModel
{
    public abstract class GXExpression
    {
        #region Methods

		/// <summary>
		/// This method converts this object to its corresponding facts, to be saved in a SPC file.
		/// </summary>
		/// <returns>The array containing the facts that represent this object.</returns>
		public abstract Fact[] ToFacts();
		#endregion

		#region Properties
		private GXExpressionType m_expressionType;
		/// <summary>
		/// Internal kind tag with a plain get and set; nothing in this class reads or assigns it.
		/// </summary>
		internal GXExpressionType ExpressionType
		{
			get
			{
				return m_expressionType;
			}
			set 
			{
				m_expressionType = value;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Guard that subclasses can call: it throws ArgumentNullException with argumentName when
		/// the reference is null, and does nothing otherwise.
		/// </summary>
		protected void CheckNotNullArgument(object argumentReference, string argumentName)
		{
			if (argumentReference == null)
			{
				throw new System.ArgumentNullException(argumentName);
			}
		}
		#endregion

		#region Parse expression methods

		/// <summary>
		/// Returns null for a null or empty list, for operator text the split does not map, and for
		/// variables or attributes that do not resolve. Children are parsed recursively with the
		/// same owner, so a null child can end up inside a binary or unary node.
		/// </summary>
		public static GXExpression ParseExpression(List<Fact> facts, GXObject owner)
		{
			if (facts != null && facts.Count > 0)
			{
				GXExpression expression = null;
				// The lowest-precedence top-level operator is tried first, so it becomes the root
				// and tighter operators end up in the recursive child parses.
				ParseBinaryOperationExpressionResult binaryOperationResult = ParseBinaryOperationExpressionInternal(facts);
				if (binaryOperationResult != null)
				{
					// UNKNOWN matches no case, so expression stays null and null is returned.
					switch (binaryOperationResult.ExpressionType)
					{
						case GXExpressionType.AND:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.AND, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;
						
						case GXExpressionType.OR:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.OR, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.NOT:
							// NOT reads only the right side, because the split leaves LeftFacts
							// null when the operator is the first fact.
							expression = new GXUnaryOperationExpression(GXUnaryOperator.NOT, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.LESS_THAN:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.LESS_THAN, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.LESS_THAN_OR_EQUAL:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.LESS_THAN_OR_EQUAL, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.GREATER_THAN:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.GREATER_THAN, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.GREATER_THAN_OR_EQUAL:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.GREATER_THAN_OR_EQUAL, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.NOT_EQUAL:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.NOT_EQUAL, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.EQUAL:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.EQUAL, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.ADDITION:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.ADDITION, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.SUBTRACTION:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.SUBTRACTION, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.MULTIPLICATION:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.MULTIPLICATION, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.DIVISION:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.DIVISION, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;

						case GXExpressionType.EXPONENTIAL:
							expression = new GXBinaryOperationExpression(ParseExpression(binaryOperationResult.LeftFacts, owner), GXBinaryOperator.EXPONENTIAL, ParseExpression(binaryOperationResult.RightFacts, owner));
							break;
					}
					return expression;
				}

				// Reached only when no top-level operator was found. The function parser declines
				// udp calls, so those fall through to the next step.
				ParseFunctionExpressionResult functionResult = ParseFunctionExpressionInternal(facts, owner);
				if (functionResult != null)
				{
					expression = new GXFunctionExpression(functionResult.FunctionName);
					// Arguments are parsed one by one and added in call order; an argument that
					// fails to parse is added as null.
					foreach (List<Fact> argumentFacts in functionResult.ArgumentFacts)
					{
						((GXFunctionExpression)expression).Arguments.Add(ParseExpression(argumentFacts, owner));
					}
					return expression;
				}


				ParseUdpExpressionResult udpResult = ParseUdpExpressionInternal(facts, owner);
				if (udpResult != null)
				{
					// Number is -1 when no owner function matched the udp selector, and Function
					// is copied even when it is null.
					expression = new GXUdpExpression(udpResult.Number);
					if (udpResult.Attribute != null)
					{
						((GXUdpExpression)expression).Attribute = udpResult.Attribute;
					}
					if (udpResult.Variable != null)
					{
						((GXUdpExpression)expression).Variable = udpResult.Variable;
					}
					if (udpResult.ComplexAssign != null)
						((GXUdpExpression)expression).ComplexAssign = udpResult.ComplexAssign;
					((GXUdpExpression)expression).Function = udpResult.Function;
					foreach (List<Fact> argumentFacts in udpResult.ArgumentFacts)
					{
						((GXUdpExpression)expression).Arguments.Add(ParseExpression(argumentFacts, owner));
					}
					return expression;
				}
				

				// The single-operand fallback inspects the original list, not the bracket-trimmed
				// copy used by the helpers.
				if (facts.Count >= 1 && facts[0] != null) 
				{
					Fact fact = facts[0];
					if (facts.Count > 2)
					{
						// When the type arguments of the first two facts both print as "0", the
						// type TrimBrackets strips as an opening bracket, the third fact is used,
						// so a doubly wrapped operand such as ((a)) reaches a.
						if (facts[0].Arguments[1].ToString().CompareTo("0")== 0 && facts[1].Arguments[1].ToString().CompareTo("0")== 0)
						{
							 fact = facts[2];
						}
					}							
					// Stays -1 when the type argument is not a simple value, which sends the fact
					// to the generic expression.
					int tokenType = -1;
					if (fact.Arguments[1] is FactSimpleArgument)
					{
						tokenType = Util.ToNumber(((FactSimpleArgument)fact.Arguments[1]).Value);
					}
					switch (tokenType)
						{
							case 29:
								// A type-29 fact holds a list of sub-facts. More than two
								// sub-facts give a generic expression; otherwise the two are read
								// as an owner fact and a property-name fact.
								if (((FactListArgument)fact.Arguments[0]).Arguments.Count>2)
								{
									return new GXGenericExpression(fact);
								}
								else
								{
									Fact variableFact = (Fact)((FactListArgument)fact.Arguments[0]).Arguments[0];
									Fact propertyFact = (Fact)((FactListArgument)fact.Arguments[0]).Arguments[1];
									int variableTokenType = Util.ToNumber(((FactSimpleArgument)variableFact.Arguments[1]).Value);
									// An owner fact of type 23 is looked up by name in
									// owner.Variables, type 2 by number in owner.Attributes, and
									// any other type yields null.
									if (variableTokenType == 23)
									{
										string variableName = ((FactSimpleArgument)variableFact.Arguments[0]).Value;
										GXVariable variable = owner.Variables[variableName];
										string variableProperty = ((FactSimpleArgument)propertyFact.Arguments[0]).Value;
										return new GXVariablePropertyExpression(variable, variableProperty);
									}
									else if (variableTokenType == 2)
									{
										int variableNumber = Util.ToNumber(((FactSimpleArgument)variableFact.Arguments[0]).Value);
										GXAttribute attribute = owner.Attributes[variableNumber];
										string variableProperty = ((FactSimpleArgument)propertyFact.Arguments[0]).Value;
										return new GXAttributePropertyExpression(attribute, variableProperty);
									}
									else
									{
										return null;
									}
								}
							case 1:
								string eventName = ((FactSimpleArgument)fact.Arguments[0]).Value;
								return new GXEventExpression(eventName);
							case 2:
								// Unlike the property case, plain attributes and variables are
								// resolved through GXKnowledgeBase.Instance, and a failed lookup
								// returns null instead of an expression.
								GXAttribute attributeExpression = GXKnowledgeBase.Instance.GetAttributes(Util.ToNumber(((FactSimpleArgument)fact.Arguments[0]).Value));
								if (attributeExpression != null)
								{
									return new GXAttributeExpression(attributeExpression);
								}
								else
								{
									return null;
								}
							case 23:
								GXVariable variableExpression = GXKnowledgeBase.Instance.GetVariable(((FactSimpleArgument)fact.Arguments[0]).Value, owner);
								if (variableExpression != null)
								{	
									return new GXVariableExpression(variableExpression);
								}
								else
								{
									return null;
								}
							case 3:
							case 4:
								// Types 3 and 4 both become a primitive holding the token text
								// unchanged.
								string primitive = ((FactSimpleArgument)fact.Arguments[0]).Value;
								return new GXPrimitiveExpression(primitive);
							default:
						{
                                // Any unrecognised type keeps the raw fact inside a generic
                                // expression instead of failing.
                                return new GXGenericExpression(fact);
                            }
						}
				}
			}
			return null;
		}


		/// <summary>
		/// Result of a split: the operator kind plus the facts on each side. A side is null when
		/// the operator is the first or the last fact.
		/// </summary>
		private class ParseBinaryOperationExpressionResult
		{
			internal GXExpressionType ExpressionType;
			internal List<Fact> LeftFacts;
			internal List<Fact> RightFacts;

			internal ParseBinaryOperationExpressionResult(GXExpressionType expressionType, List<Fact> leftFacts, List<Fact> rightFacts)
			{
				ExpressionType = expressionType;
				LeftFacts = leftFacts;
				RightFacts = rightFacts;
			}
		}

		/// <summary>
		/// FunctionName has the quote and the bracket stripped; ArgumentFacts holds one fact list
		/// per argument, in call order.
		/// </summary>
		private class ParseFunctionExpressionResult
		{
			internal string FunctionName;
			internal List<Fact>[] ArgumentFacts;

			internal ParseFunctionExpressionResult(string functionName, List<Fact>[] argumentFacts)
			{
				FunctionName = functionName;
				ArgumentFacts = argumentFacts;
			}

		}

		/// <summary>
		/// Number and Function come from the matched owner function. Attribute, Variable and
		/// ComplexAssign come from the selector fact, and each may be null.
		/// </summary>
		private class ParseUdpExpressionResult
		{
			internal int Number;
			internal GXAttribute Attribute;
			internal GXVariable Variable;
			internal FactListArgument ComplexAssign;
			internal GXFunction Function;
			internal List<Fact>[] ArgumentFacts;

			internal ParseUdpExpressionResult(int number, GXAttribute attribute, GXVariable variable, GXFunction function, List<Fact>[] argumentFacts, FactListArgument complextAssign)
			{
				Number = number;
				Attribute = attribute;
				Variable = variable;
				Function = function;
				ArgumentFacts = argumentFacts;
				ComplexAssign = complextAssign;
			}
		}

		/// <summary>
		/// Tries token type 9, then 8, 10, 5 and 6, following the region comments. The first type
		/// with a top-level occurrence decides the split, e.g. a OR b AND c splits at OR into [a]
		/// and [b AND c].
		/// </summary>
		private static ParseBinaryOperationExpressionResult ParseBinaryOperationExpressionInternal(List<Fact> facts)
		{
			ParseBinaryOperationExpressionResult result;

			//OrExpr
			result = SplitFactsByBinaryOperator(facts, new int[] { 9 });
			if (result != null)
			{
				return result;
			}

			//AndExpr
			result = SplitFactsByBinaryOperator(facts, new int[] { 8 }); 
			if (result != null)
			{
				return result;
			}

			//NotExpr
			result = SplitFactsByBinaryOperator(facts, new int[] { 10 });
			if (result != null)
			{
				return result;

			}

			//RelExpr
			result = SplitFactsByBinaryOperator(facts, new int[] { 5 });
			if (result != null)
			{
				return result;
			}
			
			//AddExpr
			result = SplitFactsByBinaryOperator(facts, new int[] {6});
			if (result != null)
			{
				return result;
			}
		
			return null;
		}

		/// <summary>
		/// Splits at the first occurrence of any of tokenTypes at level 0 after trimming. For a AND
		/// (b OR c), an OR search finds nothing because OR sits at level 1, while an AND search
		/// splits at index 1.
		/// </summary>
		private static ParseBinaryOperationExpressionResult SplitFactsByBinaryOperator(List<Fact> facts, int[] tokenTypes)
		{
			int[] bracketList;
			List<Fact> factList;
			TrimBrackets(facts, out factList, out bracketList);
			int operatorIndex = SearchTokenTypeIndex(factList, tokenTypes, 0, bracketList);
			while (operatorIndex > -1)
			{
				if (bracketList[operatorIndex] >= 0)
				{
                    List<Fact> leftFacts = null;
					List<Fact> rightFacts = null;
					Fact[] factArray = null;
					// An operator in first position, a prefix NOT, gives only a right side, and
					// one in last position gives only a left side.
					if (operatorIndex == 0)
					{
						factArray = new Fact[factList.Count - 1];
						factList.CopyTo(1, factArray, 0, factArray.Length);
						rightFacts = new List<Fact>(factArray);
					}
					else if (operatorIndex == factList.Count - 1)
					{
						factArray = new Fact[factList.Count - 1];
						factList.CopyTo(0, factArray, 0, factArray.Length);
						leftFacts = new List<Fact>(factArray);
					}
					else
					{
						// Middle case traced: for [a, +, b], operatorIndex is 1, so left takes 1
						// fact [a] and right takes 3-1-1 = 1 fact [b].
						factArray = new Fact[operatorIndex];
						factList.CopyTo(0, factArray, 0, factArray.Length);
						leftFacts = new List<Fact>(factArray);
						factArray = new Fact[factList.Count - 1 - operatorIndex];
						factList.CopyTo(operatorIndex + 1, factArray, 0, factArray.Length);
						rightFacts = new List<Fact>(factArray);
					}
                    
					GXExpressionType expressionType = GXExpressionType.UNKNOWN;
					// Operator text is matched literally. Word operators arrive wrapped in single
					// quotes, with or without surrounding dots, and any unmatched text leaves
					// UNKNOWN.
					string operandString = ((FactSimpleArgument)factList[operatorIndex].Arguments[0]).Value;
					switch (operandString)
					{
						case "'AND'": case "'.AND.'":
							expressionType = GXExpressionType.AND;
							break;
						case "'OR'": case "'.OR.'":
							expressionType = GXExpressionType.OR;
							break;
						case "'NOT'": case "'.NOT.'":
							expressionType = GXExpressionType.NOT;
							break;
						case "<":
							expressionType = GXExpressionType.LESS_THAN;
							break;
						case "<=":
							expressionType = GXExpressionType.LESS_THAN_OR_EQUAL;
							break;
						case ">":
							expressionType = GXExpressionType.GREATER_THAN;
							break;
						case ">=":
							expressionType = GXExpressionType.GREATER_THAN_OR_EQUAL;
							break;
						case "<>":
							expressionType = GXExpressionType.NOT_EQUAL;
							break;
						case "=":
							expressionType = GXExpressionType.EQUAL;
							break;
						case "+":
							expressionType = GXExpressionType.ADDITION;
							break;
						case "-":
							expressionType = GXExpressionType.SUBTRACTION;
							break;
						case "*":
							expressionType = GXExpressionType.MULTIPLICATION;
							break;
						case "/":
							expressionType = GXExpressionType.DIVISION;
							break;
						case "^":
							expressionType = GXExpressionType.EXPONENTIAL;
							break;
					}
					return new ParseBinaryOperationExpressionResult(expressionType, leftFacts, rightFacts);
				}
				else
				{
					operatorIndex = SearchTokenTypeIndex(factList, tokenTypes, operatorIndex + 1);
				}
			}
			return null;
		}

		/// <summary>
		/// This method searches in a list of facts for an expression that represent the usage of a function.
		/// </summary>
		/// <param name="facts">List of facts in which to search.</param>
		/// <returns>Returns a list of the parameters of the function, or null if te facts don't correspond to a function call.</returns>
		private static ParseFunctionExpressionResult ParseFunctionExpressionInternal(List<Fact> facts, GXObject owner)
		{
			// Accepts only a trimmed list whose first fact has type 1 and simple quoted text
			// ending in an opening bracket, such as 'f('.
			int[] bracketList;
			List<Fact> factList;
			TrimBrackets(facts, out factList, out bracketList);
			Fact firstFact = factList[0];
			int firstFactType = Util.ToNumber(((FactSimpleArgument)(firstFact.Arguments[1])).Value);
			if (firstFactType != 1)
			{
				return null;
			}
			if (firstFact.Arguments[0] is FactSimpleArgument == false)
			{
				return null;
			}
			string value = ((FactSimpleArgument)(firstFact.Arguments[0])).Value;
			if ((value.StartsWith("'") && value.EndsWith("('")) == false || value == "'('")
			{
				return null;
			}
			// Drops the leading quote and the trailing bracket and quote: 'f(' has length 4, so
			// Substring(1, 1) gives f.
			value = value.Substring(1, value.Length - 3);
      
			// udp calls are left to ParseUdpExpressionInternal, which ParseExpression calls next.
			if (value == "udp")
			{
				return null;
			}

 		    int[] tokenTypes = new int[] {7};
			List<int> commaIndex = new List<int>();
			int index = SearchTokenTypeIndex(factList, tokenTypes, 0);
			while (index > -1)
			{
				// Level 1 is the call's own bracket, opened by the name fact, so commas inside
				// nested calls sit deeper and are skipped. In f(a, g(b, c)) only the first comma
				// counts.
				if (bracketList[index] == 1)
				{
					commaIndex.Add(index);
				}
				index = SearchTokenTypeIndex(factList, tokenTypes, index + 1);
			}
			List<Fact>[] argumentFacts = new List<Fact>[] {};
			// Without commas, everything between the name fact and the last fact forms one
			// argument, and a two-fact list has no arguments.
			if (commaIndex.Count == 0)
			{
				if (factList.Count > 2)
				{
					argumentFacts = new List<Fact>[] {new List<Fact>(factList.GetRange(1, factList.Count-2))};
				}
				else if (factList.Count == 2)
				{
					argumentFacts = new List<Fact>[] {};
				}
			}
			else
			{
				List<List<Fact>> argumentFactList = new List<List<Fact>>();
				index = 0;
				// Each argument runs from after the previous separator up to the comma. For [f(,
				// a, comma, b, )], the comma at 2 gives GetRange(1, 1) = [a], then the tail gives
				// GetRange(3, 4-2-1) = [b].
				for (int i = 0; i < commaIndex.Count; i++)
				{
					int commaIndexInstance = commaIndex[i];
					argumentFactList.Add(factList.GetRange(index + 1, commaIndexInstance - index - 1));
					index = commaIndexInstance;
				}
				// After the loop index holds the last comma, so the final argument runs from after
				// it up to, but not including, the last fact.
				if (index > 0)
				{
					int lastIndex = factList.Count-1;
					argumentFactList.Add(factList.GetRange(index + 1, lastIndex - index - 1));
				}
				argumentFacts = argumentFactList.ToArray();
			}
			return new ParseFunctionExpressionResult(value, argumentFacts);
		}

		/// <summary>
		/// Mirrors the function parser but accepts only udp calls. The fact right after udp(
		/// selects the target function, and the rest are split into arguments.
		/// </summary>
		private static ParseUdpExpressionResult ParseUdpExpressionInternal(List<Fact> facts, GXObject owner)
		{
			int[] bracketList;
			List<Fact> factList;
			TrimBrackets(facts, out factList, out bracketList);
			Fact firstFact = factList[0];
			int firstFactType = Util.ToNumber(((FactSimpleArgument)(firstFact.Arguments[1])).Value);
			if (firstFactType != 1)
			{
				return null;
			}
			if (firstFact.Arguments[0] is FactSimpleArgument == false)
			{
				return null;
			}
			string value = ((FactSimpleArgument)(firstFact.Arguments[0])).Value;
			if ((value.StartsWith("'") && value.EndsWith("('")) == false || value == "'('")
			{
				return null;
			}
			value = value.Substring(1, value.Length - 3);

			if (value != "udp")
			{
				return null;
			}


			int[] tokenTypes = new int[] { 7 };
			List<int> commaIndex = new List<int>();
			int? udpNumber = null;
			string udpVariable = null;
			FactListArgument udpAssignExpression = null;
			// A simple selector is an attribute number when numeric and a variable name otherwise;
			// it is removed here and the RemoveAt below removes one more fact, while a list
			// selector is kept as an assignment expression and only one fact is removed.
			if(factList[1].Arguments[0] is FactSimpleArgument)
            {
				FactSimpleArgument udpNumArg = (FactSimpleArgument)factList[1].Arguments[0];
				factList.RemoveAt(1);
				if (Util.IsNumeric(udpNumArg.Value))
					udpNumber = Util.ToNumber(udpNumArg.Value);
				else
					udpVariable = udpNumArg.Value;
				
            }else if(factList[1].Arguments[0] is FactListArgument)
            {
				udpAssignExpression = factList[1].Arguments[0] as FactListArgument;
            }
			factList.RemoveAt(1);
			
			GXFunction selected = null;
			int udpNum = -1;
			// The first owner function matching any of the three selectors wins, with
			// ComplexAssign compared by its ToString text. If none match, selected stays null and
			// udpNum stays -1.
			for (int i = 0; i < owner.Functions.Count; i++)
			{
				if ((udpVariable != null && owner.Functions[i].Variable != null && owner.Functions[i].Variable.Name == udpVariable) ||
					(udpNumber != null && owner.Functions[i].Attribute != null && owner.Functions[i].Attribute.Number == udpNumber) ||
					(udpAssignExpression != null && owner.Functions[i].ComplexAssign != null && owner.Functions[i].ComplexAssign.ToString() == udpAssignExpression.ToString())
					)
				{
					selected = owner.Functions[i];
					udpNum = owner.Functions[i].Number;
					break;
				}
			}

			int index = SearchTokenTypeIndex(factList, tokenTypes, 0);
			while (index > -1)
			{
				if (bracketList[index] == 1)
				{
					commaIndex.Add(index);
				}
				index = SearchTokenTypeIndex(factList, tokenTypes, index + 1);
			}

			List<Fact>[] argumentFacts = new List<Fact>[] { };
			if (commaIndex.Count == 0)
			{
				// Unlike the function parser, there is no separate two-fact case: any list of two
				// facts or fewer keeps the empty default.
				if (factList.Count > 2)
				{
					argumentFacts = new List<Fact>[] { new List<Fact>(factList.GetRange(1, factList.Count - 2)) };
				}
			}
			else
			{
				List<List<Fact>> argumentFactList = new List<List<Fact>>();
				index = 0;
				for (int i = 0; i < commaIndex.Count; i++)
				{
					int commaIndexInstance = commaIndex[i];
					argumentFactList.Add(factList.GetRange(index + 1, commaIndexInstance - index - 1));
					index = commaIndexInstance;
				}
				if (index > 0)
				{
					int lastIndex = factList.Count - 1;
					argumentFactList.Add(factList.GetRange(index + 1, lastIndex - index - 1));
				}
				argumentFacts = argumentFactList.ToArray();
			}
			GXAttribute attr = null;
			// The ContainsKey guards make an unknown attribute number or variable name give null
			// instead of throwing.
			if (udpNumber != null && owner.Attributes.ContainsKey(udpNumber.Value))
				attr = owner.Attributes[udpNumber.Value];
			GXVariable var = null;
			if (udpVariable != null && owner.Variables.ContainsKey(udpVariable))
				var = owner.Variables[udpVariable];
			return new ParseUdpExpressionResult(udpNum, attr, var, selected, argumentFacts, udpAssignExpression);
		}

		/// <summary>
		/// This method removes from the facts list (and from a bracket list created for every fact) brackets used to 
		/// encapsulate the entire list. This method is particularly useful to parse parameters passed to a function, 
		/// because they are encapsulated inside brackets.
		/// </summary>
		/// <param name="facts">Original list of facts.</param>
		/// <param name="factList">List of facts with removed brackets.</param>
		/// <param name="bracketList">Levels of depth for brackets created for the list of facts with removed brackets.</param>
		private static void TrimBrackets(List<Fact> facts, out List<Fact> factList, out int[] bracketList)
		{
			// Works on a copy, so the caller's list is not changed by the bracket removal below.
			factList = new List<Fact>(facts);

			int[] tokenTypeList = new int[factList.Count];
			for (int i = 0; i < factList.Count; i++)
			{
				Fact fact = factList[i];
				int tokenType = Util.ToNumber(((FactSimpleArgument)(fact.Arguments[1])).Value);
				tokenTypeList[i] = tokenType;
			}

			// A type 0 or 1 fact whose simple text ends in an opening bracket raises the level
			// before it is recorded, and a type-4 fact lowers it afterwards, so both brackets
			// carry the inner level. [(, a, )] gives [1, 1, 1].
			bracketList = new int[factList.Count];
			bool allHaveSameParethesis = true;
			int actualBracket = 0;
			for (int i = 0; i < tokenTypeList.Length; i++)
			{
				int tokenType = tokenTypeList[i];
				bool eval1 = (tokenType == 0 || tokenType == 1) && factList[i].Arguments[0] is FactSimpleArgument &&
							 ((FactSimpleArgument)factList[i].Arguments[0]).Value.EndsWith("('");
				bool eval2 = (tokenType == 4);
				if (eval1)
				{
					actualBracket++;
				}
				bracketList[i] = actualBracket;
				if (eval2)
				{
					actualBracket--;
					// Returning to level 0 before the last fact means the first bracket closes
					// early, as in (a) + (b), so the ends are not one pair and nothing is trimmed.
					if (actualBracket == 0)
					{
						if (i < factList.Count - 1)
						{
							allHaveSameParethesis = false;
						}
					}
				}
			}
			if (allHaveSameParethesis)
			{
				// Strips only a type-0 first fact and a type-4 last fact, one layer per call; a
				// name fact has type 1, so f(a) keeps its brackets. The remaining levels drop by
				// one, so [(, a, )] trims to [a] at level 0.
				if (tokenTypeList[0] == 0 && tokenTypeList[tokenTypeList.Length -1] == 4)
				{
					factList.Remove(factList[0]);
					factList.Remove(factList[factList.Count - 1]);
					int[] arrayTypes = new int[bracketList.Length - 2];
					Array.Copy(bracketList, 1, arrayTypes, 0, arrayTypes.Length);
					bracketList = new int[arrayTypes.Length];
					Array.Copy(arrayTypes, bracketList, arrayTypes.Length);
					for (int i = 0; i < bracketList.Length; i++)
					{
						bracketList[i]--;
					}

					arrayTypes = new int[tokenTypeList.Length - 2];
					Array.Copy(tokenTypeList, 1, arrayTypes, 0, arrayTypes.Length);
					tokenTypeList = new int[arrayTypes.Length];
					Array.Copy(arrayTypes, tokenTypeList, arrayTypes.Length);


				}
			}
		}

		/// <summary>
		/// Level-blind search: returns the first index at or after index whose type is in
		/// tokenTypes, or -1. Callers that need a depth filter check bracketList themselves.
		/// </summary>
		private static int SearchTokenTypeIndex(List<Fact> facts, int[] tokenTypes, int index)
		{
			for (int i = index; i < facts.Count; i++)
			{
				Fact fact = facts[i];
				int tokenType = Util.ToNumber(((FactSimpleArgument)(fact.Arguments[1])).Value);
				for (int j = 0; j < tokenTypes.Length; j++)
				{
					if (tokenType == tokenTypes[j])
					{
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Same search restricted to facts at level 0, outside every bracket after trimming; levels
		/// must be at least as long as facts.
		/// </summary>
		private static int SearchTokenTypeIndex(List<Fact> facts, int[] tokenTypes, int index, int[] levels)
		{
			for (int i = index; i < facts.Count; i++)
			{
				if (levels[i] == 0)
				{
					Fact fact = facts[i];
					int tokenType = Util.ToNumber(((FactSimpleArgument)(fact.Arguments[1])).Value);
					for (int j = 0; j < tokenTypes.Length; j++)
					{
						if (tokenType == tokenTypes[j])
						{
							return i;
						}
					}
				}
			}
			return -1;
		}

        #endregion
    }
}
