/*
 * Write contract for IEntityVersionComposition records, which link a component entity version to a
 * compound one. Beyond insert, update, delete and validation, it can delete by either side of the
 * link.
 */
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Diagnostics.MetaValidations;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;
using System.Collections.Generic;
namespace Jalnora.Udm.Architecture.Common.Managers
{
	public interface IEntityVersionCompositionManager
	{
		void Insert(List<IEntityVersionComposition> list);
		IEntityVersionComposition Insert(IEntityVersionComposition entityVersionComposition);
		void Update(IEntityVersionComposition entityVersionComposition);
		void Delete(IEntityVersionComposition entityVersionComposition);
		/// <summary>
		/// These take a UdmEntityKey, although the composition's own component and compound fields
		/// are EntityVersionKeys.
		/// </summary>
		void DeleteByComponentEntity(UdmEntityKey componentEntity);
		void DeleteByCompoundEntity(UdmEntityKey compoundEntity);
		bool Validate(IEntityVersionComposition entityVersionComposition);
		bool Validate(IEntityVersionComposition entityVersionComposition, OutputMessages output);
	}
}
