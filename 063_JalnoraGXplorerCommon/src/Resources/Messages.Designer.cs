namespace Jalnora.GXplorer.Common.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.GXplorer.Common.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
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
        ///   Looks up a localized string similar to El atributo {0} no existe en la Base de Conocimientos.
        /// </summary>
        public static string AttNotExistInKB {
            get {
                return ResourceManager.GetString("AttNotExistInKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El atributo {0} no existe en la Base de Conocimientos.
        /// </summary>
        public static string FormatAttNotExistInKB(object arg0) {
            return FormatAttNotExistInKB(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El atributo {0} no existe en la Base de Conocimientos.
        /// </summary>
        public static string FormatAttNotExistInKB(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, AttNotExistInKB, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to can not connect.
        /// </summary>
        public static string ConnectionFailed {
            get {
                return ResourceManager.GetString("ConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El constante booleano para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string ConstantBooleInvalid {
            get {
                return ResourceManager.GetString("ConstantBooleInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante booleano para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string FormatConstantBooleInvalid(object arg0) {
            return FormatConstantBooleInvalid(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante booleano para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string FormatConstantBooleInvalid(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ConstantBooleInvalid, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El constante  para el formato de fecha no es valido: El constante de la fecha no es valido.
        /// </summary>
        public static string ConstantDateInvalid {
            get {
                return ResourceManager.GetString("ConstantDateInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante  para el formato de fecha no es valido: El constante de la fecha no es valido.
        /// </summary>
        public static string FormatConstantDateInvalid(object arg0) {
            return FormatConstantDateInvalid(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante  para el formato de fecha no es valido: El constante de la fecha no es valido.
        /// </summary>
        public static string FormatConstantDateInvalid(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ConstantDateInvalid, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El constante para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string ConstantDateTimeInvalid {
            get {
                return ResourceManager.GetString("ConstantDateTimeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string FormatConstantDateTimeInvalid(object arg0) {
            return FormatConstantDateTimeInvalid(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string FormatConstantDateTimeInvalid(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ConstantDateTimeInvalid, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El constante numerico para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string ConstantNumericInvalid {
            get {
                return ResourceManager.GetString("ConstantNumericInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante numerico para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string FormatConstantNumericInvalid(object arg0) {
            return FormatConstantNumericInvalid(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante numerico para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string FormatConstantNumericInvalid(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ConstantNumericInvalid, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El constante de texto para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string ConstantStringInvalid {
            get {
                return ResourceManager.GetString("ConstantStringInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante de texto para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string FormatConstantStringInvalid(object arg0) {
            return FormatConstantStringInvalid(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El constante de texto para la base de datos que contiene el atributo {0} no es valido.
        /// </summary>
        public static string FormatConstantStringInvalid(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ConstantStringInvalid, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El origen de datos no existe.
        /// </summary>
        public static string DataSourceNotExist {
            get {
                return ResourceManager.GetString("DataSourceNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La base de datos por defecto de la aplicación es vacía.
        /// </summary>
        public static string DefaultDataStoreNotExist {
            get {
                return ResourceManager.GetString("DefaultDataStoreNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ha ocurrido un error al ejectuar la sentencia SQL en la base de datos: Object not declared as null.
        /// </summary>
        public static string ExecutionSqlFailed {
            get {
                return ResourceManager.GetString("ExecutionSqlFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formato de fecha Invalido.
        /// </summary>
        public static string InvalidDateFormat {
            get {
                return ResourceManager.GetString("InvalidDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expresión invalida.
        /// </summary>
        public static string InvalidExpression {
            get {
                return ResourceManager.GetString("InvalidExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///            la comparación debe tener este formato: [Minimo_valor] .. [Máximo_valor].
        ///        .
        /// </summary>
        public static string InvRangeFormat {
            get {
                return ResourceManager.GetString("InvRangeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///            la comparación debe tener este formato: [Valor_de_comparación_1], [Valor_de_comparación_2], [Valor_de_comparación_3], …
        ///         .
        /// </summary>
        public static string InvValuesformat {
            get {
                return ResourceManager.GetString("InvValuesformat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El atributo enviado en una de las definiciones del query no existe.
        /// </summary>
        public static string MEAttInQueryDefinitionNotExist {
            get {
                return ResourceManager.GetString("MEAttInQueryDefinitionNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Falta un atributo en una de las condiciones de la definición del query.
        /// </summary>
        public static string MEMissingAttInQueryDefinition {
            get {
                return ResourceManager.GetString("MEMissingAttInQueryDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Falta el origen de una de las condiciones de la definición del query.
        /// </summary>
        public static string MEMissingConditionSourceInQueryDefinition {
            get {
                return ResourceManager.GetString("MEMissingConditionSourceInQueryDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Falta un atributo en una condición de definición del query.
        /// </summary>
        public static string MEMissingVariableIdInQueryDefinition {
            get {
                return ResourceManager.GetString("MEMissingVariableIdInQueryDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El parametro {0} del método Execute no es necesario.
        /// </summary>
        public static string MEUnexpectedParameterInQueryDefinition {
            get {
                return ResourceManager.GetString("MEUnexpectedParameterInQueryDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El parametro {0} del método Execute no es necesario.
        /// </summary>
        public static string FormatMEUnexpectedParameterInQueryDefinition(object arg0) {
            return FormatMEUnexpectedParameterInQueryDefinition(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El parametro {0} del método Execute no es necesario.
        /// </summary>
        public static string FormatMEUnexpectedParameterInQueryDefinition(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEUnexpectedParameterInQueryDefinition, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La variable enviada en una de las definiciones del query no existe.
        /// </summary>
        public static string MEVariableInQueryDefinitionNotExist {
            get {
                return ResourceManager.GetString("MEVariableInQueryDefinitionNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to La variable enviada en una de las definiciones del query no existe.
        /// </summary>
        public static string FormatMEVariableInQueryDefinitionNotExist(object arg0) {
            return FormatMEVariableInQueryDefinitionNotExist(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to La variable enviada en una de las definiciones del query no existe.
        /// </summary>
        public static string FormatMEVariableInQueryDefinitionNotExist(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEVariableInQueryDefinitionNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El atributo o órden {0} de por lo menos uno de los parámetros del método MaxMin no es tipo texto, fecha o número.
        /// </summary>
        public static string MMInvalidParameterType {
            get {
                return ResourceManager.GetString("MMInvalidParameterType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El atributo o órden {0} de por lo menos uno de los parámetros del método MaxMin no es tipo texto, fecha o número.
        /// </summary>
        public static string FormatMMInvalidParameterType(object arg0, object arg1) {
            return FormatMMInvalidParameterType(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El atributo o órden {0} de por lo menos uno de los parámetros del método MaxMin no es tipo texto, fecha o número.
        /// </summary>
        public static string FormatMMInvalidParameterType(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MMInvalidParameterType, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El atributo o órden {0} del método Top no es ni tipo texto, fecha o número.
        /// </summary>
        public static string MMInvalidParameterTypeForTop {
            get {
                return ResourceManager.GetString("MMInvalidParameterTypeForTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El atributo o órden {0} del método Top no es ni tipo texto, fecha o número.
        /// </summary>
        public static string FormatMMInvalidParameterTypeForTop(object arg0) {
            return FormatMMInvalidParameterTypeForTop(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El atributo o órden {0} del método Top no es ni tipo texto, fecha o número.
        /// </summary>
        public static string FormatMMInvalidParameterTypeForTop(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MMInvalidParameterTypeForTop, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El valor del número de filas que se desea leer de la consulta debe ser mayor a Cero.
        /// </summary>
        public static string MMInvalidValueTop {
            get {
                return ResourceManager.GetString("MMInvalidValueTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The query No exists.
        /// </summary>
        public static string QueryNotExist {
            get {
                return ResourceManager.GetString("QueryNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El parametro {0} no existe en el query.
        /// </summary>
        public static string QueryParamNotExist {
            get {
                return ResourceManager.GetString("QueryParamNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El parametro {0} no existe en el query.
        /// </summary>
        public static string FormatQueryParamNotExist(object arg0) {
            return FormatQueryParamNotExist(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El parametro {0} no existe en el query.
        /// </summary>
        public static string FormatQueryParamNotExist(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, QueryParamNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Definición de la estructura del query ha cambiado y no está actualizada.
        ///Por favor reconstruya el query.
        ///Si el problema persiste, por favor haga reorganize tabla.
        ///.
        /// </summary>
        public static string QueryReorgPending {
            get {
                return ResourceManager.GetString("QueryReorgPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La estructura de la base de datos en la BC fuente no esta actualizada comparada con la de destino. 
        ///Por favor haga un reorg.
        ///.
        /// </summary>
        public static string ReorgPending {
            get {
                return ResourceManager.GetString("ReorgPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finalizó pasar la especificación al Server.
        /// </summary>
        public static string SentSpecFinished {
            get {
                return ResourceManager.GetString("SentSpecFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enviando la especificación al Server.
        /// </summary>
        public static string SentSpecStarted {
            get {
                return ResourceManager.GetString("SentSpecStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cargando la definición del query : {0}..
        /// </summary>
        public static string Specifying {
            get {
                return ResourceManager.GetString("Specifying", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to Cargando la definición del query : {0}..
        /// </summary>
        public static string FormatSpecifying(object arg0) {
            return FormatSpecifying(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to Cargando la definición del query : {0}..
        /// </summary>
        public static string FormatSpecifying(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, Specifying, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to no hay sentencia Sql en el query.
        /// </summary>
        public static string SQLSentenceEmpty {
            get {
                return ResourceManager.GetString("SQLSentenceEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GxExecuteSQL fue llamdo  satisfactoriamente..
        /// </summary>
        public static string SQLSentenceSucessFull {
            get {
                return ResourceManager.GetString("SQLSentenceSucessFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error al obtener el objeto DBMS del archivo Base de Datbase.
        /// </summary>
        public static string UnknownDBMS {
            get {
                return ResourceManager.GetString("UnknownDBMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modelo de Trabajo en esta base de conocimieto no existe.
        /// </summary>
        public static string WorkingModelNotExist {
            get {
                return ResourceManager.GetString("WorkingModelNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No existe el Modelo, Operación Cancelada.
        /// </summary>
        public static string ModelNotExist {
            get {
                return ResourceManager.GetString("ModelNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El atributo {0} tiene una expresión inválida.
        /// </summary>
        public static string InvalidFormulaExpression {
            get {
                return ResourceManager.GetString("InvalidFormulaExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El atributo {0} tiene una expresión inválida.
        /// </summary>
        public static string FormatInvalidFormulaExpression(object arg0) {
            return FormatInvalidFormulaExpression(Culture, arg0);
        }
        
        /// <summary>
        ///   Formats the string {0} similar to El atributo {0} tiene una expresión inválida.
        /// </summary>
        public static string FormatInvalidFormulaExpression(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, InvalidFormulaExpression, arg0);
        }
    }
}
