namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class CSHARP
		{
			/// <summary>
			/// Key for the assembly version. As with every key here, the string is what gets read
			/// and compared. Renaming the constant is harmless, but changing its text points at a
			/// different stored setting.
			/// </summary>
			public const string AssemblyVersionNumber = "ASSEMBLY_VERSION";
			/// <summary>
			/// Indica si los eventos de las pantallas se asocian con las teclas de función. Si es "UMPV", se usa el
			/// valor de la propiedad del Environment.
			/// </summary>
			public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";
			/// <summary>
			/// Factor de escala para el ancho de los controles de pantalla: 1x o 2x.
			/// Si es "UMPV", se usa el valor de la propiedad del Environment.
			/// </summary>
			public const string AutomaticWidthScaleFactor = "AttWidthScale";
			/// <summary>
			/// Indica si se generan Prompt automáticamente.
			/// </summary>
			public const string GeneratePromptPrograms = "AutomaticPrompts";
			/// <summary>
			/// Indica que se setea a fecha o hora vacía cuando se intenta insertar un valor incorrecto.
			/// </summary>
			public const string BlankWhenEmpty = "BLANK_EMPTY_DATE";
			/// <summary>
			/// Determina si se habilita el cache en el acceso a la base de datos.
			/// </summary>
			public const string EnableDatabaseAccessCaching = "CACHING";
			/// <summary>
			/// Determina si las transacciones utilizadas por GeneXus son transacciones automáticas.(Atomic Bussiness Transactions)
			/// </summary>
			public const string TransactionalIntegrity = "COMMITMENT";
			/// <summary>
			/// Especifica el directorio que contiene el compilador de C#
			/// </summary>
			public const string CompilerPath = "Compiler";
			/// <summary>
			/// Especifica si se comprime el tráfico de datos http.
			/// </summary>
			public const string AutoCompressHttpTraffic = "COMPRESS_HTML";
			/// <summary>
			/// Indica si se pregunta por la compatibilidad de migración
			/// </summary>
			public const string CompatibilityConfirmation = "CONFIRM";
			/// <summary>
			/// Configura el nivel de confirmación de los cambios en los datos cuando se ejecuta un programa con 
			/// Update, Delete o Insert.
			/// </summary>
			public const string Confirmation = "ConfirmTransaction";
			/// <summary>
			/// Opciones de creación de base de datos.
			/// </summary>
			public const string CreateDatabaseOptions = "CreateDataBaseOptions";
			/// <summary>
			/// Indica el directorio local de almacenamiento de atributos de tipo blob
			/// </summary>
			public const string BlobLocalStorageDirectory = "CS_BLOB_PATH";
			/// <summary>
			/// The key text does not follow the constant name. Search by the string when tracing
			/// where this setting is read.
			/// </summary>
			public const string RpcDeclarationsPrefix = "CS_NAMESPACE_RPC400";
			/// <summary>
			/// Indica si el generador generará un reorganizador del Publisher para distribuir su base de datos a los distribuidores de acuerdo a sus usuarios y passwords.
			/// </summary>
			public const string Distributor = "CS_PUB_DISTR";
			/// <summary>
			/// Password del distribuidor.
			/// </summary>
			public const string DistributorUserPassword = "CS_PUB_DISTR_PASS";
			/// <summary>
			/// Nombre del usuario distribuidor.
			/// </summary>
			public const string DistributorUserId = "CS_PUB_DISTR_USER";
			/// <summary>
			/// Reorganiza las tablas del Servidor si existe una diferencia entre el diccionario de datos y la base física de datos. 
			/// </summary>
			public const string ReorganizeServerTables = "CS_REORG";
			/// <summary>
			/// Indica cómo se configuran los http-handlers correspondientes a cada objeto del modelo.
			/// </summary>
			public const string ConfigHttpHandlersSection = "CSHARP_CFG_HNDLR";
			/// <summary>
			/// Otros parámetros (flags) que se pueden especificar para el compilador de C#
			/// </summary>
			public const string CompilerFlags = "CSHARP_COMPILER_FLAGS";
			/// <summary>
			/// Indica el espacio de nombre (namespace) principal para la aplicación.
			/// </summary>
			public const string NetApplicationNamespace = "CSHARP_NAME_SPACE";
			/// <summary>
			/// Formato utilizado en la función CTOD().
			/// </summary>
			public const string DateFormatInCtodFunction = "CTOD_FMT";
			/// <summary>
			/// Takes the values in JoinManagement_Values, where "No" keeps the join on the client.
			/// </summary>
			public const string JoinManagement = "DBMS_JOINS";
			/// <summary>
			/// Indica si la aplicación o sus Web Services serán desplegados o no
			/// en la nube
			/// </summary>
			public const string DeployToCloud = "DEPLOY_CLOUD";
			/// <summary>
			/// Its key shares the DEPLOY_CLOUD prefix with DeployToCloud. No value class restricts
			/// it.
			/// </summary>
			public const string DeployVirtualDirectory = "DEPLOY_CLOUD_VIRTUAL_DIRECTORY";
			/// <summary>
			/// URL del servidor donde se desplegará la aplicación
			/// </summary>
			public const string DeployServerUrl = "DEPLOY_WEBROOT";
			/// <summary>
			/// Indica si cambiaron los datos de despliegue en la nube
			/// </summary>
			public const string DeployToCloudSettingsChanged = "DeployCloudSettingsChanged";
			/// <summary>
			/// Indica si el generador generará (o no) los actions que permiten la administración de los datos del modelo
			/// </summary>
			public const string DklActions = "DKL_ACTIONS";
			/// <summary>
			/// Indica si el generador genera las clases para soportar Add-Ins en la aplicación
			/// </summary>
			public const string DklAddins = "DKL_ADDINS";
			/// <summary>
			/// Chequea la integridad referencial para las tablas externas definidas en la base de datos.
			/// </summary>
			public const string CheckReferentialIntegrityForExternalTables = "DKL_CHECK_INTEGRITY";
			/// <summary>
			/// Determina si al generar el modelo se generan [o no se generan] stored procedures CLR que implementan las sentencias SQL de los objetos de tipo Transaction y Procedure del modelo.
			/// </summary>
			public const string ClrStoredProcedureGeneration = "DKL_CLR_STORE_PROCS";
			/// <summary>
			/// No value class exists for this key, so what it holds is not limited to a fixed list.
			/// </summary>
			public const string ConnectionStringKey = "DKL_CONNECTIONSTRING_KEY";
			/// <summary>
			/// Determina el comportamiento que adoptará el dataset cuando un datarow cambie de un estado a otro sin que el dato se haya insertado en la base
			/// de datos
			/// </summary>
			public const string DklDsetErrormanagement = "DKL_DSET_ERRORMANAGEMENT";
			/// <summary>
			/// Base para el nombre de los permisos del objeto main (strPermission_Base) 
			/// utilizados por los objetos de tipo data provider o business component.
			/// </summary>
			public const string DklMdlPermissionBaseId = "DKL_MDL_PERMISSION_BASE_ID";
			/// <summary>
			/// Crea una versión "remoting-optimized" del dataset o no que se utilizará en el modelo
			/// </summary>
			public const string DklOptimizedForremoting = "DKL_OPTIMIZED_FORREMOTING";
			/// <summary>
			/// Si este valor está marcado los nombres de clases y de sus métodos 
			/// serán generados respetando el Casing utilizado en el modelo. De lo contrario, estos nombres se transformarán a minúsculas.
			/// </summary>
			public const string DklPreserveCasing = "DKL_PRESERVE_CASING";
			/// <summary>
			/// Indica si el generador generará la lectura de las tablas en modo 'Read-Uncommitted' en los business components.
			/// </summary>
			public const string ReadUncommitedForBusinessComponent = "DKL_READ_UNCOMMITED_BC";
			/// <summary>
			/// Indica si el generador generará la lectura de las tablas en modo 'Read-Uncommitted' en los data providers
			/// </summary>
			public const string ReadUncommitedForDataProvider = "DKL_READ_UNCOMMITED_DP";
			/// <summary>
			/// Path hacia el Reorganizador de Base de Datos para .NET
			/// </summary>
			public const string DklReorPath = "DKL_REOR_PATH";
			/// <summary>
			/// Framework .NET destino
			/// </summary>
			public const string TargetFramework = "DKL_TARGET_FRAMEWORK";
			/// <summary>
			/// Indica si la configuración de Enterprise Library se realiza manualmente
			/// </summary>
			public const string ManuallyConfigureEnterpriseLibrary = "DKL_USE_ENTLIB_CONFIG";
			/// <summary>
			/// Indica si el Reorganizador utilizará o no transacciones.
			/// </summary>
			public const string DklUseTrnReorg = "DKL_USE_TRN_REORG";
			/// <summary>
			/// Indica si se generará el makefile/mak para el Developer Menu.
			/// </summary>
			public const string GenerateDeveloperMenuMakefile = "DMENU_MAK";
			/// <summary>
			/// Indica si se habilita la administración.
			/// </summary>
			public const string EnableManagement = "ENABLE_MANAGEMENT";
			/// <summary>
			/// Nombre del procedimiento que será llamado después del commit.
			/// </summary>
			public const string AfterCommit = "EVENT_AFTER_COMMIT";
			/// <summary>
			/// Nombre del procedimiento que será llamado luego de establecer la conexión a la base de datos.
			/// </summary>
			public const string AfterConnect = "EVENT_AFTER_CONNECT";
			/// <summary>
			/// Nombre del procedimiento que será llamado después del Rollback.
			/// </summary>
			public const string AfterRollback = "EVENT_AFTER_ROLLBACK";
			/// <summary>
			/// Nombre del procedimiento que será llamado antes del commit.
			/// </summary>
			public const string BeforeCommit = "EVENT_BEFORE_COMMIT";
			/// <summary>
			/// Nombre del procedimiento que será llamado antes de establecer la conexión a la base de datos.
			/// </summary>
			public const string BeforeConnect = "EVENT_BEFORE_CONNECT";
			/// <summary>
			/// Nombre del procedimiento que será llamado antes del Rollback.
			/// </summary>
			public const string BeforeRollback = "EVENT_BEFORE_ROLLBACK";
			/// <summary>
			/// Indica si se expanden las llamadas dinámicas.
			/// </summary>
			public const string ExpandDynamicCalls = "EXPAND_DYNAMIC_CALL";
			/// <summary>
			/// Indica cuando se cambia de atributo en una transacción o business component.
			/// </summary>
			public const string FieldExit = "FIELD_EXIT";
			/// <summary>
			/// Establece el primer día de la semana para utilizar en los datetimepickers
			/// </summary>
			public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";
			/// <summary>
			/// Indica el tiempo máximo (en minutos) en que un dato Hardly Ever cacheado permanece en el Cache.
			/// </summary>
			public const string HardlyEverTtlMins = "HARDLY_EVER_TTL";
			/// <summary>
			/// Palabra clave de la ayuda.
			/// </summary>
			public const string HelpKeyword = "HelpKeyword";
			/// <summary>
			/// URL base de los archivos de help de la aplicación.
			/// </summary>
			public const string HelpFilesBaseUrl = "HELPURL";
			/// <summary>
			/// Indica si se realizarán optimizaciones de acceso a datos en el servidor para obtener los primeros datos de una consulta más rápido.
			/// </summary>
			public const string FastFirstRows = "Hint_firstrows";
			/// <summary>
			/// Especifica si se utilizarán los controles de Date Picker
			/// </summary>
			public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";
			/// <summary>
			/// Especifica el Web Server utilizado por los aplicativos Web GeneXus.
			/// </summary>
			public const string WebServer = "idWebServer";
			/// <summary>
			/// Indica que versión del compatibilidad será utilizada por los aplicativos Web.
			/// </summary>
			public const string InternetExplorerCompatibilityMode = "IE_COMPATIBILITY";
			/// <summary>
			/// Versión de IIS en la que se va a deployar este aplicacion.
			/// </summary>
			public const string IisVersion = "IIS_VERSION";
			/// <summary>
			/// Indica si se inicializan los atributos no referenciados
			/// </summary>
			public const string InitializeNotReferencedAttributes = "INITIALIZE_NEW";
			/// <summary>
			/// Key text "IS_WEB_GEN". No value class restricts it.
			/// </summary>
			public const string IsWebGenerator = "IS_WEB_GEN";
			/// <summary>
			/// Nivel de aislamiento al grabar la información en transacciones, business components  o data providers
			/// </summary>
			public const string IsolationLevel = "ISOLATION_LEVEL";
			/// <summary>
			/// Path "fully-qualified" a la ejecutable del JRE (java runtime environment)
			/// </summary>
			public const string JavaInterpreterPath = "JAVA_EXE_PATH";
			/// <summary>
			/// Indica si el código JavaScript se genera en modo de depuración
			/// </summary>
			public const string JavascriptDebugMode = "JAVASCRIPT_DEBUG_MODE";
			/// <summary>
			/// Como se ejecuta el join en los queries que se generan.
			/// </summary>
			public const string JoinType = "JOIN_TYPE";
			/// <summary>
			/// Tecla de función activa en el modo Cancel.
			/// </summary>
			public const string CancelKey = "KEY_CANCEL";
			/// <summary>
			/// Tecla de función activa en el modo Check.
			/// </summary>
			public const string CheckKey = "KEY_CHECK";
			/// <summary>
			/// Tecla de función activa en el modo Delete.
			/// </summary>
			public const string DeleteKey = "KEY_DELETE";
			/// <summary>
			/// Tecla de función activa en el modo Display.
			/// </summary>
			public const string DisplayKey = "KEY_DISPLAY";
			/// <summary>
			/// Tecla de función activa en el modo Enter.
			/// </summary>
			public const string EnterKey = "KEY_ENTER";
			/// <summary>
			/// Tecla de función activa en el modo Exit.
			/// </summary>
			public const string ExitKey = "KEY_EXIT";
			/// <summary>
			/// Tecla de función activa en el modo First.
			/// </summary>
			public const string FirstRecordKey = "KEY_FIRST";
			/// <summary>
			/// Tecla de función activa en el modo Help.
			/// </summary>
			public const string HelpKey = "KEY_HELP";
			/// <summary>
			/// Tecla de función activa en el modo Insert.
			/// </summary>
			public const string InsertKey = "KEY_INSERT";
			/// <summary>
			/// Tecla de función activa en el modo Last.
			/// </summary>
			public const string LastRecordKey = "KEY_LAST";
			/// <summary>
			/// Tecla de función activa en el modo Menú.
			/// </summary>
			public const string MenuKey = "KEY_MENU";
			/// <summary>
			/// Tecla de función activa para mostrar más teclas.
			/// </summary>
			public const string MoreKeysKey = "KEY_MOREKEYS";
			/// <summary>
			/// Tecla de función activa en el modo Next.
			/// </summary>
			public const string NextRecordKey = "KEY_NEXT";
			/// <summary>
			/// Tecla de función activa en el modo Previous.
			/// </summary>
			public const string PreviousRecordKey = "KEY_PREVIOUS";
			/// <summary>
			/// Tecla de función activa en el modo Prompt.
			/// </summary>
			public const string PromptKey = "KEY_PROMPT";
			/// <summary>
			/// Tecla de función activa en el modo Refresh.
			/// </summary>
			public const string RefreshKey = "KEY_REFRESH";
			/// <summary>
			/// Tecla de función activa en el modo Retrieve.
			/// </summary>
			public const string RetrieveKey = "KEY_RETRIEVE";
			/// <summary>
			/// Tecla de función activa en el modo Select.
			/// </summary>
			public const string SelectKey = "KEY_SELECT";
			/// <summary>
			/// Tecla de función activa en el modo Update.
			/// </summary>
			public const string UpdateKey = "KEY_UPDATE";
			/// <summary>
			/// Log settings use unrelated key texts: "LOG_OUTPUT" here, "threshold" for LogLevel
			/// and "TRACE_FILE" for LogFile. Look each one up by its own string.
			/// </summary>
			public const string LogOutput = "LOG_OUTPUT";
			/// <summary>
			/// The key text is "LOGIN_AS_USERID", which differs from the constant name. No value
			/// class restricts it.
			/// </summary>
			public const string UseClientLoginAsUseridServer = "LOGIN_AS_USERID";
			/// <summary>
			/// Indica la ubicación del índice de búsqueda.
			/// </summary>
			public const string IndexDirectory = "LUCENE_INDEX_DIRECTORY";
			/// <summary>
			/// Indica el DBMS Principal del modelo.
			/// </summary>
			public const string MainDbms = "MAIN_DBMS";
			/// <summary>
			/// Indica el Generador Principal del modelo.
			/// </summary>
			public const string MainGenerator = "MAIN_GEN";
			/// <summary>
			/// Cantidad máxima de cursores que pueden estar activos para una misma conexión.
			/// </summary>
			public const string MaximumCachedCursorsPerConnection = "MAX_CURSOR";
			/// <summary>
			/// Indica si se utiliza el soporte SOAP nativo
			/// </summary>
			public const string UseNativeSoap = "NATIVE_SOAP_SUPPORT";
			/// <summary>
			/// Indica si se genera NULL para los valores nulos
			/// </summary>
			public const string GenerateNullForNullvalue = "NULLVALUE_AS_NULL";
			/// <summary>
			/// Indica si se optimiza la copia de grupos de tablas.
			/// </summary>
			public const string CopyTableGroups = "Optimize_copy";
			/// <summary>
			/// Indica si el directorio virtual se sobreescribe o no (si ya existe).
			/// </summary>
			public const string OverwriteVirtualDirectory = "OVERWRITE_VIRTUALDIR";
			/// <summary>
			/// Esta propiedad permite generar los reportes con un layout que puede ser generado con un diseñador.
			/// </summary>
			public const string CustomizableLayout = "PRINT_CUST_LAYOUT";
			/// <summary>
			/// Indica el directorio de los metadatos de layout de los reportes
			/// </summary>
			public const string LayoutMetadataDirectory = "PRINT_LAYOUT_METADATA_DIR";
			/// <summary>
			/// Mostrar Diálogo de Impresora al abrir Reporte
			/// </summary>
			public const string ShowPrinterDialogOnReports = "PRN_DLG";
			/// <summary>
			/// Modo de build.
			/// </summary>
			public const string BuildMode = "PROTOTYPE_BUILD";
			/// <summary>
			/// Opciones de reorganización de base de datos.
			/// </summary>
			public const string ReorganizationOptions = "ReorganizationOptions";
			/// <summary>
			/// Motor de búsqueda.
			/// </summary>
			public const string SearchEngine = "SEARCH_ENGINE";
			/// <summary>
			/// Indica si las páginas web son (o serán) indexables o no.
			/// </summary>
			public const string Searchable = "SEARCHABLE";
			/// <summary>
			/// Indica si se tratan los Warnings del compilador como errores (/warnaserror[+|-])
			/// </summary>
			public const string WarningsTreatedAsErrors = "SPC_WARNINGS_AS_ERRORS";
			/// <summary>
			/// Indica los Warnings del compilador que se desea deshabilitar (/nowarn:&lt;lista&gt;)
			/// </summary>
			public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
			/// <summary>
			/// Determina si se encuentran o no presentes las Standard Functions.
			/// </summary>
			public const string StandardFunctions = "STD_FUNC";
			/// <summary>
			/// Indica si los ensamblados generados por C#/.NET son firmados o no
			/// </summary>
			public const string GenerateStrongNamedAssemblies = "STRONG_NAMED_ASSEMBLY";
			/// <summary>
			/// Indica si el click sobre un encabezado de un grid web debe reordenar o no por ese valor
			/// </summary>
			public const string ClickToSortInGrid = "SUBFILE_ORDER";
			/// <summary>
			/// Nivel de log.
			/// </summary>
			public const string LogLevel = "threshold";
			/// <summary>
			/// Indica el tiempo máximo (en minutos) en que un dato Time-To-Time cacheado permanece en el Cache.
			/// </summary>
			public const string TimeToTimeTtlMins = "TIME_TO_TIME_TTL";
			/// <summary>
			/// Indica el directorio de los archivos multimedia temporales.
			/// </summary>
			public const string TempMediaDirectory = "TMPMEDIA_DIR";
			/// <summary>
			/// Indica si se realizan o no registros en el archivo que nuclea el log
			/// </summary>
			public const string LogFile = "TRACE_FILE";
			/// <summary>
			/// Key text "TYPE_ERRORS". No value class restricts it.
			/// </summary>
			public const string CheckTypeErrors = "TYPE_ERRORS";
			/// <summary>
			/// Por compatibilidad, permite optar entre controles de ASP.NET o controles de GeneXus.
			/// </summary>
			public const string UseNetControls = "USE_DOTNET_CONTROLS";
			/// <summary>
			/// Versión de Visual Studio a utilizar.
			/// </summary>
			public const string VsVersion = "VS_VERSION";
			/// <summary>
			/// Indica qué control debe quedar con el foco la primera vez que se carga un Web component. Puede ser el
			/// primer control/variable o el primer control/variable que no está protegido.
			/// </summary>
			public const string FocusControl = "WEB_AUTO_FOCUS";
			/// <summary>
			/// Indica la URL del directorio de las imágenes estáticas.
			/// </summary>
			public const string StaticContentBaseUrl = "WEB_IMAGE_DIR";
			/// <summary>
			/// Directorio raíz de la aplicación web.
			/// </summary>
			public const string WebRoot = "WebRoot";
			/// <summary>
			/// Establece si el datepicker mostrará los número correspondientes a la semana del año.
			/// </summary>
			public const string ShowWeekNumbers = "WNUM_DATEPICKER";
			/// <summary>
			/// Indica la cantidad máxima de atributos que se definirán en un Work File.
			/// </summary>
			public const string MaximumWorkfileLines = "WORKFILE_LINES";
			/// <summary>
			/// The key text "YEAR_LIMIT" does not follow the constant name, and no value class
			/// restricts what it holds.
			/// </summary>
			public const string FirstYearOf20thCentury = "YEAR_LIMIT";
			/// <summary>
			/// "UMPV" means the value comes from the Environment property, as the key's own comment
			/// states. The same spelling recurs in many value classes below. Resolve it first,
			/// before treating the setting as Yes or No, or it falls through both branches.
			/// </summary>
			public class AssignFunctionKeysToStandardEvents_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// The values are the scale factors as text, "1" for 1x and "2" for 2x. The V_ prefix
			/// is there because a C# identifier cannot begin with a digit.
			/// </summary>
			public class AutomaticWidthScaleFactor_Values
			{
				public const string V_1x = "1";
				public const string V_2x = "2";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Only "No" and "Yes". There is no "UMPV" entry, so this setting has no value that
			/// defers to the Environment.
			/// </summary>
			public class GeneratePromptPrograms_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// This setting stores "0" and "1", not "No" and "Yes". A stored value compared with
			/// GeneratePromptPrograms_Values.Yes would never match, even though both constants are
			/// named Yes.
			/// </summary>
			public class EnableDatabaseAccessCaching_Values
			{
				public const string No = "0";
				public const string Yes = "1";
			}
			/// <summary>
			/// "Yes" is not a plain on switch here. It selects all files, "GX" selects all files
			/// except data views, and "No" selects none. Code that reads this as a boolean loses
			/// the "GX" case.
			/// </summary>
			public class TransactionalIntegrity_Values
			{
				public const string AllFilesExceptDataViews = "GX";
				public const string NoFiles = "No";
				public const string AllFiles = "Yes";
			}
			/// <summary>
			/// Three-way: "No", "Yes", or "UMPV" to take the Environment value.
			/// </summary>
			public class AutoCompressHttpTraffic_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Three-way like AutoCompressHttpTraffic_Values, with the same spellings.
			/// </summary>
			public class CompatibilityConfirmation_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Four choices, from prompting on every level to never prompting. "NoFirst" skips only
			/// the first level. "UMPV" defers to the Environment value.
			/// </summary>
			public class Confirmation_Values
			{
				public const string AlwaysPrompt = "All";
				public const string DoNotPromptOnFirstLevel = "NoFirst";
				public const string NeverPrompt = "None";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// "Yes" is a separate choice alongside "Published" and "Subscribed". A check for "Yes"
			/// alone misses the published and subscribed cases, and a check for "not No" accepts
			/// all three.
			/// </summary>
			public class ReorganizeServerTables_Values
			{
				public const string No = "No";
				public const string YesPublishedDatabase = "Published";
				public const string YesSubscribedDatabase = "Subscribed";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Short codes choose among .ashx files, one handler per object, or a single handler
			/// factory.
			/// </summary>
			public class ConfigHttpHandlersSection_Values
			{
				public const string AshxFiles = "ASHX";
				public const string HttpHandlerForEachObject = "EACH_OBJ";
				public const string HttpHandlerFactory = "FACTORY";
			}
			/// <summary>
			/// Each code fixes a field order and a year width. "ENG" and "ENG4" differ only in a
			/// two-digit versus four-digit year, and so do "SPA" and "SPA4". "L" leaves the order
			/// to the language in use.
			/// </summary>
			public class DateFormatInCtodFunction_Values
			{
				public const string MmDdYy = "ENG";
				public const string MmDdYyyy = "ENG4";
				public const string LanguageDependent = "L";
				public const string DdMmYy = "SPA";
				public const string DdMmYyyy = "SPA4";
				public const string YyyyMmDd = "Y4MD";
				public const string YyMmDd = "YMD";
			}
			/// <summary>
			/// "No" and "Yes" say where the join runs: on the client for "No" and on the server for
			/// "Yes". "No" does not turn joins off.
			/// </summary>
			public class JoinManagement_Values
			{
				public const string JoinTablesOnTheClient = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string JoinTablesOnTheServer = "Yes";
			}
			/// <summary>
			/// Only "No" and "Yes". There is no value that defers to the Environment.
			/// </summary>
			public class DeployToCloud_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// The names say False and True, but the values are the text "0" and "1". bool.Parse
			/// throws a FormatException on them, so compare against these constants instead of
			/// parsing. "UMPV" is a third possible value here.
			/// </summary>
			public class CheckReferentialIntegrityForExternalTables_Values
			{
				public const string False = "0";
				public const string True = "1";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// These values are int, not string. A setting read as text, such as "1", must be
			/// parsed before it is compared with True, and string equality against these constants
			/// does not compile.
			/// </summary>
			public class ClrStoredProcedureGeneration_Values
			{
				public const int False = 0;
				public const int True = 1;
			}
			/// <summary>
			/// Three-way, with the same spellings as ReadUncommitedForDataProvider_Values. The two
			/// settings are read independently.
			/// </summary>
			public class ReadUncommitedForBusinessComponent_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Three-way, with the same spellings as ReadUncommitedForBusinessComponent_Values.
			/// </summary>
			public class ReadUncommitedForDataProvider_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Integer codes 1 and 2 with no zero entry. An uninitialised int field holds 0 and so
			/// matches neither framework.
			/// </summary>
			public class TargetFramework_Values
			{
				public const int NetFramework = 1;
				public const int NetCompactFramework = 2;
			}
			/// <summary>
			/// Upper-case "NO" and "YES". Ordinal string comparison is case-sensitive, so "YES"
			/// does not equal the "Yes" used by most other value classes. Always compare with the
			/// constant from this class.
			/// </summary>
			public class GenerateDeveloperMenuMakefile_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}
			/// <summary>
			/// Same upper-case spelling as GenerateDeveloperMenuMakefile_Values. A stored "Yes"
			/// would match neither constant under an ordinal comparison.
			/// </summary>
			public class EnableManagement_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}
			/// <summary>
			/// Only "No" and "Yes", with mixed case, unlike the upper-case pairs above.
			/// </summary>
			public class ExpandDynamicCalls_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// The stored strings are symbols and short codes that do not follow the constant
			/// names. "+" and "Only+" share a trailing character, so a Contains("+") or
			/// EndsWith("+") test matches both. Compare whole strings only.
			/// </summary>
			public class FieldExit_Values
			{
				public const string KeyDownArrowUpArrowTabShiftTab = "+";
				public const string EnterDownArrowUpArrowTabShiftTab = "Enter";
				public const string FoxPro26Generator = "fpw_comp";
				public const string PassingLastChar = "last_char";
				public const string KeyTabShiftTab = "Only+";
				public const string TabShiftTab = "Tab";
				public const string EnterTabShiftTab = "TabEnter";
			}
			/// <summary>
			/// English day names stored as text, plus "UMPV" for the Environment value.
			/// </summary>
			public class FirstDayOfWeek_Values
			{
				public const string Monday = "Monday";
				public const string Sunday = "Sunday";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Three-way: "No", "Yes", or "UMPV" for the Environment value.
			/// </summary>
			public class FastFirstRows_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Three-way, with the same spellings as FastFirstRows_Values.
			/// </summary>
			public class EnableDatepicker_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Each value repeats the key text "idWebServer" plus a suffix. "idWebServer_WEBDEV" is
			/// a prefix of "idWebServer_WEBDEV2", so a StartsWith test for the first also matches
			/// the second.
			/// </summary>
			public class WebServer_Values
			{
				public const string ApacheHttpServer = "idWebServer_APACHE";
				public const string InternetInformationServer = "idWebServer_IIS";
				public const string AspNetDevelopmentWebServer = "idWebServer_WEBDEV";
				public const string WebDevWebServer2 = "idWebServer_WEBDEV2";
				public const string ThinHttpServer = "idWebServer_WEBRICK";
			}
			/// <summary>
			/// "NONE" means no compatibility mode is written at all. "IE7" is the only mode that
			/// can be set.
			/// </summary>
			public class InternetExplorerCompatibilityMode_Values
			{
				public const string Ie7Compatible = "IE7";
				public const string DoNotSpecify = "NONE";
			}
			/// <summary>
			/// Each value carries the "idIIS_VERSION_" prefix. "idIIS_VERSION_IIS6" stands for
			/// version 6 and every earlier one under a single value.
			/// </summary>
			public class IisVersion_Values
			{
				public const string Iis6OrLower = "idIIS_VERSION_IIS6";
				public const string Iis7 = "idIIS_VERSION_IIS7";
				public const string Iis8 = "idIIS_VERSION_IIS8";
			}
			/// <summary>
			/// Three-way: "No", "Yes", or "UMPV" for the Environment value.
			/// </summary>
			public class InitializeNotReferencedAttributes_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Two-letter codes: "CR" for read committed and "UR" for read uncommitted. Unlike the
			/// ReadUncommited value classes, this one has no "UMPV" entry.
			/// </summary>
			public class IsolationLevel_Values
			{
				public const string ReadCommitted = "CR";
				public const string ReadUncommitted = "UR";
			}
			/// <summary>
			/// Only "No" and "Yes". There is no value that defers to the Environment.
			/// </summary>
			public class JavascriptDebugMode_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// "Default" and "UMPV" are distinct choices. "Default" takes the server's default
			/// join, while "UMPV" takes the Environment value.
			/// </summary>
			public class JoinType_Values
			{
				public const string UseDefaultForServer = "Default";
				public const string NaturalJoin = "Natural";
				public const string OuterJoin = "Outer";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// The stored value is the function key number as decimal text, "1" to "24". Keys 13 to
			/// 24 stand for Shift plus F1 to F12, so Shift+Fn is stored as 12 + n: Shift+F5 is "17"
			/// and Shift+F12 is "24". The constants run in string order, not key order, and "10"
			/// sorts before "2", so sort numerically when listing keys. int.Parse throws on "N" and
			/// "UMPV", so test for those two before parsing. "0" (Disabled) and "N" (None) are
			/// separate strings, and a comparison against one never matches the other.
			/// </summary>
			public class CancelKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same strings as CancelKey_Values, one for one, so the same numeric parsing rules and
			/// the Shift+Fn = 12 + n mapping apply.
			/// </summary>
			public class CheckKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. "0" and "N" must still be told apart from the
			/// numeric keys before parsing.
			/// </summary>
			public class DeleteKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. A value read for this key equals the constant of
			/// the same name in any other key class.
			/// </summary>
			public class DisplayKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. Sort numerically, since "10" sorts before "2" as
			/// text.
			/// </summary>
			public class EnterKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values, with "UMPV" deferring to the Environment value.
			/// </summary>
			public class ExitKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. Shift+F1 is stored as "13".
			/// </summary>
			public class FirstRecordKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. "1" is F1 here as in every key class.
			/// </summary>
			public class HelpKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. int.Parse throws on "N" and "UMPV".
			/// </summary>
			public class InsertKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. Shift+F12 is stored as "24".
			/// </summary>
			public class LastRecordKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. "0" and "N" are distinct strings.
			/// </summary>
			public class MenuKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values, including "UMPV" for the Environment value.
			/// </summary>
			public class MoreKeysKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. Keys 13 to 24 are the shifted F1 to F12.
			/// </summary>
			public class NextRecordKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Same value set as CancelKey_Values. Compare whole strings, since "1" is also the
			/// first character of "10" to "19".
			/// </summary>
			public class PreviousRecordKey_Values
			{
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				public const string F13ShiftF1 = "13";
				public const string F14ShiftF2 = "14";
				public const string F15ShiftF3 = "15";
				public const string F16ShiftF4 = "16";
				public const string F17ShiftF5 = "17";
				public const string F18ShiftF6 = "18";
				public const string F19ShiftF7 = "19";
				public const string F2 = "2";
				public const string F20ShiftF8 = "20";
				public const string F21ShiftF9 = "21";
				public const string F22ShiftF10 = "22";
				public const string F23ShiftF11 = "23";
				public const string F24ShiftF12 = "24";
				public const string F3 = "3";
				public const string F4 = "4";
				public const string F5 = "5";
				public const string F6 = "6";
				public const string F7 = "7";
				public const string F8 = "8";
				public const string F9 = "9";
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
		}
	}
}
