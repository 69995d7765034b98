/*
 * Models source code as blocks of lines and turns each line to and from a "b_line_i" fact. A block
 * holds its owner and a list of lines. A line is also a block whose Lines is a one-item list
 * holding itself. FromFactInternal reads the line number, group, column, command class, row and
 * statement from fixed argument positions and keeps the source fact. ToFact returns that fact
 * unchanged until a setter marks the line as edited, and then rebuilds a fact with the same
 * argument positions.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel
{
    /// <summary>
    /// The owner is fixed when the block is built. Lines can be replaced as a whole through the
    /// setter.
    /// </summary>
    public class GXSourceCodeBlock
    {
        protected GXObject m_owner;
        private List<GXSourceCodeLine> m_lines = new List<GXSourceCodeLine>();

        public GXSourceCodeBlock(GXObject owner)
        {
            m_owner = owner;
        }

        public GXObject Owner
        {
            get { return m_owner; }
        }


        public List<GXSourceCodeLine> Lines
        {
            get { return m_lines; }
            set { m_lines = value; }
        }

        /// <summary>
        /// Collects the lines from the first statement of the start type through its matching end
        /// statement, counting nesting levels. For example, with types If, If, EndIf, EndIf the
        /// level goes 1, 2, 1, 0, so all four lines are returned. Lines before the first start are
        /// skipped, and endIndex is exclusive.
        /// </summary>
        private List<GXSourceCodeLine> SplitCode(int startIndex, int endIndex,
            List<GXSourceCodeLine> sourceCodeLines,
            Type startStatementType,
            Type endStatementType
            )
        {
            List<GXSourceCodeLine> retValue = new List<GXSourceCodeLine>();
            int level = 0;
            bool end = false;
            for (int i = startIndex; i < endIndex; i++)
            {
                GXCodeStatement gcs = sourceCodeLines[i].Statement;
                // The match is on the exact runtime type, so a subclass of the start or end type
                // does not count.
                if (Object.ReferenceEquals(gcs.GetType(), startStatementType))
                    level++;
                // The start line itself is added because level has already been raised; the
                // closing line is added before level is lowered.
                if (level > 0)
                    retValue.Add(sourceCodeLines[i]);
                if (Object.ReferenceEquals(gcs.GetType(), endStatementType))
                {
                    level--;
                    if (level == 0)
                    {
                        end = true;
                        break;
                    }
                }
            }
            // If the matching end is not found before endIndex, a partial block is never returned;
            // the result is an empty list instead.
            if (!end)
                retValue.Clear();

            return retValue;
        }
    }

    /// <summary>
    /// A single source line, which fills in the fields below from a fact and can turn them back
    /// into one.
    /// </summary>
    public sealed class GXSourceCodeLine : GXSourceCodeBlock
    {
        public Fact InnerFact
        {
            get { return m_innerFact; }
        }

        private Fact m_innerFact;
        private Fact m_originalFact;
        /// <summary>
        /// True from FromFact until any setter runs. While it is true, ToFact returns
        /// m_originalFact instead of rebuilding.
        /// </summary>
        private bool m_isDefault;
        private bool m_hasErrors;
        private int m_groupNumber;
        private int m_lineNumber;
        private int? m_subLineNumber;
        private GXCommandClass m_commandClass;
        private GXCommandType m_commandType;
        private int m_row;
        private int m_column;

        public enum GXCommandClass
        {
            Unknown,
            Command,
            PrintBlock,
            Rule
        }

        public enum GXCommandType
        {
            Unknown,
            /// <summary>
            /// Unknown is 0. The members after DebugxFirstLine (991) take the next values in order,
            /// 992 for RuleStart through 998 for None, so Enum.IsDefined in FromFactInternal
            /// accepts those numbers too.
            /// </summary>
            Assign = 107,
            Call = 104,
            Commit = 132,
            Confirm = 151,
            Delete = 113,
            DoWhile = 114,
            Do = 145,
            EndDo = 115,
            DoCase = 152,
            Case = 153,
            Otherwise = 164,
            EndCase = 154,
            EmptyLine = 99999,
            Exit = 139,
            Event = 146,
            EndEvent = 147,
            Load = 155,
            Level = 156,
            ForEach = 121,
            EndFor = 128,
            If = 109,
            Else = 110,
            EndIf = 111,
            Message = 141,
            New = 117,
            WhenDuplicate = 129,
            EndNew = 127,
            Refresh = 148,
            Return = 118,
            Rollback = 157,
            SQLCode = 167,
            Sub = 143,
            EndSub = 144,
            CSharpCode = 183,
            VisualBasicCode = 161,
            JavaCode = 166,
            VisualFoxProCode = 105,
            DebugxUpdateValues = 990,
            DebugxFirstLine = 991,
            RuleStart,
            RuleCondition,
            RuleEnd,
            BlockOpen,
            BlockClose,
            BreakEnter,
            None
        }

        private GXCodeStatement m_statement;


        public GXSourceCodeLine(GXObject owner)
            : base(owner)
        {
        }

        /// <summary>
        /// The getter builds a new one-item list on each call, so adding to the result does not
        /// change the line. Assigning Lines throws.
        /// </summary>
        public new List<GXSourceCodeLine> Lines
        {
            get { return new List<GXSourceCodeLine>(new GXSourceCodeLine[] { this }); }
            set { throw new InvalidOperationException(); }
        }

        public int LineNumber
        {
            get { return m_lineNumber; }
            // Each setter clears m_isDefault, even when the new value equals the old one, so the
            // next ToFact rebuilds the fact.
            set { m_lineNumber = value; m_isDefault = false; }
        }

        public int? SubLineNumber
        {
            get { return m_subLineNumber; }
            set { m_subLineNumber = value; m_isDefault = false; }
        }

        public int GroupNumber
        {
            get { return m_groupNumber; }
            set { m_groupNumber = value; m_isDefault = false; }
        }

        public bool HasErrors
        {
            get { return m_hasErrors; }
        }

        public GXCommandClass CommandClass
        {
            get { return m_commandClass; }
        }


        public GXCommandType CommandType
        {
            get { return m_commandType; }
        }


        public int Row
        {
            get { return m_row; }
            set { m_row = value; m_isDefault = false; }
        }


        public int Column
        {
            get { return m_column; }
            set { m_column = value; m_isDefault = false; }
        }

        public GXCodeStatement Statement
        {
            get { return m_statement; }
            set { m_statement = value; m_isDefault = false; }
        }

        public void FromFact(Fact b_line_i)
        {
            FromFactInternal(this, b_line_i);
        }

        public static GXSourceCodeLine FromFact(Fact b_line_i, GXObject owner)
        {
            GXSourceCodeLine sourceCode = new GXSourceCodeLine(owner);
            FromFactInternal(sourceCode, b_line_i);
            return sourceCode;
        }

        /// <summary>
        /// Reads a b_line_i fact at fixed positions: 0 line (or line and sub-line), 1 group, 2
        /// column, 3 class text, 4 row, 5 statement list. A missing argument or a wrong argument
        /// type at positions 0 to 4 throws out of this method, because only the statement part is
        /// inside the try.
        /// </summary>
        private static void FromFactInternal(GXSourceCodeLine sourceCode, Fact b_line_i)
        {
            sourceCode.m_innerFact = b_line_i;
            sourceCode.m_originalFact = b_line_i;
            sourceCode.m_isDefault = true;

            if (b_line_i.Arguments[0] is FactListArgument)
            {
                FactListArgument lineArgument = (FactListArgument)b_line_i.Arguments[0];
                while (lineArgument.Arguments[0] is FactListArgument)
                    lineArgument = (FactListArgument)lineArgument.Arguments[0];

                sourceCode.m_lineNumber = Util.ToNumber(((FactSimpleArgument)lineArgument.Arguments[0]).Value);
                sourceCode.m_subLineNumber = Util.ToNumber(((FactSimpleArgument)lineArgument.Arguments[1]).Value);
            }
            else
            {
                sourceCode.m_lineNumber = Util.ToNumber(((FactSimpleArgument)b_line_i.Arguments[0]).Value);
            }

            sourceCode.m_groupNumber = Util.ToNumber(((FactSimpleArgument)b_line_i.Arguments[1]).Value);

            string commandClass = ((FactSimpleArgument)b_line_i.Arguments[3]).Value;
            // Only "cmd" and "pb" are recognised; any other text, including one for rules, maps to
            // Unknown.
            switch (commandClass)
            {
                case "cmd":
                    sourceCode.m_commandClass = GXCommandClass.Command;
                    break;
                case "pb":
                    sourceCode.m_commandClass = GXCommandClass.PrintBlock;
                    break;
                default:
                    sourceCode.m_commandClass = GXCommandClass.Unknown;
                    break;
            }

            sourceCode.m_column = Util.ToNumber(((FactSimpleArgument)b_line_i.Arguments[2]).Value);
            sourceCode.m_row = Util.ToNumber(((FactSimpleArgument)b_line_i.Arguments[4]).Value);

            try
            {
                FactListArgument statementArgument = (FactListArgument)b_line_i.Arguments[5];
                // The statement is parsed only for Command lines. Other classes, and an empty
                // statement list, leave the statement and command type unchanged.
                if (statementArgument.Arguments.Count > 0 && sourceCode.m_commandClass == GXCommandClass.Command)
                {
                    Fact b_line_e = (Fact)statementArgument.Arguments[0];
                    // The command type is read from argument 1 of the first inner fact. For
                    // example, 109 maps to If, and a number with no enum member maps to Unknown.
                    int commandType = Util.ToNumber(((FactSimpleArgument)b_line_e.Arguments[1]).Value);
                    if (Enum.IsDefined(typeof(GXCommandType), commandType))
                        sourceCode.m_commandType = (GXCommandType)commandType;
                    else
                        sourceCode.m_commandType = GXCommandType.Unknown;

                    sourceCode.m_statement = GXCodeStatement.FromFact(statementArgument, sourceCode.m_owner);
                }
            }
            catch
            {
                // Any failure while reading the statement is recorded in HasErrors instead of
                // being thrown, and the position fields already read keep their values.
                sourceCode.m_hasErrors = true;
            }
        }

        /// <summary>
        /// A line read from a fact returns that same fact until a setter changes one of its values;
        /// then the fact is built anew from the current values.
        /// </summary>
        public Fact ToFact()
        {
            if (m_isDefault && m_originalFact != null)
                return m_originalFact;

            // The rebuilt fact uses the same argument positions that FromFactInternal reads, so it
            // can be read back.
            Fact b_line_i = new Fact("b_line_i");
            FactArgument innerLevelArgument;
            // The sub-line decides the shape of argument 0: with a sub-line it is the list (line,
            // sub-line), without one it is a plain line number.
            if (m_subLineNumber.HasValue)
            {
                innerLevelArgument = new FactListArgument(new FactSimpleArgument(m_lineNumber.ToString()),
                    new FactSimpleArgument(m_subLineNumber.ToString()));
            }
            else
            {
                innerLevelArgument = new FactSimpleArgument(m_lineNumber.ToString());
            }

            b_line_i.Arguments.Add(innerLevelArgument);

            FactSimpleArgument arg2 = new FactSimpleArgument(m_groupNumber.ToString());
            b_line_i.Arguments.Add(arg2);

            FactSimpleArgument arg3 = new FactSimpleArgument(m_column.ToString());
            b_line_i.Arguments.Add(arg3);

            FactSimpleArgument arg4 = new FactSimpleArgument("cmd");
            b_line_i.Arguments.Add(arg4);

            FactSimpleArgument arg5 = new FactSimpleArgument(m_row.ToString());
            b_line_i.Arguments.Add(arg5);

            // An empty list keeps the statement at position 5 even when there is no statement.
            if (m_statement != null)
                b_line_i.Arguments.Add(m_statement.ToFact());
            else
                b_line_i.Arguments.Add(new FactListArgument());

            return b_line_i;
        }

    }
}
