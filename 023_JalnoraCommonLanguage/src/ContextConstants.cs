/*
 * Holds internal string constants, each with a distinct text value, so code in this assembly can
 * use one named key instead of repeating the literal. Since they are const, the compiler copies
 * each value into every place that uses it. Keep the values unique, because two equal values could
 * not be told apart.
 */
namespace Jalnora.Common.Language
{
	static internal class ContextConstants
	{
		public const string CTXT_MODULE_PATH = "Context_Object_Module_Path";
		public const string CTXT_SUPPORT_AMBIGUOS_OBJECT = "Context_Support_Ambiguos_Object";
		public const string CTXT_ONLY_RESOLVE_METHOD = "Context_Only_Resolve_Method";

		public const string CTXT_EVENTS_LIST = "Context_Defined_Events_List";
		public const string CTXT_EVENT_NAME = "Context_Event_Name";
		public const string CTXT_EVENT_IS_STANDARD = "Context_Event_Is_Standard";
		public const string CTXT_EVENT_DEFINITION = "Context_Event_Definition";
		public const string CTXT_VALIDATION_FUNCTION_LAST_PARAMETER = "Context_Function_Validation_Returns_Last_Parameter";
		public const string CTXT_VALIDATION_SUPPORT_MISSING_OBJECT = "Context_Validation_Supports_Missing_Object";
		public const string CTXT_RESOLVE_TRN_BASE = "Context_Resolve_Trn_Base";
	}
}
