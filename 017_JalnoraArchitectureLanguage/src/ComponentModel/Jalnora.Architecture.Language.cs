/*
 * Declares the shared contracts and enumerations of a parser for a knowledge-base language, and
 * holds no executable code. IParserEngine takes source text as a string or an IParserBuffer, can
 * hand tokens to an IParserTokenizer, and exposes results as OutputMessages, TokenData or a parsed
 * structure. IParserData gathers name lookups, message writers and a ParserDataFlags mask.
 * IFactories hands out per-kind factories, which turn Parser.Data records into IParserObjectBase
 * wrappers. The enums carry implicit or bit values, so renumbering or reusing a value changes what
 * stored or combined values mean.
 */
namespace Jalnora.Architecture.Language.ComponentModel
{
    using System;

    /// <summary>
    /// Members take implicit values: System 0, User 1, Control 2, ProcessEvent 3, Unquoted 4,
    /// Quoted 5, Undefined 6. The default value is therefore System, not Undefined. Inserting a
    /// member before Undefined shifts every later value by one.
    /// </summary>
    public enum EventDefinitionType
    {
        System,
        User,
        Control,
        // A quoted name: an event the object's own code raises and handles.
        ProcessEvent,
        // How the merge tokenizer (082) tells an event name: a plain identifier, a quoted string, another string.
        Unquoted,
        Quoted,
        Undefined
    }
}

namespace Jalnora.Architecture.Language.Datatypes
{
    using Jalnora.Architecture.Datatypes;
    using System;

    /// <summary>
    /// Pairs a type name and an unsigned 64-bit value with a lookup. Given an int type code, the
    /// lookup returns an IParameterValueRangeInfo for that code.
    /// </summary>
    public interface IGxTypedObjectInfo
    {
        string Type { get; }
        ulong Value { get; }

        IParameterValueRangeInfo GetRangeForValue(int type);
    }

    public interface IModuleProvider
    {
        bool HasModule { get; }
        System.Collections.Generic.IEnumerable<Common.Objects.Module> Modules { get; }
    }

    /// <summary>
    /// Describes allowed values in two ways: an explicit string list in Values and integer bounds
    /// in Mininum and Maximum. Nothing here says whether the bounds are inclusive, so read the
    /// implementing class before comparing against them.
    /// </summary>
    public interface IParameterValueRangeInfo
    {
        string[] Values { get; }

        int Mininum { get; }
        int Maximum { get; }
    }

    /// <summary>
    /// Extends the method and member information with a condition: SupportsCondition says whether a
    /// rule may carry one, and ConditionType gives its kind as an int code.
    /// </summary>
    public interface IRuleDefinitionInfo : IMethodInfo, IMemberInfo, IBaseInfo
    {
        int ConditionType { get; }
        bool SupportsCondition { get; }
    }
}

namespace Jalnora.Architecture.Language.Datatypes.External
{
    using Jalnora.Architecture.Datatypes;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A class definition exposes its modifiers as IModifierDefinition items, each with an array of
    /// string values.
    /// </summary>
    public interface IClassDefinition : ITypedObjectInfo, IBaseInfo
    {
        IEnumerable<IModifierDefinition> Modifiers { get; }
    }

    /// <summary>
    /// Parent and Datatype are both IClassDefinition, so the class a member refers to can be
    /// inspected with the same modifier API as the member itself.
    /// </summary>
    public interface IMemberDefinition : IMemberInfo, IBaseInfo
    {
        IClassDefinition Parent { get; }
        IClassDefinition Datatype { get; }
        IEnumerable<IModifierDefinition> Modifiers { get; }

        /// <summary>
        /// All three lookups take a modifier name. GetModifierValue returns a single string, while
        /// GetModifierValues returns a sequence for modifiers that carry several values.
        /// </summary>
        bool HasModifier(string name);
        string GetModifierValue(string name);
        IEnumerable<string> GetModifierValues(string name);
    }

    public interface IModifierDefinition : IBaseInfo
    {
        string[] Values { get; }
    }
}

namespace Jalnora.Architecture.Language.Parser
{
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Language.ComponentModel;
    using Jalnora.Architecture.Language.Parser.Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;

    /// <summary>
    /// A line-oriented source reader: GetNextLine returns one line per call and IsEmpty lets the
    /// reader stop. RestoreUnsupportedChars takes a character position and a text and returns a
    /// text, the same shape as IParserManager.RestoreUnsupportedCharacters.
    /// </summary>
    public interface IParserBuffer
    {
        string GetNextLine();
        void Initialize();
        bool IsEmpty();
        string RestoreUnsupportedChars(int charPosition, string text);
    }

    /// <summary>
    /// The context a parse works against: message writers, lookups of knowledge-base objects by
    /// name, and the settings of the current parse.
    /// </summary>
    public interface IParserData
    {
        void TraceError(string message);
        void WriteError(string message);
        void WriteError(string message, Exception ex);
        /// <summary>
        /// Locates an error by row and character; the exception is optional and defaults to null.
        /// </summary>
        void WriteError(int rowNumber, int charNumber, string message, Exception ex = null);
        void WriteWarning(int rowNumber, int charNumber, string message);
        /// <summary>
        /// The general form of the writers above: the TraceLevel chooses error, warning or other
        /// severity, with the same row, character and optional exception.
        /// </summary>
        void WriteMessage(TraceLevel tlevel, int rowNumber, int charNumber, string message, Exception ex = null);

        KBObject GetAttributeByName(string name);
        KBObject GetDomainByName(string name);
        KBObject GetEnumeratedDomainByName(string name);

        ResolveResult GetCallableObjectByName(string name);
        /// <summary>
        /// The ParserGetObject option selects what happens when the name is not found, from
        /// DoNotCreate to the create variants.
        /// </summary>
        ResolveResult GetCallableObjectByName(string name, ParserGetObject option);
        /// <summary>
        /// The type Guid is nullable, so a call may pass only the name.
        /// </summary>
        ResolveResult GetCallableObjectByTypeName(Guid? type, string name);
        /// <summary>
        /// Follows the Try pattern: the bool result says whether a class was found, and objClass
        /// holds it only when true.
        /// </summary>
        bool TryGetObjectClass(KBObject obj, out int objClass);

        KBObject GetImageByName(string name);
        KBObject GetThemeClassByName(string name);

        IEnumerable<KBObject> GetObjectByName(Guid type, string name);
        /// <summary>
        /// Besides the bool answer, returns through types the ExpressionType of the output group
        /// named by name.
        /// </summary>
        bool IsValidOutputGroup(Objects.IParserAttributeName name, out ExpressionType types);

        Guid PartType { get; }
        ParserInfo Info { get; set; }
        Jalnora.Common.Diagnostics.OutputMessages Messages { get; }
        Dictionary<string, object> Context { get; }
        bool HasErrors { get; }
        /// <summary>
        /// These flags are read-only, unlike Flags below, which callers may replace as a whole
        /// mask.
        /// </summary>
        bool OnlyStandards { get; }
        bool IsImporting { get; }
        bool IsSilent { get; }
        bool IsConverting { get; }

        AttributeFinder AttributeFinder { get; set; }
        /// <summary>
        /// A ParserDataFlags mask. Callers combine bits with | and test them with &amp;, for
        /// example (Flags &amp; ParserDataFlags.Silent) != 0.
        /// </summary>
        ParserDataFlags Flags { get; set; }
    }

    /// <summary>
    /// Text reaches the engine either as a string or through an IParserBuffer built by
    /// GetStringBuffer. Conversions between source and string form take the ParserInfo that governs
    /// them.
    /// </summary>
    public interface IParserEngine
    {
        IParserBuffer GetStringBuffer(string text);
        string ConvertSourceToString(ParserInfo info, string source);
        string ConvertStringToSource(ParserInfo info, string text);
        /// <summary>
        /// ConvertToSource and the Tokenize overloads that take no text act on whatever text and
        /// state the engine already holds. They return their success as a bool, with the converted
        /// source in the out parameter.
        /// </summary>
        bool ConvertToSource(out string source);
        string ConvertSourceToProlog(ParserInfo info, string source, bool ignorePosition);
        bool ParseFormula(ParserInfo info, IParserBuffer buffer);
        bool ParseSource(ParserInfo info, IParserBuffer buffer);
        /// <summary>
        /// Fills the OutputMessages the caller passes in, rather than returning a new collection.
        /// </summary>
        bool GetReferences(Jalnora.Common.Diagnostics.OutputMessages references);
        bool Validate(ParserInfo info, string source);
        bool Tokenize(IParserTokenizer tokenizer, bool validate, ParserInfo info, string source);
        /// <summary>
        /// Same inputs as the overload above, but it also returns the messages produced through
        /// out, so a caller can inspect them without reading Output.
        /// </summary>
        bool Tokenize(IParserTokenizer tokenizer, bool validate, ParserInfo info, string source, out Jalnora.Common.Diagnostics.OutputMessages messages);
        bool Tokenize();
        bool Tokenize(bool validate);
        /// <summary>
        /// Unlike Tokenize, which reports success as a bool, this returns the tokens themselves as
        /// TokenData.
        /// </summary>
        IEnumerable<TokenData> GetTokens(bool validate, ParserInfo info, string source);

        bool IsValidated { get; }
        IParserTokenizer Tokenizer { get; set; }
        Jalnora.Common.Diagnostics.OutputMessages Output { get; }
        /// <summary>
        /// A System.ComponentModel TypeConverter, so token values convert through the standard
        /// ConvertTo and ConvertFrom calls.
        /// </summary>
        TypeConverter TokenConverter { get; }
    }

    /// <summary>
    /// Adds the parsed structure as an IParserObjectBase tree to the base engine contract.
    /// </summary>
    public interface IParserEngine2 : IParserEngine
    {
        Objects.IParserObjectBase Structure { get; }
    }

    /// <summary>
    /// Combines line reading and character restoring, as in IParserBuffer, with the parser type,
    /// settable results (ParsedStructure, Messages) and read-only settings.
    /// </summary>
    public interface IParserManager
    {
        string GetNextLine();
        string RestoreUnsupportedCharacters(int position, string text);
        ParserType GetParserType();

        Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection ParsedStructure { get; set; }
        Jalnora.Common.Diagnostics.OutputMessages Messages { get; set; }
        Jalnora.Architecture.Language.Parser.ParserSettings Settings { get; }
    }

    public interface IParserTokenizer
    {
        void SetContextProperty(string name, object value);
        bool NormalizeText { get; }
        bool SupportsRedundancy { get; }

        /// <summary>
        /// Records one token by numeric code and its row and column position; the text defaults to
        /// null and the id to 0. It returns a bool.
        /// </summary>
        bool SetToken(int nToken, int nRow, int nCol, string sText = null, int nId = 0);
    }

    /// <summary>
    /// The backing type is long because the bits run past 32. Combining two flags ORs their bits,
    /// for example IsExpression | ValidateExpression gives 0x2000000 | 0x80000000 = 0x82000000.
    /// </summary>
    [Flags]
    public enum ParserDataFlags : long
    {
        None = 0x0000,
        SupportNonStandardExp = 0x0001,
        Silent = 0x0004,
        IgnoreParameterValidation = 0x0008,
        LeftExpression = 0x0010,
        RightExpression = 0x0020,
        TipInfo = 0x0040,
        IgnoreFirstParameter = 0x0080,
        OnlyStandards = 0x0100,
        IgnoreMissingObject = 0x0200,
        /// <summary>
        /// Async and Sync are separate bits, so one mask can hold either, both or neither.
        /// </summary>
        Async = 0x400L,
        Sync = 0x800L,
        ByPassValidation = 0x1000L,
        CompleteUnknownObjects = 0x2000L,
        DoNotCheckParametersType = 0x4000L,
        FirstOperandInComparison = 0x8000L,
        FromExpressionAssignment = 0x10000L,
        FromTargetAssignment = 0x20000L,
        HasOperatorAtLeft = 0x40000L,
        IgnoreFunctionParameterValidation = 0x80000L,
        IgnoreLeftHandOperator = 0x100000L,
        IgnoreMandatoryParms = 0x200000L,
        IgnoreUnknownUserObject = 0x400000L,
        IgnoreVariables = 0x800000L,
        IsConditional = 0x1000000L,
        IsExpression = 0x2000000L,
        IsValidExpression = 0x4000000L,
        NoDataProvidersLocalisation = 0x8000000L,
        NoParamValidation = 0x10000000L,
        ResolveReferences = 0x20000000L,
        SubmitValidation = 0x40000000L,
        /// <summary>
        /// Bit 31, the highest value that fits in 32 bits. Every flag from ValidateObjectType down
        /// needs the long type.
        /// </summary>
        ValidateExpression = 0x80000000L,
        /// <summary>
        /// Casting the mask to int drops this bit and every later one. For example,
        /// ExportedSourceObject, 0x2000000000, truncates to 0.
        /// </summary>
        ValidateObjectType = 0x100000000L,
        IgnoreDomains = 0x200000000L,
        ExportableVariable = 0x400000000L,
        DefinitionNotRequired = 0x800000000L,
        ExitOnMissingObject = 0x1000000000L,
        ExportedSourceObject = 0x2000000000L,
    }

    /// <summary>
    /// An int-backed bit set whose highest member, AzureFunctions at 0x1000000 (bit 24), still fits
    /// in 32 bits.
    /// </summary>
    [Flags]
    public enum ParserEnvironments
    {
        None = 0x0000,
        Win = 0x0001,
        Web = 0x0002,
        Text = 0x0004,
        BC = 0x0008,
        /// <summary>
        /// All is 0xF, the OR of Win 1, Web 2, Text 4 and BC 8. It does not include Build or any
        /// later bit.
        /// </summary>
        All = 0x000F,
        // Build, prompt, source and table narrow the environment of generated code.
        Build = 0x0010,
        Prompt = 0x0020,
        Source = 0x0040,
        Table = 0x0080,
        // Where code of a subroutine may run, and the signatures of callable objects.
        Event = 0x0100,
        Form = 0x0200,
        ExternalObject = 0x0400,
        Callable = 0x0800,
        Procedure = 0x1000,
        // The environments of a transaction's rules and events and of the other objects' events, as the
        // events merge (082) reads them from the [environment] marks of the code.
        ServerRule = 0x2000,
        BeforeTransaction = 0x4000,
        AtTransaction = 0x8000,
        AfterTransaction = 0x10000,
        Cardinal = 0x20000,
        Categories = 0x40000,
        Modules = 0x80000,
        SDTItems = 0x100000,
        WebPanel = 0x200000,
        // The generated languages of a callable object's signature (066).
        CSharp = 0x400000,
        Java = 0x800000,
        // The cloud-function environment of a callable object's signature (071).
        AzureFunctions = 0x1000000,
        // No environment stated.
        Unknown = None,
        // Other names the callers give the same environments.
        Any = All,
        Default = All,
        AllEnvs = All,
        Win32 = Win,
        Windows = Win,
        WinForm = Win,
        TextBlock = Text,
        Server = BC,
        BusinessComponent = BC,
        /// <summary>
        /// Several names share one value here, so Enum.Parse accepts any of them. Enum.ToString on
        /// such a value returns one of the shared names, and which one is not guaranteed, so don't
        /// compare the text it produces.
        /// </summary>
        BussinesComponent = BC
    }

    /// <summary>
    /// Implicit values 0 to 7, so the default value is DoNotCreate. Inserting a member shifts every
    /// later value.
    /// </summary>
    public enum ParserGetObject
    {
        DoNotCreate,
        CreateAsMissing,
        CreateAsMissingExternal,
        TransactionRule,
        GetAndCreate,
        GetAndCreateAndForceCreate,
        Generate,
        WorkWithOnly
    }

    /// <summary>
    /// Members take implicit values in declaration order. Unknown is 0 and BaseTrnSentence is 17,
    /// so Rule is 18, Function is 79, GxCustomForm is 91 and Normal is 104. Inserting a member
    /// anywhere above the aliases renumbers everything after it.
    /// </summary>
    public enum ParserType
    {
        Unknown,
        CollectionRoute,
        Conditions,
        ConditionSentence,
        Commands,
        Events,
        Expressions,
        ExpressionFormula,
        OrderSentence,
        OrderAttributes,
        ParameterList,
        Rules,
        DataProviderSource,
        ArithmethicExpression,
        EventsSD,
        RulesSD,
        ConditionsSD,
        BaseTrnSentence,
        // Appended after the grammar types above, which keep their numbers.
        Rule,
        ConditionalRule,
        Condition,
        Source,
        Event,
        Expression,
        Procedure,
        Trigger,
        Validation,
        Formula,
        Match,
        Response,
        Password,
        Layout,
        Report,
        Default,
        BaseTable,
        Variables,
        AttributeList,
        AttributesList,
        ParseAttributesList,
        ObjectParametersList,
        SDTItemType,
        Fact,
        DataProvider,
        Edits,
        Invalid,
        Any,
        Html,
        Call,
        SQLCommand,
        GxML,
        WebForm,
        ValueRange,
        StructureType,
        SourceParser,
        CommandLineParser,
        EventsParser,
        SDTCreateParser,
        ConditionsParser,
        TransactionEventsParser,
        ObjectNameAndBaseTableParser,
        Attribute,
        ExtDataType,
        Literal,
        LiteralBC,
        LiteralWeb,
        LiteralText,
        LiteralWin,
        LiteralBussinessComponent,
        NewDot,
        NewType,
        Variable,
        UserControlStandard,
        UserControlInterface,
        SourceEvent,
        SubroutineDataSelection,
        SubroutineData,
        WWFix,
        Procedure_Part,
        Proc,
        Function,
        FormulaTextValue,
        TextValueFormula,
        FormulaStructure,
        WebObjectSource,
        WebObjectHTML,
        ExternalObjectDefintion,
        ExternalObjectPython,
        WebObjectWorkWith,
        // The parsers of a pattern instance's code (events of the pattern, the generated code, .NET).
        GeneralPattern,
        ParserGX,
        DotNET,
        GxCustomForm,
        // The parsers of the smart-device panels' code (106): a panel's, its parameters' and a
        // pattern's web panel's sources, the panel's events and rules on the device, the events
        // and rules shown for it, event macros, conversion formats, an URL object, a data
        // selector's parameter, a plain condition.
        WorkWithDevicesPanel,
        SDPanel,
        WorkWithDevicesParm,
        WorkWithForWeb,
        EventOnSDPage,
        RulesOnSDPage,
        DisplayEvents,
        DisplayRules,
        EventMacro,
        ConvertionFormats,
        UrlObject,
        DataSelectorParameter,
        Normal,
        // The upper-case names some callers use.
        RULE = Rule,
        /// <summary>
        /// CONDITION takes Condition's value, 20, and RULE takes Rule's, 18. Because the names
        /// share a number, a value converted back to a name may come out under either spelling.
        /// </summary>
        CONDITION = Condition,
        // The names the knowledge manager's conversions use.
        EXPRESSION = Expression,
        /// <summary>
        /// ORDER is 8, sharing OrderSentence's value, and RulesSource is 11, sharing Rules'.
        /// </summary>
        ORDER = OrderSentence,
        RulesSource = Rules,
        /// <summary>
        /// Functions equals Function, 79, and is the last member. A member appended after it
        /// without an explicit value would take 80, the value of FormulaTextValue, so new members
        /// need an explicit value or a place above the aliases.
        /// </summary>
        Functions = Function
    }
}

namespace Jalnora.Architecture.Language.Parser.Factories
{
    using Jalnora.Architecture.Language.Parser.Data;
    using Jalnora.Architecture.Language.Parser.Objects;
    using System;

    /// <summary>
    /// The entry point for building parser objects. CreateObject wraps Parser.Data records into
    /// parser objects, and each Get…Factory method returns the factory for one kind of element.
    /// </summary>
    public interface IFactories
    {
        /// <summary>
        /// The compiler picks one of the two overloads by the argument's static type. An
        /// ObjectBaseCollection passed typed as a single ObjectBase would therefore go to the
        /// single-object overload.
        /// </summary>
        Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase CreateObject(Jalnora.Architecture.Language.Parser.Data.ObjectBase obj);
        Jalnora.Architecture.Language.Parser.Objects.IParserObjectBaseCollection CreateObject(Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection objs);
        /// <summary>
        /// Produces a copy of a parser object through the same entry point used to create it.
        /// </summary>
        Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase Clone(Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase obj);

        /// <summary>
        /// The getters that follow all return one per-kind factory and take no argument.
        /// </summary>
        Jalnora.Architecture.Language.Parser.Factories.IParserArithmeticOperationFactory GetArithmeticOperationFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserArrayNameFactory GetArrayNameFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserAssignmentFactory GetAssignmentFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserAttributeNameFactory GetAttributeNameFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserBlankFactory GetBlankFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserCommandBlockFactory GetCommandBlockFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserCommandExitFactory GetCommandExitFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserCommandsFactory GetCommandsFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserCommandEventFactory GetCommandEventFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserCommandForFactory GetCommandForFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserCommandLineFactory GetCommandLineFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserCommandLineConditionalFactory GetCommandLineConditionalFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserCommandUsingFactory GetCommandUsingFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserConditionFactory GetConditionFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserConditionalAssignmentFactory GetConditionalAssignmentFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserConditionalConditionFactory GetConditionalConditionFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserConstantFactory GetConstantFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserDateConstantFactory GetDateConstantFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserDirectiveFactory GetDirectiveFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserDirectiveBlockFactory GetDirectiveBlockFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserElementGroupFactory GetElementGroupFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserElementGroupInsertFactory GetElementGroupInsertFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserElementGroupParmFactory GetElementGroupParmFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserElementNameFactory GetElementNameFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserElementPropertyFactory GetElementPropertyFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserElementPropertyNameFactory GetElementPropertyNameFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserElementSimpleFactory GetElementSimpleFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserElementSubgroupFactory GetElementSubgroupFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserEventDefinitionFactory GetEventDefinitionFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserEventNameFactory GetEventNameFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserFormulaFactory GetFormulaFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserFunctionFactory GetFunctionFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserFunctionCommandFactory GetFunctionCommandFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserFunctionNameFactory GetFunctionNameFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserListItemFactory GetListItemFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserListObjectFactory GetListObjectFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserLogicOperationFactory GetLogicOperationFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserMethodFactory GetMethodFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserNumberFactory GetNumberFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserObjectBaseFactory GetObjectBaseFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserObjectCallFactory GetObjectCallFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserObjectPEMFactory GetObjectPEMFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserOperationFactory GetOperationFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserParenthesisFactory GetParenthesisFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserPrefixFactory GetPrefixFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserPropertyFactory GetPropertyFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserPunctuatedSentenceFactory GetPunctuatedSentenceFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserPunctuationFactory GetPunctuationFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserReferenceRuleFactory GetReferenceRuleFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserReservedWordFactory GetReservedWordFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserRuleFactory GetRuleFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserRuleConditionFactory GetRuleConditionFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserRuleNameFactory GetRuleNameFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserSelectConditionFactory GetSelectConditionFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserStringConstantFactory GetStringConstantFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserStringConstantNoTranslatableFactory GetStringConstantNoTranslatableFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserSubroutineFactory GetSubroutineFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserSymbolFactory GetSymbolFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserTypeReferenceFactory GetTypeReferenceFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserVariableNameFactory GetVariableNameFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserWordFactory GetWordFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserWordCommandFactory GetWordCommandFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserWordWithBlanksFactory GetWordWithBlanksFactory();
        Jalnora.Architecture.Language.Parser.Factories.IParserWordWithIdFactory GetWordWithIdFactory();
    }

    /// <summary>
    /// Every per-kind factory below has this five-method shape. Create…Data makes an empty
    /// Parser.Data record, and Create…ByData wraps a record typed only as ObjectBase. The three
    /// Create… overloads build a parser object with no record, from a typed record, or from a
    /// record plus a parent.
    /// </summary>
    public interface IParserArithmeticOperationFactory
    {
        ArithmeticOperation CreateArithmeticOperationData();
        /// <summary>
        /// Takes the record as a plain ObjectBase, so callers holding a base-typed record need no
        /// cast.
        /// </summary>
        IParserArithmeticOperation CreateArithmeticOperationByData(ObjectBase ob);

        IParserArithmeticOperation CreateArithmeticOperation();
        IParserArithmeticOperation CreateArithmeticOperation(ArithmeticOperation arithmeticoperation);
        /// <summary>
        /// goParent is the parent the new object is created under in the parsed tree.
        /// </summary>
        IParserArithmeticOperation CreateArithmeticOperation(ArithmeticOperation arithmeticoperation, IParserObjectBase goParent);
    }
    public interface IParserArrayNameFactory
    {
        ArrayName CreateArrayNameData();
        IParserArrayName CreateArrayNameByData(ObjectBase ob);

        IParserArrayName CreateArrayName();
        IParserArrayName CreateArrayName(ArrayName arrayname);
        IParserArrayName CreateArrayName(ArrayName arrayname, IParserObjectBase goParent);
    }

    public interface IParserAssignmentFactory
    {
        Assignment CreateAssignmentData();
        IParserAssignment CreateAssignmentByData(ObjectBase ob);

        IParserAssignment CreateAssignment();
        IParserAssignment CreateAssignment(Assignment assignment);
        IParserAssignment CreateAssignment(Assignment assignment, IParserObjectBase goParent);
    }
    public interface IParserAttributeNameFactory
    {
        AttributeName CreateAttributeNameData();
        IParserAttributeName CreateAttributeNameByData(ObjectBase ob);

        IParserAttributeName CreateAttributeName();
        IParserAttributeName CreateAttributeName(AttributeName attributename);
        IParserAttributeName CreateAttributeName(AttributeName attributename, IParserObjectBase goParent);
    }

    public interface IParserBlankFactory
    {
        Blank CreateBlankData();
        IParserBlank CreateBlankByData(ObjectBase ob);

        IParserBlank CreateBlank();
        IParserBlank CreateBlank(Blank blank);
        IParserBlank CreateBlank(Blank blank, IParserObjectBase goParent);
    }

    /// <summary>
    /// Reached through IFactories.GetCommandBlockFactory; it has the same five-method shape as the
    /// arithmetic-operation factory.
    /// </summary>
    public interface IParserCommandBlockFactory
    {
        CommandBlock CreateCommandBlockData();
        IParserCommandBlock CreateCommandBlockByData(ObjectBase ob);

        IParserCommandBlock CreateCommandBlock();
        IParserCommandBlock CreateCommandBlock(CommandBlock commandblock);
        IParserCommandBlock CreateCommandBlock(CommandBlock commandblock, IParserObjectBase goParent);
    }
    public interface IParserCommandEventFactory
    {
        CommandEvent CreateCommandEventData();
        IParserCommandEvent CreateCommandEventByData(ObjectBase ob);

        IParserCommandEvent CreateCommandEvent();
        IParserCommandEvent CreateCommandEvent(CommandEvent commandevent);
        IParserCommandEvent CreateCommandEvent(CommandEvent commandevent, IParserObjectBase goParent);
    }
    public interface IParserCommandExitFactory
    {
        CommandExit CreateCommandExitData();
        IParserCommandExit CreateCommandExitByData(ObjectBase ob);

        IParserCommandExit CreateCommandExit();
        IParserCommandExit CreateCommandExit(CommandExit commandexit);
        IParserCommandExit CreateCommandExit(CommandExit commandexit, IParserObjectBase goParent);
    }
    public interface IParserCommandForFactory
    {
        CommandFor CreateCommandForData();
        IParserCommandFor CreateCommandForByData(ObjectBase ob);

        IParserCommandFor CreateCommandFor();
        IParserCommandFor CreateCommandFor(CommandFor commandfor);
        IParserCommandFor CreateCommandFor(CommandFor commandfor, IParserObjectBase goParent);
    }
    /// <summary>
    /// Keeps the conditional form of a command line in its own factory, with its own
    /// CommandLineConditional record, apart from IParserCommandLineFactory.
    /// </summary>
    public interface IParserCommandLineConditionalFactory
    {
        CommandLineConditional CreateCommandLineConditionalData();
        IParserCommandLineConditional CreateCommandLineConditionalByData(ObjectBase ob);

        IParserCommandLineConditional CreateCommandLineConditional();
        IParserCommandLineConditional CreateCommandLineConditional(CommandLineConditional commandlineconditional);
        IParserCommandLineConditional CreateCommandLineConditional(CommandLineConditional commandlineconditional, IParserObjectBase goParent);
    }
    public interface IParserCommandLineFactory
    {
        CommandLine CreateCommandLineData();
        IParserCommandLine CreateCommandLineByData(ObjectBase ob);

        IParserCommandLine CreateCommandLine();
        IParserCommandLine CreateCommandLine(CommandLine commandline);
        IParserCommandLine CreateCommandLine(CommandLine commandline, IParserObjectBase goParent);
    }
    public interface IParserCommandUsingFactory
    {
        CommandUsing CreateCommandUsingData();
        IParserCommandUsing CreateCommandUsingByData(ObjectBase ob);

        IParserCommandUsing CreateCommandUsing();
        IParserCommandUsing CreateCommandUsing(CommandUsing commandusing);
        IParserCommandUsing CreateCommandUsing(CommandUsing commandusing, IParserObjectBase goParent);
    }
    public interface IParserCommandsFactory
    {
        Commands CreateCommandsData();
        IParserCommands CreateCommandsByData(ObjectBase ob);

        IParserCommands CreateCommands();
        IParserCommands CreateCommands(Commands commands);
        IParserCommands CreateCommands(Commands commands, IParserObjectBase goParent);
    }
    public interface IParserConditionFactory
    {
        Condition CreateConditionData();
        IParserCondition CreateConditionByData(ObjectBase ob);

        IParserCondition CreateCondition();
        IParserCondition CreateCondition(Condition condition);
        IParserCondition CreateCondition(Condition condition, IParserObjectBase goParent);
    }
    public interface IParserConditionalAssignmentFactory
    {
        ConditionalAssignment CreateConditionalAssignmentData();
        IParserConditionalAssignment CreateConditionalAssignmentByData(ObjectBase ob);

        IParserConditionalAssignment CreateConditionalAssignment();
        IParserConditionalAssignment CreateConditionalAssignment(ConditionalAssignment conditionalassignment);
        IParserConditionalAssignment CreateConditionalAssignment(ConditionalAssignment conditionalassignment, IParserObjectBase goParent);
    }
    /// <summary>
    /// The conditional condition has its own record type and factory, apart from the plain
    /// Condition built by IParserConditionFactory.
    /// </summary>
    public interface IParserConditionalConditionFactory
    {
        ConditionalCondition CreateConditionalConditionData();
        IParserConditionalCondition CreateConditionalConditionByData(ObjectBase ob);

        IParserConditionalCondition CreateConditionalCondition();
        IParserConditionalCondition CreateConditionalCondition(ConditionalCondition conditionalcondition);
        IParserConditionalCondition CreateConditionalCondition(ConditionalCondition conditionalcondition, IParserObjectBase goParent);
    }
    public interface IParserConstantFactory
    {
        Constant CreateConstantData();
        IParserConstant CreateConstantByData(ObjectBase ob);

        IParserConstant CreateConstant();
        IParserConstant CreateConstant(Constant constant);
        IParserConstant CreateConstant(Constant constant, IParserObjectBase goParent);
    }
    /// <summary>
    /// Reached through IFactories.GetDateConstantFactory; it builds DateConstant records and their
    /// parser objects, kept apart from IParserConstantFactory.
    /// </summary>
    public interface IParserDateConstantFactory
    {
        DateConstant CreateDateConstantData();
        IParserDateConstant CreateDateConstantByData(ObjectBase ob);

        IParserDateConstant CreateDateConstant();
        IParserDateConstant CreateDateConstant(DateConstant dateconstant);
        IParserDateConstant CreateDateConstant(DateConstant dateconstant, IParserObjectBase goParent);
    }
}
