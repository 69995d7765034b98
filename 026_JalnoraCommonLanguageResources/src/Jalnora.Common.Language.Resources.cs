/*
 * Returns localized message texts from one embedded resource set as static string properties, and
 * fills the numbered placeholders of many of those texts through paired Format methods. Every
 * string property asks the lazily built ResourceManager for its own key under the shared
 * resourceCulture field, so this class caches nothing beyond the manager itself. Each Format
 * method without a provider hands Culture to its provider overload, which reads the matching
 * property and passes that text with an explicit argument array to string.Format. The two static
 * fields are the only state and are shared by all members and all callers. No call order is
 * required: the manager is created on first use, and Culture may be set or left null at any time.
 */
namespace Jalnora.Common.Language.Resources {
    using System;
    
    
    /// <summary>
    /// Static lookup surface for the message resources in
    /// "Jalnora.Common.Language.Resources.Messages". Each string property reads one resource entry
    /// under Culture. Each Format method fills that entry's placeholders with its arguments. A
    /// property name and its key string are kept identical, so renaming a property without renaming
    /// the resource entry changes which entry is looked up.
    /// </summary>
    public static class Messages {
        
        /// <summary>
        /// Holds the manager built on the first read of ResourceManager, and every later lookup
        /// reuses it. It stays null until then, so loading this class opens no resources. No member
        /// here assigns it again, so once built it stays for the life of the process. The field
        /// keeps the concrete CachingResourceManager type, while the property hands it out as the
        /// base ResourceManager.
        /// </summary>
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        /// <summary>
        /// One culture shared by the whole process. Every string getter passes it to GetString to
        /// choose the text, and the Format overloads without a provider pass it, through Culture,
        /// as the format provider. Only the Culture setter assigns it, so it starts as null.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Advanced browsability hides the member from code completion under default editor
        /// settings but does not restrict access. Because the member is internal, code outside this
        /// assembly cannot reach or replace the manager and has to go through the string
        /// properties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals compares the reference itself, so an equality operator defined
                // on the manager type cannot change the outcome. Only the first read finds null;
                // later reads go straight to the return.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager is built from a base name and the assembly compiled with this
                    // class. The base name has to match how the resource set is named in that
                    // assembly, or no key resolves. The assembly comes from typeof(Messages), so
                    // moving this class into another assembly changes where resources are looked
                    // up.
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Common.Language.Resources.Messages", typeof(Messages).Assembly);
                    // The instance is stored only after its constructor returns. If construction
                    // throws, the field stays null and the next read of ResourceManager tries
                    // again, so no half-built object is handed out.
                    resourceMan = temp;
                }
                // Typed as the base ResourceManager, so callers of this property see only the base
                // API even though the stored object is a CachingResourceManager.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Plain pass-through to resourceCulture with no validation. The getter returns exactly the
        /// last value assigned, which is null until the first assignment.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // A new value takes effect on the next lookup everywhere, because the field is
                // static. Example: after Culture is set to an fr-FR CultureInfo, a later read of
                // any message property asks the manager for that key under fr-FR, and a later
                // one-argument Format call also renders arg0 by fr-FR rules. Assigning null
                // returns both roles to their starting state.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// The getter makes a fresh GetString call on each read; this class keeps no copy of the
        /// text, so any caching lives inside the manager. Its Format companions read this same
        /// property, which keeps key and placeholders tied together.
        /// </summary>
        public static string ConflictingObjectsListAdditionalInfo {
            get {
                // Uses the field resourceCulture directly rather than the Culture property. Both
                // refer to the same storage, so the result is the same. The string literal is the
                // exact key the manager matches.
                return ResourceManager.GetString("ConflictingObjectsListAdditionalInfo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Convenience overload that supplies Culture as the format provider, which works because
        /// CultureInfo implements IFormatProvider. While Culture is still null, the provider passed
        /// on is null and string.Format formats the argument with the current thread culture.
        /// </summary>
        public static string FormatConflictingObjectsListAdditionalInfo(object arg0) {
            return FormatConflictingObjectsListAdditionalInfo(Culture, arg0);
        }
        
        /// <summary>
        /// The provider only governs how arguments are rendered. Which text is fetched still
        /// depends on resourceCulture, because the text comes from the property. Example: with
        /// Culture null, a de-DE provider and arg0 = 2.5, a plain {0} renders "2,5" inside whatever
        /// text the manager returned for a null culture.
        /// </summary>
        public static string FormatConflictingObjectsListAdditionalInfo(global::System.IFormatProvider provider, object arg0) {
            // The argument is wrapped in an explicit array, so arg0 always fills slot {0} as one
            // value even when it is itself an object[]. Such an array renders as its type name,
            // "System.Object[]", and is not spread across placeholders. A null arg0 renders as an
            // empty string. If the property yields null, string.Format throws
            // ArgumentNullException.
            return string.Format(provider, ConflictingObjectsListAdditionalInfo, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// This key has no Format companion, so its text is returned as stored: braces stay literal
        /// and nothing is substituted.
        /// </summary>
        public static string ListItemSeparator {
            get {
                return ResourceManager.GetString("ListItemSeparator", resourceCulture);
            }
        }
        
        /// <summary>
        /// Paired with the two one-argument Format methods below, which put a single value in place
        /// of {0} in this key's text.
        /// </summary>
        public static string SRC0004_UnknownBufferType {
            get {
                return ResourceManager.GetString("SRC0004_UnknownBufferType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only delegates to the provider overload with the shared Culture and adds no behavior of
        /// its own, so any change in formatting belongs in the overload it calls.
        /// </summary>
        public static string FormatSRC0004_UnknownBufferType(object arg0) {
            return FormatSRC0004_UnknownBufferType(Culture, arg0);
        }
        
        public static string FormatSRC0004_UnknownBufferType(global::System.IFormatProvider provider, object arg0) {
            // Only one element is supplied. An entry text containing {1} or a higher index makes
            // string.Format throw FormatException at this call, not when the resource loads.
            // Example: the text "{0} / {1}" with arg0 = 3 throws, while "{0}" with arg0 = 3 gives
            // "3".
            return string.Format(provider, SRC0004_UnknownBufferType, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Each Format call below reads this property again, so formatting the same message twice
        /// makes two lookups through the manager.
        /// </summary>
        public static string SRC0005_CannotConvertExpression {
            get {
                return ResourceManager.GetString("SRC0005_CannotConvertExpression", resourceCulture);
            }
        }
        
        public static string FormatSRC0005_CannotConvertExpression(object arg0) {
            return FormatSRC0005_CannotConvertExpression(Culture, arg0);
        }
        
        public static string FormatSRC0005_CannotConvertExpression(global::System.IFormatProvider provider, object arg0) {
            // Example: for an entry text "A {0} B" and arg0 = 42, the one-element array holds the
            // boxed 42, and the call returns "A 42 B", with the number rendered through the
            // provider.
            return string.Format(provider, SRC0005_CannotConvertExpression, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Plain lookup with no Format companion. If the stored text contains placeholders, they
        /// come back literally, and a caller who wants substitution has to call string.Format
        /// itself.
        /// </summary>
        public static string SRC0006_EmptyBuffer {
            get {
                return ResourceManager.GetString("SRC0006_EmptyBuffer", resourceCulture);
            }
        }
        
        public static string SRC0007_MissingParserInfo {
            get {
                return ResourceManager.GetString("SRC0007_MissingParserInfo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns this key's raw text; FormatSRC0008_DuplicateDatatype below is the substituting
        /// form.
        /// </summary>
        public static string SRC0008_DuplicateDatatype {
            get {
                return ResourceManager.GetString("SRC0008_DuplicateDatatype", resourceCulture);
            }
        }
        
        public static string FormatSRC0008_DuplicateDatatype(object arg0) {
            return FormatSRC0008_DuplicateDatatype(Culture, arg0);
        }
        
        public static string FormatSRC0008_DuplicateDatatype(global::System.IFormatProvider provider, object arg0) {
            // Literal braces in the stored text must be doubled, as {{ and }}, for string.Format
            // to accept them. A single unmatched brace makes this call throw FormatException,
            // while the raw property above returns the same text without error.
            return string.Format(provider, SRC0008_DuplicateDatatype, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// SRC0009 through SRC0011 have no Format companions, so callers get the text exactly as
        /// the manager returns it.
        /// </summary>
        public static string SRC0009_CannotDeserializeTokens {
            get {
                return ResourceManager.GetString("SRC0009_CannotDeserializeTokens", resourceCulture);
            }
        }
        
        public static string SRC0010_CannotConvertStr2Tokens {
            get {
                return ResourceManager.GetString("SRC0010_CannotConvertStr2Tokens", resourceCulture);
            }
        }
        
        public static string SRC0011_CannotConvertVal2Tokens {
            get {
                return ResourceManager.GetString("SRC0011_CannotConvertVal2Tokens", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the three keys above, this one has one-argument Format helpers.
        /// </summary>
        public static string SRC0012_UnsupportedType {
            get {
                return ResourceManager.GetString("SRC0012_UnsupportedType", resourceCulture);
            }
        }
        
        public static string FormatSRC0012_UnsupportedType(object arg0) {
            return FormatSRC0012_UnsupportedType(Culture, arg0);
        }
        
        /// <summary>
        /// The parameter is typed IFormatProvider rather than CultureInfo, so any provider works,
        /// such as a NumberFormatInfo alone. If the provider returns an ICustomFormatter from
        /// GetFormat, string.Format sends every argument through that formatter.
        /// </summary>
        public static string FormatSRC0012_UnsupportedType(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0012_UnsupportedType, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// SRC0013, SRC0014 and SRC0015 are plain text lookups with no helpers.
        /// </summary>
        public static string SRC0013_GeneralValidationError {
            get {
                return ResourceManager.GetString("SRC0013_GeneralValidationError", resourceCulture);
            }
        }
        
        public static string SRC0014_GeneralParsingError {
            get {
                return ResourceManager.GetString("SRC0014_GeneralParsingError", resourceCulture);
            }
        }
        
        public static string SRC0015_GeneralTokenizingError {
            get {
                return ResourceManager.GetString("SRC0015_GeneralTokenizingError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Members are not arranged in key order. Lookup goes by the exact key string, so moving a
        /// member within the class changes nothing, while editing the literal points the member at
        /// a different entry.
        /// </summary>
        public static string SRC0252_ConditionNeedsAttOrVar {
            get {
                return ResourceManager.GetString("SRC0252_ConditionNeedsAttOrVar", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and SRC0210_InvalidAttribute further down share a suffix but are separate
        /// entries, each with its own text and its own Format helpers. The key decides which one is
        /// used, not the suffix.
        /// </summary>
        public static string SRC0265_InvalidAttribute {
            get {
                return ResourceManager.GetString("SRC0265_InvalidAttribute", resourceCulture);
            }
        }
        
        public static string FormatSRC0265_InvalidAttribute(object arg0) {
            return FormatSRC0265_InvalidAttribute(Culture, arg0);
        }
        
        /// <summary>
        /// Returns a new string on each call; nothing from an earlier call is kept, and the array
        /// is built afresh every time.
        /// </summary>
        public static string FormatSRC0265_InvalidAttribute(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0265_InvalidAttribute, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// SRC0298 and SRC0248 are plain lookups returned unchanged.
        /// </summary>
        public static string SRC0298_PlatformDirectivesScope {
            get {
                return ResourceManager.GetString("SRC0298_PlatformDirectivesScope", resourceCulture);
            }
        }
        
        public static string SRC0248_EmptyContextObject {
            get {
                return ResourceManager.GetString("SRC0248_EmptyContextObject", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its Format helpers take two arguments, which fill {0} and {1}.
        /// </summary>
        public static string SRC0201_InvalidArgumentType {
            get {
                return ResourceManager.GetString("SRC0201_InvalidArgumentType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Overload resolution matters here: a call with two arguments picks this (object, object)
        /// form, not the provider form. Passing a CultureInfo as the first of two arguments
        /// therefore makes it arg0, and its ToString output appears in {0}. To supply a provider,
        /// pass three arguments.
        /// </summary>
        public static string FormatSRC0201_InvalidArgumentType(object arg0, object arg1) {
            return FormatSRC0201_InvalidArgumentType(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0201_InvalidArgumentType(global::System.IFormatProvider provider, object arg0, object arg1) {
            // Arguments are placed by index, not by the order in which placeholders appear, and a
            // placeholder may repeat. Example: with the text "{1} for {0}, {1}" and arguments "x"
            // and 3, the result is "3 for x, 3".
            return string.Format(provider, SRC0201_InvalidArgumentType, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Its two-argument helpers work like those of SRC0201; the entry text decides where each
        /// value lands.
        /// </summary>
        public static string SRC0299_InvalidArgumentMinCount {
            get {
                return ResourceManager.GetString("SRC0299_InvalidArgumentMinCount", resourceCulture);
            }
        }
        
        public static string FormatSRC0299_InvalidArgumentMinCount(object arg0, object arg1) {
            return FormatSRC0299_InvalidArgumentMinCount(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0299_InvalidArgumentMinCount(global::System.IFormatProvider provider, object arg0, object arg1) {
            // A format string inside a placeholder is applied with the provider. Example: if the
            // text held {0:N0} and arg0 were 1234, an en-US provider gives "1,234" and a de-DE
            // provider gives "1.234". The provider overload lets one call use a culture other than
            // Culture without changing shared state.
            return string.Format(provider, SRC0299_InvalidArgumentMinCount, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// This key, SRC0299 above and SRC0300 further down are distinct entries. SRC0299 and this
        /// key take two arguments; SRC0300 takes one.
        /// </summary>
        public static string SRC0301_InvalidArgumentCount {
            get {
                return ResourceManager.GetString("SRC0301_InvalidArgumentCount", resourceCulture);
            }
        }
        
        public static string FormatSRC0301_InvalidArgumentCount(object arg0, object arg1) {
            return FormatSRC0301_InvalidArgumentCount(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0301_InvalidArgumentCount(global::System.IFormatProvider provider, object arg0, object arg1) {
            // Both parameters always go into the array, so a caller with nothing to show for one
            // of them passes null, which renders as an empty string.
            return string.Format(provider, SRC0301_InvalidArgumentCount, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// One-argument helpers follow, in the same shape as SRC0004's pair.
        /// </summary>
        public static string SRC0294_InvalidFunction {
            get {
                return ResourceManager.GetString("SRC0294_InvalidFunction", resourceCulture);
            }
        }
        
        /// <summary>
        /// Value-type arguments such as an int are boxed on the way in, because the parameter is
        /// object.
        /// </summary>
        public static string FormatSRC0294_InvalidFunction(object arg0) {
            return FormatSRC0294_InvalidFunction(Culture, arg0);
        }
        
        public static string FormatSRC0294_InvalidFunction(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0294_InvalidFunction, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// This key and SRC0238 below each have one-argument helpers; SRC0266 and SRC0283 after
        /// them are plain lookups.
        /// </summary>
        public static string SRC0239_NoConditionalRule {
            get {
                return ResourceManager.GetString("SRC0239_NoConditionalRule", resourceCulture);
            }
        }
        
        public static string FormatSRC0239_NoConditionalRule(object arg0) {
            return FormatSRC0239_NoConditionalRule(Culture, arg0);
        }
        
        /// <summary>
        /// With Culture never set, calling this overload with a null provider gives the same result
        /// as the one-argument overload above, since that overload forwards the same null.
        /// </summary>
        public static string FormatSRC0239_NoConditionalRule(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0239_NoConditionalRule, new object[] {
                        arg0});
        }
        
        public static string SRC0238_DuplicateConditionInRule {
            get {
                return ResourceManager.GetString("SRC0238_DuplicateConditionInRule", resourceCulture);
            }
        }
        
        public static string FormatSRC0238_DuplicateConditionInRule(object arg0) {
            return FormatSRC0238_DuplicateConditionInRule(Culture, arg0);
        }
        
        public static string FormatSRC0238_DuplicateConditionInRule(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0238_DuplicateConditionInRule, new object[] {
                        arg0});
        }
        
        public static string SRC0266_InvalidConditionInRule {
            get {
                return ResourceManager.GetString("SRC0266_InvalidConditionInRule", resourceCulture);
            }
        }
        
        public static string SRC0283_ExpectingConditionInRule {
            get {
                return ResourceManager.GetString("SRC0283_ExpectingConditionInRule", resourceCulture);
            }
        }
        
        /// <summary>
        /// SRC0235_CommandOutOfScope further down shares this suffix; each key reads its own entry
        /// and has its own one-argument helpers.
        /// </summary>
        public static string SRC0206_CommandOutOfScope {
            get {
                return ResourceManager.GetString("SRC0206_CommandOutOfScope", resourceCulture);
            }
        }
        
        public static string FormatSRC0206_CommandOutOfScope(object arg0) {
            return FormatSRC0206_CommandOutOfScope(Culture, arg0);
        }
        
        public static string FormatSRC0206_CommandOutOfScope(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0206_CommandOutOfScope, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Plain lookup with no substitution.
        /// </summary>
        public static string SRC0254_ExitCmdOutOfLoop {
            get {
                return ResourceManager.GetString("SRC0254_ExitCmdOutOfLoop", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its helpers take two arguments.
        /// </summary>
        public static string SRC0229_AmbiguosExpressions {
            get {
                return ResourceManager.GetString("SRC0229_AmbiguosExpressions", resourceCulture);
            }
        }
        
        public static string FormatSRC0229_AmbiguosExpressions(object arg0, object arg1) {
            return FormatSRC0229_AmbiguosExpressions(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0229_AmbiguosExpressions(global::System.IFormatProvider provider, object arg0, object arg1) {
            // The array is built in argument order, so arg0 is index 0 and arg1 is index 1,
            // whatever order the text uses them in.
            return string.Format(provider, SRC0229_AmbiguosExpressions, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// SRC0273 is plain text; SRC0216 below has one-argument helpers.
        /// </summary>
        public static string SRC0273_FormControlOutOfScope {
            get {
                return ResourceManager.GetString("SRC0273_FormControlOutOfScope", resourceCulture);
            }
        }
        
        public static string SRC0216_InvalidProperty {
            get {
                return ResourceManager.GetString("SRC0216_InvalidProperty", resourceCulture);
            }
        }
        
        public static string FormatSRC0216_InvalidProperty(object arg0) {
            return FormatSRC0216_InvalidProperty(Culture, arg0);
        }
        
        public static string FormatSRC0216_InvalidProperty(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0216_InvalidProperty, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// SRC0274 is plain; SRC0244, SRC0234 and SRC0212 after it each take one argument.
        /// </summary>
        public static string SRC0274_ExpectingLastArgument {
            get {
                return ResourceManager.GetString("SRC0274_ExpectingLastArgument", resourceCulture);
            }
        }
        
        public static string SRC0244_NoDefinedArray {
            get {
                return ResourceManager.GetString("SRC0244_NoDefinedArray", resourceCulture);
            }
        }
        
        public static string FormatSRC0244_NoDefinedArray(object arg0) {
            return FormatSRC0244_NoDefinedArray(Culture, arg0);
        }
        
        public static string FormatSRC0244_NoDefinedArray(global::System.IFormatProvider provider, object arg0) {
            // A string argument is inserted as it is. Braces inside the argument value are not
            // treated as placeholders, because string.Format parses only the entry text.
            return string.Format(provider, SRC0244_NoDefinedArray, new object[] {
                        arg0});
        }
        
        public static string SRC0234_InvalidArray {
            get {
                return ResourceManager.GetString("SRC0234_InvalidArray", resourceCulture);
            }
        }
        
        public static string FormatSRC0234_InvalidArray(object arg0) {
            return FormatSRC0234_InvalidArray(Culture, arg0);
        }
        
        public static string FormatSRC0234_InvalidArray(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0234_InvalidArray, new object[] {
                        arg0});
        }
        
        public static string SRC0212_InvalidControl {
            get {
                return ResourceManager.GetString("SRC0212_InvalidControl", resourceCulture);
            }
        }
        
        public static string FormatSRC0212_InvalidControl(object arg0) {
            return FormatSRC0212_InvalidControl(Culture, arg0);
        }
        
        public static string FormatSRC0212_InvalidControl(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0212_InvalidControl, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Its helpers take two arguments.
        /// </summary>
        public static string SRC0207_InvalidFunctionArgument {
            get {
                return ResourceManager.GetString("SRC0207_InvalidFunctionArgument", resourceCulture);
            }
        }
        
        public static string FormatSRC0207_InvalidFunctionArgument(object arg0, object arg1) {
            return FormatSRC0207_InvalidFunctionArgument(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0207_InvalidFunctionArgument(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0207_InvalidFunctionArgument, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// This key, SRC0219 and SRC0217 below share a suffix but take four, two and three
        /// arguments. Each Format helper reads its own property, so a helper only ever formats its
        /// own key's text.
        /// </summary>
        public static string SRC0218_ValueOutOfRange {
            get {
                return ResourceManager.GetString("SRC0218_ValueOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        /// A four-argument call resolves to this overload. Adding a provider makes five arguments,
        /// which picks the overload below.
        /// </summary>
        public static string FormatSRC0218_ValueOutOfRange(object arg0, object arg1, object arg2, object arg3) {
            return FormatSRC0218_ValueOutOfRange(Culture, arg0, arg1, arg2, arg3);
        }
        
        public static string FormatSRC0218_ValueOutOfRange(global::System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3) {
            // The four values fill slots {0} through {3}. Example: with the text "{0} not in
            // {1}..{2} ({3})" and arguments 7, 1, 5 and "n", the result is "7 not in 1..5 (n)". A
            // text that uses only some slots still takes all four; unused arguments are ignored
            // without error.
            return string.Format(provider, SRC0218_ValueOutOfRange, new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Two-argument variant of the same suffix.
        /// </summary>
        public static string SRC0219_ValueOutOfRange {
            get {
                return ResourceManager.GetString("SRC0219_ValueOutOfRange", resourceCulture);
            }
        }
        
        public static string FormatSRC0219_ValueOutOfRange(object arg0, object arg1) {
            return FormatSRC0219_ValueOutOfRange(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0219_ValueOutOfRange(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0219_ValueOutOfRange, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Three-argument variant of the same suffix.
        /// </summary>
        public static string SRC0217_ValueOutOfRange {
            get {
                return ResourceManager.GetString("SRC0217_ValueOutOfRange", resourceCulture);
            }
        }
        
        public static string FormatSRC0217_ValueOutOfRange(object arg0, object arg1, object arg2) {
            return FormatSRC0217_ValueOutOfRange(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatSRC0217_ValueOutOfRange(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            // Slots {0}, {1} and {2} exist. A text that refers to {3} throws FormatException here,
            // even though the four-argument SRC0218 helper would accept such a text.
            return string.Format(provider, SRC0217_ValueOutOfRange, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Its helpers take one argument.
        /// </summary>
        public static string SRC0287_InvalidCallableObject {
            get {
                return ResourceManager.GetString("SRC0287_InvalidCallableObject", resourceCulture);
            }
        }
        
        public static string FormatSRC0287_InvalidCallableObject(object arg0) {
            return FormatSRC0287_InvalidCallableObject(Culture, arg0);
        }
        
        public static string FormatSRC0287_InvalidCallableObject(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0287_InvalidCallableObject, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// SRC0245 and SRC0253 are plain lookups; SRC0241 after them takes one argument.
        /// </summary>
        public static string SRC0245_CannotUseArrayInFormula {
            get {
                return ResourceManager.GetString("SRC0245_CannotUseArrayInFormula", resourceCulture);
            }
        }
        
        public static string SRC0253_ExpectingEventName {
            get {
                return ResourceManager.GetString("SRC0253_ExpectingEventName", resourceCulture);
            }
        }
        
        public static string SRC0241_UnknownStandardEvent {
            get {
                return ResourceManager.GetString("SRC0241_UnknownStandardEvent", resourceCulture);
            }
        }
        
        public static string FormatSRC0241_UnknownStandardEvent(object arg0) {
            return FormatSRC0241_UnknownStandardEvent(Culture, arg0);
        }
        
        public static string FormatSRC0241_UnknownStandardEvent(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0241_UnknownStandardEvent, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// The four keys from here through SRC0272 have no Format companions.
        /// </summary>
        public static string SRC0268_InvalidExpressionInArray {
            get {
                return ResourceManager.GetString("SRC0268_InvalidExpressionInArray", resourceCulture);
            }
        }
        
        public static string SRC0297_CannotUseVarInFormula {
            get {
                return ResourceManager.GetString("SRC0297_CannotUseVarInFormula", resourceCulture);
            }
        }
        
        public static string SRC0271_InvalidNonTranslatableCharForToBeDefinedObject {
            get {
                return ResourceManager.GetString("SRC0271_InvalidNonTranslatableCharForToBeDefinedObject", resourceCulture);
            }
        }
        
        public static string SRC0272_InvalidNonTranslatableCharForCallableObject {
            get {
                return ResourceManager.GetString("SRC0272_InvalidNonTranslatableCharForCallableObject", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its helpers take one argument; SRC0277 just below is plain.
        /// </summary>
        public static string SRC0215_InvalidPrefix {
            get {
                return ResourceManager.GetString("SRC0215_InvalidPrefix", resourceCulture);
            }
        }
        
        public static string FormatSRC0215_InvalidPrefix(object arg0) {
            return FormatSRC0215_InvalidPrefix(Culture, arg0);
        }
        
        public static string FormatSRC0215_InvalidPrefix(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0215_InvalidPrefix, new object[] {
                        arg0});
        }
        
        public static string SRC0277_MissingPrefixExpression {
            get {
                return ResourceManager.GetString("SRC0277_MissingPrefixExpression", resourceCulture);
            }
        }
        
        /// <summary>
        /// SRC0228, SRC0227, SRC0230 and SRC0243 each have one-argument helpers and are looked up
        /// independently.
        /// </summary>
        public static string SRC0228_AmbiguityResolvedAsAttribute {
            get {
                return ResourceManager.GetString("SRC0228_AmbiguityResolvedAsAttribute", resourceCulture);
            }
        }
        
        public static string FormatSRC0228_AmbiguityResolvedAsAttribute(object arg0) {
            return FormatSRC0228_AmbiguityResolvedAsAttribute(Culture, arg0);
        }
        
        public static string FormatSRC0228_AmbiguityResolvedAsAttribute(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0228_AmbiguityResolvedAsAttribute, new object[] {
                        arg0});
        }
        
        public static string SRC0227_AmbiguityResolvedAsFunction {
            get {
                return ResourceManager.GetString("SRC0227_AmbiguityResolvedAsFunction", resourceCulture);
            }
        }
        
        public static string FormatSRC0227_AmbiguityResolvedAsFunction(object arg0) {
            return FormatSRC0227_AmbiguityResolvedAsFunction(Culture, arg0);
        }
        
        public static string FormatSRC0227_AmbiguityResolvedAsFunction(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0227_AmbiguityResolvedAsFunction, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Its helpers take two arguments.
        /// </summary>
        public static string SRC0233_InvalidControlEvent {
            get {
                return ResourceManager.GetString("SRC0233_InvalidControlEvent", resourceCulture);
            }
        }
        
        public static string FormatSRC0233_InvalidControlEvent(object arg0, object arg1) {
            return FormatSRC0233_InvalidControlEvent(Culture, arg0, arg1);
        }
        
        /// <summary>
        /// Like every provider overload, it reads the text under resourceCulture, so the provider
        /// passed here never changes which language is returned.
        /// </summary>
        public static string FormatSRC0233_InvalidControlEvent(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0233_InvalidControlEvent, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// SRC0232, SRC0231 and SRC0247 each take one argument.
        /// </summary>
        public static string SRC0232_DefinedButNotUsed {
            get {
                return ResourceManager.GetString("SRC0232_DefinedButNotUsed", resourceCulture);
            }
        }
        
        public static string FormatSRC0232_DefinedButNotUsed(object arg0) {
            return FormatSRC0232_DefinedButNotUsed(Culture, arg0);
        }
        
        public static string FormatSRC0232_DefinedButNotUsed(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0232_DefinedButNotUsed, new object[] {
                        arg0});
        }
        
        public static string SRC0231_UndefinedSubroutine {
            get {
                return ResourceManager.GetString("SRC0231_UndefinedSubroutine", resourceCulture);
            }
        }
        
        public static string FormatSRC0231_UndefinedSubroutine(object arg0) {
            return FormatSRC0231_UndefinedSubroutine(Culture, arg0);
        }
        
        public static string FormatSRC0231_UndefinedSubroutine(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0231_UndefinedSubroutine, new object[] {
                        arg0});
        }
        
        public static string SRC0247_InvalidCallToObject {
            get {
                return ResourceManager.GetString("SRC0247_InvalidCallToObject", resourceCulture);
            }
        }
        
        public static string FormatSRC0247_InvalidCallToObject(object arg0) {
            return FormatSRC0247_InvalidCallToObject(Culture, arg0);
        }
        
        public static string FormatSRC0247_InvalidCallToObject(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0247_InvalidCallToObject, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Shares its suffix with SRC0206 above, but it is a different key with its own text.
        /// </summary>
        public static string SRC0235_CommandOutOfScope {
            get {
                return ResourceManager.GetString("SRC0235_CommandOutOfScope", resourceCulture);
            }
        }
        
        public static string FormatSRC0235_CommandOutOfScope(object arg0) {
            return FormatSRC0235_CommandOutOfScope(Culture, arg0);
        }
        
        public static string FormatSRC0235_CommandOutOfScope(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0235_CommandOutOfScope, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Takes one argument; SRC0259 just below is plain.
        /// </summary>
        public static string SRC0205_InvalidExpression {
            get {
                return ResourceManager.GetString("SRC0205_InvalidExpression", resourceCulture);
            }
        }
        
        public static string FormatSRC0205_InvalidExpression(object arg0) {
            return FormatSRC0205_InvalidExpression(Culture, arg0);
        }
        
        public static string FormatSRC0205_InvalidExpression(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0205_InvalidExpression, new object[] {
                        arg0});
        }
        
        public static string SRC0259_InDataselectorScope {
            get {
                return ResourceManager.GetString("SRC0259_InDataselectorScope", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and SRC0224 just below differ by a suffix, and their helpers take two and one
        /// arguments. SRC0204 further down has the same suffix as this key and takes one argument.
        /// </summary>
        public static string SRC0225_NonStandardExpressionsEnabled_ValidateAsControl {
            get {
                return ResourceManager.GetString("SRC0225_NonStandardExpressionsEnabled_ValidateAsControl", resourceCulture);
            }
        }
        
        public static string FormatSRC0225_NonStandardExpressionsEnabled_ValidateAsControl(object arg0, object arg1) {
            return FormatSRC0225_NonStandardExpressionsEnabled_ValidateAsControl(Culture, arg0, arg1);
        }
        
        /// <summary>
        /// With a two-argument text, passing the same value twice is not needed when the text
        /// repeats {0}; each slot can be referred to as often as the text wants.
        /// </summary>
        public static string FormatSRC0225_NonStandardExpressionsEnabled_ValidateAsControl(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0225_NonStandardExpressionsEnabled_ValidateAsControl, new object[] {
                        arg0,
                        arg1});
        }
        
        public static string SRC0224_NonStandardExpressionsEnabled {
            get {
                return ResourceManager.GetString("SRC0224_NonStandardExpressionsEnabled", resourceCulture);
            }
        }
        
        public static string FormatSRC0224_NonStandardExpressionsEnabled(object arg0) {
            return FormatSRC0224_NonStandardExpressionsEnabled(Culture, arg0);
        }
        
        public static string FormatSRC0224_NonStandardExpressionsEnabled(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0224_NonStandardExpressionsEnabled, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// SRC0211, SRC0296 and SRC0204 each take one argument.
        /// </summary>
        public static string SRC0211_InvalidClass {
            get {
                return ResourceManager.GetString("SRC0211_InvalidClass", resourceCulture);
            }
        }
        
        public static string FormatSRC0211_InvalidClass(object arg0) {
            return FormatSRC0211_InvalidClass(Culture, arg0);
        }
        
        public static string FormatSRC0211_InvalidClass(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0211_InvalidClass, new object[] {
                        arg0});
        }
        
        public static string SRC0296_UnreacheableCodeInSection {
            get {
                return ResourceManager.GetString("SRC0296_UnreacheableCodeInSection", resourceCulture);
            }
        }
        
        public static string FormatSRC0296_UnreacheableCodeInSection(object arg0) {
            return FormatSRC0296_UnreacheableCodeInSection(Culture, arg0);
        }
        
        public static string FormatSRC0296_UnreacheableCodeInSection(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0296_UnreacheableCodeInSection, new object[] {
                        arg0});
        }
        
        public static string SRC0204_UnknownExpression_ValidateAsControl {
            get {
                return ResourceManager.GetString("SRC0204_UnknownExpression_ValidateAsControl", resourceCulture);
            }
        }
        
        public static string FormatSRC0204_UnknownExpression_ValidateAsControl(object arg0) {
            return FormatSRC0204_UnknownExpression_ValidateAsControl(Culture, arg0);
        }
        
        public static string FormatSRC0204_UnknownExpression_ValidateAsControl(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0204_UnknownExpression_ValidateAsControl, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// SRC0083 further down shares this suffix; both are plain lookups without helpers.
        /// </summary>
        public static string SRC0293_InvalidExpressionAfterOn {
            get {
                return ResourceManager.GetString("SRC0293_InvalidExpressionAfterOn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second key with the InvalidAttribute suffix, separate from SRC0265.
        /// </summary>
        public static string SRC0210_InvalidAttribute {
            get {
                return ResourceManager.GetString("SRC0210_InvalidAttribute", resourceCulture);
            }
        }
        
        public static string FormatSRC0210_InvalidAttribute(object arg0) {
            return FormatSRC0210_InvalidAttribute(Culture, arg0);
        }
        
        public static string FormatSRC0210_InvalidAttribute(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0210_InvalidAttribute, new object[] {
                        arg0});
        }
        
        public static string SRC0213_InvalidDateConstant {
            get {
                return ResourceManager.GetString("SRC0213_InvalidDateConstant", resourceCulture);
            }
        }
        
        public static string FormatSRC0213_InvalidDateConstant(object arg0) {
            return FormatSRC0213_InvalidDateConstant(Culture, arg0);
        }
        
        /// <summary>
        /// Any object can be passed as arg0. string.Format renders it through IFormattable with the
        /// provider when the object implements that interface, and otherwise through ToString.
        /// </summary>
        public static string FormatSRC0213_InvalidDateConstant(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0213_InvalidDateConstant, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Takes one argument; SRC0209 below takes two.
        /// </summary>
        public static string SRC0295_InvalidRule {
            get {
                return ResourceManager.GetString("SRC0295_InvalidRule", resourceCulture);
            }
        }
        
        public static string FormatSRC0295_InvalidRule(object arg0) {
            return FormatSRC0295_InvalidRule(Culture, arg0);
        }
        
        public static string FormatSRC0295_InvalidRule(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0295_InvalidRule, new object[] {
                        arg0});
        }
        
        public static string SRC0209_FirstArgumentMustBeSpecified {
            get {
                return ResourceManager.GetString("SRC0209_FirstArgumentMustBeSpecified", resourceCulture);
            }
        }
        
        public static string FormatSRC0209_FirstArgumentMustBeSpecified(object arg0, object arg1) {
            return FormatSRC0209_FirstArgumentMustBeSpecified(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0209_FirstArgumentMustBeSpecified(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0209_FirstArgumentMustBeSpecified, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// SRC0288 and SRC0278 are plain lookups.
        /// </summary>
        public static string SRC0288_RuleSupportedInTrnOnly {
            get {
                return ResourceManager.GetString("SRC0288_RuleSupportedInTrnOnly", resourceCulture);
            }
        }
        
        public static string SRC0278_MissingByClauseInReferenceRule {
            get {
                return ResourceManager.GetString("SRC0278_MissingByClauseInReferenceRule", resourceCulture);
            }
        }
        
        /// <summary>
        /// SRC0202, SRC0222 and SRC0237 each take one argument; SRC0291 between them is plain.
        /// </summary>
        public static string SRC0202_AttributeNotInTable {
            get {
                return ResourceManager.GetString("SRC0202_AttributeNotInTable", resourceCulture);
            }
        }
        
        public static string FormatSRC0202_AttributeNotInTable(object arg0) {
            return FormatSRC0202_AttributeNotInTable(Culture, arg0);
        }
        
        public static string FormatSRC0202_AttributeNotInTable(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0202_AttributeNotInTable, new object[] {
                        arg0});
        }
        
        public static string SRC0222_DeprecatedFunction {
            get {
                return ResourceManager.GetString("SRC0222_DeprecatedFunction", resourceCulture);
            }
        }
        
        public static string FormatSRC0222_DeprecatedFunction(object arg0) {
            return FormatSRC0222_DeprecatedFunction(Culture, arg0);
        }
        
        public static string FormatSRC0222_DeprecatedFunction(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0222_DeprecatedFunction, new object[] {
                        arg0});
        }
        
        public static string SRC0291_OnlyOneParmPerSection {
            get {
                return ResourceManager.GetString("SRC0291_OnlyOneParmPerSection", resourceCulture);
            }
        }
        
        public static string SRC0237_NotSupportValue {
            get {
                return ResourceManager.GetString("SRC0237_NotSupportValue", resourceCulture);
            }
        }
        
        public static string FormatSRC0237_NotSupportValue(object arg0) {
            return FormatSRC0237_NotSupportValue(Culture, arg0);
        }
        
        public static string FormatSRC0237_NotSupportValue(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0237_NotSupportValue, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// SRC0261 is plain; SRC0230, SRC0214 and SRC0262 after it each take one argument.
        /// </summary>
        public static string SRC0261_InvalidExpressionForGroup {
            get {
                return ResourceManager.GetString("SRC0261_InvalidExpressionForGroup", resourceCulture);
            }
        }
        
        public static string SRC0230_AmbiguityResolvedAsInternalName {
            get {
                return ResourceManager.GetString("SRC0230_AmbiguityResolvedAsInternalName", resourceCulture);
            }
        }
        
        public static string FormatSRC0230_AmbiguityResolvedAsInternalName(object arg0) {
            return FormatSRC0230_AmbiguityResolvedAsInternalName(Culture, arg0);
        }
        
        public static string FormatSRC0230_AmbiguityResolvedAsInternalName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0230_AmbiguityResolvedAsInternalName, new object[] {
                        arg0});
        }
        
        public static string SRC0214_InvalidGroupName {
            get {
                return ResourceManager.GetString("SRC0214_InvalidGroupName", resourceCulture);
            }
        }
        
        public static string FormatSRC0214_InvalidGroupName(object arg0) {
            return FormatSRC0214_InvalidGroupName(Culture, arg0);
        }
        
        public static string FormatSRC0214_InvalidGroupName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0214_InvalidGroupName, new object[] {
                        arg0});
        }
        
        public static string SRC0262_ImageDoesNotExist {
            get {
                return ResourceManager.GetString("SRC0262_ImageDoesNotExist", resourceCulture);
            }
        }
        
        public static string FormatSRC0262_ImageDoesNotExist(object arg0) {
            return FormatSRC0262_ImageDoesNotExist(Culture, arg0);
        }
        
        public static string FormatSRC0262_ImageDoesNotExist(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0262_ImageDoesNotExist, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// The seven keys from here through SRC0260 have no Format companions.
        /// </summary>
        public static string SRC0286_InvalidPrefixExpression {
            get {
                return ResourceManager.GetString("SRC0286_InvalidPrefixExpression", resourceCulture);
            }
        }
        
        public static string SRC0290_OnlyOneUsingDataselectorClause {
            get {
                return ResourceManager.GetString("SRC0290_OnlyOneUsingDataselectorClause", resourceCulture);
            }
        }
        
        public static string SRC0255_MissingEndEvent {
            get {
                return ResourceManager.GetString("SRC0255_MissingEndEvent", resourceCulture);
            }
        }
        
        public static string SRC0284_ExpectingOpenParenthesisForEventDefinition {
            get {
                return ResourceManager.GetString("SRC0284_ExpectingOpenParenthesisForEventDefinition", resourceCulture);
            }
        }
        
        public static string SRC0282_ExpectingCloseParenthesisForEventDefinition {
            get {
                return ResourceManager.GetString("SRC0282_ExpectingCloseParenthesisForEventDefinition", resourceCulture);
            }
        }
        
        public static string SRC0285_ParametersOnlySupportedByControlEvents {
            get {
                return ResourceManager.GetString("SRC0285_ParametersOnlySupportedByControlEvents", resourceCulture);
            }
        }
        
        public static string SRC0260_ExtraParenthesis {
            get {
                return ResourceManager.GetString("SRC0260_ExtraParenthesis", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its helpers take two arguments.
        /// </summary>
        public static string SRC0208_DuplicatedEvent {
            get {
                return ResourceManager.GetString("SRC0208_DuplicatedEvent", resourceCulture);
            }
        }
        
        public static string FormatSRC0208_DuplicatedEvent(object arg0, object arg1) {
            return FormatSRC0208_DuplicatedEvent(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0208_DuplicatedEvent(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0208_DuplicatedEvent, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Takes one argument; SRC0267 below is plain.
        /// </summary>
        public static string SRC0242_ValidatedAsNonStandardFunction {
            get {
                return ResourceManager.GetString("SRC0242_ValidatedAsNonStandardFunction", resourceCulture);
            }
        }
        
        public static string FormatSRC0242_ValidatedAsNonStandardFunction(object arg0) {
            return FormatSRC0242_ValidatedAsNonStandardFunction(Culture, arg0);
        }
        
        public static string FormatSRC0242_ValidatedAsNonStandardFunction(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0242_ValidatedAsNonStandardFunction, new object[] {
                        arg0});
        }
        
        public static string SRC0267_RemoveParenthesisFromAssignment {
            get {
                return ResourceManager.GetString("SRC0267_RemoveParenthesisFromAssignment", resourceCulture);
            }
        }
        
        /// <summary>
        /// Takes one argument, unlike SRC0299 and SRC0301, which take two.
        /// </summary>
        public static string SRC0300_InvalidArgumentCountLastIsReturned {
            get {
                return ResourceManager.GetString("SRC0300_InvalidArgumentCountLastIsReturned", resourceCulture);
            }
        }
        
        public static string FormatSRC0300_InvalidArgumentCountLastIsReturned(object arg0) {
            return FormatSRC0300_InvalidArgumentCountLastIsReturned(Culture, arg0);
        }
        
        public static string FormatSRC0300_InvalidArgumentCountLastIsReturned(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0300_InvalidArgumentCountLastIsReturned, new object[] {
                        arg0});
        }
        
        public static string SRC0263_InvalidASCIIValue {
            get {
                return ResourceManager.GetString("SRC0263_InvalidASCIIValue", resourceCulture);
            }
        }
        
        public static string FormatSRC0263_InvalidASCIIValue(object arg0) {
            return FormatSRC0263_InvalidASCIIValue(Culture, arg0);
        }
        
        /// <summary>
        /// The helper does no conversion, so the caller's value type decides the output. Example:
        /// arg0 = 65 as an int renders "65", while the char 'A' renders "A".
        /// </summary>
        public static string FormatSRC0263_InvalidASCIIValue(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0263_InvalidASCIIValue, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Takes one argument; SRC0275 and SRC0276 below are plain.
        /// </summary>
        public static string SRC0220_ExpressionIsCommand {
            get {
                return ResourceManager.GetString("SRC0220_ExpressionIsCommand", resourceCulture);
            }
        }
        
        public static string FormatSRC0220_ExpressionIsCommand(object arg0) {
            return FormatSRC0220_ExpressionIsCommand(Culture, arg0);
        }
        
        public static string FormatSRC0220_ExpressionIsCommand(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0220_ExpressionIsCommand, new object[] {
                        arg0});
        }
        
        public static string SRC0275_LevelClauseAfterEvent {
            get {
                return ResourceManager.GetString("SRC0275_LevelClauseAfterEvent", resourceCulture);
            }
        }
        
        public static string SRC0276_LevelClauseOnlyInUserEvent {
            get {
                return ResourceManager.GetString("SRC0276_LevelClauseOnlyInUserEvent", resourceCulture);
            }
        }
        
        /// <summary>
        /// SRC0256 takes one argument; SRC0257 and SRC0258 below take two.
        /// </summary>
        public static string SRC0256_ExpectingAssignmentExpression {
            get {
                return ResourceManager.GetString("SRC0256_ExpectingAssignmentExpression", resourceCulture);
            }
        }
        
        public static string FormatSRC0256_ExpectingAssignmentExpression(object arg0) {
            return FormatSRC0256_ExpectingAssignmentExpression(Culture, arg0);
        }
        
        public static string FormatSRC0256_ExpectingAssignmentExpression(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0256_ExpectingAssignmentExpression, new object[] {
                        arg0});
        }
        
        public static string SRC0257_ExpectingAssignmentOperator {
            get {
                return ResourceManager.GetString("SRC0257_ExpectingAssignmentOperator", resourceCulture);
            }
        }
        
        public static string FormatSRC0257_ExpectingAssignmentOperator(object arg0, object arg1) {
            return FormatSRC0257_ExpectingAssignmentOperator(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0257_ExpectingAssignmentOperator(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0257_ExpectingAssignmentOperator, new object[] {
                        arg0,
                        arg1});
        }
        
        public static string SRC0258_ExpectingAssignmentValue {
            get {
                return ResourceManager.GetString("SRC0258_ExpectingAssignmentValue", resourceCulture);
            }
        }
        
        public static string FormatSRC0258_ExpectingAssignmentValue(object arg0, object arg1) {
            return FormatSRC0258_ExpectingAssignmentValue(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0258_ExpectingAssignmentValue(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0258_ExpectingAssignmentValue, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Takes one argument.
        /// </summary>
        public static string SRC0221_ExpressionIsDataselector {
            get {
                return ResourceManager.GetString("SRC0221_ExpressionIsDataselector", resourceCulture);
            }
        }
        
        public static string FormatSRC0221_ExpressionIsDataselector(object arg0) {
            return FormatSRC0221_ExpressionIsDataselector(Culture, arg0);
        }
        
        public static string FormatSRC0221_ExpressionIsDataselector(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0221_ExpressionIsDataselector, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Three keys share the DBChangesNotAllowed wording: SRC0251 here is plain text, while
        /// SRC0250 and SRC0249 each have one-argument helpers.
        /// </summary>
        public static string SRC0251_DBChangesNotAllowed {
            get {
                return ResourceManager.GetString("SRC0251_DBChangesNotAllowed", resourceCulture);
            }
        }
        
        public static string SRC0250_DBChangesNotAllowedFromEvent {
            get {
                return ResourceManager.GetString("SRC0250_DBChangesNotAllowedFromEvent", resourceCulture);
            }
        }
        
        public static string FormatSRC0250_DBChangesNotAllowedFromEvent(object arg0) {
            return FormatSRC0250_DBChangesNotAllowedFromEvent(Culture, arg0);
        }
        
        public static string FormatSRC0250_DBChangesNotAllowedFromEvent(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0250_DBChangesNotAllowedFromEvent, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Plain lookup.
        /// </summary>
        public static string SRC0264_OnlyControlPEMCanBeAssigned {
            get {
                return ResourceManager.GetString("SRC0264_OnlyControlPEMCanBeAssigned", resourceCulture);
            }
        }
        
        public static string SRC0249_DBChangesNotAllowed {
            get {
                return ResourceManager.GetString("SRC0249_DBChangesNotAllowed", resourceCulture);
            }
        }
        
        public static string FormatSRC0249_DBChangesNotAllowed(object arg0) {
            return FormatSRC0249_DBChangesNotAllowed(Culture, arg0);
        }
        
        public static string FormatSRC0249_DBChangesNotAllowed(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0249_DBChangesNotAllowed, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Its helpers take two arguments.
        /// </summary>
        public static string SRC0203_CanOnlyBeAssign {
            get {
                return ResourceManager.GetString("SRC0203_CanOnlyBeAssign", resourceCulture);
            }
        }
        
        public static string FormatSRC0203_CanOnlyBeAssign(object arg0, object arg1) {
            return FormatSRC0203_CanOnlyBeAssign(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0203_CanOnlyBeAssign(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0203_CanOnlyBeAssign, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// SRC0240 and SRC0243 each take one argument.
        /// </summary>
        public static string SRC0240_UnexpectedImage {
            get {
                return ResourceManager.GetString("SRC0240_UnexpectedImage", resourceCulture);
            }
        }
        
        public static string FormatSRC0240_UnexpectedImage(object arg0) {
            return FormatSRC0240_UnexpectedImage(Culture, arg0);
        }
        
        public static string FormatSRC0240_UnexpectedImage(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0240_UnexpectedImage, new object[] {
                        arg0});
        }
        
        public static string SRC0243_AmbiguityResolvedAsCallableObject {
            get {
                return ResourceManager.GetString("SRC0243_AmbiguityResolvedAsCallableObject", resourceCulture);
            }
        }
        
        public static string FormatSRC0243_AmbiguityResolvedAsCallableObject(object arg0) {
            return FormatSRC0243_AmbiguityResolvedAsCallableObject(Culture, arg0);
        }
        
        public static string FormatSRC0243_AmbiguityResolvedAsCallableObject(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0243_AmbiguityResolvedAsCallableObject, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Its helpers take two arguments; SRC0017 below is plain.
        /// </summary>
        public static string SRC0016_GeneralSerializingObjectPartError {
            get {
                return ResourceManager.GetString("SRC0016_GeneralSerializingObjectPartError", resourceCulture);
            }
        }
        
        public static string FormatSRC0016_GeneralSerializingObjectPartError(object arg0, object arg1) {
            return FormatSRC0016_GeneralSerializingObjectPartError(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0016_GeneralSerializingObjectPartError(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0016_GeneralSerializingObjectPartError, new object[] {
                        arg0,
                        arg1});
        }
        
        public static string SRC0017_GeneralSerializingError {
            get {
                return ResourceManager.GetString("SRC0017_GeneralSerializingError", resourceCulture);
            }
        }
        
        /// <summary>
        /// Takes one argument; SRC0292 below is plain, and SRC0236 after it takes one.
        /// </summary>
        public static string SRC0223_DeprecatedProperty {
            get {
                return ResourceManager.GetString("SRC0223_DeprecatedProperty", resourceCulture);
            }
        }
        
        public static string FormatSRC0223_DeprecatedProperty(object arg0) {
            return FormatSRC0223_DeprecatedProperty(Culture, arg0);
        }
        
        public static string FormatSRC0223_DeprecatedProperty(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0223_DeprecatedProperty, new object[] {
                        arg0});
        }
        
        public static string SRC0292_AmbiguityBetweenAttAndDom {
            get {
                return ResourceManager.GetString("SRC0292_AmbiguityBetweenAttAndDom", resourceCulture);
            }
        }
        
        public static string SRC0236_AttributeNotInTransactionStructure {
            get {
                return ResourceManager.GetString("SRC0236_AttributeNotInTransactionStructure", resourceCulture);
            }
        }
        
        public static string FormatSRC0236_AttributeNotInTransactionStructure(object arg0) {
            return FormatSRC0236_AttributeNotInTransactionStructure(Culture, arg0);
        }
        
        public static string FormatSRC0236_AttributeNotInTransactionStructure(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0236_AttributeNotInTransactionStructure, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// The four keys from here through SRC0270 have no Format companions.
        /// </summary>
        public static string SRC0280_ExpectingForClause {
            get {
                return ResourceManager.GetString("SRC0280_ExpectingForClause", resourceCulture);
            }
        }
        
        public static string SRC0279_ExpectingEventReservedWord {
            get {
                return ResourceManager.GetString("SRC0279_ExpectingEventReservedWord", resourceCulture);
            }
        }
        
        public static string SRC0281_ExpectingSubReservedWord {
            get {
                return ResourceManager.GetString("SRC0281_ExpectingSubReservedWord", resourceCulture);
            }
        }
        
        public static string SRC0270_InvalidCallableObjectExpression {
            get {
                return ResourceManager.GetString("SRC0270_InvalidCallableObjectExpression", resourceCulture);
            }
        }
        
        /// <summary>
        /// Takes one argument; SRC0226 below takes two.
        /// </summary>
        public static string SRC0289_InvalidThemeClass {
            get {
                return ResourceManager.GetString("SRC0289_InvalidThemeClass", resourceCulture);
            }
        }
        
        public static string FormatSRC0289_InvalidThemeClass(object arg0) {
            return FormatSRC0289_InvalidThemeClass(Culture, arg0);
        }
        
        public static string FormatSRC0289_InvalidThemeClass(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0289_InvalidThemeClass, new object[] {
                        arg0});
        }
        
        public static string SRC0226_AmbiguityBetweenObjects {
            get {
                return ResourceManager.GetString("SRC0226_AmbiguityBetweenObjects", resourceCulture);
            }
        }
        
        public static string FormatSRC0226_AmbiguityBetweenObjects(object arg0, object arg1) {
            return FormatSRC0226_AmbiguityBetweenObjects(Culture, arg0, arg1);
        }
        
        public static string FormatSRC0226_AmbiguityBetweenObjects(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SRC0226_AmbiguityBetweenObjects, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// SRC0246 and SRC0269 each take one argument.
        /// </summary>
        public static string SRC0246_CallToBeDefinedObject {
            get {
                return ResourceManager.GetString("SRC0246_CallToBeDefinedObject", resourceCulture);
            }
        }
        
        public static string FormatSRC0246_CallToBeDefinedObject(object arg0) {
            return FormatSRC0246_CallToBeDefinedObject(Culture, arg0);
        }
        
        public static string FormatSRC0246_CallToBeDefinedObject(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0246_CallToBeDefinedObject, new object[] {
                        arg0});
        }
        
        public static string SRC0269_InvalidModule {
            get {
                return ResourceManager.GetString("SRC0269_InvalidModule", resourceCulture);
            }
        }
        
        public static string FormatSRC0269_InvalidModule(object arg0) {
            return FormatSRC0269_InvalidModule(Culture, arg0);
        }
        
        public static string FormatSRC0269_InvalidModule(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0269_InvalidModule, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// The four keys from here through SRC0083 are plain lookups.
        /// </summary>
        public static string SRC0081_InvalidExpressionInCondition {
            get {
                return ResourceManager.GetString("SRC0081_InvalidExpressionInCondition", resourceCulture);
            }
        }
        
        /// <summary>
        /// SRC0054 further down shares this suffix and, unlike this key, has a one-argument helper.
        /// </summary>
        public static string SRC0051_UnexpectedExpression {
            get {
                return ResourceManager.GetString("SRC0051_UnexpectedExpression", resourceCulture);
            }
        }
        
        public static string SRC0082_InvalidSecondOperatorExpression {
            get {
                return ResourceManager.GetString("SRC0082_InvalidSecondOperatorExpression", resourceCulture);
            }
        }
        
        public static string SRC0083_InvalidExpressionAfterOn {
            get {
                return ResourceManager.GetString("SRC0083_InvalidExpressionAfterOn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Takes one argument.
        /// </summary>
        public static string SRC0052_UnexpectedCommand {
            get {
                return ResourceManager.GetString("SRC0052_UnexpectedCommand", resourceCulture);
            }
        }
        
        public static string FormatSRC0052_UnexpectedCommand(object arg0) {
            return FormatSRC0052_UnexpectedCommand(Culture, arg0);
        }
        
        public static string FormatSRC0052_UnexpectedCommand(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0052_UnexpectedCommand, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// A long run of plain lookups starts here. Between here and SRC0120, only SRC0084,
        /// SRC0101, SRC0053, SRC0054 and SRC0105 have Format helpers.
        /// </summary>
        public static string SRC0057_MissedEndif {
            get {
                return ResourceManager.GetString("SRC0057_MissedEndif", resourceCulture);
            }
        }
        
        public static string SRC0058_MissedEnddo {
            get {
                return ResourceManager.GetString("SRC0058_MissedEnddo", resourceCulture);
            }
        }
        
        public static string SRC0067_ExpectingDefinedbyAttList {
            get {
                return ResourceManager.GetString("SRC0067_ExpectingDefinedbyAttList", resourceCulture);
            }
        }
        
        public static string SRC0069_ExpectingPEMAfterDot {
            get {
                return ResourceManager.GetString("SRC0069_ExpectingPEMAfterDot", resourceCulture);
            }
        }
        
        public static string SRC0059_MissedEndfor {
            get {
                return ResourceManager.GetString("SRC0059_MissedEndfor", resourceCulture);
            }
        }
        
        public static string SRC0060_MissedEndcase {
            get {
                return ResourceManager.GetString("SRC0060_MissedEndcase", resourceCulture);
            }
        }
        
        public static string SRC0061_MissedCase {
            get {
                return ResourceManager.GetString("SRC0061_MissedCase", resourceCulture);
            }
        }
        
        public static string SRC0080_MissedEnd {
            get {
                return ResourceManager.GetString("SRC0080_MissedEnd", resourceCulture);
            }
        }
        
        public static string SRC0070_ExpectingVariableAfterFor {
            get {
                return ResourceManager.GetString("SRC0070_ExpectingVariableAfterFor", resourceCulture);
            }
        }
        
        public static string SRC0071_ExpectingVariable {
            get {
                return ResourceManager.GetString("SRC0071_ExpectingVariable", resourceCulture);
            }
        }
        
        public static string SRC0084_InvalidExpressionAfterVariable {
            get {
                return ResourceManager.GetString("SRC0084_InvalidExpressionAfterVariable", resourceCulture);
            }
        }
        
        public static string FormatSRC0084_InvalidExpressionAfterVariable(object arg0) {
            return FormatSRC0084_InvalidExpressionAfterVariable(Culture, arg0);
        }
        
        public static string FormatSRC0084_InvalidExpressionAfterVariable(global::System.IFormatProvider provider, object arg0) {
            // A text with no placeholders still passes through string.Format here. It comes back
            // unchanged except that doubled braces collapse to single ones, so "{{x}}" returns
            // "{x}".
            return string.Format(provider, SRC0084_InvalidExpressionAfterVariable, new object[] {
                        arg0});
        }
        
        public static string SRC0072_ExpectingExpressionForAssign {
            get {
                return ResourceManager.GetString("SRC0072_ExpectingExpressionForAssign", resourceCulture);
            }
        }
        
        public static string SRC0074_ExpectingToClauseInFor {
            get {
                return ResourceManager.GetString("SRC0074_ExpectingToClauseInFor", resourceCulture);
            }
        }
        
        public static string SRC0085_ExpectingStepExpression {
            get {
                return ResourceManager.GetString("SRC0085_ExpectingStepExpression", resourceCulture);
            }
        }
        
        public static string SRC0065_MissedEventName {
            get {
                return ResourceManager.GetString("SRC0065_MissedEventName", resourceCulture);
            }
        }
        
        public static string SRC0066_MissedSubroutineName {
            get {
                return ResourceManager.GetString("SRC0066_MissedSubroutineName", resourceCulture);
            }
        }
        
        public static string SRC0062_MissedEndsub {
            get {
                return ResourceManager.GetString("SRC0062_MissedEndsub", resourceCulture);
            }
        }
        
        public static string SRC0086_CodeMustBeInsideEventOrSub {
            get {
                return ResourceManager.GetString("SRC0086_CodeMustBeInsideEventOrSub", resourceCulture);
            }
        }
        
        public static string SRC0077_ExpectingDataviewName {
            get {
                return ResourceManager.GetString("SRC0077_ExpectingDataviewName", resourceCulture);
            }
        }
        
        public static string SRC0063_MissedXendnew {
            get {
                return ResourceManager.GetString("SRC0063_MissedXendnew", resourceCulture);
            }
        }
        
        public static string SRC0087_NewCommandOutOfScope {
            get {
                return ResourceManager.GetString("SRC0087_NewCommandOutOfScope", resourceCulture);
            }
        }
        
        public static string SRC0064_MissedEndnew {
            get {
                return ResourceManager.GetString("SRC0064_MissedEndnew", resourceCulture);
            }
        }
        
        public static string SRC0076_ExpectingOrderItem {
            get {
                return ResourceManager.GetString("SRC0076_ExpectingOrderItem", resourceCulture);
            }
        }
        
        public static string SRC0088_InvalidOrderExpression {
            get {
                return ResourceManager.GetString("SRC0088_InvalidOrderExpression", resourceCulture);
            }
        }
        
        public static string SRC0089_ExpectingSubroutine {
            get {
                return ResourceManager.GetString("SRC0089_ExpectingSubroutine", resourceCulture);
            }
        }
        
        public static string SRC0090_InvalidControlExpression {
            get {
                return ResourceManager.GetString("SRC0090_InvalidControlExpression", resourceCulture);
            }
        }
        
        public static string SRC0091_ExpectingDataselectorName {
            get {
                return ResourceManager.GetString("SRC0091_ExpectingDataselectorName", resourceCulture);
            }
        }
        
        public static string SRC0092_ExpectingDataselectorSignature {
            get {
                return ResourceManager.GetString("SRC0092_ExpectingDataselectorSignature", resourceCulture);
            }
        }
        
        public static string SRC0099_ExpectingNumericExpressionAfterTo {
            get {
                return ResourceManager.GetString("SRC0099_ExpectingNumericExpressionAfterTo", resourceCulture);
            }
        }
        
        public static string SRC0100_ExpectingNumberAfterStep {
            get {
                return ResourceManager.GetString("SRC0100_ExpectingNumberAfterStep", resourceCulture);
            }
        }
        
        public static string SRC0101_ExpectingCallableObjectSignature {
            get {
                return ResourceManager.GetString("SRC0101_ExpectingCallableObjectSignature", resourceCulture);
            }
        }
        
        /// <summary>
        /// Takes one argument.
        /// </summary>
        public static string FormatSRC0101_ExpectingCallableObjectSignature(object arg0) {
            return FormatSRC0101_ExpectingCallableObjectSignature(Culture, arg0);
        }
        
        public static string FormatSRC0101_ExpectingCallableObjectSignature(global::System.IFormatProvider provider, object arg0) {
            // Only slot {0} is filled; the text may use it once, several times or not at all
            // without error.
            return string.Format(provider, SRC0101_ExpectingCallableObjectSignature, new object[] {
                        arg0});
        }
        
        public static string SRC0102_ExpectingCommaSeparator {
            get {
                return ResourceManager.GetString("SRC0102_ExpectingCommaSeparator", resourceCulture);
            }
        }
        
        public static string SRC0103_ExpectingParenthesisAfterNew {
            get {
                return ResourceManager.GetString("SRC0103_ExpectingParenthesisAfterNew", resourceCulture);
            }
        }
        
        public static string SRC0053_InvalidCharacter {
            get {
                return ResourceManager.GetString("SRC0053_InvalidCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        /// Takes one argument.
        /// </summary>
        public static string FormatSRC0053_InvalidCharacter(object arg0) {
            return FormatSRC0053_InvalidCharacter(Culture, arg0);
        }
        
        public static string FormatSRC0053_InvalidCharacter(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0053_InvalidCharacter, new object[] {
                        arg0});
        }
        
        public static string SRC0054_UnexpectedExpression {
            get {
                return ResourceManager.GetString("SRC0054_UnexpectedExpression", resourceCulture);
            }
        }
        
        public static string FormatSRC0054_UnexpectedExpression(object arg0) {
            return FormatSRC0054_UnexpectedExpression(Culture, arg0);
        }
        
        /// <summary>
        /// Alignment in the text applies as well. Example: {0,5} with arg0 = 42 gives three spaces
        /// followed by "42", and {0,-5} pads on the right instead.
        /// </summary>
        public static string FormatSRC0054_UnexpectedExpression(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0054_UnexpectedExpression, new object[] {
                        arg0});
        }
        
        public static string SRC0055_MissedEndCondition {
            get {
                return ResourceManager.GetString("SRC0055_MissedEndCondition", resourceCulture);
            }
        }
        
        public static string SRC0056_MissedEndRule {
            get {
                return ResourceManager.GetString("SRC0056_MissedEndRule", resourceCulture);
            }
        }
        
        public static string SRC0104_UnrecoverableRulesError {
            get {
                return ResourceManager.GetString("SRC0104_UnrecoverableRulesError", resourceCulture);
            }
        }
        
        public static string SRC0105_InvalidExpressionAfterCommand {
            get {
                return ResourceManager.GetString("SRC0105_InvalidExpressionAfterCommand", resourceCulture);
            }
        }
        
        /// <summary>
        /// Takes one argument.
        /// </summary>
        public static string FormatSRC0105_InvalidExpressionAfterCommand(object arg0) {
            return FormatSRC0105_InvalidExpressionAfterCommand(Culture, arg0);
        }
        
        public static string FormatSRC0105_InvalidExpressionAfterCommand(global::System.IFormatProvider provider, object arg0) {
            // Both overloads are public, so code outside this assembly can format this text with
            // any provider even though it cannot set the internal Culture.
            return string.Format(provider, SRC0105_InvalidExpressionAfterCommand, new object[] {
                        arg0});
        }
        
        public static string SRC0068_ExpectingOrderAttList {
            get {
                return ResourceManager.GetString("SRC0068_ExpectingOrderAttList", resourceCulture);
            }
        }
        
        public static string SRC0106_UnexpectedDateConstantChar {
            get {
                return ResourceManager.GetString("SRC0106_UnexpectedDateConstantChar", resourceCulture);
            }
        }
        
        public static string SRC0078_ExpectingEndBlockCode {
            get {
                return ResourceManager.GetString("SRC0078_ExpectingEndBlockCode", resourceCulture);
            }
        }
        
        public static string SRC0107_UnexpectedOpenBraceChar {
            get {
                return ResourceManager.GetString("SRC0107_UnexpectedOpenBraceChar", resourceCulture);
            }
        }
        
        public static string SRC0075_ExpectingByClause {
            get {
                return ResourceManager.GetString("SRC0075_ExpectingByClause", resourceCulture);
            }
        }
        
        public static string SRC0093_ExpectingAttribute {
            get {
                return ResourceManager.GetString("SRC0093_ExpectingAttribute", resourceCulture);
            }
        }
        
        public static string SRC0094_ExpectingPrintblockName {
            get {
                return ResourceManager.GetString("SRC0094_ExpectingPrintblockName", resourceCulture);
            }
        }
        
        public static string SRC0108_MissedEndBlockComment {
            get {
                return ResourceManager.GetString("SRC0108_MissedEndBlockComment", resourceCulture);
            }
        }
        
        public static string SRC0109_MissedStartBlockComment {
            get {
                return ResourceManager.GetString("SRC0109_MissedStartBlockComment", resourceCulture);
            }
        }
        
        public static string SRC0110_MissedOpenBrace {
            get {
                return ResourceManager.GetString("SRC0110_MissedOpenBrace", resourceCulture);
            }
        }
        
        public static string SRC0111_MissedRootGroup {
            get {
                return ResourceManager.GetString("SRC0111_MissedRootGroup", resourceCulture);
            }
        }
        
        public static string SRC0112_MissedCloseBrace {
            get {
                return ResourceManager.GetString("SRC0112_MissedCloseBrace", resourceCulture);
            }
        }
        
        public static string SRC0079_ExpectingValueToAssign {
            get {
                return ResourceManager.GetString("SRC0079_ExpectingValueToAssign", resourceCulture);
            }
        }
        
        public static string SRC0095_ExpectingOutputName {
            get {
                return ResourceManager.GetString("SRC0095_ExpectingOutputName", resourceCulture);
            }
        }
        
        public static string SRC0096_InvalidExpressionAfterInput {
            get {
                return ResourceManager.GetString("SRC0096_InvalidExpressionAfterInput", resourceCulture);
            }
        }
        
        public static string SRC0097_ExpectingProperty {
            get {
                return ResourceManager.GetString("SRC0097_ExpectingProperty", resourceCulture);
            }
        }
        
        public static string SRC0113_MissedCloseGroupBrace {
            get {
                return ResourceManager.GetString("SRC0113_MissedCloseGroupBrace", resourceCulture);
            }
        }
        
        public static string SRC0098_ExpectingIfCondition {
            get {
                return ResourceManager.GetString("SRC0098_ExpectingIfCondition", resourceCulture);
            }
        }
        
        public static string SRC0114_UnexpectedVariableExpression {
            get {
                return ResourceManager.GetString("SRC0114_UnexpectedVariableExpression", resourceCulture);
            }
        }
        
        public static string SRC0115_ExpectingSubgroup {
            get {
                return ResourceManager.GetString("SRC0115_ExpectingSubgroup", resourceCulture);
            }
        }
        
        public static string SRC0116_OtherwiseMustBeLastClause {
            get {
                return ResourceManager.GetString("SRC0116_OtherwiseMustBeLastClause", resourceCulture);
            }
        }
        
        public static string SRC0117_InvalidDefinedbyClause {
            get {
                return ResourceManager.GetString("SRC0117_InvalidDefinedbyClause", resourceCulture);
            }
        }
        
        public static string SRC0073_ExpectingCollectionExpression {
            get {
                return ResourceManager.GetString("SRC0073_ExpectingCollectionExpression", resourceCulture);
            }
        }
        
        public static string SRC0118_MissedSemicolon {
            get {
                return ResourceManager.GetString("SRC0118_MissedSemicolon", resourceCulture);
            }
        }
        
        public static string SRC0119_InvalidSemicolon {
            get {
                return ResourceManager.GetString("SRC0119_InvalidSemicolon", resourceCulture);
            }
        }
        
        public static string SRC0120_SubroutineNameAreUntranslatable {
            get {
                return ResourceManager.GetString("SRC0120_SubroutineNameAreUntranslatable", resourceCulture);
            }
        }
        
        /// <summary>
        /// The example keys from here through CommandSyntax_Event_Example, plus
        /// SupportedGrammarExample, are plain lookups returned unchanged.
        /// </summary>
        public static string CommandSyntax_ForToStep_Example {
            get {
                return ResourceManager.GetString("CommandSyntax_ForToStep_Example", resourceCulture);
            }
        }
        
        public static string CommandSyntax_ForIn_Example {
            get {
                return ResourceManager.GetString("CommandSyntax_ForIn_Example", resourceCulture);
            }
        }
        
        public static string CommandSyntax_New_Example {
            get {
                return ResourceManager.GetString("CommandSyntax_New_Example", resourceCulture);
            }
        }
        
        public static string RuleSyntax_Reference_Example {
            get {
                return ResourceManager.GetString("RuleSyntax_Reference_Example", resourceCulture);
            }
        }
        
        public static string FormulaSyntax_If_Example {
            get {
                return ResourceManager.GetString("FormulaSyntax_If_Example", resourceCulture);
            }
        }
        
        public static string CommandSyntax_Subgroup_Example {
            get {
                return ResourceManager.GetString("CommandSyntax_Subgroup_Example", resourceCulture);
            }
        }
        
        public static string CommandSyntax_Event_Example {
            get {
                return ResourceManager.GetString("CommandSyntax_Event_Example", resourceCulture);
            }
        }
        
        public static string SupportedGrammarExample {
            get {
                return ResourceManager.GetString("SupportedGrammarExample", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListItemOrExpression and ListItemAndExpression have no helpers, like ListItemSeparator
        /// near the top.
        /// </summary>
        public static string ListItemOrExpression {
            get {
                return ResourceManager.GetString("ListItemOrExpression", resourceCulture);
            }
        }
        
        public static string ListItemAndExpression {
            get {
                return ResourceManager.GetString("ListItemAndExpression", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain lookup.
        /// </summary>
        public static string SRC0019_Error {
            get {
                return ResourceManager.GetString("SRC0019_Error", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ConflictingExpression keys from here through ConflictingExpressionArray, together
        /// with the Image and Datatype ones after SRC0018, are all plain lookups.
        /// </summary>
        public static string ConflictingExpressionAttribute {
            get {
                return ResourceManager.GetString("ConflictingExpressionAttribute", resourceCulture);
            }
        }
        
        public static string ConflictingExpressionDomain {
            get {
                return ResourceManager.GetString("ConflictingExpressionDomain", resourceCulture);
            }
        }
        
        public static string ConflictingExpressionControl {
            get {
                return ResourceManager.GetString("ConflictingExpressionControl", resourceCulture);
            }
        }
        
        public static string ConflictingExpressionVariable {
            get {
                return ResourceManager.GetString("ConflictingExpressionVariable", resourceCulture);
            }
        }
        
        public static string ConflictingExpressionReservedWord {
            get {
                return ResourceManager.GetString("ConflictingExpressionReservedWord", resourceCulture);
            }
        }
        
        public static string ConflictingExpressionExceptionName {
            get {
                return ResourceManager.GetString("ConflictingExpressionExceptionName", resourceCulture);
            }
        }
        
        public static string ConflictingExpressionCallableObject {
            get {
                return ResourceManager.GetString("ConflictingExpressionCallableObject", resourceCulture);
            }
        }
        
        public static string ConflictingExpressionArray {
            get {
                return ResourceManager.GetString("ConflictingExpressionArray", resourceCulture);
            }
        }
        
        /// <summary>
        /// Has a one-argument helper, unlike SRC0014 near the top, which is returned as raw text.
        /// </summary>
        public static string SRC0018_GeneralParsingErrorAt {
            get {
                return ResourceManager.GetString("SRC0018_GeneralParsingErrorAt", resourceCulture);
            }
        }
        
        public static string FormatSRC0018_GeneralParsingErrorAt(object arg0) {
            return FormatSRC0018_GeneralParsingErrorAt(Culture, arg0);
        }
        
        public static string FormatSRC0018_GeneralParsingErrorAt(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0018_GeneralParsingErrorAt, new object[] {
                        arg0});
        }
        
        public static string ConflictingExpressionImage {
            get {
                return ResourceManager.GetString("ConflictingExpressionImage", resourceCulture);
            }
        }
        
        public static string ConflictingExpressionDatatype {
            get {
                return ResourceManager.GetString("ConflictingExpressionDatatype", resourceCulture);
            }
        }
        
        /// <summary>
        /// SRC0001 through SRC0003 each have one-argument helpers.
        /// </summary>
        public static string SRC0001_GeneralException {
            get {
                return ResourceManager.GetString("SRC0001_GeneralException", resourceCulture);
            }
        }
        
        public static string FormatSRC0001_GeneralException(object arg0) {
            return FormatSRC0001_GeneralException(Culture, arg0);
        }
        
        public static string FormatSRC0001_GeneralException(global::System.IFormatProvider provider, object arg0) {
            // If the text is found under a culture other than the one requested, the provider used
            // here is still the one passed in, so text and number formatting can follow different
            // cultures.
            return string.Format(provider, SRC0001_GeneralException, new object[] {
                        arg0});
        }
        
        public static string SRC0002_AttributeException {
            get {
                return ResourceManager.GetString("SRC0002_AttributeException", resourceCulture);
            }
        }
        
        public static string FormatSRC0002_AttributeException(object arg0) {
            return FormatSRC0002_AttributeException(Culture, arg0);
        }
        
        public static string FormatSRC0002_AttributeException(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0002_AttributeException, new object[] {
                        arg0});
        }
        
        public static string SRC0003_ExceptionLoadingRulesDefinitions {
            get {
                return ResourceManager.GetString("SRC0003_ExceptionLoadingRulesDefinitions", resourceCulture);
            }
        }
        
        public static string FormatSRC0003_ExceptionLoadingRulesDefinitions(object arg0) {
            return FormatSRC0003_ExceptionLoadingRulesDefinitions(Culture, arg0);
        }
        
        public static string FormatSRC0003_ExceptionLoadingRulesDefinitions(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SRC0003_ExceptionLoadingRulesDefinitions, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// The last key with helpers; they take three arguments, which fill {0} to {2}.
        /// </summary>
        public static string TokenInvalidReference {
            get {
                return ResourceManager.GetString("TokenInvalidReference", resourceCulture);
            }
        }
        
        /// <summary>
        /// A three-argument call always resolves here, because the provider form needs four.
        /// </summary>
        public static string FormatTokenInvalidReference(object arg0, object arg1, object arg2) {
            return FormatTokenInvalidReference(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatTokenInvalidReference(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            // Example: with the text "{2}:{0}:{1}" and arguments "a", "b" and "c", the result is
            // "c:a:b".
            return string.Format(provider, TokenInvalidReference, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Neither of the last two keys has a Format helper; each read returns the raw text for its
        /// key under resourceCulture.
        /// </summary>
        public static string SRC0020_0050 {
            get {
                return ResourceManager.GetString("SRC0020_0050", resourceCulture);
            }
        }
        
        /// <summary>
        /// A new entry needs a property whose literal matches the new key exactly, plus Format
        /// overloads sized to its placeholder count if its text has placeholders.
        /// </summary>
        public static string SRC0121_0200 {
            get {
                return ResourceManager.GetString("SRC0121_0200", resourceCulture);
            }
        }
    }
}
