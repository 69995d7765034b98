/*
 * Write contract for IModelEntityHistory entries: single and batch insert, update, delete,
 * validation, and a delete of every entry of one model. Unlike the property, cross-reference and
 * table managers, it declares no copy method.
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
	public interface IModelEntityHistoryManager
	{
		void Insert(List<IModelEntityHistory> list);
		IModelEntityHistory Insert(IModelEntityHistory modelEntityHistory);
		void Update(IModelEntityHistory modelEntityHistory);
		void Delete(IModelEntityHistory modelEntityHistory);
		void DeleteByUdmModel(UdmModelKey udmModel);
		bool Validate(IModelEntityHistory modelEntityHistory);
		bool Validate(IModelEntityHistory modelEntityHistory, OutputMessages output);
	}
}
