namespace Jalnora.FrameworkDE.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.FrameworkDE.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ch {0}.
        /// </summary>
        public static string Character {
            get {
                return ResourceManager.GetString("Character", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KB Explorer.
        /// </summary>
        public static string KBExplorer {
            get {
                return ResourceManager.GetString("KBExplorer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Col {0}.
        /// </summary>
        public static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command {0} took {1}.
        /// </summary>
        public static string CommandElapsedTime {
            get {
                return ResourceManager.GetString("CommandElapsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regular expressions.
        /// </summary>
        public static string FindReplaceSearchTypeRE {
            get {
                return ResourceManager.GetString("FindReplaceSearchTypeRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wildcards.
        /// </summary>
        public static string FindReplaceSearchTypeWildcards {
            get {
                return ResourceManager.GetString("FindReplaceSearchTypeWildcards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ln {0}.
        /// </summary>
        public static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to first difference.
        /// </summary>
        public static string MMGoToFirstDiff {
            get {
                return ResourceManager.GetString("MMGoToFirstDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to last difference.
        /// </summary>
        public static string MMGoToLastDiff {
            get {
                return ResourceManager.GetString("MMGoToLastDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to next difference.
        /// </summary>
        public static string MMGoToNextDiff {
            get {
                return ResourceManager.GetString("MMGoToNextDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to previous difference.
        /// </summary>
        public static string MMGoToPrevDiff {
            get {
                return ResourceManager.GetString("MMGoToPrevDiff", resourceCulture);
            }
        }
        
        public static string MMSelectAttributesAction {
            get {
                return ResourceManager.GetString("MMSelectAttributesAction", resourceCulture);
            }
        }

        public static string MMSelectAttributesTitle {
            get {
                return ResourceManager.GetString("MMSelectAttributesTitle", resourceCulture);
            }
        }

        public static string MMSelectVariablesAction {
            get {
                return ResourceManager.GetString("MMSelectVariablesAction", resourceCulture);
            }
        }

        public static string MMSelectVariablesTitle {
            get {
                return ResourceManager.GetString("MMSelectVariablesTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to * Zero or more.
        /// </summary>
        public static string MOaZeroOrMore {
            get {
                return ResourceManager.GetString("MOaZeroOrMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to * Zero or more of any character.
        /// </summary>
        public static string MOaZeroOrMoreOfAnyCharacter {
            get {
                return ResourceManager.GetString("MOaZeroOrMoreOfAnyCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to \ Escape special character.
        /// </summary>
        public static string MObbEscapeSpecialCharacter {
            get {
                return ResourceManager.GetString("MObbEscapeSpecialCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to \b Word boundary.
        /// </summary>
        public static string MObbWordBoundary {
            get {
                return ResourceManager.GetString("MObbWordBoundary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to \n Line break.
        /// </summary>
        public static string MObnLineBreak {
            get {
                return ResourceManager.GetString("MObnLineBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to \s White space.
        /// </summary>
        public static string MObsWhiteSpace {
            get {
                return ResourceManager.GetString("MObsWhiteSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ^ Beginning of line.
        /// </summary>
        public static string MOcBeginningOfLine {
            get {
                return ResourceManager.GetString("MOcBeginningOfLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [^] Any one character not in the set.
        /// </summary>
        public static string MOcibAnyOneCharacterNotInTheSet_re {
            get {
                return ResourceManager.GetString("MOcibAnyOneCharacterNotInTheSet_re", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to . Any single character.
        /// </summary>
        public static string MOdAnySingleCharacter_re {
            get {
                return ResourceManager.GetString("MOdAnySingleCharacter_re", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [!] Any one character not in the set.
        /// </summary>
        public static string MOeAnyOneCharacterNotInTheSet_wc {
            get {
                return ResourceManager.GetString("MOeAnyOneCharacterNotInTheSet_wc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # Any single digit.
        /// </summary>
        public static string MOhAnySingleDigit {
            get {
                return ResourceManager.GetString("MOhAnySingleDigit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to + One or more.
        /// </summary>
        public static string MOpOneOrMore {
            get {
                return ResourceManager.GetString("MOpOneOrMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ? Any single character.
        /// </summary>
        public static string MOqAnySingleCharacter_wc {
            get {
                return ResourceManager.GetString("MOqAnySingleCharacter_wc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to $ End of line.
        /// </summary>
        public static string MOsEndOfLine {
            get {
                return ResourceManager.GetString("MOsEndOfLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [] Any one character in the set.
        /// </summary>
        public static string MOsibAnyOneCharacterInTheSet {
            get {
                return ResourceManager.GetString("MOsibAnyOneCharacterInTheSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to | Or.
        /// </summary>
        public static string MOvOr {
            get {
                return ResourceManager.GetString("MOvOr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code ....
        /// </summary>
        public static string Text_CollapsedTextCodeBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextCodeBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Composite ....
        /// </summary>
        public static string Text_CollapsedTextCompositeBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextCompositeBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoCase ....
        /// </summary>
        public static string Text_CollapsedTextDoCaseBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextDoCaseBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoWhile ....
        /// </summary>
        public static string Text_CollapsedTextDoWhileBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextDoWhileBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event ....
        /// </summary>
        public static string Text_CollapsedTextEventBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextEventBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For ....
        /// </summary>
        public static string Text_CollapsedTextForBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextForBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HeaderFooter ....
        /// </summary>
        public static string Text_CollapsedTextHeaderFooterBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextHeaderFooterBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If ....
        /// </summary>
        public static string Text_CollapsedTextIfBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextIfBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New ....
        /// </summary>
        public static string Text_CollapsedTextNewBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextNewBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rule ....
        /// </summary>
        public static string Text_CollapsedTextRuleblock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextRuleblock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub ....
        /// </summary>
        public static string Text_CollapsedTextSubBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextSubBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag ....
        /// </summary>
        public static string Text_CollapsedTextTagblock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextTagblock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xfor ....
        /// </summary>
        public static string Text_CollapsedTextXforBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextXforBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xnew ....
        /// </summary>
        public static string Text_CollapsedTextXnewBlock {
            get {
                return ResourceManager.GetString("Text_CollapsedTextXnewBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto replace column find text.
        /// </summary>
        public static string Text_ConfigForm_AutoReplaceColumn_FindText {
            get {
                return ResourceManager.GetString("Text_ConfigForm_AutoReplaceColumn_FindText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto replace column replace with.
        /// </summary>
        public static string Text_ConfigForm_AutoReplaceColumn_ReplaceWith {
            get {
                return ResourceManager.GetString("Text_ConfigForm_AutoReplaceColumn_ReplaceWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto replace.
        /// </summary>
        public static string Text_ConfigForm_AutoReplaceTab {
            get {
                return ResourceManager.GetString("Text_ConfigForm_AutoReplaceTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto replace words.
        /// </summary>
        public static string Text_ConfigForm_AutoReplaceWordsLabel {
            get {
                return ResourceManager.GetString("Text_ConfigForm_AutoReplaceWordsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic curve brackets.
        /// </summary>
        public static string Text_ConfigForm_AutomaticCurveBrackets {
            get {
                return ResourceManager.GetString("Text_ConfigForm_AutomaticCurveBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back color.
        /// </summary>
        public static string Text_ConfigForm_BackColor {
            get {
                return ResourceManager.GetString("Text_ConfigForm_BackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bold.
        /// </summary>
        public static string Text_ConfigForm_Bold {
            get {
                return ResourceManager.GetString("Text_ConfigForm_Bold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Border color.
        /// </summary>
        public static string Text_ConfigForm_BorderColor {
            get {
                return ResourceManager.GetString("Text_ConfigForm_BorderColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Border style.
        /// </summary>
        public static string Text_ConfigForm_BorderStyle {
            get {
                return ResourceManager.GetString("Text_ConfigForm_BorderStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corner style.
        /// </summary>
        public static string Text_ConfigForm_CornerStyle {
            get {
                return ResourceManager.GetString("Text_ConfigForm_CornerStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable force in new line.
        /// </summary>
        public static string Text_ConfigForm_EnableForceinnewlineChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_EnableForceinnewlineChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable auto replace.
        /// </summary>
        public static string Text_ConfigForm_EnableautoreplaceChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_EnableautoreplaceChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable outlining.
        /// </summary>
        public static string Text_ConfigForm_EnableoutliningChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_EnableoutliningChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable smart indentation.
        /// </summary>
        public static string Text_ConfigForm_EnablesmartindentationChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_EnablesmartindentationChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font.
        /// </summary>
        public static string Text_ConfigForm_Font {
            get {
                return ResourceManager.GetString("Text_ConfigForm_Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force in new line options.
        /// </summary>
        public static string Text_ConfigForm_ForceinnewlineOptionsLabel {
            get {
                return ResourceManager.GetString("Text_ConfigForm_ForceinnewlineOptionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fore color.
        /// </summary>
        public static string Text_ConfigForm_ForeColor {
            get {
                return ResourceManager.GetString("Text_ConfigForm_ForeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string Text_ConfigForm_GeneralTab {
            get {
                return ResourceManager.GetString("Text_ConfigForm_GeneralTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highlighting style.
        /// </summary>
        public static string Text_ConfigForm_HighlightingStyle {
            get {
                return ResourceManager.GetString("Text_ConfigForm_HighlightingStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highlighting styles.
        /// </summary>
        public static string Text_ConfigForm_HighlightingStylesGroupbox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_HighlightingStylesGroupbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highlighting styles.
        /// </summary>
        public static string Text_ConfigForm_HighlightingStylesTab {
            get {
                return ResourceManager.GetString("Text_ConfigForm_HighlightingStylesTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highlight modification.
        /// </summary>
        public static string Text_ConfigForm_HighlightmodificationChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_HighlightmodificationChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indentation options.
        /// </summary>
        public static string Text_ConfigForm_IndentationOptionsLabel {
            get {
                return ResourceManager.GetString("Text_ConfigForm_IndentationOptionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indentation.
        /// </summary>
        public static string Text_ConfigForm_IndentationTab {
            get {
                return ResourceManager.GetString("Text_ConfigForm_IndentationTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indent document on open.
        /// </summary>
        public static string Text_ConfigForm_IndentdocumentonopenChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_IndentdocumentonopenChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italic.
        /// </summary>
        public static string Text_ConfigForm_Italic {
            get {
                return ResourceManager.GetString("Text_ConfigForm_Italic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Margin.
        /// </summary>
        public static string Text_ConfigForm_MarginGroup {
            get {
                return ResourceManager.GetString("Text_ConfigForm_MarginGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Margin width.
        /// </summary>
        public static string Text_ConfigForm_MarginWidthLabel {
            get {
                return ResourceManager.GetString("Text_ConfigForm_MarginWidthLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New line.
        /// </summary>
        public static string Text_ConfigForm_NewLineTab {
            get {
                return ResourceManager.GetString("Text_ConfigForm_NewLineTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outlining options.
        /// </summary>
        public static string Text_ConfigForm_OutliningOptionsLabel {
            get {
                return ResourceManager.GetString("Text_ConfigForm_OutliningOptionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outlining.
        /// </summary>
        public static string Text_ConfigForm_OutliningTab {
            get {
                return ResourceManager.GetString("Text_ConfigForm_OutliningTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview text.
        /// </summary>
        public static string Text_ConfigForm_PreviewText {
            get {
                return ResourceManager.GetString("Text_ConfigForm_PreviewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        public static string Text_ConfigForm_Reset {
            get {
                return ResourceManager.GetString("Text_ConfigForm_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string Text_ConfigForm_SettingsGroup {
            get {
                return ResourceManager.GetString("Text_ConfigForm_SettingsGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show line numbers.
        /// </summary>
        public static string Text_ConfigForm_ShowlinenumbersChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_ShowlinenumbersChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show margin.
        /// </summary>
        public static string Text_ConfigForm_Showmargin {
            get {
                return ResourceManager.GetString("Text_ConfigForm_Showmargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tab size.
        /// </summary>
        public static string Text_ConfigForm_TabSizeLabel {
            get {
                return ResourceManager.GetString("Text_ConfigForm_TabSizeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tooltips on demand only.
        /// </summary>
        public static string Text_ConfigForm_TooltipsOnDemandOnlyChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_TooltipsOnDemandOnlyChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use general configuration.
        /// </summary>
        public static string Text_ConfigForm_UseGeneralConfigurationChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_UseGeneralConfigurationChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word wrap.
        /// </summary>
        public static string Text_ConfigForm_WordwrapChkBox {
            get {
                return ResourceManager.GetString("Text_ConfigForm_WordwrapChkBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single pixel rounded.
        /// </summary>
        public static string Text_CornerStyle_SinglePixelRounded {
            get {
                return ResourceManager.GetString("Text_CornerStyle_SinglePixelRounded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square.
        /// </summary>
        public static string Text_CornerStyle_Square {
            get {
                return ResourceManager.GetString("Text_CornerStyle_Square", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Case.
        /// </summary>
        public static string Text_ForceInNewLineOption_Case {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Case", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Composite.
        /// </summary>
        public static string Text_ForceInNewLineOption_Composite {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Composite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dependencies.
        /// </summary>
        public static string Text_ForceInNewLineOption_Dependencies {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Dependencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Docase.
        /// </summary>
        public static string Text_ForceInNewLineOption_Docase {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Docase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dowhile.
        /// </summary>
        public static string Text_ForceInNewLineOption_Dowhile {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Dowhile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Else.
        /// </summary>
        public static string Text_ForceInNewLineOption_Else {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Else", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        public static string Text_ForceInNewLineOption_End {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endcase.
        /// </summary>
        public static string Text_ForceInNewLineOption_Endcase {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Endcase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endcomposite.
        /// </summary>
        public static string Text_ForceInNewLineOption_Endcomposite {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Endcomposite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enddo.
        /// </summary>
        public static string Text_ForceInNewLineOption_Enddo {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Enddo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endevent.
        /// </summary>
        public static string Text_ForceInNewLineOption_Endevent {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Endevent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endfor.
        /// </summary>
        public static string Text_ForceInNewLineOption_Endfor {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Endfor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endif.
        /// </summary>
        public static string Text_ForceInNewLineOption_Endif {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Endif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endnew.
        /// </summary>
        public static string Text_ForceInNewLineOption_Endnew {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Endnew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endsub.
        /// </summary>
        public static string Text_ForceInNewLineOption_Endsub {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Endsub", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event.
        /// </summary>
        public static string Text_ForceInNewLineOption_Event {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to for - foreach.
        /// </summary>
        public static string Text_ForceInNewLineOption_For_Foreach {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_For_Foreach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to header - footer.
        /// </summary>
        public static string Text_ForceInNewLineOption_Header_Footer {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Header_Footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If.
        /// </summary>
        public static string Text_ForceInNewLineOption_If {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_If", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level.
        /// </summary>
        public static string Text_ForceInNewLineOption_Level {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string Text_ForceInNewLineOption_New {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        public static string Text_ForceInNewLineOption_On {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Otherwise.
        /// </summary>
        public static string Text_ForceInNewLineOption_Otherwise {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Otherwise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub.
        /// </summary>
        public static string Text_ForceInNewLineOption_Sub {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Sub", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When.
        /// </summary>
        public static string Text_ForceInNewLineOption_When {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_When", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When none.
        /// </summary>
        public static string Text_ForceInNewLineOption_WhenNone {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_WhenNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Where.
        /// </summary>
        public static string Text_ForceInNewLineOption_Where {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Where", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xendfor.
        /// </summary>
        public static string Text_ForceInNewLineOption_Xendfor {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Xendfor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xendnew.
        /// </summary>
        public static string Text_ForceInNewLineOption_Xendnew {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Xendnew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xfor.
        /// </summary>
        public static string Text_ForceInNewLineOption_Xfor {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Xfor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xnew.
        /// </summary>
        public static string Text_ForceInNewLineOption_Xnew {
            get {
                return ResourceManager.GetString("Text_ForceInNewLineOption_Xnew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to case - otherwise.
        /// </summary>
        public static string Text_IndentOption_Case_Otherwise {
            get {
                return ResourceManager.GetString("Text_IndentOption_Case_Otherwise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to composite - endcomposite.
        /// </summary>
        public static string Text_IndentOption_Composite_Endcomposite {
            get {
                return ResourceManager.GetString("Text_IndentOption_Composite_Endcomposite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curly brace block.
        /// </summary>
        public static string Text_IndentOption_Curlybraceblock {
            get {
                return ResourceManager.GetString("Text_IndentOption_Curlybraceblock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to docase - endcase.
        /// </summary>
        public static string Text_IndentOption_Docase_Endcase {
            get {
                return ResourceManager.GetString("Text_IndentOption_Docase_Endcase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dowhile - enddo.
        /// </summary>
        public static string Text_IndentOption_Dowhile_Enddo {
            get {
                return ResourceManager.GetString("Text_IndentOption_Dowhile_Enddo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Else.
        /// </summary>
        public static string Text_IndentOption_ElseLabel {
            get {
                return ResourceManager.GetString("Text_IndentOption_ElseLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to event - endevent.
        /// </summary>
        public static string Text_IndentOption_Event_Endevent {
            get {
                return ResourceManager.GetString("Text_IndentOption_Event_Endevent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to for - endfor.
        /// </summary>
        public static string Text_IndentOption_For_Endfor {
            get {
                return ResourceManager.GetString("Text_IndentOption_For_Endfor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to header - footer - end.
        /// </summary>
        public static string Text_IndentOption_Header_Footer_End {
            get {
                return ResourceManager.GetString("Text_IndentOption_Header_Footer_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to if - endif.
        /// </summary>
        public static string Text_IndentOption_If_Endif {
            get {
                return ResourceManager.GetString("Text_IndentOption_If_Endif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to new - endnew.
        /// </summary>
        public static string Text_IndentOption_New_Endnew {
            get {
                return ResourceManager.GetString("Text_IndentOption_New_Endnew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rule block.
        /// </summary>
        public static string Text_IndentOption_Ruleblock {
            get {
                return ResourceManager.GetString("Text_IndentOption_Ruleblock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to sub - endsub.
        /// </summary>
        public static string Text_IndentOption_Sub_Endsub {
            get {
                return ResourceManager.GetString("Text_IndentOption_Sub_Endsub", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When none.
        /// </summary>
        public static string Text_IndentOption_WhenNoneLabel {
            get {
                return ResourceManager.GetString("Text_IndentOption_WhenNoneLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xfor - xendfor.
        /// </summary>
        public static string Text_IndentOption_Xfor_Xendfor {
            get {
                return ResourceManager.GetString("Text_IndentOption_Xfor_Xendfor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xnew - xendnew.
        /// </summary>
        public static string Text_IndentOption_Xnew_Xendnew {
            get {
                return ResourceManager.GetString("Text_IndentOption_Xnew_Xendnew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dash.
        /// </summary>
        public static string Text_LineStyle_Dash {
            get {
                return ResourceManager.GetString("Text_LineStyle_Dash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dash dot.
        /// </summary>
        public static string Text_LineStyle_DashDot {
            get {
                return ResourceManager.GetString("Text_LineStyle_DashDot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        public static string Text_LineStyle_Default {
            get {
                return ResourceManager.GetString("Text_LineStyle_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dot.
        /// </summary>
        public static string Text_LineStyle_Dot {
            get {
                return ResourceManager.GetString("Text_LineStyle_Dot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string Text_LineStyle_None {
            get {
                return ResourceManager.GetString("Text_LineStyle_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solid.
        /// </summary>
        public static string Text_LineStyle_Solid {
            get {
                return ResourceManager.GetString("Text_LineStyle_Solid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wave.
        /// </summary>
        public static string Text_LineStyle_Wave {
            get {
                return ResourceManager.GetString("Text_LineStyle_Wave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code block.
        /// </summary>
        public static string Text_OutlineOption_Codeblock {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Codeblock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to composite - endcomposite.
        /// </summary>
        public static string Text_OutlineOption_Composite_Endcomposite {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Composite_Endcomposite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to docase - endcase.
        /// </summary>
        public static string Text_OutlineOption_Docase_Endcase {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Docase_Endcase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dowhile - enddo.
        /// </summary>
        public static string Text_OutlineOption_Dowhile_Enddo {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Dowhile_Enddo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to event - endevent.
        /// </summary>
        public static string Text_OutlineOption_Event_Endevent {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Event_Endevent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to for - endfor.
        /// </summary>
        public static string Text_OutlineOption_For_Endfor {
            get {
                return ResourceManager.GetString("Text_OutlineOption_For_Endfor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to header - footer - end.
        /// </summary>
        public static string Text_OutlineOption_Header_Footer_End {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Header_Footer_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to if - endif.
        /// </summary>
        public static string Text_OutlineOption_If_Endif {
            get {
                return ResourceManager.GetString("Text_OutlineOption_If_Endif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiline comment.
        /// </summary>
        public static string Text_OutlineOption_Multilinecomment {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Multilinecomment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to new - endnew.
        /// </summary>
        public static string Text_OutlineOption_New_Endnew {
            get {
                return ResourceManager.GetString("Text_OutlineOption_New_Endnew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rule block.
        /// </summary>
        public static string Text_OutlineOption_Ruleblock {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Ruleblock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to sub - endsub.
        /// </summary>
        public static string Text_OutlineOption_Sub_Endsub {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Sub_Endsub", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xfor - xendfor.
        /// </summary>
        public static string Text_OutlineOption_Xfor_Xendfor {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Xfor_Xendfor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xnew - xendnew.
        /// </summary>
        public static string Text_OutlineOption_Xnew_Xendnew {
            get {
                return ResourceManager.GetString("Text_OutlineOption_Xnew_Xendnew", resourceCulture);
            }
        }
        
        public static string FormatCommandElapsedTime(object arg0, object arg1) {
            return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, CommandElapsedTime, arg0, arg1);
        }
    }
}
