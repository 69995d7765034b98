/*
 * Supplies the Spanish table that Messages.GetInstance installs when SPANISH is requested, holding
 * the same keys as the English table so callers can look up any code regardless of the active
 * language. Each entry keeps the same placeholder indices as its English counterpart because
 * callers pass one argument array for both languages. Only the position of {n} within the sentence
 * may move.
 */
namespace Jalnora.ReverseEngineering.Config.Util.Resources
{
	internal class Messages_ES : Messages
	{
		protected override void LoadMessages()
		{
			// Clearing keeps a repeated LoadMessages call from hitting the duplicate-key exception
			// that Add throws.
			messages.Clear();
			//------------------------------------------------------ wait window
			messages.Add("msgldasmbs", "Cargando Assemblies...");
			messages.Add("msgregok", "Registración Satistactoria");
			messages.Add("msgstrtwzd", "Inicializando Wizard...");
			messages.Add("msgopconn", "Abriendo conexión...");
			messages.Add("msgrddbinf", "Leyendo información de la base de datos...");
			messages.Add("msgclconn", "Cerrando conexión...");
			messages.Add("msgwrmdata", "Escribiendo Metadata...");
			messages.Add("msganaobjs", "Analizando Informacion de los Objetos...");
			messages.Add("msganaobj", "Analizando {0}...");
			messages.Add("msgldobjs", "Cargando Informacion de los Objetos...");
			messages.Add("msgldobj", "Cargando Informacion de {0}...");
			messages.Add("msgcnvmdata", "Convirtiendo Metadata...");
			messages.Add("msgsvinf", "Salvando información...");
			messages.Add("msgconsobjs", "Consolidando Objetos...");
			// Here {0} moves to the end of the sentence, unlike the English "Reading {0}
			// Tables..."; String.Format binds by index, so the same single argument still fills
			// it.
			messages.Add("msgrdkbtbls", "Leyendo tablas de {0}...");
			messages.Add("msgrdtblinf", "Leyendo Informacion de Tablas");
			messages.Add("msgrdobj", "Leyendo {0}...");
			messages.Add("msgwtxpz", "Escribiendo archivo XPZ...");
			messages.Add("msgwtatt", "Escribiendo atributo {0}...");
			// This entry has two indices, so callers still pass two arguments, as for the English
			// entry.
			messages.Add("msgwtobj", "Escribiendo {0} {1}...");
			messages.Add("msgldsubs", "Cargando subordinaciones de {0}...");
			messages.Add("msgldspers", "Cargando superordinaciones de {0}...");
			messages.Add("msglddv", "Cargando dataview {0}...");
			//--------------------------------------------------------- warnings
			messages.Add("wrntblfromkb", "La tabla esta en {0} y es usada en el analisis.");
			messages.Add("wrntblkbdb", "La tabla existe en {0}, sera sobreescrita.");
			messages.Add("wrnnotblpk", "La tabla no tiene clave primaria");
			// Only {0} is read, so String.Format ignores any extra items in parms rather than
			// raising an error.
			messages.Add("wrnattaspk", "Lo/s attributo/s ({0}) fueron elegidos como clave primaria");
			messages.Add("wrnautnumpk", "El atributo {0} es autonumber y fue elegido como clave primaria");
			messages.Add("wrnfknosel", "{0} es una FK a {1} pero no esta seleccionado");
			messages.Add("wrnnofkidx", "({0}) es una FK pero no hay indice para el atributo/s");
			messages.Add("wrnidxigno", "El indice \"{0}\" fue ignorado. tiene la misma composicion que \"{1}\"");
			messages.Add("wrnidxattnfd", "El attributo {0} no fue encontrado, el indice {1} fue ignorado");
			messages.Add("wrnunqidx", "El indice {0} fue marcado como unico porque es un indice the clave primaria");
			messages.Add("wrnnsuptyp", "El tipo \"{0}\" no esta soportado");
			//---------------------------------------------------- error boxes
			messages.Add("errmdnotf", "Metadata file no encontrado");
			messages.Add("errregmsg", "Error registrando producto\n{0}");
			messages.Add("errreg", "Error registrando producto");
			messages.Add("errldmd", "Error cargando metadata\n{0}");
			// The placeholder order matches the English "There is no {0} in:\n{1}", so {0} names
			// what is missing and {1} where, with the newline before the second.
			messages.Add("errnokbinp", "No hay {0} en:\n{1}");
			//----------------------------------------------- wizard messages
			messages.Add("uifstpgtit", "Opciones Inicio");
			messages.Add("uifstpgstit", "Ingrese la informacion de conexion para comenzar");
			messages.Add("uiselkbpth", "Seleccione el {0} camino");
			messages.Add("uioptions", "Opciones");
			messages.Add("uiopmdata", "Abrir metadata");
			messages.Add("uikbconn", "KB Connectada");
			messages.Add("uiopmdatafil", "Abrir archivo metadata");
			messages.Add("uiselmdatafil", "Seleccionar archivo metadata");
			messages.Add("uiselkbfld", "Select a knowledge base folder");
			messages.Add("uiconntokb", "Connectar a {0}");
			// Values are returned exactly as stored, so the trailing space here reaches the
			// caller.
			messages.Add("uithpgtit", "Reporte de Reverse Engineering ");
			messages.Add("uithpgstitkb", "Reporte mostrando los objectos a incluir en {0}");
			messages.Add("uithpgstitxpz", "Reporte mostrando los objectos a incluir en el archivo de export");
			messages.Add("uifilter", "Filtros");
			messages.Add("uiall", "Todos");
			messages.Add("uionlywrns", "Solo warnings");
			messages.Add("uionlyerrs", "Solo errors");
			messages.Add("uiback", "Anterior");
			// Keys are looked up case-insensitively, so Get("UINEXT") finds this entry as well.
			messages.Add("uinext", "Siguiente");
		}
	}
}
