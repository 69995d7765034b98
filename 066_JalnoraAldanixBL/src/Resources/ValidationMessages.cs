#pragma warning disable 1591

namespace Jalnora.Aldanix.BL.Resources {
    using Jalnora.Common.Localization;
    
    
    /// <summary>
    ///   Clase de recurso fuertemente tipado, para búsqueda de cadenas traducidas, etc.
    /// </summary>
    public static class ValidationMessages {
        
        /// <summary>
        /// Created lazily by ResourceManager on first use and then reused for every lookup, so the
        /// resource name and assembly are bound once per application domain.
        /// </summary>
        private static Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set, and a null culture passed to GetString makes the lookup
        /// use the current UI culture of the calling thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The check and the assignment are not locked, so two threads reading this
                // property at once can each build a CachingResourceManager; only the last
                // assignment is kept and both instances read the same resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name exactly, namespace and
                    // all, or every lookup in this class finds nothing; renaming the namespace or
                    // the resource file means changing this string too.
                    Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Aldanix.BL.Resources.ValidationMessages", typeof(ValidationMessages).Assembly);
                    // Building into a local first means resourceMan is only ever null or a fully
                    // constructed manager, never a partial one seen by another thread.
                    resourceMan = temp;
                }
                // Returned as the base ResourceManager type, so callers can use only the standard
                // lookup members and not anything CachingResourceManager adds.
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // One shared setting for the whole class and all threads, not per call or per
                // thread.
                return resourceCulture;
            }
            set {
                // Changing this affects every later lookup and every Format overload that takes no
                // provider, in every thread; setting it to null returns to the thread's UI
                // culture.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Catch Link event {0}: This event must have a corresponding Throw event defined..
        /// </summary>
        public static string CatchLinkEventMustHaveACorrespondingThrow {
            get {
                // Each key string must match a resource entry name exactly; a missing key makes
                // GetString return null instead of throwing.
                return ResourceManager.GetString("CatchLinkEventMustHaveACorrespondingThrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Catch Link event {0}: This event must have a corresponding Throw event defined..
        /// </summary>
        public static string FormatCatchLinkEventMustHaveACorrespondingThrow(object arg0) {
            // The overloads without a provider pass Culture twice in effect: once to choose the
            // text, through the property, and once as the format provider for the arguments; while
            // Culture is null, string.Format falls back to the current culture.
            return FormatCatchLinkEventMustHaveACorrespondingThrow(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Catch Link event {0}: This event must have a corresponding Throw event defined..
        /// </summary>
        public static string FormatCatchLinkEventMustHaveACorrespondingThrow(global::System.IFormatProvider provider, object arg0) {
            // The template comes from the property, so it is looked up again on every call; a null
            // template from a missing resource makes string.Format throw ArgumentNullException.
            return string.Format(provider, CatchLinkEventMustHaveACorrespondingThrow, arg0);
        }
        /// <summary>
        ///   Busca una cadena traducida similar a The procedure which determines whether a condition is met in a Conditional EnableStart Event is not specified.
        /// </summary>
        public static string ConditionProcedureNotSpecified {
            get {
                return ResourceManager.GetString("ConditionProcedureNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a A connector must always be linked to a source.
        /// </summary>
        public static string ConnectorDisconnectedSource {
            get {
                return ResourceManager.GetString("ConnectorDisconnectedSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a A connector must always be linked to a target.
        /// </summary>
        public static string ConnectorDisconnectedTarget {
            get {
                return ResourceManager.GetString("ConnectorDisconnectedTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a An empty rule was found in the process &quot;{0}&quot;. This rule will be ignored..
        /// </summary>
        public static string EmptyRule {
            get {
                return ResourceManager.GetString("EmptyRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a An empty rule was found in the process &quot;{0}&quot;. This rule will be ignored..
        /// </summary>
        public static string FormatEmptyRule(object arg0) {
            // Uses Culture as the format provider; a caller wanting the message in one culture and
            // numbers or dates formatted in another should call the overload that takes a
            // provider.
            return FormatEmptyRule(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a An empty rule was found in the process &quot;{0}&quot;. This rule will be ignored..
        /// </summary>
        public static string FormatEmptyRule(global::System.IFormatProvider provider, object arg0) {
            // A null arg0 is formatted as an empty string, so "{0}" in the template becomes an
            // empty pair of quotes, not an error.
            return string.Format(provider, EmptyRule, arg0);
        }
        /// <summary>
        ///   Busca una cadena traducida similar a Intermediate Events cannot have more than one incoming connector.
        /// </summary>
        public static string IntermediateEventsCannotHaveMoreThanOneIncomingConnector {
            get {
                return ResourceManager.GetString("IntermediateEventsCannotHaveMoreThanOneIncomingConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Intermediate Events cannot have more than one outgoing connector.
        /// </summary>
        public static string IntermediateEventsCannotHaveMoreThanOneOutgoingConnector {
            get {
                return ResourceManager.GetString("IntermediateEventsCannotHaveMoreThanOneOutgoingConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Intermediate Event {0}: This type of event cannot be attached to an Activity..
        /// </summary>
        public static string IntermediateEventTriggerCannotBeAttached {
            get {
                return ResourceManager.GetString("IntermediateEventTriggerCannotBeAttached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Intermediate Event {0}: This type of event cannot be attached to an Activity..
        /// </summary>
        public static string FormatIntermediateEventTriggerCannotBeAttached(object arg0) {
            // Same pattern as the other single-argument formatters: the shared Culture selects the
            // format provider.
            return FormatIntermediateEventTriggerCannotBeAttached(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Intermediate Event {0}: This type of event cannot be attached to an Activity..
        /// </summary>
        public static string FormatIntermediateEventTriggerCannotBeAttached(global::System.IFormatProvider provider, object arg0) {
            // A translated template that uses an index above {0} throws FormatException here,
            // because only one argument is passed.
            return string.Format(provider, IntermediateEventTriggerCannotBeAttached, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Intermediate Event {0}: This type of event must be attached to an Activity..
        /// </summary>
        public static string IntermediateEventTriggerMustBeAttached {
            get {
                return ResourceManager.GetString("IntermediateEventTriggerMustBeAttached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Intermediate Event {0}: This type of event must be attached to an Activity..
        /// </summary>
        public static string FormatIntermediateEventTriggerMustBeAttached(object arg0) {
            // Same pattern, with only the message key changed.
            return FormatIntermediateEventTriggerMustBeAttached(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Intermediate Event {0}: This type of event must be attached to an Activity..
        /// </summary>
        public static string FormatIntermediateEventTriggerMustBeAttached(global::System.IFormatProvider provider, object arg0) {
            // The attached and not-attached messages use separate keys, so translations can word
            // each case differently while both keep the single {0} placeholder.
            return string.Format(provider, IntermediateEventTriggerMustBeAttached, arg0);
        }
        /// <summary>
        ///   Busca una cadena traducida similar a Invalid connection. Message flow connectors cannot connect artifacts in the same pool..
        /// </summary>
        public static string InvalidMessageFlowConnection {
            get {
                return ResourceManager.GetString("InvalidMessageFlowConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Invalid connection. Sequence flows must connect two activities..
        /// </summary>
        public static string InvalidSequenceFlowConnection {
            get {
                return ResourceManager.GetString("InvalidSequenceFlowConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Messages flows cannot connect elements inside the same pool..
        /// </summary>
        public static string MessageFlowConnectorMustConnectElementsInDifferentPools {
            get {
                return ResourceManager.GetString("MessageFlowConnectorMustConnectElementsInDifferentPools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Optional sequence flows must have a User Task Activity as a source..
        /// </summary>
        public static string OptionalSequenceFlowConnectorMustHaveUserTaskSource {
            get {
                return ResourceManager.GetString("OptionalSequenceFlowConnectorMustHaveUserTaskSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The procedure which must return the number of instances to start in a Multiple EnableStart Event is not specified.
        /// </summary>
        public static string ProcedureNotSpecified {
            get {
                return ResourceManager.GetString("ProcedureNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The procedure which must return the number of instances to start in a Multiple EnableStart Event is not specified.
        /// </summary>
        public static string FormatProcedureNotSpecified(object arg0) {
            // The English text shown for this key has no {0}; string.Format then ignores arg0, and
            // a translation can add the placeholder without any change here.
            return FormatProcedureNotSpecified(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The procedure which must return the number of instances to start in a Multiple EnableStart Event is not specified.
        /// </summary>
        public static string FormatProcedureNotSpecified(global::System.IFormatProvider provider, object arg0) {
            // Extra arguments not referenced by the template are ignored, so this returns the
            // plain template when the text has no placeholder.
            return string.Format(provider, ProcedureNotSpecified, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Sequence Flow cannot cross Pool Boundaries.
        /// </summary>
        public static string SequenceFlowConnectorCannotCrossPool {
            get {
                return ResourceManager.GetString("SequenceFlowConnectorCannotCrossPool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Sequence Flow connectors cannot cross pool or embedded subprocess boundaries..
        /// </summary>
        public static string SequenceFlowConnectorCannotCrossSubProcess {
            get {
                return ResourceManager.GetString("SequenceFlowConnectorCannotCrossSubProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Throw Link event {0}: This event must have a corresponding Catch event defined..
        /// </summary>
        public static string ThrowLinkEventMustHaveACorrespondingCatch {
            get {
                return ResourceManager.GetString("ThrowLinkEventMustHaveACorrespondingCatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Throw Link event {0}: This event must have a corresponding Catch event defined..
        /// </summary>
        public static string FormatThrowLinkEventMustHaveACorrespondingCatch(object arg0) {
            // Paired with the Catch Link formatter above; both take the event name as their only
            // argument.
            return FormatThrowLinkEventMustHaveACorrespondingCatch(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Throw Link event {0}: This event must have a corresponding Catch event defined..
        /// </summary>
        public static string FormatThrowLinkEventMustHaveACorrespondingCatch(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ThrowLinkEventMustHaveACorrespondingCatch, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Validation failed for rule &quot;{0}&quot;.
        /// </summary>
        public static string ValidationFailedForRule {
            get {
                return ResourceManager.GetString("ValidationFailedForRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Validation failed for rule &quot;{0}&quot;.
        /// </summary>
        public static string FormatValidationFailedForRule(object arg0) {
            // The rule name given as arg0 appears inside the quotes in the message.
            return FormatValidationFailedForRule(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Validation failed for rule &quot;{0}&quot;.
        /// </summary>
        public static string FormatValidationFailedForRule(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidationFailedForRule, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a A Cancel End Event must be contained or linked to a Transactional Embedded SubProcess..
        /// </summary>
        public static string CancelEndEventMustBeInTransactionalSubProcess {
            get {
                return ResourceManager.GetString("CancelEndEventMustBeInTransactionalSubProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Application Declaration {0} is empty: please set the relevant settings..
        /// </summary>
        public static string EmptyApplicationDeclaration {
            get {
                return ResourceManager.GetString("EmptyApplicationDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Application Declaration {0} is empty: please set the relevant settings..
        /// </summary>
        public static string FormatEmptyApplicationDeclaration(object arg0) {
            // Same pattern; arg0 fills the declaration name.
            return FormatEmptyApplicationDeclaration(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Application Declaration {0} is empty: please set the relevant settings..
        /// </summary>
        public static string FormatEmptyApplicationDeclaration(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, EmptyApplicationDeclaration, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Parameter &quot;{0}&quot; is not mapped..
        /// </summary>
        public static string ParameterNotMapped {
            get {
                return ResourceManager.GetString("ParameterNotMapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Parameter &quot;{0}&quot; is not mapped..
        /// </summary>
        public static string FormatParameterNotMapped(object arg0) {
            // Same pattern; arg0 fills the parameter name inside the quotes.
            return FormatParameterNotMapped(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Parameter &quot;{0}&quot; is not mapped..
        /// </summary>
        public static string FormatParameterNotMapped(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ParameterNotMapped, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The type of relevant data &quot;{0}&quot; is &quot;{1}&quot;, which must be mapped to a GX Attribute or SDT Variable (not a &quot;GX Variable&quot;)..
        /// </summary>
        public static string TypeMismatchInMapping {
            get {
                return ResourceManager.GetString("TypeMismatchInMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The type of relevant data &quot;{0}&quot; is &quot;{1}&quot;, which must be mapped to a GX Attribute or SDT Variable (not a &quot;GX Variable&quot;)..
        /// </summary>
        public static string FormatTypeMismatchInMapping(object arg0, object arg1) {
            // Two arguments are passed in order: arg0 fills {0}, the relevant data name, and arg1
            // fills {1}, its type. Swapping them gives a wrong message but no error.
            return FormatTypeMismatchInMapping(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The type of relevant data &quot;{0}&quot; is &quot;{1}&quot;, which must be mapped to a GX Attribute or SDT Variable (not a &quot;GX Variable&quot;)..
        /// </summary>
        public static string FormatTypeMismatchInMapping(global::System.IFormatProvider provider, object arg0, object arg1) {
            // A template with {2} or higher throws FormatException, because only two arguments are
            // supplied.
            return string.Format(provider, TypeMismatchInMapping, arg0, arg1);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The variable &quot;{0}&quot; is mapped to &quot;{1}&quot;, which is undefined within the process..
        /// </summary>
        public static string UndefinedMappedRelevantData {
            get {
                return ResourceManager.GetString("UndefinedMappedRelevantData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The variable &quot;{0}&quot; is mapped to &quot;{1}&quot;, which is undefined within the process..
        /// </summary>
        public static string FormatUndefinedMappedRelevantData(object arg0, object arg1) {
            // arg0 fills {0}, the variable, and arg1 fills {1}, the name it maps to.
            return FormatUndefinedMappedRelevantData(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The variable &quot;{0}&quot; is mapped to &quot;{1}&quot;, which is undefined within the process..
        /// </summary>
        public static string FormatUndefinedMappedRelevantData(global::System.IFormatProvider provider, object arg0, object arg1) {
            // Same two-argument rule: a translation may reorder {0} and {1} but must not use a
            // higher index.
            return string.Format(provider, UndefinedMappedRelevantData, arg0, arg1);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Validation failed for application declaration &quot;{0}&quot;.
        /// </summary>
        public static string ValidationFailedForAppDecl {
            get {
                return ResourceManager.GetString("ValidationFailedForAppDecl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Validation failed for application declaration &quot;{0}&quot;.
        /// </summary>
        public static string FormatValidationFailedForAppDecl(object arg0) {
            // Same single-argument pattern as FormatValidationFailedForRule, but reads a separate
            // key.
            return FormatValidationFailedForAppDecl(Culture, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Validation failed for application declaration &quot;{0}&quot;.
        /// </summary>
        public static string FormatValidationFailedForAppDecl(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidationFailedForAppDecl, arg0);
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The number of mappings defined for parameter &quot;{0}&quot; is incompatible with the procedure cardinality..
        /// </summary>
        public static string WrongNumberOfMappings {
            get {
                // The text has a {0} placeholder, but this is returned without formatting, so
                // callers must fill it with string.Format themselves; printed as is, it shows the
                // literal "{0}".
                return ResourceManager.GetString("WrongNumberOfMappings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Condition procedure &quot;{0}&quot;. The procedure must have no parameters or input parameters mapped..
        /// </summary>
        public static string ConditionProcHasInvalidSignature {
            get {
                // Contains a {0} placeholder but is not formatted here; callers fill the procedure
                // name themselves.
                return ResourceManager.GetString("ConditionProcHasInvalidSignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Numerical procedure &quot;{0}&quot;. The procedure must have no output parameters mapped..
        /// </summary>
        public static string NumericalProcHasInvalidSignature {
            get {
                // Same as above: the {0} placeholder is left for the caller to fill.
                return ResourceManager.GetString("NumericalProcHasInvalidSignature", resourceCulture);
            }
        }
        /// <summary>
        ///   Busca una cadena traducida similar a Activities must be linked..
        /// </summary>
        public static string ActivityMustBeConnected {
            get {
                // This and the messages that follow take no arguments, so they are returned
                // exactly as stored in the resource for the selected culture.
                return ResourceManager.GetString("ActivityMustBeConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Embedded SubProcesses must have a None Start Event..
        /// </summary>
        public static string EmbeddedSubProcessCanOnlyHaveNoneStartEvent {
            get {
                // The resource key says "CanOnly" while the text says "must have"; the key is what
                // must match the resource entry, whatever the wording.
                return ResourceManager.GetString("EmbeddedSubProcessCanOnlyHaveNoneStartEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a End Events must be linked..
        /// </summary>
        public static string EndEventMustBeConnected {
            get {
                return ResourceManager.GetString("EndEventMustBeConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Gateways must be linked..
        /// </summary>
        public static string GatewayMustBeConnected {
            get {
                return ResourceManager.GetString("GatewayMustBeConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Only one None Start Event is allowed within each process..
        /// </summary>
        public static string OnlyOneStartNoneEventIsAllowed {
            get {
                // The key reads StartNone while the property text reads None Start; only the key
                // string here has to match the resource entry.
                return ResourceManager.GetString("OnlyOneStartNoneEventIsAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Start Events must be linked..
        /// </summary>
        public static string StartEventMustBeConnected {
            get {
                return ResourceManager.GetString("StartEventMustBeConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a A Timer, Error, Compensation, Cancel, Signal or Multiple Event connected to an activity must have an outgoing connector.
        /// </summary>
        public static string AttachedEventDoesNotHaveOutgoingConnector {
            get {
                return ResourceManager.GetString("AttachedEventDoesNotHaveOutgoingConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a A compensation activity can only be connected to a Compensate Event..
        /// </summary>
        public static string CompensationActivityCanOnlyBeConnectedToACompensateEvent {
            get {
                return ResourceManager.GetString("CompensationActivityCanOnlyBeConnectedToACompensateEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Only Script tasks are supported as compensation events..
        /// </summary>
        public static string OnlyScriptTasksSupportedForCompensation {
            get {
                return ResourceManager.GetString("OnlyScriptTasksSupportedForCompensation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Only one connector is allowed for Link Events which act as a target in the flow..
        /// </summary>
        public static string CatchLinkEventMustHaveOnlyOneOutgoingConnector {
            get {
                return ResourceManager.GetString("CatchLinkEventMustHaveOnlyOneOutgoingConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Intermediate Events must be linked..
        /// </summary>
        public static string IntermediateEventMustBeConnected {
            get {
                return ResourceManager.GetString("IntermediateEventMustBeConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Only one connector is allowed for Link Events which act as a source in the flow..
        /// </summary>
        public static string ThrowLinkEventMustHaveOnlyOneIncomingConnector {
            get {
                return ResourceManager.GetString("ThrowLinkEventMustHaveOnlyOneIncomingConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Lanes must be inside pools..
        /// </summary>
        public static string LaneMustBeInsideAPool {
            get {
                return ResourceManager.GetString("LaneMustBeInsideAPool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Embedded SubProcesses cannot be empty..
        /// </summary>
        public static string EmbeddedSubProcessCannotBeEmpty {
            get {
                return ResourceManager.GetString("EmbeddedSubProcessCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Business processes must have at least a start event and an end event..
        /// </summary>
        public static string BusinessProcessCannotBeEmpty {
            get {
                return ResourceManager.GetString("BusinessProcessCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Business processes must have at least one Activity..
        /// </summary>
        public static string BusinessProcessMusHaveAtLeastOneActivity {
            get {
                // The key spells "Mus" without the t; it must stay as is to match the resource
                // entry, and fixing the spelling in one place only would make the lookup return
                // null.
                return ResourceManager.GetString("BusinessProcessMusHaveAtLeastOneActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Embedded SubProcesses cannot have swimlanes..
        /// </summary>
        public static string EmbeddedSubProcessCannotContainSwimlanes {
            get {
                return ResourceManager.GetString("EmbeddedSubProcessCannotContainSwimlanes", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
