/*
 * Write contract for IEntityProperty records. It covers single and batch insert, update and
 * delete, bulk deletes scoped to a model or to a model and entity, copies between models, and
 * validation.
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
	public interface IEntityPropertyManager
	{
		void Insert(List<IEntityProperty> list);
		/// <summary>
		/// The single Insert returns an IEntityProperty, while the List overload returns nothing.
		/// </summary>
		IEntityProperty Insert(IEntityProperty entityProperty);
		void Update(IEntityProperty entityProperty);
		void Delete(IEntityProperty entityProperty);
		void DeleteByUdmModel(UdmModelKey udmModel);
		void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
		void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel);
		/// <summary>
		/// Source and destination entity keys are passed separately from the model keys, so the
		/// target entity may differ from the source.
		/// </summary>
		void CopyByUdmModel_UdmEntity(UdmModelKey srcUdmModel, UdmEntityKey srcUdmEntity, UdmModelKey destUdmModel, UdmEntityKey destUdmEntity);
		bool Validate(IEntityProperty entityProperty);
		/// <summary>
		/// This overload also receives an OutputMessages object alongside returning the bool.
		/// </summary>
		bool Validate(IEntityProperty entityProperty, OutputMessages output);
	}
}
