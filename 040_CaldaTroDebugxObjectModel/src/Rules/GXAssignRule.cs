/*
 * Converts assignment rules between the fact form read by the SpcParser types and GXAssignRule
 * objects, and merges fact-form rules. FromFact reads one a_i fact whose expression list may hold
 * several statements, each ending in a ';' token. It returns one rule per statement, all sharing
 * the parsed target, level and event settings. ToFact writes a single rule back into that same
 * layout, and FromFact splits it again. CompactRules works on a list of a_i facts before they are
 * read back, folding rules with the same plain target and matching first event into one fact with
 * several statements.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel.Rules
{
	public class GXAssignRule : GXRule
	{
		#region Members

		/// <summary>
		/// The target is one of an attribute or a variable, chosen by the kind of argument 3 in the
		/// fact; FromFact sets just one of them.
		/// </summary>
		private GXAttribute m_attribute;
		private GXVariable m_variable;
		/// <summary>
		/// When set, ToFact writes the target as a two-item list with a property token instead of a
		/// plain name or number.
		/// </summary>
		private string m_property;
		private GXExpression m_expressionToAssign;
		/// <summary>
		/// Set to false when the parsed fact had an empty event list, so that ToFact then writes no
		/// default insert/update/delete list for a condition that names no events.
		/// </summary>
		private bool m_generateEventList = true;
		#endregion

		public GXAssignRule(GXObject owner)
			: base(owner)
		{
		}

		public GXAttribute Attribute
		{
			get { return m_attribute; }
			set { m_attribute = value; }
		}

		public GXVariable Variable
		{
			get { return m_variable; }
			set { m_variable = value; }
		}

		public string Property
		{
			get { return m_property; }
			set { m_property = value; }
		}

		public GXExpression ExpressionToAssign
		{
			get { return m_expressionToAssign; }
			set { m_expressionToAssign = value; }
		}

		#region GXObject Overrides
		public static GXAssignRule[] FromFact(Fact a_i, GXObject owner)
		{
			GXAssignRule[] assignRules;
			FromFactInternal(out assignRules, a_i, owner);
			return assignRules;
		}

		/// <summary>
		/// Argument 3 is the target, 1 the level, 4 the events and 5 the body. Element 1 of the
		/// body is the token list that gets split into statements.
		/// </summary>
		private static void FromFactInternal(out GXAssignRule[] assignRules, Fact a_i, GXObject owner)
		{
			List<GXAssignRule> aasigns = new List<GXAssignRule>();

			// Serves only as a template holding the shared target, level and events; it has no
			// owner and is never returned, since each statement gets its own copy built with the
			// real owner.
			GXAssignRule assign = new GXAssignRule(null);

			int numAtt;
			string name;
			// A plain argument is a number, meaning an attribute, or else a variable name. A list
			// argument carries an id with a category token, followed by a property token.
			if (a_i.Arguments[3] is FactSimpleArgument)
			{
				if (Util.IsNumeric(((FactSimpleArgument)a_i.Arguments[3]).Value))
				{
					numAtt = Util.ToNumber(((FactSimpleArgument)a_i.Arguments[3]).Value);
					assign.Attribute = owner.Attributes[numAtt];
				}
				else
				{
					name = ((FactSimpleArgument)a_i.Arguments[3]).Value;
					assign.Variable = owner.Variables[name];
				}
			}
			else
			{
				int category = Util.ToNumber(((FactSimpleArgument)((Fact)((FactListArgument)a_i.Arguments[3]).Arguments[0]).Arguments[1]).Value);
				if (category == 2)
				{
					int att = Util.ToNumber(((FactSimpleArgument)((Fact)((FactListArgument)a_i.Arguments[3]).Arguments[0]).Arguments[0]).Value);
					assign.Attribute = owner.Attributes[att];
				}
				else
					if (category == 23)
				{
					string var = ((FactSimpleArgument)((Fact)((FactListArgument)a_i.Arguments[3]).Arguments[0]).Arguments[0]).Value;
					// Drops the second character, undoing the Insert(1, "&") that ToFact applies
					// to variable names in the list form.
					var = var.Remove(1, 1);
					assign.Variable = owner.Variables[var];
				}

				string prop = ((FactSimpleArgument)((Fact)((FactListArgument)a_i.Arguments[3]).Arguments[1]).Arguments[0]).Value;
				assign.m_property = prop;
			}

			// int.Parse throws on a non-numeric level; a number the owner does not know leaves
			// Level null, which ToFact writes back as "1".
			int numLevel = int.Parse(((FactSimpleArgument)a_i.Arguments[1]).Value);
			if (owner.Levels.ContainsKey(numLevel))
				assign.Level = owner.Levels[numLevel];
			else
				assign.Level = null;

			FactListArgument arguments = (FactListArgument)a_i.Arguments[4];
			if (arguments.Arguments.Count == 0)
				assign.m_generateEventList = false;
			else
			{
				foreach (FactArgument arg in arguments.Arguments)
				{
					string eventString = ((FactSimpleArgument)arg).Value;
					try
					{
						// Event names are matched ignoring case; names that are not SpcRuleEvent
						// values are skipped rather than failing the whole rule.
						assign.m_events.Add((GXRuleEvent)(SpcRuleEvent)Enum.Parse(typeof(SpcRuleEvent), eventString, true));
					}
					catch (ArgumentException)
					{ }
				}
			}

			FactListArgument expressions = (FactListArgument)((FactListArgument)a_i.Arguments[5]).Arguments[1];
			Fact lastFact = (Fact)expressions.Arguments[expressions.Arguments.Count - 1];
			// Appends a closing ';' token to the caller's fact when it is missing, so the loop
			// below always emits the last statement.
			if ((!(lastFact.Arguments[0] is FactSimpleArgument)) || (((FactSimpleArgument)lastFact.Arguments[0]).Value != "';'"))
				expressions.Arguments.Add(new Fact("t", new FactArgument[] { new FactSimpleArgument("';'"), new FactSimpleArgument("18") }));

			bool conditionExists = false;
			List<Fact> ruleExpression = new List<Fact>();
			List<Fact> ruleCondition = new List<Fact>();
			int prevFactIndex = 0;

			for (int i = 0; i < expressions.Arguments.Count; i++)
			{
				Fact currentFact = (Fact)expressions.Arguments[i];

				// An 'IF' token switches collection from the assigned expression to the condition
				// until the next ';'; the 'IF' token itself is dropped.
				if ((currentFact.Arguments[0] is FactSimpleArgument) && (((FactSimpleArgument)currentFact.Arguments[0]).Value == "'IF'"))
				{
					conditionExists = true;
					continue;
				}

				if ((currentFact.Arguments[0] is FactSimpleArgument) && (((FactSimpleArgument)currentFact.Arguments[0]).Value == "';'"))
				{
					// Numbers the statement just closed, starting at 1, for the event split below.
					prevFactIndex++;

					GXAssignRule aux = new GXAssignRule(owner);
					aux.Attribute = assign.Attribute;
					aux.Variable = assign.Variable;
					aux.Level = assign.Level;
					aux.m_property = assign.m_property;
					aux.m_generateEventList = assign.m_generateEventList;
					// With no events nothing is copied, so such a rule yields sub-rules
					// with no events of their own.
					if (assign.Events.Count > 0)
					{
						int eventIndex = 0;
						// Events are dealt out by counting how often the first event recurs. For
						// example, [Insert, Update, Insert] gives statement 1 Insert and Update,
						// and statement 2 Insert. This matches the lists CompactRules builds,
						// since it only merges rules whose first events are equal.
						foreach (GXRuleEvent e in assign.Events)
						{
							if (e == assign.Events[0])
								eventIndex++;

							if (eventIndex == prevFactIndex)
								aux.Events.Add(e);
						}
					}

					// A condition is attached only when an 'IF' was followed by at least one
					// token.
					if (ruleCondition.Count > 0)
						aux.Condition = GXExpression.ParseExpression(ruleCondition, aux.Owner);

					aux.ExpressionToAssign = GXExpression.ParseExpression(ruleExpression, aux.Owner);
					aasigns.Add(aux);

					conditionExists = false;
					ruleExpression = new List<Fact>();
					ruleCondition = new List<Fact>();
				}
				else if (!conditionExists)
				{
					ruleExpression.Add(currentFact);
				}
				else
				{
					ruleCondition.Add(currentFact);
				}

			}

			assignRules = aasigns.ToArray();
		}

		public override Fact ToFact()
		{
			// Argument layout: order, level, "f", target, events, then a list with the condition
			// events and the token list, matching what FromFact reads.
			Fact a_i = new Fact("a_i");

			FactSimpleArgument p0 = new FactSimpleArgument(m_order.ToString());
			a_i.Arguments.Add(p0);

			FactSimpleArgument p1 = new FactSimpleArgument();
			if (m_level != null)
				p1.Value = m_level.Number.ToString();
			else
				p1.Value = "1";
			a_i.Arguments.Add(p1);

			FactSimpleArgument p2 = new FactSimpleArgument();
			p2.Value = "f";
			a_i.Arguments.Add(p2);

			if (m_property == null)
			{
				if (m_variable != null)
				{
					FactSimpleArgument att = new FactSimpleArgument();
					att.Value = m_variable.Name;
					a_i.Arguments.Add(att);
				}
				else
					if (m_attribute != null)
					{
						FactSimpleArgument att = new FactSimpleArgument();
						att.Value = m_attribute.Number.ToString();
						a_i.Arguments.Add(att);
					}
					else
					{
						a_i.Arguments.Add(new FactSimpleArgument());
					}
			}
			else
			{
				// The property token is always written wrapped in single quotes, adding either
				// quote only if it is absent.
				string property = m_property;
				if (!property.StartsWith("'"))
					property = "'" + property;
				if (!property.EndsWith("'"))
					property = property + "'";

				if (m_variable != null)
				{
					FactListArgument var = new FactListArgument();
					// Category 23 marks a variable and 2 an attribute, the same codes FromFact
					// checks; the property token uses 3.
					var.Arguments.Add(new Fact("t", new FactArgument[] { new FactSimpleArgument(m_variable.Name.Insert(1, "&")), new FactSimpleArgument("23") }));
					var.Arguments.Add(new Fact("t", new FactArgument[] { new FactSimpleArgument(property), new FactSimpleArgument("3") }));
					a_i.Arguments.Add(var);
				}
				else
					if (m_attribute != null)
					{
						FactListArgument att = new FactListArgument();
						att.Arguments.Add(new Fact("t", new FactArgument[] { new FactSimpleArgument(m_attribute.Number.ToString()), new FactSimpleArgument("2") }));
						att.Arguments.Add(new Fact("t", new FactArgument[] { new FactSimpleArgument(property), new FactSimpleArgument("3") }));
						a_i.Arguments.Add(att);
					}
					else
					{
						a_i.Arguments.Add(new FactSimpleArgument());
					}
			}

			FactListArgument events = new FactListArgument();
			foreach (GXRuleEvent re in Events)
			{
				try
				{
					// Events that cannot be cast or formatted are silently left out of the list.
					FactSimpleArgument e = new FactSimpleArgument(((SpcRuleEvent)re).ToString());
					events.Arguments.Add(e);
				}
				catch { }
			}
			a_i.Arguments.Add(events);

			FactListArgument right_p = new FactListArgument();
			FactListArgument events_list = new FactListArgument();
			// Without a condition, the events list inside the body stays empty.
			if (m_condition != null)
			{
				string[] conditionEvents = SearchEventsInCondition(m_condition);
				// A condition that names no events gets insert, update and delete, unless the rule
				// came from a fact with no events.
				if ((conditionEvents.Length == 0) && m_generateEventList)
				{
					events_list.Arguments.Add(new FactSimpleArgument("insert"));
					events_list.Arguments.Add(new FactSimpleArgument("update"));
					events_list.Arguments.Add(new FactSimpleArgument("delete"));
				}
				else
					foreach (string e in conditionEvents)
						events_list.Arguments.Add(new FactSimpleArgument(e));
			}
			right_p.Arguments.Add(events_list);

			FactListArgument exp_list = new FactListArgument();
			right_p.Arguments.Add(exp_list);
			// ExpressionToAssign must be set before calling, as its tokens are written
			// unconditionally.
			exp_list.Arguments.AddRange(m_expressionToAssign.ToFacts());

			if (m_condition != null)
			{
				Fact[] ruleConditions = m_condition.ToFacts();
				if (ruleConditions.Length > 0)
				{
					// Condition tokens follow the expression behind an 'IF' token (17), the order
					// FromFact expects.
					Fact ifStmt = new Fact("t", new FactArgument[] { new FactSimpleArgument("'IF'"), new FactSimpleArgument("17") });
					exp_list.Arguments.Add(ifStmt);
					exp_list.Arguments.AddRange(ruleConditions);
				}
			}

			Fact op = new Fact();
			op.Name = "t";
			op.Arguments.Add(new FactSimpleArgument("';'"));
			op.Arguments.Add(new FactSimpleArgument("18"));

			// Every statement ends with ';' (18), so merged bodies from CompactRules still split
			// cleanly.
			exp_list.Arguments.Add(op);

			a_i.Arguments.Add(right_p);

			return a_i;
		}

		#endregion

		/// <summary>
		/// Edits the list in place. Only "f" facts with a plain target (no property) are grouped,
		/// keyed by that target text.
		/// </summary>
		internal static void CompactRules(List<Fact> a_i_List)
		{
			Dictionary<string, List<Fact>> rulesGrouped = new Dictionary<string, List<Fact>>();

			foreach (Fact f in a_i_List)
			{
				if ((((FactSimpleArgument)f.Arguments[2]).Value == "f") && (f.Arguments[3] is FactSimpleArgument))
				{
					string attId = ((FactSimpleArgument)f.Arguments[3]).Value;
					if (!rulesGrouped.ContainsKey(attId))
						rulesGrouped.Add(attId, new List<Fact>());
					rulesGrouped[attId].Add(f);
				}
			}

			foreach (string key in rulesGrouped.Keys)
			{
				if (rulesGrouped[key].Count > 1)
				{
					Dictionary<int, List<Fact>> newRules = new Dictionary<int, List<Fact>>();
					List<int> removedRules = new List<int>();

					List<Fact> existingRules = rulesGrouped[key];
					// Pairwise scan with i before j in list order. Two rules match when both event
					// lists are empty, or both are non-empty with the same first event. Each j
					// joins only the first earlier rule it matches. For example, events [insert],
					// [insert], [update] merge the first two and leave the third alone.
					for (int i = 0; i < existingRules.Count - 1; i++)
					{
						for (int j = i + 1; j < existingRules.Count; j++)
						{
							bool eventsEqual = (((FactListArgument)existingRules[i].Arguments[4]).Arguments.Count == 0) && (((FactListArgument)existingRules[j].Arguments[4]).Arguments.Count == 0);
							eventsEqual = eventsEqual || (((FactListArgument)existingRules[i].Arguments[4]).Arguments.Count > 0) && (((FactListArgument)existingRules[j].Arguments[4]).Arguments.Count > 0) &&
													  (((FactSimpleArgument)((FactListArgument)existingRules[i].Arguments[4]).Arguments[0]).Value == ((FactSimpleArgument)((FactListArgument)existingRules[j].Arguments[4]).Arguments[0]).Value);
							if (eventsEqual &&
								(!removedRules.Contains(j))
								)
							{
								removedRules.Add(j);
								if (!newRules.ContainsKey(i))
								{
									newRules.Add(i, new List<Fact>());
									newRules[i].Add(existingRules[i]);
								}
								newRules[i].Add(existingRules[j]);
							}
						}
					}

					foreach (int id in newRules.Keys)
					{
						Fact f = newRules[id][0];
						Fact newFact = new Fact();
						newFact.Name = f.Name;
						// The first four arguments come from the earliest rule of the group.
						newFact.Arguments.Add(new FactSimpleArgument(((FactSimpleArgument)f.Arguments[0]).Value));
						newFact.Arguments.Add(new FactSimpleArgument(((FactSimpleArgument)f.Arguments[1]).Value));
						newFact.Arguments.Add(new FactSimpleArgument(((FactSimpleArgument)f.Arguments[2]).Value));
						newFact.Arguments.Add(new FactSimpleArgument(((FactSimpleArgument)f.Arguments[3]).Value));

						FactListArgument events = new FactListArgument();
						foreach (Fact f2 in newRules[id])
						{
							// Events are concatenated in group order, so each merged rule's events
							// start with the shared first event that FromFact counts on.
							foreach (FactArgument arg in ((FactListArgument)f2.Arguments[4]).Arguments)
								events.Arguments.Add(new FactSimpleArgument(((FactSimpleArgument)arg).Value));
						}
						newFact.Arguments.Add(events);

						FactListArgument right_p = new FactListArgument();
						newFact.Arguments.Add(right_p);
						right_p.Arguments.Add(new FactListArgument());
						right_p.Arguments.Add(new FactListArgument());

						List<string> conditionEvents = new List<string>();
						// Condition events from all merged rules are gathered without repeats,
						// keeping first-seen order.
						foreach (Fact f2 in newRules[id])
						{
							FactListArgument va2rs = (FactListArgument)((FactListArgument)f2.Arguments[5]).Arguments[0];
							foreach (FactArgument arg in va2rs.Arguments)
							{
								string evnt = ((FactSimpleArgument)arg).Value;
								if (!conditionEvents.Contains(evnt))
									conditionEvents.Add(evnt);
							}
						}
						foreach (string evnt in conditionEvents)
						{
							((FactListArgument)right_p.Arguments[0]).Arguments.Add(new FactSimpleArgument(evnt));
						}

						// Each merged body already ends with ';', so appending the bodies keeps
						// one statement per original rule.
						foreach (Fact f2 in newRules[id])
						{
							FactListArgument va2rs = (FactListArgument)((FactListArgument)f2.Arguments[5]).Arguments[1];
							foreach (FactArgument arg in va2rs.Arguments)
							{
								((FactListArgument)right_p.Arguments[1]).Arguments.Add((Fact)arg);
							}
						}

						// The group's first rule precedes the others in the list, so inserting at
						// its old index keeps the merged fact in that rule's place.
						int indexChild = a_i_List.IndexOf(f);

						foreach (Fact f2 in newRules[id])
							a_i_List.Remove(f2);

						a_i_List.Insert(indexChild, newFact);
					}
				}
			}
		}
	}
}
