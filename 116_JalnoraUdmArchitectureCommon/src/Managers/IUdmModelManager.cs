/*
 * Write contract for IUdmModel records: batch and single insert, update, delete, and validation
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
	public interface IUdmModelManager
	{
		void Insert(List<IUdmModel> list);
		IUdmModel Insert(IUdmModel udmModel);
		void Update(IUdmModel udmModel);
		void Delete(IUdmModel udmModel);
		bool Validate(IUdmModel udmModel);
		bool Validate(IUdmModel udmModel, OutputMessages output);
	}
}
