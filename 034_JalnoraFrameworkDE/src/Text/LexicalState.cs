/*
 * Wraps a DynamicLexicalState as a framework ILexicalState, exposing its key and its pattern
 * groups as LexicalPatternGroup wrappers. The wrappers are built into a dictionary on first use
 * and reused after that.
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
    using ILexicalPatternGroup = Jalnora.Architecture.UI.Framework.Language.ILexicalPatternGroup;

    public class LexicalState : ILexicalState
    {
        private DynamicLexicalState m_LexicalState;
        private IDictionary<string, ILexicalPatternGroup> m_InternalLexicalPatternGroup = null;


        #region Initialization

        public LexicalState(DynamicLexicalState lexicalState)
        {
            m_LexicalState = lexicalState;
        }

        #endregion
       
        public IDictionary<string,ILexicalPatternGroup> InternalLexicalPatternGroup
        {
            get
            {
                if (m_InternalLexicalPatternGroup == null)
                {
                    m_InternalLexicalPatternGroup = new Dictionary<string, ILexicalPatternGroup>(m_LexicalState.LexicalPatternGroups.Count);                    
                    // A group with a null or empty key is stored under a new GUID, so it is still
                    // kept and still listed by LexicalPatternGroups. When a non-empty key repeats,
                    // the last group is kept.
                    foreach (ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPatternGroup lexicalPatternGroup in m_LexicalState.LexicalPatternGroups)
                        m_InternalLexicalPatternGroup[((!string.IsNullOrEmpty(lexicalPatternGroup.Key))? lexicalPatternGroup.Key : Guid.NewGuid().ToString())] = new LexicalPatternGroup(lexicalPatternGroup);
                }
                return m_InternalLexicalPatternGroup;
            }
        }

		#region ILexicalState Members

        public string Key
		{
			get { return m_LexicalState.Key; }
		}

		IEnumerable<ILexicalPatternGroup> ILexicalState.LexicalPatternGroups
		{
			get { return InternalLexicalPatternGroup.Values; }
		}
        
		#endregion

		#region ILexicalState Members

        public ILexicalPatternGroup GetLexicalStateGroup(string key)
        {
            if(InternalLexicalPatternGroup.ContainsKey(key))
            {
                ILexicalPatternGroup retValue = m_InternalLexicalPatternGroup[key];
                // The entry is returned only when the wrapper's own Key equals the requested key.
                // A group filed under a generated GUID is therefore found only if its wrapper
                // reports that same GUID; every other case gives null.
                if( key == retValue.Key )
                    return retValue;
            }
            return null;
        }
        #endregion
    }
}
