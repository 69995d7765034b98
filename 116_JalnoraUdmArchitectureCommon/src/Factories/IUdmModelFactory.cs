/*
 * Declares how IUdmModel objects are created: from a data record, from another instance, or from a
 * kB string alone.
 */
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.Factories
{
    public interface IUdmModelFactory
    {
		IUdmModel CreateUdmModel(UdmModelData udmModel);
		IUdmModel CreateUdmModel(IUdmModel udmModel);
		IUdmModel CreateUdmModel(string kB);
    }
}
