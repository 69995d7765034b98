using System.Collections.Generic;
using CaldaTro.Common.Entities;
using System.Data;
using Jalnora.GXplorer.Runtime;

namespace Jalnora.GXplorer.Common.Services
{
	/// <summary>
	/// Runs generated SQL against a data store and returns the rows as a DataSet typed by the given
	/// column list.
	/// </summary>
	public interface IGXplorerRuntimeService
	{
		/// <summary>
		/// Ejecuta una consulta SQL y devuelve el resultado en un DataSet.
		/// </summary>
		/// <param name="datastore">Data store donde se ejecutará la consulta.</param>
		/// <param name="sqlsentence">Sentencia SQL a ejecutar.</param>
		/// <param name="columntypes">Lista de los tipos de columna del dataset que devolverá la ejecución.</param>
		/// <returns></returns>
		DataSet ExecuteQuery(GxDataStore datastore, string sqlsentence, IList<DataColumn> columntypes);

		/// <summary>
		/// Ejecuta una consulta SQL y devuelve el resultado en un DataSet.
		/// </summary>
		/// <param name="datastore">Data store donde se ejecutará la consulta.</param>
		/// <param name="sqlsentence">Sentencia SQL a ejecutar.</param>
		/// <param name="columntypes">Lista de los tipos de columna del dataset que devolverá la ejecución.</param>
		/// <param name="parameters">Lista de los parámetros usados y sus valores en caso de tener alguno. Si se mandan parámetros values estos se usan automáticamente, si se quiere ejecutar parámetros values distintos o hace falta realizar cualquier cambio sobre (por ejemplo si el parámetro no se comporta de la misma manera en la demo que en el publico), simplemente se debe especificar en esta lista.</param>
		/// <returns></returns>
		DataSet ExecuteQuery(GxDataStore datastore, string sqlsentence, IList<DataColumn> columntypes, IList<QueryParameterRuntime> parameters);
	}
}
