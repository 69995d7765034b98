using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	///	Cache a nivel de la arquitectura para el cómputo de información para las KBs
	/// </summary>
	public interface IObjectsServiceCache
	{
		/// <summary>
		/// False while the knowledge base is changing. Check it, or wait, before querying: results
		/// reflect the cache at the moment of the call.
		/// </summary>
		bool IsAvailable { get;}

		/// <summary>
		/// Indica si la cache se encuentra disponible para la consulta de información. Este valor cambia a falso cuando la KB ha recibido un evento que ha ocasionado cambios a la misma. En este caso se puede usar el método
		/// WaitForAvailability para pausar un proceso asíncrono hasta disponibilidad de la misma.
		/// </summary>
		/// <returns>Retorna el valor de disponibilidad.</returns>
		bool WaitForAvailability(DoWorkEventArgs state);

		/// <summary>
		/// The number identifies the cache state; compare it between reads to tell whether the data
		/// may have changed.
		/// </summary>
		int Version { get; }

		/// <summary>
		/// Obtiene un listado de todos los elementos del modelo, a partir del estado de la cache al momento de consulta.
		/// </summary>
		IEnumerable<IKBObject> GetAll(KBModel model);

		/// <summary>
		/// Obtiene un listado de todos los elementos del modelo, de un tipo específico, a partir del estado de la cache al momento de consulta.
		/// </summary>
		IEnumerable<IKBObject> GetAll(KBModel model, Guid type);

		/// <summary>
		/// Obtiene un listado de todos los elementos del modelo, de un tipo específico, a partir del estado de la cache al momento de consulta.
		/// El resultado queda ordenado por el nombre de los elementos.
		/// </summary>
		IEnumerable<IKBObject> GetAllOrderByName(KBModel model, Guid type);

		/// <summary>
		/// Obtiene los elementos de un tipo específico que coinciden con las condiciones de nombre indicadas.
		/// La coincidencia es estricta: si el nombre tiene dos nombres de espacio - por ej., "Space1:Space2:Nombre" - entonces
		/// los objetos que coincidan deberán tener una relación similar, y no únicamente el nombre indicado.
		/// </summary>
		IEnumerable<IKBObject> GetByPartialName(KBModel model, Guid type, string partialName);

		/// <summary>
		/// Obtiene los elementos de un tipo indicado que coinciden con la expresión regular indicada.
		/// </summary>
		IEnumerable<IKBObject> GetByNamePattern(KBModel model, Guid type, string namePattern);

		/// <summary>
		/// Obtiene los elementos que pertenecen a namespaces específicos, y que además coinciden con el nombre indicado.
		/// El namespace del objeto debe ser igual exactamente a uno de los Namespaces listados.
		/// </summary>
		IEnumerable<IKBObject> GetByPartialName(KBModel model, IEnumerable<string> namespaces, string partialName);

		/// <summary>
		/// Obtiene los elementos que pertenecen a namespaces específicos, y que además coinciden con la expresión regular de
		/// nombre indicada.
		/// El namespace del objeto debe ser igual exactamente a uno de los Namespaces listados.
		/// </summary>
		IEnumerable<IKBObject> GetByNamePattern(KBModel model, IEnumerable<string> namespaces, string namePattern);

		/// <summary>
		/// Autoriza el proceso de refrescar la consulta. Está pensado para en situación en que la KB es modificada con fuera del proceso del ObjectsService 
		/// y deseamos hacer la actualización de la información en línea.
		/// </summary>
		void Refresh();
	}
}
