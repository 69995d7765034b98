/*
 * Write contract for IEntityType records: batch and single insert, update, delete and validation,
 * with no bulk delete or copy members.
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
	public interface IEntityTypeManager
	{
		void Insert(List<IEntityType> list);
		IEntityType Insert(IEntityType entityType);
		void Update(IEntityType entityType);
		void Delete(IEntityType entityType);
		bool Validate(IEntityType entityType);
		bool Validate(IEntityType entityType, OutputMessages output);
	}
}
