/*
 * Write contract for IEntityVersion records: batch and single insert, update, delete and
 * validation, plus a bulk delete by UdmEntityKey.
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
	public interface IEntityVersionManager
	{
		void Insert(List<IEntityVersion> list);
		IEntityVersion Insert(IEntityVersion entityVersion);
		void Update(IEntityVersion entityVersion);
		void Delete(IEntityVersion entityVersion);
		/// <summary>
		/// Matches the UdmEntityKey property that IEntityVersion carries.
		/// </summary>
		void DeleteByUdmEntity(UdmEntityKey udmEntity);
		bool Validate(IEntityVersion entityVersion);
		bool Validate(IEntityVersion entityVersion, OutputMessages output);
	}
}
