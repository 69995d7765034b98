/*
 * Write contract for IUdmEntity records: batch and single insert, update, delete, and validation
 * with or without an OutputMessages object.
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
	public interface IUdmEntityManager
	{
		void Insert(List<IUdmEntity> list);
		IUdmEntity Insert(IUdmEntity udmEntity);
		void Update(IUdmEntity udmEntity);
		void Delete(IUdmEntity udmEntity);
		bool Validate(IUdmEntity udmEntity);
		bool Validate(IUdmEntity udmEntity, OutputMessages output);
	}
}
