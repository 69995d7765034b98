/*
 * Describes foldable code regions for the editor. Each OutliningInfo pairs an outlining key with
 * the tokens that open and close a region, a collapsed text, an options label and an enabled flag.
 * The static constructor builds a fixed set of predefined regions once into m_All. All and both
 * GetOutliningInfo overloads hand out clones, so a caller can toggle Enabled without changing the
 * shared set. Equality and hashing rest only on the sorted token keys.
 */
namespace Jalnora.FrameworkDE.Text
{
    using System;
    using System.Collections.Generic;
    using Jalnora.Architecture.UI.Framework.Language;
    using Jalnora.FrameworkDE.Resources;

    public class OutliningInfo : IOutliningInfo, ICloneable
    {
        /// <summary>
        /// Maps the context string passed to GetCollapsedText to the text shown while the region is
        /// collapsed.
        /// </summary>
        public delegate string CollapsedTextResolver(string context);

        private readonly string m_OutliningKey;
        private readonly ITokenInfo[] m_OpenTokenKey;
        private readonly ITokenInfo[] m_CloseTokenKey;
        private readonly CollapsedTextResolver m_CollapsedTextResolver;
        private readonly string m_CollapsedText;
        private readonly string m_ConfigText;
        private bool m_Enabled;

        #region Static Members

        /// <summary>
        /// Shared prototypes; callers never receive these objects directly, only clones of them.
        /// </summary>
        private static readonly List<IOutliningInfo> m_All;

        static OutliningInfo()
        {
            // Each predefined property getter builds a new instance, so this list holds its own 15
            // objects. Their order is the order in which both GetOutliningInfo overloads search,
            // and the first match is the one returned.
            m_All = new List<IOutliningInfo>();
            m_All.Add(CurlyBraceCodeBlock);
            m_All.Add(DoCaseCodeBlock);
            m_All.Add(DoWhileCodeBlock);
            m_All.Add(EventCodeBlock);
            m_All.Add(ForCodeBlock);
            m_All.Add(HeaderFooterCodeBlock);
            m_All.Add(IfCodeBlock);
            m_All.Add(MultiLineCommentCodeBlock);
            m_All.Add(NewCodeBlock);
            m_All.Add(RuleCodeBlock);
            m_All.Add(SubCodeBlock);
            m_All.Add(TagCodeBlock);
            m_All.Add(XforCodeBlock);
            m_All.Add(XnewCodeBlock);
            m_All.Add(CompositeBlock);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Chains with a null resolver, then installs the instance resolver that returns
        /// collapsedText. Readonly fields may still be assigned in a constructor body, and this
        /// overwrites the null that the chained constructor set for m_CollapsedText.
        /// </summary>
        public OutliningInfo(string outliningKey, ITokenInfo[] openTokenKey, ITokenInfo[] closeTokenKey, string collapsedText, string configText, bool enabled)
            : this(outliningKey, openTokenKey, closeTokenKey, (CollapsedTextResolver)null, configText, enabled)
        {
            m_CollapsedTextResolver = new CollapsedTextResolver(DefaultCollapedTextResolver);
            m_CollapsedText = collapsedText;
        }

        /// <summary>
        /// Used for context-dependent collapsed text and by Clone. m_CollapsedText stays null here,
        /// so the text comes only from the resolver.
        /// </summary>
        public OutliningInfo(string outliningKey, ITokenInfo[] openTokenKey, ITokenInfo[] closeTokenKey, CollapsedTextResolver collapsedTextResolver, string configText, bool enabled)
        {
            m_OutliningKey = outliningKey;
            m_OpenTokenKey = openTokenKey;
            m_CloseTokenKey = closeTokenKey;
            m_CollapsedTextResolver = collapsedTextResolver;
            m_CollapsedText = null;
            m_ConfigText = configText;
            m_Enabled = enabled;
        }

        #endregion

        /// <summary>
        /// Builds the identity used by Equals and GetHashCode: all open and close token keys are
        /// sorted together and joined with no separator. For CurlyBraceCodeBlock that gives
        /// CloseCurlyBraceToken followed by OpenCurlyBraceToken. Because open and close keys share
        /// one list, swapping them yields the same key, and OutliningKey, the texts and Enabled
        /// play no part.
        /// </summary>
        private string GetKey(IOutliningInfo oInfo)
        {
            List<string> keyList = new List<string>();
            foreach (ITokenInfo token in oInfo.OpenTokenKey)
            {
                keyList.Add(token.TokenKey);
            }
            foreach(ITokenInfo token in oInfo.CloseTokenKey)
            {
                keyList.Add(token.TokenKey);
            }
            keyList.Sort();

            return string.Join(string.Empty, keyList.ToArray());
        }

        #region IOutliningInfo Members

        public string OutliningKey
        {
            get { return m_OutliningKey; }
        }

        public ITokenInfo[] OpenTokenKey
        {
            get { return m_OpenTokenKey; }
        }

        public ITokenInfo[] CloseTokenKey
        {
            get { return m_CloseTokenKey; }
        }

        public string GetCollapsedText(string context)
        {
            // For an instance built with a fixed string, the delegate ignores the context and
            // returns that string.
            return m_CollapsedTextResolver.Invoke(context);
        }

        private string DefaultCollapedTextResolver(string context)
        {
            return m_CollapsedText;
        }

        public string ConfigText
        {
            get { return m_ConfigText; }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            // EnabledChanged fires only when the value really changes; setting the same value
            // again raises nothing.
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    if (EnabledChanged != null)
                        EnabledChanged(this, new EventArgs());
                }
            }
        }

        public event EventHandler EnabledChanged;

        #endregion

        public override bool Equals(object obj)
        {
            IOutliningInfo sec = obj as IOutliningInfo;
            if (sec != null)
            {
                // Any IOutliningInfo with the same set of token keys counts as equal, whatever its
                // OutliningKey or Enabled state; this matches GetHashCode.
                return GetKey(this).Equals(GetKey(sec)) ;
            }
          
            // Objects that are not IOutliningInfo fall back to reference equality.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((string)GetKey(this)).GetHashCode();
        }

        public override string ToString()
        {
            // Returns the options label, so any list that displays these objects shows ConfigText.
            return m_ConfigText;
        }

        #region ICloneable Members

        /// <summary>
        /// Copies each open and close token through its own Clone, so the clone does not share
        /// token arrays; a token that does not implement ICloneable makes the cast throw. The
        /// resolver delegate is passed on unchanged, so for a fixed-string instance the clone's
        /// text still comes from the source instance's readonly m_CollapsedText.
        /// </summary>
        public object Clone()
        {
            ITokenInfo[] cloneOpenTokenKey = new ITokenInfo[m_OpenTokenKey.Length];
            for (int i = 0; i < m_OpenTokenKey.Length; i++)
            {
                cloneOpenTokenKey[i] = ((ICloneable)m_OpenTokenKey[i]).Clone() as ITokenInfo;
            }
            ITokenInfo[] cloneCloseTokenKey = new ITokenInfo[m_CloseTokenKey.Length];
            for (int i = 0; i < m_CloseTokenKey.Length; i++)
            {
                cloneCloseTokenKey[i] = ((ICloneable)m_CloseTokenKey[i]).Clone() as ITokenInfo;
            }

            return new OutliningInfo(m_OutliningKey, cloneOpenTokenKey, cloneCloseTokenKey, m_CollapsedTextResolver, m_ConfigText, m_Enabled);
        }
        #endregion

        #region Predefined Outlining Info

        /// <summary>
        /// Each predefined getter returns a new instance on every read; only the copies held in
        /// m_All are shared.
        /// </summary>
        public static IOutliningInfo CurlyBraceCodeBlock
        {
            get
            {
                return new OutliningInfo(
                    "CurlyBraceCodeBlock",
                    new ITokenInfo[] {new TokenInfo("OpenCurlyBraceToken")},
                    new ITokenInfo[] {new TokenInfo("CloseCurlyBraceToken")},
                    Messages.Text_CollapsedTextCodeBlock,
                    Messages.Text_OutlineOption_Codeblock,
                    true);
            }
        }

        public static IOutliningInfo MultiLineCommentCodeBlock
        {
            get
            {
                return new OutliningInfo(
                    "MultiLineCommentCodeBlock",
                    new ITokenInfo[] {new TokenInfo("MultiLineCommentStartToken")},
                    new ITokenInfo[] {new TokenInfo("MultiLineCommentEndToken")},
                    "/**/",
                    Messages.Text_OutlineOption_Multilinecomment,
                    true);
            }
        }

        /// <summary>
        /// The only predefined region whose collapsed text depends on the context, through
        /// EventBlockCollapsedTextResolver.
        /// </summary>
        public static IOutliningInfo EventCodeBlock
        {
            get
            {
                return new OutliningInfo(
                    "EventCodeBlock",
                    new ITokenInfo[] { new TokenInfo("OpenEventToken") },
                    new ITokenInfo[] { new TokenInfo("CloseEventToken") },
                    new CollapsedTextResolver(EventBlockCollapsedTextResolver),
                    Messages.Text_OutlineOption_Event_Endevent,
                    true);
            }
        }

        public static IOutliningInfo SubCodeBlock
        {
            get
            {
                return new OutliningInfo(
                    "SubCodeBlock",
                    new ITokenInfo[] {new TokenInfo("OpenSubToken")},
                    new ITokenInfo[] {new TokenInfo("CloseSubToken")},
                    Messages.Text_CollapsedTextSubBlock,
                    Messages.Text_OutlineOption_Sub_Endsub,
                    true);
            }
        }

        public static IOutliningInfo IfCodeBlock
        {
            get
            {
                return new OutliningInfo(
                    "IfCodeBlock",
                    new ITokenInfo[] { new TokenInfo("OpenIfToken") },
                    new ITokenInfo[] { new TokenInfo("CloseIfToken") },
                    Messages.Text_CollapsedTextIfBlock,
                    Messages.Text_OutlineOption_If_Endif,
                    true);
            }
        }

        public static IOutliningInfo DoWhileCodeBlock
        {
            get
            {
                return new OutliningInfo("DoWhileCodeBlock",
                                         new ITokenInfo[] {new TokenInfo("OpenDoWhileToken")},
                                         new ITokenInfo[] {new TokenInfo("CloseDoWhileToken")},
                                         Messages.Text_CollapsedTextDoWhileBlock,
                                         Messages.Text_OutlineOption_Dowhile_Enddo,
                                         true);
            }
        }

        public static IOutliningInfo DoCaseCodeBlock
        {
            get
            {
                return new OutliningInfo("DoCaseCodeBlock",
                                         new ITokenInfo[] { new TokenInfo("OpenDoCaseToken") },
                                         new ITokenInfo[] { new TokenInfo("CloseDoCaseToken") },
                                         Messages.Text_CollapsedTextDoCaseBlock,
                                         Messages.Text_OutlineOption_Docase_Endcase,
                                         true);
            }
        }

        public static IOutliningInfo ForCodeBlock
        {
            get
            {
                return new OutliningInfo(
                        "ForCodeBlock",
                        new ITokenInfo[] { new TokenInfo("OpenForToken") },
                        new ITokenInfo[] { new TokenInfo("CloseForToken") },
                        Messages.Text_CollapsedTextForBlock,
                        Messages.Text_OutlineOption_For_Endfor,
                        true);
            }
        }

        public static IOutliningInfo XforCodeBlock
        {
            get
            {
                return new OutliningInfo(
                        "XforCodeBlock",
                        new ITokenInfo[] { new TokenInfo("OpenXforToken") },
                        new ITokenInfo[] { new TokenInfo("CloseXforToken") },
                        Messages.Text_CollapsedTextXforBlock,
                        Messages.Text_OutlineOption_Xfor_Xendfor,
                        true);
            }
        }

        public static IOutliningInfo NewCodeBlock
        {
            get
            {
                return new OutliningInfo(
                        "NewCodeBlock",
                        new ITokenInfo[] { new TokenInfo("OpenNewToken") },
                        new ITokenInfo[] { new TokenInfo("CloseNewToken") },
                        Messages.Text_CollapsedTextNewBlock,
                        Messages.Text_OutlineOption_New_Endnew,
                        true);
            }
        }

        public static IOutliningInfo XnewCodeBlock
        {
            get
            {
                return new OutliningInfo(
                        "XnewCodeBlock",
                        new ITokenInfo[] { new TokenInfo("OpenXnewToken") },
                        new ITokenInfo[] { new TokenInfo("CloseXnewToken") },
                        Messages.Text_CollapsedTextXnewBlock,
                        Messages.Text_OutlineOption_Xnew_Xendnew,
                        true);
            }
        }

        public static IOutliningInfo CompositeBlock
        {
            get
            {
                return new OutliningInfo(
                        "CompositeBlock",
                        new ITokenInfo[] { new TokenInfo("OpenCompositeToken") },
                        new ITokenInfo[] { new TokenInfo("CloseCompositeToken") },
                        Messages.Text_CollapsedTextCompositeBlock,
                        Messages.Text_OutlineOption_Composite_Endcomposite,
                        true);
            }
        }

        public static IOutliningInfo HeaderFooterCodeBlock
        {
            get
            {
                return new OutliningInfo(
                        "HeaderFooterCodeBlock",
                        new ITokenInfo[] { new TokenInfo("OpenEndToken") },
                        new ITokenInfo[] { new TokenInfo("CloseEndToken") },
                        Messages.Text_CollapsedTextHeaderFooterBlock,
                        Messages.Text_OutlineOption_Header_Footer_End,
                        true);
            }
        }

        public static IOutliningInfo RuleCodeBlock
        {
            get
            {
                return new OutliningInfo(
                        "RuleCodeBlock",
                        new ITokenInfo[] { new TokenInfo("OpenRuleToken") },
                        new ITokenInfo[] { new TokenInfo("CloseRuleToken") },
                        Messages.Text_CollapsedTextRuleblock,
                        Messages.Text_OutlineOption_Ruleblock,
                        true);
            }
        }

        /// <summary>
        /// A tag region closes on either a self-closing "/&gt;" end token or an end-tag end token.
        /// Because the close array has two entries, the two-key GetOutliningInfo matches this
        /// region for either close key.
        /// </summary>
        public static IOutliningInfo TagCodeBlock
        {
            get
            {
                return new OutliningInfo(
                        "TagCodeBlock",
                        new ITokenInfo[] { new TokenInfo("StartTagStartToken") },
                        new ITokenInfo[] { new TokenInfo("StartTagEndToken", "/>"), new TokenInfo("EndTagEndToken") },
                        Messages.Text_CollapsedTextTagblock,
                        "<T> ... <T/>",
                        true);
            }
        }

        #region Private methods
        /// <summary>
        /// Labels an event block with a name taken from the trimmed context. Unquoted text is cut
        /// at the first whitespace, so "Click Handler" gives the event text followed by " (Click)".
        /// Quoted text runs through the closing quote. An empty or all-whitespace context gives the
        /// bare event text.
        /// </summary>
        private static string EventBlockCollapsedTextResolver(string context)
        {
            context = context.Trim();
            if (context.Length > 0)
            {
                if (context[0] != '\'' && context[0] != '"')
                {
                    // After Trim, context[0] is not whitespace, so this loop always leaves i at 1
                    // or more.
                    int i = 0;
                    for (i = 0; i < context.Length; i++)
                    {
                        if (Char.IsWhiteSpace(context[i]))
                            break;
                    }

                    if (i > 0)
                    {
                        return string.Format("{0} ({1})", Messages.Text_CollapsedTextEventBlock, (i < context.Length) ? context.Substring(0, i) : context);
                    }
                }
                else
                {
                    char quoteChar = context[0];
                    int i;
                    // Scans from just after the opening quote; on the matching quote, i steps past
                    // it so the quote is kept. For 'My event' x, the quote at index 9 makes i 10,
                    // and the label text is 'My event'.
                    for (i = 1; i < context.Length; i++)
                    {
                        if (quoteChar == context[i])
                        {
                            i++;
                            break;
                        }
                        else if (context[i] == '\n')
                        {
                            // A line feed ends an unterminated quote. i stays on a lone line feed,
                            // or moves back onto a carriage return just before it, so neither
                            // character is included. For a quote, then ab, CR and LF, the LF at
                            // index 4 makes i 3, and the text is the quote plus ab.
                            if (context[i - 1] != '\r')
                                break;
                            i--;
                            break;
                        }
                    }
                    // With no closing quote and no line break, i reaches Length and the whole
                    // context is used.
                    if (i > 0)
                    {
                        return string.Format("{0} ({1})", Messages.Text_CollapsedTextEventBlock, (i < context.Length) ? context.Substring(0, i) : context);
                    }
                }
            }
            return Messages.Text_CollapsedTextEventBlock;
        }
        #endregion

        #endregion

        /// <summary>
        /// Yields a fresh clone of every prototype on each enumeration, so each caller gets its own
        /// Enabled flags.
        /// </summary>
        public static IEnumerable<IOutliningInfo> All
        {
            get
            {
                foreach (OutliningInfo oInfo in m_All)
                {
                    yield return oInfo.Clone() as IOutliningInfo ;
                }
            }
        }

        #region
        /// <summary>
        /// Returns a clone of the first prototype whose open tokens contain openTokenKey and whose
        /// close tokens contain closeTokenKey, or null when none does. match is reset after each
        /// prototype so that an open-token hit on one entry cannot carry over to the next.
        /// </summary>
        public static IOutliningInfo GetOutliningInfo(string openTokenKey, string closeTokenKey)
        {
            bool match = false;
            foreach (IOutliningInfo oInfo in m_All)
            {
                foreach (ITokenInfo oToken in oInfo.OpenTokenKey)
                {
                    if (openTokenKey == oToken.TokenKey)
                    {
                        match = true;
                        break;
                    }
                }

                if (!match)
                    continue;

                foreach (ITokenInfo cToken in oInfo.CloseTokenKey)
                {
                    if (closeTokenKey == cToken.TokenKey)
                    {
                        return ((ICloneable)oInfo).Clone() as IOutliningInfo;
                    }
                }
                match = false;
            }
            return null;
        }

        /// <summary>
        /// Compares OutliningKey with ordinal, case-sensitive equality and returns a clone of the
        /// first hit, or null.
        /// </summary>
        public static IOutliningInfo GetOutliningInfo(string outliningKey)
        {
            foreach (IOutliningInfo oInfo in m_All)
            {
                if (outliningKey == oInfo.OutliningKey)
                {
                    return ((ICloneable)oInfo).Clone() as IOutliningInfo;
                }
            }
            return null;
        }
        #endregion

    }
}
