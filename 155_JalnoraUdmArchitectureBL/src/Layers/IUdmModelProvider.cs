/*
 * Declares the read side for UdmModel rows: one model by key, or a sequence of models for a KB,
 * optionally narrowed by model name.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads UdmModel rows of a storage layer.
	/// </summary>
	public interface IUdmModelProvider
	{
		UdmModelData Get(UdmModelKey udmModelKey);
		IEnumerable<UdmModelData> GetByKB(string kB);
		IEnumerable<UdmModelData> GetByKB_ModelName(string kB, string modelName);
	}
}
