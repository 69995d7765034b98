using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services.KMW;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Interfaz no persistente para la exportacion de Elementos desde V0 a Exportación.
	/// </summary>
	///
	/// <summary xml:lang="es">
	/// Clase no persistente utilizada por la exportación de Elemenetos desde V0 a Exportación.
	/// </summary>
	///
	/// <remarks>
	/// Todos los Elementos de exportación se pasan en esta estructura.
	/// </remarks>

	public interface IExportItem 
	{						 
		/// <summary>
		/// Links the item to the import and base models before import.
		/// </summary>
		void PrepareImport(KBModel importModel, KBModel baseModel, IKnowledgeManagerImport import);

		bool IsActive(KBModel model);
		QualifiedName QualifiedName { get; }

		string ObjectName { get; }
		string DisplayName { get; }	
		Guid Type { get; }
		Guid Guid { get; }
		string GetFullName();
		int VersionId { get; }
		/// <summary>
		/// Nullable: a missing date stays null instead of defaulting.
		/// </summary>
		DateTime? LastUpdate { get; }
		DateTime? VersionDate { get; }
		Mode ExportItemMode { get; }

		/// <summary>
		/// Settable, with Flags values, so Commit and Update may both be set.
		/// </summary>
		ExportItemOperation BaseOperation { get; set; }	

		//Referencia a la descripcion en el fuente
		string ObjectDescription{ get; }		

		//Modelo de Exportacion
		KBModel BaseModel { get; }	
		EntityKey Key { get; }		

		//Referencia al objeto
		KBObject Object { get; }

		//Operaciones que se invocan en la exportación
		void Save();	//Grabar el elemento en el export		
		/// <summary>
		/// Save writes the item into the export; Restore loads it into the temporary model.
		/// </summary>
		void Restore();	//Cargar el elemento en el temporal

		//Propiedades para el control del trabajo incrementalde la exportacion
		bool IsNull();		

		/// <summary>
		/// Whether the whole item, not just its header, is loaded.
		/// </summary>
		bool IsFullLoaded();

		/// <summary>
		/// When set, only metadata is handled.
		/// </summary>
		bool MetadataOnly { get; set; }
		
		KBObjectStatus Status { get; set; }						

		IOutputMessages Output { get; }		
		KMFileInfo ImportFileInfo { get; }	

		string Checksum { get; }

		bool IsCloned { get; }
		/// <summary>
		/// Returns a copy; IsCloned tells copies apart.
		/// </summary>
		IExportItem Clone ();

		/// <summary>
		/// Returns the existing key or makes one.
		/// </summary>
		EntityKey GetOrCreateKey ();

		/// <summary>
		/// True when the item is composed of the given keys of that type.
		/// </summary>
		bool IsComposedBy(Guid keyTypes, IEnumerable<int> keys);

		/// <summary>
		/// Both return whether a value was found; value is only meaningful when true.
		/// </summary>
		bool GetPropertyValue<T> (string propName, out T value);
		bool GetAttributeValue<T> (string attrName, out T value);
	}
}
