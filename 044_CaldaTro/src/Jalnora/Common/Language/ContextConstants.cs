namespace Jalnora.Common.Language
{
	/// <summary>
	/// Keys for the parser's shared context dictionary, which each validation reads and writes by
	/// these strings.
	/// </summary>
	internal static class ContextConstants
	{
		//
		// Path del modulo en el cual se esta parseando.
		// Se usa para resolver nombres cualificados con namespaces y modulos.
		//
		public const string CTXT_MODULE_PATH = "Context_Object_Module_Path";

		//
		// Indica si se quiere el match en caso de que haya mas de una opcion posible.
		//
		public const string CTXT_SUPPORT_AMBIGUOS_OBJECT = "Context_Support_Ambiguos_Object";

		//
		// Indica que solo se desea la resolucion del metodo y no de sus argumentos.
		// Se utiliza cuando se recorre un propiedad en la que se ejecuta un metodo
		// y el mismo tiene argumentos no resolvibles en el momento.
		//
		public const string CTXT_ONLY_RESOLVE_METHOD = "Context_Only_Resolve_Method";

		//
		// Indica la lista de eventos definidos hasta el momento.
		//
		public const string CTXT_EVENTS_LIST = "Context_Defined_Events_List";

		//
		// Nombre del evento actual, valido para el recorrido de la propiedad OnEvent
		//
		public const string CTXT_EVENT_NAME = "Context_Event_Name";

		//
		// Indica si el evento es estandar, valido para el recorrido de la propiedad OnEvent
		//
		public const string CTXT_EVENT_IS_STANDARD = "Context_Event_Is_Standard";

		//
		// String con la definicion del evento, SOLO usado para eventos originales de Transaccion.
		//
		public const string CTXT_EVENT_DEFINITION = "Context_Event_Definition";

		//
		// Indica que en ciertas funciones (SUBSTR, SUBSTRFIND, CONTAINS, CONTAINS_CF, CONTAINS_OP) si es un parametro de 3ra posición
		// no debe ser validado, este contexto fue creado para mantener funcionamiento luego de un ajuste realizado
		// para resolver el work item 59772
		//
		public const string CTXT_VALIDATION_FUNCTION_LAST_PARAMETER = "Context_Function_Validation_Returns_Last_Parameter";

		//
		// Se debe resolver de igual manera en caso de de ser un objecto Missing o no existente en el modelo
		//
		public const string CTXT_VALIDATION_SUPPORT_MISSING_OBJECT = "Context_Validation_Supports_Missing_Object";

		/// <summary>
		/// Unlike the other keys, this one has no explanation of its own.
		/// </summary>
		public const string CTXT_RESOLVE_TRN_BASE = "Context_Resolve_Trn_Base";
	}
}
