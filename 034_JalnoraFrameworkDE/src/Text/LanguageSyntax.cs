/*
 * Wraps a dynamic syntax language so its lexical states are exposed as framework ILexicalState
 * objects, each one a LexicalState keyed by its state key. InternalLexicalStates and DefaultState
 * both build lazily and may be read in either order. Each checks the other's cached value, so the
 * default state and the dictionary entry for its key end up as one shared object.
 */
namespace Jalnora.FrameworkDE.Text
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Security.Cryptography.X509Certificates;
    using ActiproSoftware.SyntaxEditor;
    using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
    using Jalnora.Architecture.UI.Framework.Language;
    using Jalnora.FrameworkDE.Resources;
    using ILexicalState = Jalnora.Architecture.UI.Framework.Language.ILexicalState;

    public class LanguageSyntax : ILanguageSyntax
    {
        private DynamicSyntaxLanguage m_Language;
        private ILexicalState m_DefaultState;
        private IDictionary<string, ILexicalState> m_InternalLexicalStates;


        #region Initialization

        public LanguageSyntax(DynamicSyntaxLanguage language)
        {
            m_Language = language;
        }

        #endregion

        #region ILanguageSyntax Members

        public IDictionary<string, ILexicalState> InternalLexicalStates
        {
            get
            {
                // Built once, on first access. States that are not DynamicLexicalState are
                // skipped, and when a key repeats, the last wrapper built for it is kept.
                if (m_InternalLexicalStates == null)
                {
                    m_InternalLexicalStates = new Dictionary<string, ILexicalState>(m_Language.LexicalStates.Count);
                    foreach (ActiproSoftware.SyntaxEditor.ILexicalState lexicalState in m_Language.LexicalStates)
                    {
                        DynamicLexicalState syntaxLexicalState = lexicalState as DynamicLexicalState;
                        if (syntaxLexicalState != null)
                        {
                            m_InternalLexicalStates[syntaxLexicalState.Key] = new LexicalState(syntaxLexicalState);
                        }
                    }

                    // If DefaultState was read first, its wrapper replaces the one just built for
                    // that key, so both paths return the same instance.
                    if (m_DefaultState != null)
                        m_InternalLexicalStates[m_DefaultState.Key] = m_DefaultState;
                }
                return m_InternalLexicalStates;
            }
        }

        #endregion

        public ILexicalState DefaultState
        {
            get
            {
                if (m_DefaultState == null)
                {
                    DynamicLexicalState syntaxLexicalState = (m_Language.DefaultLexicalState as DynamicLexicalState);
                    if (syntaxLexicalState != null)
                    {
                        // When the dictionary already exists, the default is taken from it instead
                        // of being wrapped a second time, for the same reason.
                        if (m_InternalLexicalStates != null)
                            m_DefaultState = m_InternalLexicalStates[syntaxLexicalState.Key];
                        else
                            m_DefaultState = new LexicalState(syntaxLexicalState);
                    }                    
                }
                return m_DefaultState;
            }
        }

        public IEnumerable<ILexicalState> LexicalStates
        {
            get { return InternalLexicalStates.Values; }
        }

        public ILexicalState GetLexicalState(string key)
        {
            // Reading the property first forces the dictionary to be built before
            // m_InternalLexicalStates is read directly; an unknown key gives null.
            if (!InternalLexicalStates.ContainsKey(key))
                return null;

            return m_InternalLexicalStates[key];
        }
    }
}
