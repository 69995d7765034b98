/*
 * Holds the per-language settings of a text editor: display flags, tab and margin sizes, font, and
 * token lists and tables for new-line forcing, indent modifiers, outlining, word auto-replacement
 * and highlighting styles. Each public setter changes a field only when the value actually
 * differs, and it raises a matching change event only in that case. An optional initializer fills
 * the collections during construction. Clone produces an independent copy of the collections, and
 * ReadXml/WriteXml persist the same state as XML. ReadXml writes fields directly and raises no
 * per-setting events; the one exception is outlining entries, which go through AddOutliningInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.Xml;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Common.Exceptions;

namespace Jalnora.FrameworkDE.Text
{
	public class TextEditorConfig : ILanguageConfig, IBasicLanguageConfig, IForceInNewLineConfig, IIndentAmountModifierConfig, IOutliningConfig, IAutoReplaceWordConfig, IHighlightingStyleConfig, IXmlSerializable
	{
		/// <summary>
		/// Comparer for the auto-replace table, so that a key such as "Foo" finds an entry stored
		/// as "foo". The hash lower-cases the string invariantly, so keys that Equals treats as
		/// equal also hash alike.
		/// </summary>
		private class NonSensitiveStringComparer : IEqualityComparer<string>
		{
			public NonSensitiveStringComparer()
			{}
			public bool Equals(string x, string y)
			{
				return x.Equals(y, StringComparison.InvariantCultureIgnoreCase);
			}

			public int GetHashCode(string obj)
			{
				return obj.ToLowerInvariant().GetHashCode();
			}
		}
		/// <summary>
		/// ReadXml rejects any stored configuration whose CompatibilityVersion attribute is not
		/// this value. WriteXml always stamps it.
		/// </summary>
		const int m_CompatibilityVersion = 2;
		/// <summary>
		/// Name that marks the shared general configuration. IsGeneralConfig compares ConfigName to
		/// it ordinally and case-sensitively.
		/// </summary>
		const string m_GeneralConfigName = "Default";
		string m_ConfigName;
		int m_TabSize;
		int m_LineNumbersMarginWidth;
		bool m_UseGeneralConfig;
		bool m_ShowIndicatorMargin, m_ShowLineNumbers, m_HighLightModification, m_WordWrapEnabled, m_IndentDocumentOnOpen, m_SmartIndentEnabled, m_ForceInNewLineEnabled, m_OutliningEnabled, m_AutoReplaceEnabled, m_ToolTipsOnDemandOnly, m_AutomaticCurveBrackets;
		FontFamily m_FontFamily;
		float m_FontSize;
		/// <summary>
		/// Plain lists, so lookups use default case-sensitive string equality and a linear
		/// Contains.
		/// </summary>
		List<string> m_ForceInNewLineTokens;
		List<string> m_IndentAmountModifierTokens;
		/// <summary>
		/// Maps every open and close token key of an outlining entry to the same IOutliningInfo, so
		/// one entry usually occupies several keys.
		/// </summary>
		Dictionary<string, IOutliningInfo> m_OutlinedTokens;
		/// <summary>
		/// Built with the case-insensitive comparer, here and again in Clone, so keys that differ
		/// only in letter case collide.
		/// </summary>
		Dictionary<string, string> m_AutoReplaceWords;
		Dictionary<string, IHighlightingStyle> m_HighlightingStyles;

		/// <summary>
		/// Creates the general configuration itself: it is named "Default" and uses the general
		/// config. Its UseGeneralConfig can't be changed afterwards because that setter throws for
		/// it.
		/// </summary>
		public TextEditorConfig() : this( GeneralConfigName, true, null)
		{ }
		/// <summary>
		/// Sets the built-in defaults first. It then creates every collection before the
		/// initializer runs, because each Initialize call receives this instance and may add
		/// tokens, words or styles. The calls run in a fixed order: basic settings, then new-line
		/// tokens, indent modifiers, outlining, auto-replace and highlighting.
		/// </summary>
		public TextEditorConfig(string configName, bool useGeneralConfig, ILanguageConfigInitializer configInitializer)
		{
			m_ConfigName = configName;
			m_UseGeneralConfig = useGeneralConfig;
			m_TabSize = 4;
			m_LineNumbersMarginWidth = 42;
			m_ShowIndicatorMargin = true;
			m_ShowLineNumbers = true;
			m_HighLightModification= true;
			m_WordWrapEnabled = false;
			m_IndentDocumentOnOpen = false;
			m_SmartIndentEnabled = true;
			m_ForceInNewLineEnabled = true;
			m_OutliningEnabled = true;
			m_AutoReplaceEnabled = true;
			m_ToolTipsOnDemandOnly = false;
			m_AutomaticCurveBrackets = true;
			m_FontFamily = new FontFamily("Courier New");
			m_FontSize = 10;
			//config
			m_ForceInNewLineTokens = new List<string>();
			m_IndentAmountModifierTokens = new List<string>();
			m_OutlinedTokens = new Dictionary<string, IOutliningInfo>();
			m_AutoReplaceWords = new Dictionary<string, string>(new NonSensitiveStringComparer());
			m_HighlightingStyles = new Dictionary<string, IHighlightingStyle>();
			if (configInitializer != null)
			{
				configInitializer.InitializeBasicConfig(this);
				configInitializer.InitializeForceInNewLine(this);
				configInitializer.InitializeIndentAmountModifier(this);
				configInitializer.InitializeOutlining(this);
				configInitializer.InitializeAutoReplaceWord(this);
				configInitializer.InitializeHighlightingStyle(this);
			}
		}
		public static string GeneralConfigName
		{
			get { return m_GeneralConfigName; }
		}
		/// <summary>
		/// The object initializer runs after the constructor, so it replaces the defaults with this
		/// instance's values. The name becomes ConfigName plus "Clone", and UseGeneralConfig is
		/// always false on the copy. The lists and dictionaries are new containers, but the
		/// outlining infos, highlighting styles and FontFamily inside them are the same objects. No
		/// event handlers are carried over.
		/// </summary>
		public ILanguageConfig Clone()
		{
			return new TextEditorConfig(m_ConfigName + "Clone", false, null)
			{
				m_TabSize = this.m_TabSize,
				m_LineNumbersMarginWidth = this.m_LineNumbersMarginWidth,
				m_ShowIndicatorMargin = this.m_ShowIndicatorMargin,
				m_ShowLineNumbers = this.m_ShowLineNumbers,
				m_HighLightModification = this.m_HighLightModification,
				m_WordWrapEnabled = this.m_WordWrapEnabled,
				m_IndentDocumentOnOpen = this.m_IndentDocumentOnOpen,
				m_SmartIndentEnabled = this.m_SmartIndentEnabled,
				m_ForceInNewLineEnabled = this.m_ForceInNewLineEnabled,
				m_OutliningEnabled = this.m_OutliningEnabled,
				m_AutoReplaceEnabled = this.m_AutoReplaceEnabled,
				m_ToolTipsOnDemandOnly = this.m_ToolTipsOnDemandOnly,
				m_AutomaticCurveBrackets = this.m_AutomaticCurveBrackets,
				m_FontFamily = this.m_FontFamily,
				m_FontSize = this.m_FontSize,
				m_ForceInNewLineTokens = new List<string>(m_ForceInNewLineTokens),
				m_IndentAmountModifierTokens = new List<string>(m_IndentAmountModifierTokens),
				m_OutlinedTokens = new Dictionary<string, IOutliningInfo>(m_OutlinedTokens),
				m_AutoReplaceWords = new Dictionary<string, string>(m_AutoReplaceWords, new NonSensitiveStringComparer()),
				m_HighlightingStyles = new Dictionary<string, IHighlightingStyle>(m_HighlightingStyles)
			};
			
		}
		public bool IsGeneralConfig
		{
			get { return m_ConfigName.Equals(GeneralConfigName); }
		}
		public bool UseGeneralConfig
		{
			get { return m_UseGeneralConfig; }
			// Assigning the current value does nothing, even on the general config. The exception
			// occurs only when a real change is attempted on the config named "Default".
			set
			{
				if (m_UseGeneralConfig != value)
				{
					if (IsGeneralConfig)
					{
						throw new Exception("UseGeneralConfig can't be changed for General Config");
					}
					m_UseGeneralConfig = value;
					// The event is static, so listeners on every instance hear it. The ConfigName
					// in the args tells them which configuration changed.
					if (UseGeneralConfigChanged != null)
						UseGeneralConfigChanged(this, new LanguageConfigEventArgs(ConfigName));
				}
			}
		}
		public string ConfigName
		{
			get { return m_ConfigName; }
		}
		public int TabSize
		{
			get { return m_TabSize; }
			set
			{
				// Zero or negative sizes are silently ignored and raise no event.
				// LineNumbersMarginWidth and FontSize follow the same rule.
				if (value > 0 && m_TabSize != value)
				{
					m_TabSize = value;
					if (TabSizeChanged != null)
						TabSizeChanged(this, new EventArgs());
				}
			}
		}
		public int LineNumbersMarginWidth
		{
			get { return m_LineNumbersMarginWidth; }
			set
			{
				if (value > 0 && m_LineNumbersMarginWidth != value)
				{
					m_LineNumbersMarginWidth = value;
					if (LineNumbersMarginWidthChanged != null)
						LineNumbersMarginWidthChanged(this, new EventArgs());
				}
			}
		}
		public bool ShowLineNumbers
		{
			get { return m_ShowLineNumbers; }
			set
			{
				if (m_ShowLineNumbers != value)
				{
					m_ShowLineNumbers = value;
					if (ShowLineNumbersChanged != null)
						ShowLineNumbersChanged(this, EventArgs.Empty);
				}

			}
		}
		public bool ShowIndicatorMargin
		{
			get { return m_ShowIndicatorMargin; }
			set
			{
				if (m_ShowIndicatorMargin != value)
				{
					m_ShowIndicatorMargin = value;
					if (ShowIndicatorMarginChanged != null)
						ShowIndicatorMarginChanged(this, EventArgs.Empty);
				}
			}
		}
		public bool HighlightModification
		{
			get { return m_HighLightModification; }
			set
			{
				if (m_HighLightModification != value)
				{
					m_HighLightModification = value;
					if (HighlightModificationChanged != null)
						HighlightModificationChanged(this, new EventArgs());
				}
			}
		}
		public bool WordWrapEnabled
		{
			get { return m_WordWrapEnabled; }
			set
			{
				if (m_WordWrapEnabled != value)
				{
					m_WordWrapEnabled = value;
					if (WordWrapChanged != null)
						WordWrapChanged(this, new EventArgs());
				}
			}
		}
		public bool IndentDocumentOnOpen
		{
			get { return m_IndentDocumentOnOpen; }
			set 
			{ 
				if(m_IndentDocumentOnOpen != value)
				{
					m_IndentDocumentOnOpen = value;
					if (IndentDocumentOnOpenChanged != null)
						IndentDocumentOnOpenChanged(this, new EventArgs());
				}
			}
		}
		public Font Font
		{
			// Each read builds a new Font from the stored family and size. Font is disposable, and
			// the caller owns the returned instance.
			get { return new Font(m_FontFamily, m_FontSize); }
		}
		public float FontSize
		{
			get { return m_FontSize; }
			set
			{
				if (m_FontSize != value && value > 0)
				{
					m_FontSize = value;
					if (FontSizeChanged != null)
						FontSizeChanged(this, new EventArgs());
				}
			}
		}
		public FontFamily FontFamily
		{
			get { return m_FontFamily; }
			set
			{
				// A candidate family is checked by building a throwaway Font with the current
				// size. If that construction throws, the exception is logged and swallowed, the
				// old family stays in place, and no event fires.
				if (m_FontFamily != value)
				{
					try
					{
						// The test Font is disposed when the using block ends. The field and the
						// event change inside the block, so both happen only when construction
						// succeeded.
						using (new Font(value, m_FontSize))
						{
							m_FontFamily = value;
							if (FontFamilyChanged != null)
								FontFamilyChanged(this, new EventArgs());
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(ex);
					}
				}
			}
		}
		public bool ToolTipsOnDemandOnly
		{
			get { return m_ToolTipsOnDemandOnly;}
			set
			{
				if (m_ToolTipsOnDemandOnly != value)
				{
					m_ToolTipsOnDemandOnly = value;
					if (ToolTipsOnDemandOnlyChanged != null)
						ToolTipsOnDemandOnlyChanged(this, new EventArgs());
				}
			}
		}
		public bool AutomaticCurveBrackets
		{
			get { return m_AutomaticCurveBrackets; }
			set
			{
				if (m_AutomaticCurveBrackets != value)
				{
					m_AutomaticCurveBrackets = value;
					if (AutomaticCurveBracketsChanged != null)
						AutomaticCurveBracketsChanged(this, EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Static, unlike every other event here, and raised only by the UseGeneralConfig setter.
		/// </summary>
		public static event EventHandler<LanguageConfigEventArgs> UseGeneralConfigChanged;
		public event EventHandler TabSizeChanged;
		public event EventHandler LineNumbersMarginWidthChanged;
		public event EventHandler ShowLineNumbersChanged;
		public event EventHandler ShowIndicatorMarginChanged;
		public event EventHandler HighlightModificationChanged;
		public event EventHandler WordWrapChanged;
		public event EventHandler IndentDocumentOnOpenChanged;
		public event EventHandler SmartIndentChanged;
		public event EventHandler ForceInNewLineChanged;
		public event EventHandler AutoReplaceChanged;
		public event EventHandler FontFamilyChanged;
		public event EventHandler FontSizeChanged;
		public event EventHandler ToolTipsOnDemandOnlyChanged;
		public event EventHandler AutomaticCurveBracketsChanged;
		public event EventHandler<TokenEventArgs> ForceInNewLineTokenAdded;
		public event EventHandler<TokenEventArgs> ForceInNewLineTokenRemoved;
		public event EventHandler<TokenEventArgs> IndentAmountModifierTokenAdded;
		public event EventHandler<TokenEventArgs> IndentAmountModifierTokenRemoved;
		public event EventHandler<AutoReplaceEventArgs> AutoReplaceWordAdded;
		public event EventHandler<AutoReplaceEventArgs> AutoReplaceWordRemoved;
		public event EventHandler<HighlightingStyleEventArgs> HighlightingStyleUpdated;
		public bool ForceInNewLineEnabled
		{
			get { return m_ForceInNewLineEnabled; }
			set
			{
				if (m_ForceInNewLineEnabled != value)
				{
					m_ForceInNewLineEnabled = value;
					if (ForceInNewLineChanged != null)
						ForceInNewLineChanged(this, new EventArgs());
				}
			}
		}
		/// <summary>
		/// Empties the list without raising ForceInNewLineTokenRemoved. The same holds for the
		/// other Clear methods.
		/// </summary>
		public void ClearForceInNewLineTokens()
		{
			m_ForceInNewLineTokens.Clear();
		}
		public void AddForceInNewLineToken(string tokenKey)
		{
			// Duplicates are refused, so each key appears at most once. Adding an existing key is
			// a no-op and raises no event.
			if (!IsTokenForcedInNewLine(tokenKey))
			{
				m_ForceInNewLineTokens.Add(tokenKey);
				if (ForceInNewLineTokenAdded != null)
					ForceInNewLineTokenAdded(this, new TokenEventArgs(tokenKey));
			}
		}
		public void RemoveForceInNewLineToken(string tokenKey)
		{
			// Removal and its event happen only when the key is present, so removing an unknown
			// key is silent.
			if (IsTokenForcedInNewLine(tokenKey))
			{
				m_ForceInNewLineTokens.Remove(tokenKey);
				if (ForceInNewLineTokenRemoved != null)
					ForceInNewLineTokenRemoved(this, new TokenEventArgs(tokenKey));
			}
		}
		public bool IsTokenForcedInNewLine(string tokenKey)
		{
			return m_ForceInNewLineTokens.Contains(tokenKey);
		}
		public bool SmartIndentEnabled
		{
			get { return m_SmartIndentEnabled; }
			set
			{
				if (m_SmartIndentEnabled != value)
				{
					m_SmartIndentEnabled = value;
					if (SmartIndentChanged != null)
						SmartIndentChanged(this, new EventArgs());
				}
			}
		}
		public void ClearIndentAmountModifierTokens()
		{
			m_IndentAmountModifierTokens.Clear();
		}
		/// <summary>
		/// Same duplicate rule as the new-line tokens: an already listed key is neither added again
		/// nor announced.
		/// </summary>
		public void AddIndentAmountModifierToken(string tokenKey)
		{
			if (!IsTokenIndentAmountModifier(tokenKey))
			{
				m_IndentAmountModifierTokens.Add(tokenKey);
				if (IndentAmountModifierTokenAdded != null)
					IndentAmountModifierTokenAdded(this, new TokenEventArgs(tokenKey));
			}
		}
		public void RemoveIndentAmountModifierToken(string tokenKey)
		{
			if (IsTokenIndentAmountModifier(tokenKey))
			{
				m_IndentAmountModifierTokens.Remove(tokenKey);
				if (IndentAmountModifierTokenRemoved != null)
					IndentAmountModifierTokenRemoved(this, new TokenEventArgs(tokenKey));
			}
		}
		public bool IsTokenIndentAmountModifier(string tokenKey)
		{
			return m_IndentAmountModifierTokens.Contains(tokenKey);
		}
		public bool OutliningEnabled
		{
			get { return m_OutliningEnabled; }
			set
			{
				if (m_OutliningEnabled != value)
				{
					m_OutliningEnabled = value;
					if (OutliningEnabledChanged != null)
						OutliningEnabledChanged(this, new EventArgs());
				}
			}
		}
		/// <summary>
		/// Detaches the forwarding handler from every stored entry before dropping them. Otherwise
		/// cleared entries would still raise OutlineTokenEnabledChanged on this config.
		/// </summary>
		public void ClearOutlineTokens()
		{
			foreach (IOutliningInfo oInfo in m_OutlinedTokens.Values)
			{
				oInfo.EnabledChanged -= new EventHandler(OutlineTokenEnabledChangedInvoke);
			}
			m_OutlinedTokens.Clear();
		}
		/// <summary>
		/// All-or-nothing: if any open or close key is already mapped, the method returns with no
		/// change and no event. Only when every key is free does it subscribe to the entry once and
		/// map each key to it. For example, an entry with open key "{" and close key "}" adds two
		/// dictionary entries that point to the same object.
		/// </summary>
		public void AddOutliningInfo(IOutliningInfo outliningInfo)
		{
			foreach (ITokenInfo tInfo in outliningInfo.OpenTokenKey)
			{
				if (m_OutlinedTokens.ContainsKey(tInfo.TokenKey))
					return;

			}
			foreach (ITokenInfo tInfo in outliningInfo.CloseTokenKey)
			{
				if (m_OutlinedTokens.ContainsKey(tInfo.TokenKey))
					return;
			}
			outliningInfo.EnabledChanged += new EventHandler(OutlineTokenEnabledChangedInvoke);
			foreach (ITokenInfo tInfo in outliningInfo.OpenTokenKey)
			{
				// The indexer is used instead of Add, so a key repeated within the same entry just
				// overwrites itself and doesn't throw.
				m_OutlinedTokens[tInfo.TokenKey] = outliningInfo;
			}
			foreach (ITokenInfo tInfo in outliningInfo.CloseTokenKey)
			{
				m_OutlinedTokens[tInfo.TokenKey] = outliningInfo;
			}
			if (OutlineTokenAdded != null)
				OutlineTokenAdded(this, new OutliningEventArgs(outliningInfo));
		}
		public void RemoveOutliningInfo(IOutliningInfo outliningInfo)
		{
			// Proceeds only if every open and close key of the entry is present. Otherwise it
			// returns without change or event. The check looks at the keys only, not at which
			// entry each key maps to.
			foreach (ITokenInfo tInfo in outliningInfo.OpenTokenKey)
			{
				if (!m_OutlinedTokens.ContainsKey(tInfo.TokenKey))
					return;
			}
			foreach (ITokenInfo tInfo in outliningInfo.CloseTokenKey)
			{
				if (!m_OutlinedTokens.ContainsKey(tInfo.TokenKey))
					return;
			}
			outliningInfo.EnabledChanged -= new EventHandler(OutlineTokenEnabledChangedInvoke);
			foreach (ITokenInfo tInfo in outliningInfo.OpenTokenKey)
			{
				m_OutlinedTokens.Remove(tInfo.TokenKey);
			}
			foreach (ITokenInfo tInfo in outliningInfo.CloseTokenKey)
			{
				m_OutlinedTokens.Remove(tInfo.TokenKey);
			}
			if (OutlineTokenRemoved != null)
				OutlineTokenRemoved(this, new OutliningEventArgs(outliningInfo));
		}
		/// <summary>
		/// Returns null for an unknown key instead of throwing.
		/// </summary>
		public IOutliningInfo GetOutliningInfo(string tokenKey)
		{
			if (m_OutlinedTokens.ContainsKey(tokenKey))
				return m_OutlinedTokens[tokenKey];
			return null;
		}
		/// <summary>
		/// Each entry is stored under several keys, so the values are filtered to distinct objects
		/// in first-seen order. The capacity Count/2 assumes about two keys per entry. The method
		/// is a lazy iterator over the live dictionary, so changing outlining entries while
		/// enumerating throws InvalidOperationException.
		/// </summary>
		public IEnumerable<IOutliningInfo> GetOutliningInfos()
		{
			List<IOutliningInfo> alreadyReturned = new List<IOutliningInfo>(m_OutlinedTokens.Values.Count / 2);
			foreach (IOutliningInfo oInfo in m_OutlinedTokens.Values)
			{
				if (!alreadyReturned.Contains(oInfo))
				{
					alreadyReturned.Add(oInfo);
					yield return oInfo;
				}
			}
		}
		public event EventHandler OutliningEnabledChanged;
		public event EventHandler<OutliningEventArgs> OutlineTokenAdded;
		public event EventHandler<OutliningEventArgs> OutlineTokenRemoved;
		public event EventHandler<OutliningEventArgs> OutlineTokenEnabledChanged;
		/// <summary>
		/// Subscribed to every stored outlining entry. It re-raises that entry's EnabledChanged
		/// with this config as sender and the entry in the args; the entry is null if the sender
		/// isn't an IOutliningInfo.
		/// </summary>
		void OutlineTokenEnabledChangedInvoke(object sender, EventArgs e)
		{
			if (OutlineTokenEnabledChanged != null)
				OutlineTokenEnabledChanged(this, new OutliningEventArgs(sender as IOutliningInfo));
		}
		public bool AutoReplaceEnabled
		{
			get { return m_AutoReplaceEnabled; }
			set
			{
				if (m_AutoReplaceEnabled != value)
				{
					m_AutoReplaceEnabled = value;
					if (AutoReplaceChanged != null)
						AutoReplaceChanged(this, new EventArgs());
				}
			}
		}
		/// <summary>
		/// The indexer overwrites any existing mapping, including one whose key differs only in
		/// case. AutoReplaceWordAdded fires for both new and replaced words.
		/// </summary>
		public void AddAutoReplaceWord(string value, string replaceWith)
		{
			m_AutoReplaceWords[value] = replaceWith;
			if (AutoReplaceWordAdded != null)
				AutoReplaceWordAdded(this, new AutoReplaceEventArgs(value, replaceWith));
		}
		public void RemoveAutoReplaceWord(string value)
		{
			// The old replacement is read before removal so the removed event can report the pair
			// that was dropped.
			if (m_AutoReplaceWords.ContainsKey(value))
			{
				string oldReplace = m_AutoReplaceWords[value];
				m_AutoReplaceWords.Remove(value);
				if (AutoReplaceWordRemoved != null)
					AutoReplaceWordRemoved(this, new AutoReplaceEventArgs(value, oldReplace));
			}
		}
		/// <summary>
		/// A struct enumerator over the live table. Adding or removing words while it is in use
		/// invalidates it.
		/// </summary>
		public Dictionary<string, string>.Enumerator GetAutoReplaceWordsEnumerator()
		{
			return m_AutoReplaceWords.GetEnumerator();
		}
		public void ClearAutoReplaceWords()
		{
			m_AutoReplaceWords.Clear();
		}
		public void ClearHighlightingStyles()
		{
			m_HighlightingStyles.Clear();
		}
		/// <summary>
		/// A null style is ignored. An existing key keeps its stored object and copies the new
		/// values into it, so references to that object see the update. A new key stores the passed
		/// object itself. The event always carries the stored instance.
		/// </summary>
		public void UpdateHighlightingStyle(IHighlightingStyle style)
		{
			if (style == null)
				return;
			if (m_HighlightingStyles.ContainsKey(style.Key))
				m_HighlightingStyles[style.Key].CopyFrom(style);
			else
				m_HighlightingStyles[style.Key] = style;
			if (HighlightingStyleUpdated != null)
				HighlightingStyleUpdated(this, new HighlightingStyleEventArgs(m_HighlightingStyles[style.Key]));

		}
		/// <summary>
		/// Yields a clone of each style through ICloneable, so callers can't change the stored
		/// styles directly. Changes must go back through UpdateHighlightingStyle. A style that
		/// doesn't implement ICloneable makes the cast throw.
		/// </summary>
		public IEnumerable<IHighlightingStyle> GetHighlightingStyles()
		{
			foreach (IHighlightingStyle hStyle in m_HighlightingStyles.Values)
			{
				yield return ((ICloneable)hStyle).Clone() as IHighlightingStyle;
			}
		}
		#region IXmlSerializable Members

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Expects the reader on the TextEditorConfig start element. It checks the element name, a
		/// non-empty ConfigName and the compatibility version before clearing any state, so a
		/// rejected input leaves the collections as they were. A missing CompatibilityVersion
		/// attribute makes int.Parse throw.
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
			if (reader.LocalName != "TextEditorConfig")
				throw new Exception("Invalid Configuration");
			m_ConfigName = reader.GetAttribute("ConfigName");
			if (m_ConfigName == null || m_ConfigName == string.Empty)
				throw new Exception("Invalid Configuration Name");
			if (int.Parse(reader.GetAttribute("CompatibilityVersion")) != m_CompatibilityVersion)
				throw new Exception("Invalid Compatibility Version");
			m_AutoReplaceWords.Clear();
			m_ForceInNewLineTokens.Clear();
			m_IndentAmountModifierTokens.Clear();
			m_OutlinedTokens.Clear();
			m_HighlightingStyles.Clear();
			// Steps past the start element. The loop then runs until it reaches the closing
			// TextEditorConfig tag.
			reader.Read();
			while (reader.LocalName != "TextEditorConfig" || reader.IsStartElement())
			{
				string name = reader.LocalName;
				switch (name)
				{
					// The style's own ReadXml consumes its whole element, so the loop continues
					// straight from where the reader now stands. The style is stored under the key
					// it read, and Add throws if that key repeats.
					case "HighlightingStyle":
						IHighlightingStyle style = new HighlightingStyle("KEY");
						((IXmlSerializable)style).ReadXml(reader);
						m_HighlightingStyles.Add(style.Key, style);
						continue;
					// The reader stays on the element because this entry's data is in attributes,
					// not text content.
					case "AutoReplaceWord": break;
					default:
						// Moves the reader into the element's content, so reader.Value below is
						// its text. For wrapper elements such as ForceInNewLineTokens, this moves
						// onto the first child, which the next pass handles.
						reader.Read(); break;
				}
				
				// Known elements are consumed by the cleanup after this switch. For unknown names,
				// including wrappers and closing tags, the reader has already moved.
				bool isReaded = true;
				switch (name)
				{
					// Fields are assigned directly, so no change events fire, and values such as
					// TabSize aren't checked the way the setters check them.
					case "AutoReplaceEnabled":
						m_AutoReplaceEnabled = bool.Parse(reader.Value);
						break;
					case "ForceInNewLineEnabled":
						m_ForceInNewLineEnabled = bool.Parse(reader.Value);
						break;
					case "HighLightModification":
						m_HighLightModification = bool.Parse(reader.Value);
						break;
					case "IndentDocumentOnOpen":
						m_IndentDocumentOnOpen = bool.Parse(reader.Value);
						break;
					case "UseGeneralConfig":
						m_UseGeneralConfig = bool.Parse(reader.Value);
						break;
					case "LineNumbersMarginWidth":
						m_LineNumbersMarginWidth = int.Parse(reader.Value);
						break;
					case "OutliningEnabled":
						m_OutliningEnabled = bool.Parse(reader.Value);
						break;
					case "ShowIndicatorMargin":
						m_ShowIndicatorMargin = bool.Parse(reader.Value);
						break;
					case "ShowLineNumbers":
						m_ShowLineNumbers = bool.Parse(reader.Value);
						break;
					case "SmartIndentEnabled":
						m_SmartIndentEnabled = bool.Parse(reader.Value);
						break;
					case "TabSize":
						m_TabSize = int.Parse(reader.Value);
						break;
					case "WordWrapEnabled":
						m_WordWrapEnabled = bool.Parse(reader.Value);
						break;
					case "DefaultFontFamilyName":
						m_FontFamily = new FontFamily(reader.Value);
						break;
					case "DefaultFontSize":
						// Parsed with the invariant culture to match how WriteXml formats the
						// size, so "10.5" reads the same under any locale.
						m_FontSize = float.Parse(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "ForceInNewLineToken":
						m_ForceInNewLineTokens.Add(reader.Value);
						break;
					case "IndentAmountModifierToken":
						m_IndentAmountModifierTokens.Add(reader.Value);
						break;
					case "ToolTipsOnDemandOnly":
						m_ToolTipsOnDemandOnly = bool.Parse(reader.Value);
						break;
					case "AutomaticCurveBrackets":
						m_AutomaticCurveBrackets = bool.Parse(reader.Value);
						break;
					case "AutoReplaceWord":
						string findText = reader.GetAttribute("FindText");
						string replaceWith = reader.GetAttribute("ReplaceWith");
						if (findText == null || replaceWith == null)
							throw new Exception("Invalid AutoReplaceWord");
						// Add, unlike AddAutoReplaceWord, throws if a key repeats,
						// case-insensitively.
						m_AutoReplaceWords.Add(findText, replaceWith);
						break;
					case "OutliningInfo":
						// Entries are stored by key only and resolved here. An unknown key is
						// skipped silently. A known one goes through AddOutliningInfo, which
						// subscribes its handler and raises OutlineTokenAdded.
						IOutliningInfo oInfo = OutliningInfo.GetOutliningInfo(reader.Value);
						if (oInfo == null)
							break;
						this.AddOutliningInfo(oInfo);

						break;
					default:
						isReaded = false;
						break;
				}
				// For a text element such as TabSize with text 4, the first Read moves past the
				// text node and ReadEndElement consumes the closing tag. For AutoReplaceWord the
				// single Read moves past the element, which has no text child.
				if (isReaded)
				{
					reader.Read();
					if(name != "AutoReplaceWord")
						reader.ReadEndElement();
				}
			}
			// Consumes the closing TextEditorConfig tag that ended the loop.
			reader.ReadEndElement();
		}
		/// <summary>
		/// Writes only attributes and children into an element opened by the caller. ReadXml needs
		/// that element to be named TextEditorConfig. Each element name here matches a case in
		/// ReadXml.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteAttributeString("ConfigName", m_ConfigName);
			writer.WriteAttributeString("CompatibilityVersion", m_CompatibilityVersion.ToString());
			// Booleans are written with the invariant culture as "True" or "False", which
			// bool.Parse accepts back.
			writer.WriteElementString("UseGeneralConfig", m_UseGeneralConfig.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("AutoReplaceEnabled", m_AutoReplaceEnabled.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ForceInNewLineEnabled", m_ForceInNewLineEnabled.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("HighLightModification", m_HighLightModification.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("IndentDocumentOnOpen", m_IndentDocumentOnOpen.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("LineNumbersMarginWidth", m_LineNumbersMarginWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("OutliningEnabled", m_OutliningEnabled.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ShowIndicatorMargin", m_ShowIndicatorMargin.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ShowLineNumbers", m_ShowLineNumbers.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("SmartIndentEnabled", m_SmartIndentEnabled.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("TabSize", m_TabSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("WordWrapEnabled", m_WordWrapEnabled.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("DefaultFontFamilyName", m_FontFamily.Name);
			writer.WriteElementString("DefaultFontSize", m_FontSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ToolTipsOnDemandOnly", m_ToolTipsOnDemandOnly.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("AutomaticCurveBrackets", m_AutomaticCurveBrackets.ToString(System.Globalization.CultureInfo.InvariantCulture));
			#region AutoReplaceWord's
			// The wrapper elements are passed over by the default branch of ReadXml, and only
			// their children are matched.
			writer.WriteStartElement("AutoReplaceWords");
			foreach (KeyValuePair<string, string> kVal in m_AutoReplaceWords)
			{
				writer.WriteStartElement("AutoReplaceWord");
				writer.WriteAttributeString("FindText", kVal.Key);
				writer.WriteAttributeString("ReplaceWith", kVal.Value);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			#endregion AutoReplaceWord's
			#region ForceInNewLine's
			writer.WriteStartElement("ForceInNewLineTokens");
			foreach (string fNLTok in m_ForceInNewLineTokens)
			{
				writer.WriteElementString("ForceInNewLineToken", fNLTok);
			}
			writer.WriteEndElement();
			#endregion ForceInNewLine's
			#region IndentAmountModifier's
			writer.WriteStartElement("IndentAmountModifierTokens");
			foreach (string indentAmTok in m_IndentAmountModifierTokens)
			{
				writer.WriteElementString("IndentAmountModifierToken", indentAmTok);
			}
			writer.WriteEndElement();
			#endregion IndentAmountModifier's
			#region OutliningInfo's
			writer.WriteStartElement("OutliningInfos");
			// Uses the distinct-entry iterator so an entry mapped under several keys is written
			// once.
			foreach (IOutliningInfo oInfo in GetOutliningInfos())
			{
				writer.WriteElementString("OutliningInfo", oInfo.OutliningKey);
			}
			writer.WriteEndElement();
			#endregion OutliningInfo's
			#region HighlightingStyle's
			writer.WriteStartElement("HighlightingStyles");
			// Each style writes itself. ReadXml dispatches on the local name HighlightingStyle, so
			// a style's output must begin with that element to be read back.
			foreach (IHighlightingStyle hStyle in m_HighlightingStyles.Values)
			{
				((IXmlSerializable)hStyle).WriteXml(writer);
			}
			writer.WriteEndElement();
			#endregion HighlightingStyle's
		}
		#endregion

	}
}
