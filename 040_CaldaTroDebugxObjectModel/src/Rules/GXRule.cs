/*
 * Models a rule that belongs to an object and turns parsed facts into rule objects. The static
 * FromFact looks at the rule's kind and, for the "b" kind, at an event number nested deep in the
 * fact, to pick a more specific rule type. Anything it does not match becomes a plain GXRule that
 * keeps the raw fact and hands it back unchanged from ToFact. A helper walks a condition
 * expression tree to list the event names it mentions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel.Rules
{
    public class GXRule
    {
        /// <summary>
        /// These are event numbers as they appear in facts, starting at 1: bconfirm is 1, insert is
        /// 4 and delete is 8, and only those three are acted on by FromFact.
        /// </summary>
        internal enum SpcRuleEvent
        {
            bconfirm = 1,
            confirm,
            binsert,
            insert,
            bupdate,
            update,
            bdelete,
            delete,
            level,
            btrn,
            trn
        }
        #region Protected Members
        /// <summary>
        /// Only the base FromFact sets this, and ToFact returns it as is, so a plain rule gives
        /// back the exact fact it was read from.
        /// </summary>
        protected Fact m_innerFact;
        protected GXObject m_owner;
        protected int m_order;
        protected GXLevel m_level;
        protected GXExpression m_condition;
        protected List<GXRuleEvent> m_events = new List<GXRuleEvent>();
        #endregion

        #region Constructor
        public GXRule(GXObject owner)
        {
            m_owner = owner;
        }

        ~GXRule()
        {
            m_owner = null;
        }
        #endregion

        #region Properties
        public GXObject Owner
        {
            get { return m_owner; }
        }

        public virtual String GetGxSource()
        {
            return String.Empty;
        }

        public int Order
        {
            set { m_order = value; }
            get { return m_order; }
        }

        public GXLevel Level
        {
            set { m_level = value; }
            get { return m_level; }
        }

        public GXExpression Condition
        {
            set { m_condition = value; }
            get { return m_condition; }
        }

        public List<GXRuleEvent> Events
        {
            set { m_events = value; }
            get { return m_events; }
        }
        #endregion

        #region Methods
        public virtual void FromFact(Fact a_i)
        {
            m_innerFact = a_i;
        }

        /// <summary>
        /// Argument 2 picks the path: "f" goes to GXAssignRule, and "b" reads an event number from
        /// inside argument 5. Any other value, or a path that leaves no rules, ends in the single
        /// plain-rule fallback below, so the result is never null.
        /// </summary>
        public static GXRule[] FromFact(Fact a_i, GXObject owner)
        {
            GXRule[] l_rules = null;
            if (((FactSimpleArgument)a_i.Arguments[2]).Value == "f")
                l_rules = GXAssignRule.FromFact(a_i, owner);
            else if (((FactSimpleArgument)a_i.Arguments[2]).Value == "b")
            {
                //Resuelvo la colección de eventos.
                int ruleEventNumber = Util.ToNumber(
                    //Consigo el campo evento de la lista de eventos.
                    ((FactSimpleArgument)((Fact)((FactListArgument)((FactListArgument)a_i.Arguments[5]).Arguments[1]).Arguments[0]).Arguments[0]).Value);
                // For example, a nested event number of 4 matches insert and gives one
                // GXMessageRule, while 3 (binsert) matches no case and leaves l_rules null.
                switch (ruleEventNumber)
                {
                    case (int)SpcRuleEvent.insert:
                        l_rules = new GXRule[] { GXMessageRule.FromFact(a_i, owner) };
                        break;
                    case (int)SpcRuleEvent.bconfirm:
                        // An error rule is built only when the event fact's second argument is a
                        // list or a fact; any other argument kind leaves l_rules null and falls
                        // through to the plain rule.
                        if (((Fact)((FactListArgument)((FactListArgument)a_i.Arguments[5]).Arguments[1]).Arguments[0]).Arguments[1] is FactListArgument)
                            l_rules = new GXRule[] { GXErrorRule.FromFact(a_i, owner) };
                        else if (((Fact)((FactListArgument)((FactListArgument)a_i.Arguments[5]).Arguments[1]).Arguments[0]).Arguments[1] is Fact)
                            l_rules = new GXRule[] { GXErrorRule.FromFact(a_i, owner) };
                        break;
                    case (int)SpcRuleEvent.delete:
                        l_rules = new GXRule[] { GXCallRule.FromFact(a_i, owner) };
                        break;
                }
            }

            if (l_rules != null)
                return l_rules;
            else
            {
                // The fallback stores the untouched fact so that ToFact can return it.
                GXRule l_rule = new GXRule(owner);
                l_rule.FromFact(a_i);
                return new GXRule[] { l_rule };
            }
        }

        public virtual Fact ToFact()
        {
            return this.m_innerFact;
        }

        /// <summary>
        /// Walks the tree breadth first with a queue and collects each event name once, in the
        /// order it is first met. Function arguments and operands are queued, null operands are
        /// skipped, and other expression kinds are leaves. A null condition dequeues as null,
        /// matches no type and gives an empty array. Example: (event a) AND f(event a, event b)
        /// gives [a, b].
        /// </summary>
        internal static String[] SearchEventsInCondition(GXExpression condition)
        {
            List<String> events = new List<string>();
            Queue<GXExpression> exprsQueue = new Queue<GXExpression>();
            exprsQueue.Enqueue(condition);
            while (exprsQueue.Count > 0)
            {
                GXExpression expr = exprsQueue.Dequeue();
                if (expr is GXEventExpression)
                {
                    // Duplicates are caught with a linear List.Contains check, which keeps
                    // first-seen order.
                    if (!events.Contains(((GXEventExpression)expr).EventName))
                        events.Add(((GXEventExpression)expr).EventName);
                }
                else if (expr is GXFunctionExpression)
                {
                    foreach (GXExpression arg in ((GXFunctionExpression)expr).Arguments)
                        exprsQueue.Enqueue(arg);
                }
                else if (expr is GXBinaryOperationExpression)
                {
                    if (((GXBinaryOperationExpression)expr).LeftExpression != null)
                        exprsQueue.Enqueue(((GXBinaryOperationExpression)expr).LeftExpression);
                    if (((GXBinaryOperationExpression)expr).RightExpression != null)
                        exprsQueue.Enqueue(((GXBinaryOperationExpression)expr).RightExpression);
                }
                else if (expr is GXUnaryOperationExpression)
                {
                    if (((GXUnaryOperationExpression)expr).Expression != null)
                        exprsQueue.Enqueue(((GXUnaryOperationExpression)expr).Expression);
                }
            }
        return events.ToArray();
        }
        #endregion
    }
}
