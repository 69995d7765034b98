/*
 * Builds parm rule definitions from a parser's token stream. A "parm" word at a rule start opens a
 * RuleDefinition, and following attribute and variable tokens become its parameters. A semicolon
 * closes the rule and stores it. The open rule, whether a rule may start, and the access applied
 * to the next parameter are kept between calls. Comment tokens are skipped entirely. After
 * parsing, GetDefinition yields the finished rules.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Variables;
using CaldaTro.Common.Parser.Helpers;

namespace CaldaTro.Common.Parser
{
    internal class ParmRuleTokenizer : IParserTokenizer
    {
        #region Fields

        private ParserInfo m_Info;
        /// <summary>
        /// Completed rules in the order their semicolons arrived.
        /// </summary>
        private List<RuleDefinition> m_ParmList = new List<RuleDefinition>();
        private RuleDefinition m_CurrentRule;
        /// <summary>
        /// Starts as true so that the very first token can open a rule.
        /// </summary>
        private bool m_StartRule = true;
        /// <summary>
        /// Access given to the parameters that follow. An "in:" or "out:" keyword changes it, and a
        /// comma or closing parenthesis resets it to the default.
        /// </summary>
        private RuleDefinition.ParameterAccess m_ParamAccess;

        #endregion

        #region Constructors

        public ParmRuleTokenizer(ParserInfo info)
        {
            this.Info = info;
        }

        internal ParmRuleTokenizer(ParserInfo info, RuleDefinition def)
            : this(info)
        {
            // The given definition is open from the start and receives parameters, but it joins
            // the results only when a semicolon arrives.
            this.Current = def;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read whenever a rule opens and after each comma or closing parenthesis, so it must be
        /// set before tokens are fed.
        /// </summary>
        public RuleDefinition.ParameterAccess DefaultParameterAccess;

        private ParserInfo Info
        {
            get { return m_Info; }
            set { m_Info = value; }
        }

        private List<RuleDefinition> Parms
        {
            get { return m_ParmList; }
        }

        private bool StartRule
        {
            get { return m_StartRule; }
            set { m_StartRule = value; }
        }

        private RuleDefinition Current
        {
            get { return m_CurrentRule; }
            set { m_CurrentRule = value; }
        }

        private RuleDefinition.ParameterAccess ParameterAccess
        {
            get { return m_ParamAccess; }
            set { m_ParamAccess = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// A rule whose closing semicolon never arrived is not yielded.
        /// </summary>
        public IEnumerable<RuleDefinition> GetDefinition()
        {
            foreach (RuleDefinition def in this.Parms)
                yield return def;
        }

        #endregion

        #region IParserTokenizer Members

        public void SetContextProperty(string name, object value)
        {
        }
        public bool NormalizeText
        {
            get { return false; }
        }

        public bool SupportsRedundancy
        {
            get { return false; }
        }

        public bool SetToken(int nToken, int nRow, int nCol, string sText, int nId)
        {
            TokensIds tok = (TokensIds)nToken;

            if (tok != TokensIds.COMMENT && tok != TokensIds.LINECOMMENT)
            {
                // The match is case-insensitive and only counts at a rule start. Elsewhere, while
                // no rule is open, the token is ignored.
                if (this.StartRule && tok == TokensIds.WORD && string.Compare(sText, "parm", true) == 0)
                {
                    // Uses the token text as the rule name.
                    this.Current = new RuleDefinition(sText, this.Info.Environment);
                    this.ParameterAccess = this.DefaultParameterAccess;
                }
                else if (this.Current != null)
                {
                    switch (tok)
                    {
                        case TokensIds.WS:
                        case TokensIds.EOL:
                            break;
                        case TokensIds.SCOL: // ;
                            this.Parms.Add(this.Current);
                            this.Current = null;
                            break;
                        case TokensIds.KEYWORD: // (in|out)
                            // Only "in:" and "out:" change the access; other keywords leave it as
                            // it is.
                            if (string.Compare(sText, "in:", true) == 0)
                                this.ParameterAccess = RuleDefinition.ParameterAccess.PARM_IN;
                            else if (string.Compare(sText, "out:", true) == 0)
                                this.ParameterAccess = RuleDefinition.ParameterAccess.PARM_OUT;
                            break;
                        case TokensIds.ATTRIBUTE2: // param
                            // The attribute is looked up in the parse model by the token id and
                            // added as a non-variable parameter.
                            this.Current.AddParameter(Objects.Attribute.Get(this.Info.Model, nId), this.ParameterAccess, false);
                            break;
                        case TokensIds.VARIABLE2:
                        case TokensIds.VARIABLE:
                            // The lookup uses the token text as given. A name that is not found is
                            // stripped of a leading '&', then defined as a standard variable when
                            // it is one, or otherwise created as a bare Variable that carries only
                            // the name.
                            Variable v = GetVariableByName(sText);
                            if (v == null)
                            {
                                string varName = sText[0] == '&' ? sText.Substring(1) : sText;
                                if (VariableDefinition.IsStandard(varName))
                                    v = VariableDefinition.DefineStandard(new VariablesPart(Info.CurrentObject), varName);
                                else
                                {
                                	v = new Variable(new VariablesPart(Info.CurrentObject));
                                	v.Name = varName;
                                }
                            }
                            this.Current.AddParameter(v, this.ParameterAccess, true);
                            break;
                        case TokensIds.COMMA:
                        case TokensIds.RPAREN:
                            // Example: in "parm(in:&a, &b);" &a gets PARM_IN, and the comma resets
                            // the access, so &b gets the default.
                            this.ParameterAccess = this.DefaultParameterAccess;
                            break;
                    }
                }
                // Any non-comment token other than a semicolon, whitespace or a line break means the
                // next token cannot start a rule; whitespace and line breaks keep the state.
                this.StartRule = tok == TokensIds.SCOL || (this.StartRule && (tok == TokensIds.WS || tok == TokensIds.EOL));
            }
            return true;
        }

        private Variable GetVariableByName(string name)
        {
            return VariablesHelper.GetDefinitionByName(Info, name);
        }

        #endregion
    }
}
