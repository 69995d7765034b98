using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's UdmModel objects over a UdmModelData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class UdmModelFactory : IUdmModelFactory
	{
		public IUdmModel CreateUdmModel(UdmModelData udmModel)
		{
			return new UdmModel(udmModel);
		}

		public IUdmModel CreateUdmModel(IUdmModel udmModel)
		{
			return new UdmModel(UdmModelData.CreateUdmModelData(udmModel.GetUdmModelData()));
		}

		public IUdmModel CreateUdmModel(string kB)
		{
			return new UdmModel(UdmModelData.CreateUdmModelData(kB));
		}
	}
}
