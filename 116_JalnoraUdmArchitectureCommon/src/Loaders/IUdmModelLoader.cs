/*
 * Read contract for IUdmModel objects by key, by KB string, or by KB and model name, with a bool
 * check for the last.
 */
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;
namespace Jalnora.Udm.Architecture.Common.Loaders
{
	public interface IUdmModelLoader
	{
		IUdmModel Get(UdmModelKey udmModelKey);
		IEnumerable<IUdmModel> GetByKB(string kB);
		IEnumerable<IUdmModel> GetByKB_ModelName(string kB, string modelName);
		bool HasRowsKB_ModelName(string kB, string modelName);
	}
}
