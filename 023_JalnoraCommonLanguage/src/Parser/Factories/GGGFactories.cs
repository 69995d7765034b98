/*
 * Converts parse-tree data objects into their BL wrapper counterparts, copies existing wrappers,
 * and hands out one factory per kind of parser element. CreateObject and Clone both pick the
 * target type by matching the runtime class's short name, without namespace, against a fixed list
 * of string cases. They then cast the argument and pass it to the matching BL constructor. An
 * input whose exact class name is not listed gives null rather than an exception, so a subclass of
 * a listed type is not handled through its base. The class has no fields, so no call depends on an
 * earlier one and the getters keep nothing between calls.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
    /// <summary>
    /// Implements IFactories without any state of its own. Every member builds its result from its
    /// argument alone, so a second instance gives the same results as the first.
    /// </summary>
    internal class GGGFactories : IFactories
    {
        #region Public Constructor

        /// <summary>
        /// The constructor does no setup, so every member can be called right after construction
        /// and in any order.
        /// </summary>
        public GGGFactories()
        {
        }

        #endregion

        #region IFactories Members

        /// <summary>
        /// Wraps a whole collection of data objects in one BLObjectBaseCollection. How the items
        /// inside are converted is left to that constructor, not to the single-object switch below.
        /// </summary>
        public IParserObjectBaseCollection CreateObject(ObjectBaseCollection objs)
        {
            // Null and empty input both return null, so the result does not show whether the
            // source was missing or just held no items. For example, a collection with Count 0
            // gives null, not an empty wrapper, and callers must check for null before using the
            // result.
            if (objs == null || objs.Count == 0)
                return null;
            // Reached only when objs is non-null and holds at least one item.
            return new BLObjectBaseCollection(objs);
        }

        /// <summary>
        /// Chooses the wrapper type for one data object by its exact runtime class name. Every name
        /// listed here has a BL-prefixed twin in Clone, so a data object and its wrapper stay in
        /// step across both methods.
        /// </summary>
        public IParserObjectBase CreateObject(ObjectBase obj)
        {
            // A null object maps to null without reaching the switch.
            if (obj == null)
                return null;
            // GetType returns the most derived class, so the match is on what the object really
            // is, not on the declared ObjectBase parameter. Because the name carries no namespace,
            // each listed name must belong to only one class. A cast below throws
            // InvalidCastException for any other class with the same short name.
            string name = obj.GetType().Name;
            // For example, a Number instance gives "Number", and its case builds new
            // BLNumber((Number)obj). An instance of a class derived from Number under another name
            // matches no case and falls through to null.
            switch (name)
            {
                // Each case casts to the concrete data type so that the BL constructor taking that
                // type is chosen. The cast succeeds for the class the name was read from, since
                // the name and the cast target are the same class.
                case "ArithmeticOperation": return new BLArithmeticOperation((ArithmeticOperation)obj);
                case "ArrayName": return new BLArrayName((ArrayName)obj);
                case "Assignment": return new BLAssignment((Assignment)obj);
                case "AttributeName": return new BLAttributeName((AttributeName)obj);
                case "Blank": return new BLBlank((Blank)obj);
                case "CommandBlock": return new BLCommandBlock((CommandBlock)obj);
                case "CommandExit": return new BLCommandExit((CommandExit)obj);
                case "Commands": return new BLCommands((Commands)obj);
                case "CommandEvent": return new BLCommandEvent((CommandEvent)obj);
                case "CommandFor": return new BLCommandFor((CommandFor)obj);
                case "CommandLine": return new BLCommandLine((CommandLine)obj);
                case "CommandLineConditional": return new BLCommandLineConditional((CommandLineConditional)obj);
                case "CommandUsing":return new BLCommandUsing((CommandUsing)obj);
                case "Condition": return new BLCondition((Condition)obj);
                case "ConditionalAssignment": return new BLConditionalAssignment((ConditionalAssignment)obj);
                case "ConditionalCondition": return new BLConditionalCondition((ConditionalCondition)obj);
                case "Constant": return new BLConstant((Constant)obj);
                case "DateConstant": return new BLDateConstant((DateConstant)obj);
                case "Directive": return new BLDirective((Directive)obj);
                case "DirectiveBlock": return new BLDirectiveBlock((DirectiveBlock)obj);
                case "ElementGroup": return new BLElementGroup((ElementGroup)obj);
                case "ElementGroupInsert": return new BLElementGroupInsert((ElementGroupInsert)obj);
                case "ElementGroupParm": return new BLElementGroupParm((ElementGroupParm)obj);
                case "ElementName": return new BLElementName((ElementName)obj);
                case "ElementProperty": return new BLElementProperty((ElementProperty)obj);
                case "ElementPropertyName": return new BLElementPropertyName((ElementPropertyName)obj);
                case "ElementSimple": return new BLElementSimple((ElementSimple)obj);
                case "ElementSubgroup": return new BLElementSubgroup((ElementSubgroup)obj);
                case "EventDefinition": return new BLEventDefinition((EventDefinition)obj);
                case "EventName": return new BLEventName((EventName)obj);
                case "Formula": return new BLFormula((Formula)obj);
                case "Function": return new BLFunction((Function)obj);
                case "FunctionCommand": return new BLFunctionCommand((FunctionCommand)obj);
                case "FunctionName": return new BLFunctionName((FunctionName)obj);
                case "ListItem": return new BLListItem((ListItem)obj);
                case "ListObject": return new BLListObject((ListObject)obj);
                case "LogicOperation": return new BLLogicOperation((LogicOperation)obj);
                case "Method": return new BLMethod((Method)obj);
                case "Number": return new BLNumber((Number)obj);
                // Only an object whose exact class is ObjectBase lands here, and it is passed
                // without a cast because the parameter already has that type. Derived classes not
                // named elsewhere in the switch do not fall back to this case.
                case "ObjectBase": return new BLObjectBase(obj);
                case "ObjectCall": return new BLObjectCall((ObjectCall)obj);
                case "ObjectPEM": return new BLObjectPEM((ObjectPEM)obj);
                case "Operation": return new BLOperation((Operation)obj);
                case "Parenthesis": return new BLParenthesis((Parenthesis)obj);
                case "Prefix": return new BLPrefix((Prefix)obj);
                case "Property": return new BLProperty((Property)obj);
                case "PunctuatedSentence": return new BLPunctuatedSentence((PunctuatedSentence)obj);
                case "Punctuation": return new BLPunctuation((Punctuation)obj);
                case "ReferenceRule": return new BLReferenceRule((ReferenceRule)obj);
                case "ReservedWord": return new BLReservedWord((ReservedWord)obj);
                case "Rule": return new BLRule((Rule)obj);
                case "RuleCondition": return new BLRuleCondition((RuleCondition)obj);
                case "RuleName": return new BLRuleName((RuleName)obj);
                case "SelectCondition": return new BLSelectCondition((SelectCondition)obj);
                case "StringConstant": return new BLStringConstant((StringConstant)obj);
                case "StringConstantNoTranslatable": return new BLStringConstantNoTranslatable((StringConstantNoTranslatable)obj);
                case "Subroutine": return new BLSubroutine((Subroutine)obj);
                case "Symbol": return new BLSymbol((Symbol)obj);
                case "TypeReference": return new BLTypeReference((TypeReference)obj);
                case "VariableName": return new BLVariableName((VariableName)obj);
                case "Word": return new BLWord((Word)obj);
                case "WordCommand": return new BLWordCommand((WordCommand)obj);
                case "WordWithBlanks": return new BLWordWithBlanks((WordWithBlanks)obj);
                // The list ends here, so any data class added later gets no wrapper until it has
                // its own case.
                case "WordWithId": return new BLWordWithId((WordWithId)obj);
            }

            // Reached for every class name not listed. A null result therefore means either null
            // input or an unsupported kind, and callers must treat both the same.
            return null;
        }

        /// <summary>
        /// Creates a copy of specific object from specific type 
        /// </summary>
        /// <param name="obj">object to clone</param>
        /// <returns>Specific object clone</returns>
        public IParserObjectBase Clone(IParserObjectBase obj)
        {
            // Null input gives null, as in CreateObject.
            if (obj == null)
                return null;
            // Dispatch is on the wrapper's runtime name, so the input must be one of the BL
            // classes themselves. Any other class implementing IParserObjectBase returns null,
            // even if it implements a matching interface such as IParserWord. For example, a
            // BLWord gives "BLWord" and is passed as IParserWord to a new BLWord.
            string name = obj.GetType().Name;
            // The names here are the CreateObject names with the BL prefix, plus the collection
            // wrapper.
            switch (name)
            {
                // The collection wrapper can be copied here although the ObjectBase overload of
                // CreateObject has no collection case. A BLObjectBaseCollection comes into being
                // only through the ObjectBaseCollection overload, and it is copied only through
                // this case.
                case "BLObjectBaseCollection": return new BLObjectBaseCollection((IParserObjectBaseCollection)obj);
                // Casting to the parser interface, not the BL class, selects the constructor
                // overload that takes the interface. That overload is what tells a copy apart from
                // the data-object path in CreateObject. What the new object shares with the source
                // depends on that constructor.
                case "BLArithmeticOperation": return new BLArithmeticOperation((IParserArithmeticOperation)obj);
                case "BLArrayName": return new BLArrayName((IParserArrayName)obj);
                case "BLAssignment": return new BLAssignment((IParserAssignment)obj);
                case "BLAttributeName": return new BLAttributeName((IParserAttributeName)obj);
                case "BLBlank": return new BLBlank((IParserBlank)obj);
                case "BLCommandBlock": return new BLCommandBlock((IParserCommandBlock)obj);
                case "BLCommandExit": return new BLCommandExit((IParserCommandExit)obj);
                case "BLCommands": return new BLCommands((IParserCommands)obj);
                case "BLCommandEvent": return new BLCommandEvent((IParserCommandEvent)obj);
                case "BLCommandFor": return new BLCommandFor((IParserCommandFor)obj);
                case "BLCommandLine": return new BLCommandLine((IParserCommandLine)obj);
                case "BLCommandLineConditional": return new BLCommandLineConditional((IParserCommandLineConditional)obj);
                case "BLCommandUsing": return new BLCommandUsing((IParserCommandUsing)obj);
                case "BLCondition": return new BLCondition((IParserCondition)obj);
                case "BLConditionalAssignment": return new BLConditionalAssignment((IParserConditionalAssignment)obj);
                case "BLConditionalCondition": return new BLConditionalCondition((IParserConditionalCondition)obj);
                case "BLConstant": return new BLConstant((IParserConstant)obj);
                case "BLDateConstant": return new BLDateConstant((IParserDateConstant)obj);
                case "BLDirective": return new BLDirective((IParserDirective)obj);
                case "BLDirectiveBlock": return new BLDirectiveBlock((IParserDirectiveBlock)obj);
                case "BLElementGroup": return new BLElementGroup((IParserElementGroup)obj);
                case "BLElementGroupInsert": return new BLElementGroupInsert((IParserElementGroupInsert)obj);
                case "BLElementGroupParm": return new BLElementGroupParm((IParserElementGroupParm)obj);
                case "BLElementName": return new BLElementName((IParserElementName)obj);
                case "BLElementProperty": return new BLElementProperty((IParserElementProperty)obj);
                case "BLElementPropertyName": return new BLElementPropertyName((IParserElementPropertyName)obj);
                case "BLElementSimple": return new BLElementSimple((IParserElementSimple)obj);
                case "BLElementSubgroup": return new BLElementSubgroup((IParserElementSubgroup)obj);
                case "BLEventDefinition": return new BLEventDefinition((IParserEventDefinition)obj);
                case "BLEventName": return new BLEventName((IParserEventName)obj);
                case "BLFormula": return new BLFormula((IParserFormula)obj);
                case "BLFunction": return new BLFunction((IParserFunction)obj);
                case "BLFunctionCommand": return new BLFunctionCommand((IParserFunctionCommand)obj);
                case "BLFunctionName": return new BLFunctionName((IParserFunctionName)obj);
                case "BLListItem": return new BLListItem((IParserListItem)obj);
                case "BLListObject": return new BLListObject((IParserListObject)obj);
                case "BLLogicOperation": return new BLLogicOperation((IParserLogicOperation)obj);
                case "BLMethod": return new BLMethod((IParserMethod)obj);
                case "BLNumber": return new BLNumber((IParserNumber)obj);
                // As in CreateObject, only the exact BLObjectBase class reaches this case, and obj
                // is passed on as it is.
                case "BLObjectBase": return new BLObjectBase(obj);
                case "BLObjectCall": return new BLObjectCall((IParserObjectCall)obj);
                case "BLObjectPEM": return new BLObjectPEM((IParserObjectPEM)obj);
                case "BLOperation": return new BLOperation((IParserOperation)obj);
                case "BLParenthesis": return new BLParenthesis((IParserParenthesis)obj);
                case "BLPrefix": return new BLPrefix((IParserPrefix)obj);
                case "BLProperty": return new BLProperty((IParserProperty)obj);
                case "BLPunctuatedSentence": return new BLPunctuatedSentence((IParserPunctuatedSentence)obj);
                case "BLPunctuation": return new BLPunctuation((IParserPunctuation)obj);
                case "BLReferenceRule": return new BLReferenceRule((IParserReferenceRule)obj);
                case "BLReservedWord": return new BLReservedWord((IParserReservedWord)obj);
                case "BLRule": return new BLRule((IParserRule)obj);
                case "BLRuleCondition": return new BLRuleCondition((IParserRuleCondition)obj);
                case "BLRuleName": return new BLRuleName((IParserRuleName)obj);
                case "BLSelectCondition": return new BLSelectCondition((IParserSelectCondition)obj);
                case "BLStringConstant": return new BLStringConstant((IParserStringConstant)obj);
                case "BLStringConstantNoTranslatable": return new BLStringConstantNoTranslatable((IParserStringConstantNoTranslatable)obj);
                case "BLSubroutine": return new BLSubroutine((IParserSubroutine)obj);
                case "BLSymbol": return new BLSymbol((IParserSymbol)obj);
                case "BLTypeReference": return new BLTypeReference((IParserTypeReference)obj);
                case "BLVariableName": return new BLVariableName((IParserVariableName)obj);
                case "BLWord": return new BLWord((IParserWord)obj);
                case "BLWordCommand": return new BLWordCommand((IParserWordCommand)obj);
                case "BLWordWithBlanks": return new BLWordWithBlanks((IParserWordWithBlanks)obj);
                // Last wrapper case; a BL class added later is not copied until it is listed here
                // as well.
                case "BLWordWithId": return new BLWordWithId((IParserWordWithId)obj);
            }

            // Unlisted wrapper classes give null rather than an exception. A null result may
            // therefore mean null input or an unsupported type, and callers must check for it
            // before using the copy.
            return null;
        }

        #region Getter factories

        /// <summary>
        /// Each getter builds a new factory on every call and keeps no reference to it, so two
        /// calls return two distinct instances. Callers that want to reuse one must hold on to it
        /// themselves. The result is exposed only through its IParser factory interface, so callers
        /// depend on that contract, not on the concrete class.
        /// </summary>
        public IParserArithmeticOperationFactory GetArithmeticOperationFactory()
        {
            return new ArithmeticOperationFactory();
        }

        public IParserArrayNameFactory GetArrayNameFactory()
        {
            return new ArrayNameFactory();
        }

        public IParserAssignmentFactory GetAssignmentFactory()
        {
            return new AssignmentFactory();
        }

        public IParserAttributeNameFactory GetAttributeNameFactory()
        {
            return new AttributeNameFactory();
        }

        public IParserBlankFactory GetBlankFactory()
        {
            return new BlankFactory();
        }

        public IParserCommandBlockFactory GetCommandBlockFactory()
        {
            return new CommandBlockFactory();
        }

        public IParserCommandExitFactory GetCommandExitFactory()
        {
            return new CommandExitFactory();
        }

        public IParserCommandsFactory GetCommandsFactory()
        {
            return new CommandsFactory();
        }

        public IParserCommandEventFactory GetCommandEventFactory()
        {
            return new CommandEventFactory();
        }

        public IParserCommandForFactory GetCommandForFactory()
        {
            return new CommandForFactory();
        }

        public IParserCommandLineFactory GetCommandLineFactory()
        {
            return new CommandLineFactory();
        }

        public IParserCommandLineConditionalFactory GetCommandLineConditionalFactory()
        {
            return new CommandLineConditionalFactory();
        }
        /// <summary>
        /// Like every getter here, this one returns a fresh instance with no shared state, so the
        /// order in which getters are called does not matter.
        /// </summary>
        public IParserCommandUsingFactory GetCommandUsingFactory()
        {
            return new CommandUsingFactory();
        }

        public IParserConditionFactory GetConditionFactory()
        {
            return new ConditionFactory();
        }

        public IParserConditionalAssignmentFactory GetConditionalAssignmentFactory()
        {
            return new ConditionalAssignmentFactory();
        }

        public IParserConditionalConditionFactory GetConditionalConditionFactory()
        {
            return new ConditionalConditionFactory();
        }

        public IParserConstantFactory GetConstantFactory()
        {
            return new ConstantFactory();
        }

        public IParserDateConstantFactory GetDateConstantFactory()
        {
            return new DateConstantFactory();
        }

        public IParserDirectiveFactory GetDirectiveFactory()
        {
            return new DirectiveFactory();
        }

        public IParserDirectiveBlockFactory GetDirectiveBlockFactory()
        {
            return new DirectiveBlockFactory();
        }

        public IParserElementGroupFactory GetElementGroupFactory()
        {
            return new ElementGroupFactory();
        }

        public IParserElementGroupInsertFactory GetElementGroupInsertFactory()
        {
            return new ElementGroupInsertFactory();
        }

        public IParserElementGroupParmFactory GetElementGroupParmFactory()
        {
            return new ElementGroupParmFactory();
        }

        public IParserElementNameFactory GetElementNameFactory()
        {
            return new ElementNameFactory();
        }

        public IParserElementPropertyFactory GetElementPropertyFactory()
        {
            return new ElementPropertyFactory();
        }

        public IParserElementPropertyNameFactory GetElementPropertyNameFactory()
        {
            return new ElementPropertyNameFactory();
        }

        public IParserElementSimpleFactory GetElementSimpleFactory()
        {
            return new ElementSimpleFactory();
        }

        public IParserElementSubgroupFactory GetElementSubgroupFactory()
        {
            return new ElementSubgroupFactory();
        }

        public IParserEventDefinitionFactory GetEventDefinitionFactory()
        {
            return new EventDefinitionFactory();
        }

        public IParserEventNameFactory GetEventNameFactory()
        {
            return new EventNameFactory();
        }

        public IParserFormulaFactory GetFormulaFactory()
        {
            return new FormulaFactory();
        }

        public IParserFunctionFactory GetFunctionFactory()
        {
            return new FunctionFactory();
        }

        public IParserFunctionCommandFactory GetFunctionCommandFactory()
        {
            return new FunctionCommandFactory();
        }

        public IParserFunctionNameFactory GetFunctionNameFactory()
        {
            return new FunctionNameFactory();
        }

        public IParserListItemFactory GetListItemFactory()
        {
            return new ListItemFactory();
        }

        public IParserListObjectFactory GetListObjectFactory()
        {
            return new ListObjectFactory();
        }

        public IParserLogicOperationFactory GetLogicOperationFactory()
        {
            return new LogicOperationFactory();
        }

        public IParserMethodFactory GetMethodFactory()
        {
            return new MethodFactory();
        }

        public IParserNumberFactory GetNumberFactory()
        {
            return new NumberFactory();
        }

        /// <summary>
        /// Returns the factory for single base objects, kept separate from the collection factory
        /// below in the same way the two CreateObject overloads are.
        /// </summary>
        public IParserObjectBaseFactory GetObjectBaseFactory()
        {
            return new ObjectBaseFactory();
        }

        /// <summary>
        /// Returns the collection counterpart of the previous getter; it is a separate factory, not
        /// derived from the single-object one.
        /// </summary>
        public IParserObjectBaseCollectionFactory GetObjectBaseCollectionFactory()
        {
            return new ObjectBaseCollectionFactory();
        }

        public IParserObjectCallFactory GetObjectCallFactory()
        {
            return new ObjectCallFactory();
        }

        public IParserObjectPEMFactory GetObjectPEMFactory()
        {
            return new ObjectPEMFactory();
        }

        public IParserOperationFactory GetOperationFactory()
        {
            return new OperationFactory();
        }

        public IParserParenthesisFactory GetParenthesisFactory()
        {
            return new ParenthesisFactory();
        }

        public IParserPrefixFactory GetPrefixFactory()
        {
            return new PrefixFactory();
        }

        public IParserPropertyFactory GetPropertyFactory()
        {
            return new PropertyFactory();
        }

        public IParserPunctuatedSentenceFactory GetPunctuatedSentenceFactory()
        {
            return new PunctuatedSentenceFactory();
        }

        public IParserPunctuationFactory GetPunctuationFactory()
        {
            return new PunctuationFactory();
        }

        public IParserReferenceRuleFactory GetReferenceRuleFactory()
        {
            return new ReferenceRuleFactory();
        }

        public IParserReservedWordFactory GetReservedWordFactory()
        {
            return new ReservedWordFactory();
        }

        public IParserRuleFactory GetRuleFactory()
        {
            return new RuleFactory();
        }

        public IParserRuleConditionFactory GetRuleConditionFactory()
        {
            return new RuleConditionFactory();
        }

        public IParserRuleNameFactory GetRuleNameFactory()
        {
            return new RuleNameFactory();
        }

        public IParserSelectConditionFactory GetSelectConditionFactory()
        {
            return new SelectConditionFactory();
        }

        public IParserStringConstantFactory GetStringConstantFactory()
        {
            return new StringConstantFactory();
        }

        public IParserStringConstantNoTranslatableFactory GetStringConstantNoTranslatableFactory()
        {
            return new StringConstantNoTranslatableFactory();
        }

        public IParserSubroutineFactory GetSubroutineFactory()
        {
            return new SubroutineFactory();
        }

        public IParserSymbolFactory GetSymbolFactory()
        {
            return new SymbolFactory();
        }

        public IParserTypeReferenceFactory GetTypeReferenceFactory()
        {
            return new TypeReferenceFactory();
        }

        public IParserVariableNameFactory GetVariableNameFactory()
        {
            return new VariableNameFactory();
        }

        public IParserWordFactory GetWordFactory()
        {
            return new WordFactory();
        }

        public IParserWordCommandFactory GetWordCommandFactory()
        {
            return new WordCommandFactory();
        }

        public IParserWordWithBlanksFactory GetWordWithBlanksFactory()
        {
            return new WordWithBlanksFactory();
        }

        /// <summary>
        /// Last getter. A new element kind is wired in by a getter like this one together with
        /// matching name cases in both CreateObject and Clone. Without those cases, both methods
        /// return null for the new kind.
        /// </summary>
        public IParserWordWithIdFactory GetWordWithIdFactory()
        {
            return new WordWithIdFactory();
        }

        #endregion

        #endregion
    }
}
