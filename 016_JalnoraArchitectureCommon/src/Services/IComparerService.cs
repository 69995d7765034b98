using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Diagnostics.CodeAnalysis;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Services.Comparer;

namespace Jalnora.Architecture.Common.Services
{
	//Servicio que se expone en el API

	public interface IComparerService : IGxService
	{
		//Devuelve las diferencias en el contenido de los objetos, propiedades de los partes, propieades internas y forma de ser llamado del objetos
		bool AreEqualInContent(KBObject left, KBObject right);

		//Devuelve las diferencias entre las propiedades de partes que solo difieren en el contenido y no en la estrucutura
		bool AreEqualInContent(KBObjectPart left, KBObjectPart right, bool compareVisualContent);

		/// <summary>
		/// Compares property sets only.
		/// </summary>
		bool AreEqualInProperties(PropertiesObject left, PropertiesObject right);          
		bool AreEqualInCategories(KBObject left, KBObject right);

		/// <summary>
		/// Whether the two objects may be compared at all.
		/// </summary>
		bool CanCompareObjects(KBObject left, KBObject right);
		bool ShouldComparePart<TObject, TObjectPart>()
            where TObject : KBObject
            where TObjectPart : KBObjectPart;

        /// <summary>
        /// Whether a part type of an object type takes part in comparison; the generic overload
        /// takes the types.
        /// </summary>
        bool ShouldComparePart(Guid objType, Guid partType);
		/// <summary>
		/// Differences are returned in editScript.
		/// </summary>
		void CompareParts(KBObjectPart left, KBObjectPart right, ComparePartOptions options, out DiffNodes editScript);
		/// <summary>
		/// Line diffs for each side, from source text or from line lists.
		/// </summary>
		void CompareSource(ISource left, ISource right, out DiffViewLines leftDiffLines, out DiffViewLines rightDiffLines);
		void CompareSource(IList<string> left, IList<string> right, out DiffViewLines leftDiffLines, out DiffViewLines rightDiffLines);
		/// <summary>
		/// Registers named model components, read back by name through the indexer.
		/// </summary>
		void AddModelComponent(ModelComponent definition);
		void AddModelComponents(IEnumerable<ModelComponent> definitions);
		ModelComponent this[string name] { [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "Review - I'm not sure but this is a clever use of indexers")]get; }			
		IEnumerable<ModelComponent> GetComponents();
		/// <summary>
		/// Part helpers are registered per part type, by generic type or guid, and looked up with
		/// GetPartHelper.
		/// </summary>
		void RegisterPartHelper<TObjectPart>(IComparerPartHelper partHelper) where TObjectPart : KBObjectPart;
		void RegisterPartHelper<TObjectPart>(ComparerPartHelper<TObjectPart> partHelper) where TObjectPart : KBObjectPart;
		void RegisterPartHelper(Guid partType, IComparerPartHelper partHelper);
        
        /// <summary>
        /// Asocia un IComparerObjectHelper a un objeto KBObject
        /// Esta asociación se realiza para la comparación de las partes de un objeto KBObject
        /// </summary>
        void RegisterObjectHelper<TObject>(IComparerObjectHelper objectHelper) 
            where TObject : KBObject;
        /// <summary>
        /// Guid overload of RegisterObjectHelper.
        /// </summary>
        void RegisterObjectHelper(Guid objType, IComparerObjectHelper objectHelper);

		/// <summary>
		/// Helper used when no part helper is registered for the part type.
		/// </summary>
		IComparerPartHelper GetDefaultPartHelper();
		IComparerPartHelper GetPartHelper<TObjectPart>();
		IComparerPartHelper GetPartHelper(Guid partType);
	}
}
